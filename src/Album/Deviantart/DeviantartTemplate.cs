using Obremex.Download.Core;

namespace Obremex.Download.Album.Deviantart
{
    public class DeviantartTemplate : Template
    {
        public DeviantartTemplate()
        {
            Name = "DeviantArt";
            Number = "0x0113";
            Domain = "deviantart.com";
        }
    }
}
