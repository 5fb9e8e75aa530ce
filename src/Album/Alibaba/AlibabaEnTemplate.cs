using Obremex.Download.Core;

namespace Obremex.Download.Album.Alibaba
{
    public class AlibabaEnTemplate : Template
    {
        public AlibabaEnTemplate()
        {
            Name = "阿里巴巴国际站";
            Number = "0x010b";
            Domain = "alibaba.com";
        }
    }
}
