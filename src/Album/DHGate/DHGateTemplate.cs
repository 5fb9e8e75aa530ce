using Obremex.Download.Core;

namespace Obremex.Download.Album.DHGate
{
    public class DHGateTemplate : Template
    {
        public DHGateTemplate()
        {
            Name = "敦煌网";
            Number = "0x010e";
            Domain = "dhgate.com";
        }
    }
}
