using Obremex.Download.Core;

namespace Obremex.Download.Album.Yupoo
{
    public class YupooTemplate : Template
    {
        public YupooTemplate()
        {
            Name = "又拍";
            Number = "0x0108";
            Domain = "yupoo.com";
        }
    }
}
