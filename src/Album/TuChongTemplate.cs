using Obremex.Download.Core;

namespace Obremex.Download.Album
{
    public class TuChongTemplate : Template
    {
        public TuChongTemplate()
        {
            Name = "图虫";
            Number = "0x011b";
            Domain = "tuchong.com";
        }
    }
}
