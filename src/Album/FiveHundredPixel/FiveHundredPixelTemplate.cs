using Obremex.Download.Core;

namespace Obremex.Download.Album.FiveHundredPixel
{
    public class FiveHundredPixelTemplate : Template
    {
        public FiveHundredPixelTemplate()
        {
            Name = "500px";
            Number = "0x0111";
            Domain = "500px.com";
        }
    }
}
