using Obremex.Download.Core;

namespace Obremex.Download.Album.Amazon
{
    public class AmazonTemplate : Template
    {
        public AmazonTemplate()
        {
            Name = "亚马逊";
            Number = "0x010c";
            Domain = "amazon.com";
        }
    }
}
