using Obremex.Download.Core;

namespace Obremex.Download.Album.PCOnline
{
    public class dpTemplate : Template
    {
        public dpTemplate()
        {
            Name = "太平洋摄影部落";
            Number = "0x0120";
            Domain = "dp.pconline.com.cn";
        }
    }
}
