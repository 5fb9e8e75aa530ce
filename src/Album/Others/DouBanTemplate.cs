using Obremex.Download.Core;

namespace Obremex.Download.Album.Others
{
    public class DouBanTemplate : Template
    {
        public DouBanTemplate()
        {
            Name = "豆瓣相册";
            Number = "0x0122";
            Domain = "douban.com";
        }
    }
}
