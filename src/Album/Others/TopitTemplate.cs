using Obremex.Download.Core;

namespace Obremex.Download.Album.Others
{
    public class TopitTemplate : Template
    {
        public TopitTemplate()
        {
            Name = "Topit";
            Number = "0x0110";
            Domain = "topit.me";
        }
    }
}
