using Obremex.Download.Core;

namespace Obremex.Download.Album
{
    public class TaobaoTemplate : Template
    {
        public TaobaoTemplate()
        {
            Name = "淘宝";
            Number = "0x0101";
            Domain = "taobao.com";
        }
    }
}
