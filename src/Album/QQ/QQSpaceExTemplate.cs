using Obremex.Download.Core;

namespace Obremex.Download.Album.QQ
{
    public class QQSpaceExTemplate : Template
    {
        public QQSpaceExTemplate()
        {
            Name = "QQ空间";
            Number = "0x0129";
            Domain = "qzone.qq.com";
        }
    }
}
