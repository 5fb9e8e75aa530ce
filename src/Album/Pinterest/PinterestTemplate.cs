using Obremex.Download.Core;

namespace Obremex.Download.Album.Pinterest
{
    public class PinterestTemplate : Template
    {
        public PinterestTemplate()
        {
            Name = "Pinterest";
            Number = "0x0116";
            Domain = "pinterest.com";
        }
    }
}
