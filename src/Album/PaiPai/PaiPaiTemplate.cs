using Obremex.Download.Core;

namespace Obremex.Download.Album.PaiPai
{
    public class PaiPaiTemplate : Template
    {
        public PaiPaiTemplate()
        {
            Name = "拍拍";
            Number = "0x0104";
            Domain = "paipai.com";
        }
    }
}
