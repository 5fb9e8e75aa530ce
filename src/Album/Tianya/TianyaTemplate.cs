using Obremex.Download.Core;

namespace Obremex.Download.Album.Tianya
{
    public class TianyaTemplate : Template
    {
        public TianyaTemplate()
        {
            Name = "天涯社区";
            Number = "0x0131";
            Domain = "tianya.cn";
        }
    }
}
