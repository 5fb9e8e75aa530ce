using Obremex.Download.Core;

namespace Obremex.Download.Album.QQ
{
    public class QQWeiboTemplate : Template
    {
        public QQWeiboTemplate()
        {
            Name = "腾讯微博";
            Number = "0x012b";
            Domain = "t.qq.com";
        }
    }
}
