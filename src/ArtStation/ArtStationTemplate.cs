using Obremex.Download.Core;

namespace Obremex.Download.ArtStation
{
    public class ArtStationTemplate : Template
    {
        public ArtStationTemplate()
        {
            Name = "ArtStation";
            Number = "0x0114";
            Domain = "artstation.com";
        }
    }
}
