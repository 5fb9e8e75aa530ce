using Obremex.Download.Core;

namespace Obremex.Download.Album.Baidu
{
    public class TiebaTemplate : Template
    {
        public TiebaTemplate()
        {
            Name = "百度贴吧";
            Number = "0x012c";
            Domain = "tieba.baidu.com";
        }
    }
}
