using Obremex.Download.Core;

namespace Obremex.Download.Album.Sina
{
    public class WeiboTemplate : Template
    {
        public WeiboTemplate()
        {
            Name = "新浪微博";
            Number = "0x0123";
            Domain = "weibo.com";
        }
    }
}
