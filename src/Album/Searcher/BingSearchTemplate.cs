using Obremex.Download.Core;

namespace Obremex.Download.Album.Searcher
{
    public class BingSearchTemplate : Template
    {
        public BingSearchTemplate()
        {
            Name = "必应图片搜索";
            Number = "0x0127";
            Domain = "bing.com";
            SearchUrl = "http://www.bing.com/images/search?q={0}";
        }
    }
}
