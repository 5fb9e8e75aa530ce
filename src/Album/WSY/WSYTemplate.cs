using Obremex.Download.Core;

namespace Obremex.Download.Album.WSY
{
    public class WSYTemplate : Template
    {
        public WSYTemplate()
        {
            Name = "网商园";
            Number = "0x0106";
            Domain = "wsy.com";
        }
    }
}
