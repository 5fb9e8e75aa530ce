using Obremex.Download.Core;

namespace Obremex.Download.Album.Alibaba
{
    public class AliexpressTemplate : Template
    {
        public AliexpressTemplate()
        {
            Name = "速卖通";
            Number = "0x010a";
            Domain = "aliexpress.com";
        }
    }
}
