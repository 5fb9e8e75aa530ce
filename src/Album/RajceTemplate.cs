using Obremex.Download.Core;

namespace Obremex.Download.Album
{
    public class RajceTemplate : Template
    {
        public RajceTemplate()
        {
            Name = "Rajce";
            Number = "0x0118";
            Domain = "rajce.idnes.cz";
        }
    }
}
