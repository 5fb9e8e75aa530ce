using Obremex.Download.Core;

namespace Obremex.Download.Album.Searcher
{
    public class BaiduSearchTemplate : Template
    {
        public BaiduSearchTemplate()
        {
            Name = "百度图片搜索";
            Number = "0x0126";
            Domain = "baidu.com";
            SearchUrl = "http://image.baidu.com/search/index?tn=baiduimage&word={0}";
        }
    }
}
