using Obremex.Download.Core;

namespace Obremex.Download.Album.RenRen
{
    public class SpaceAlbumTemplate : Template
    {
        public SpaceAlbumTemplate()
        {
            Name = "人人网相册";
            Number = "0x012e";
            Domain = "renren.com";
        }
    }
}
