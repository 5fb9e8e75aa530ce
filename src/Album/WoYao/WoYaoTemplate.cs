using Obremex.Download.Core;

namespace Obremex.Download.Album.WoYao
{
    public class WoYaoTemplate : Template
    {
        public WoYaoTemplate()
        {
            Name = "我要个性网";
            Number = "0x0130";
            Domain = "woyaogexing.com";
        }
    }
}
