using Obremex.Download.Core;

namespace Obremex.Download.Album.Netease
{
    public class LofterTemplate : Template
    {
        public LofterTemplate()
        {
            Name = "LOFTER";
            Number = "0x011c";
            Domain = "lofter.com";
        }
    }
}
