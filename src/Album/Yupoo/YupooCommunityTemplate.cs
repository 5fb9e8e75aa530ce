using Obremex.Download.Core;

namespace Obremex.Download.Album.Yupoo
{
    public class YupooCommunityTemplate : Template
    {
        public YupooCommunityTemplate()
        {
            Name = "又拍社区";
            Number = "0x0132";
            Domain = "yupoo.com";
        }
    }
}
