using Obremex.Download.Core;

namespace Obremex.Download.Album.QQ
{
    public class QQGroupTemplate : Template
    {
        public QQGroupTemplate()
        {
            Name = "QQ群相册";
            Number = "0x012a";
            Domain = "qun.qq.com";
        }
    }
}
