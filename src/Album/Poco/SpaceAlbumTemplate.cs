using Obremex.Download.Core;

namespace Obremex.Download.Album.Poco
{
    public class SpaceAlbumTemplate : Template
    {
        public SpaceAlbumTemplate()
        {
            Name = "POCO相册";
            Number = "0x011e";
            Domain = "poco.cn";
        }
    }
}
