using Obremex.Download.Core;

namespace Obremex.Download.Album.Netease
{
    public class ppTemplate : Template
    {
        public ppTemplate()
        {
            Name = "网易摄影";
            Number = "0x011d";
            Domain = "pp.163.com";
        }
    }
}
