using Obremex.Download.Core;

namespace Obremex.Download.Album
{
    public class IssuuTemplate : Template
    {
        public IssuuTemplate()
        {
            Name = "Issuu";
            Number = "0x0119";
            Domain = "issuu.com";
        }
    }
}
