using Obremex.Download.Core;

namespace Obremex.Download.Album
{
    public class ImgSrcTemplate : Template
    {
        public ImgSrcTemplate()
        {
            Name = "iMGSRC";
            Number = "0x011a";
            Domain = "imgsrc.ru";
        }
    }
}
