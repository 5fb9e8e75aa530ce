using Obremex.Download.Core;

namespace Obremex.Download.Album.EBay
{
    public class EBayTemplate : Template
    {
        public EBayTemplate()
        {
            Name = "eBay";
            Number = "0x010d";
            Domain = "ebay.com";
        }
    }
}
