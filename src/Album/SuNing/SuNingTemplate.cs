using Obremex.Download.Core;

namespace Obremex.Download.Album.SuNing
{
    public class SuNingTemplate : Template
    {
        public SuNingTemplate()
        {
            Name = "苏宁易购";
            Number = "0x0105";
            Domain = "suning.com";
        }
    }
}
