using Obremex.Download.Core;

namespace Obremex.Download.Album.Baidu
{
    public class TiebaPictureTemplate : Template
    {
        public TiebaPictureTemplate()
        {
            Name = "贴吧图片";
            Number = "0x012d";
            Domain = "tieba.baidu.com";
        }
    }
}
