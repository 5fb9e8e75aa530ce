using Obremex.Download.Core;

namespace Obremex.Download.Album.JD
{
    public class JDTemplate : Template
    {
        public JDTemplate()
        {
            Name = "京东";
            Number = "0x0103";
            Domain = "jd.com";
        }
    }
}
