using Obremex.Download.Core;

namespace Obremex.Download.Album.Alibaba
{
    public class AlibabaTemplate : Template
    {
        public AlibabaTemplate()
        {
            Name = "阿里巴巴";
            Number = "0x0102";
            Domain = "1688.com";
        }
    }
}
