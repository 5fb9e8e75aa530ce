using Obremex.Download.Core;

namespace Obremex.Download.Album.YiHaoDian
{
    public class YiHaoDianTemplate : Template
    {
        public YiHaoDianTemplate()
        {
            Name = "1号店";
            Number = "0x0109";
            Domain = "yhd.com";
        }
    }
}
