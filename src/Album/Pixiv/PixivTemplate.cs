using Obremex.Download.Core;

namespace Obremex.Download.Album.Pixiv
{
    public class PixivTemplate : Template
    {
        public PixivTemplate()
        {
            Name = "Pixiv";
            Number = "0x0117";
            Domain = "pixiv.net";
        }
    }
}
