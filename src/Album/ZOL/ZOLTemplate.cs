using Obremex.Download.Core;

namespace Obremex.Download.Album.ZOL
{
    public class ZOLTemplate : Template
    {
        public ZOLTemplate()
        {
            Name = "中关村在线";
            Number = "0x0107";
            Domain = "zol.com.cn";
        }
    }
}
