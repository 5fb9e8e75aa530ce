using Obremex.Download.Core;

namespace Obremex.Download.Album
{
    public class OneXTemplate : Template
    {
        public OneXTemplate()
        {
            Name = "1x";
            Number = "0x0112";
            Domain = "1x.com";
        }
    }
}
