using Obremex.Download.Core;

namespace Obremex.Download.Album.Others
{
    public class DuiTangTemplate : Template
    {
        public DuiTangTemplate()
        {
            Name = "堆糖";
            Number = "0x0121";
            Domain = "duitang.com";
        }
    }
}
