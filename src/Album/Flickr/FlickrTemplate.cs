using Obremex.Download.Core;

namespace Obremex.Download.Album.Flickr
{
    public class FlickrTemplate : Template
    {
        public FlickrTemplate()
        {
            Name = "Flickr";
            Number = "0x0115";
            Domain = "flickr.com";
        }
    }
}
