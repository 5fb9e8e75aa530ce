using Obremex.Download.Core;

namespace Obremex.Download.Album.Searcher
{
    public class GoogleSearchTemplate : Template
    {
        public GoogleSearchTemplate()
        {
            Name = "谷歌图片搜索";
            Number = "0x0128";
            Domain = "google.com";
            SearchUrl = "http://www.google.com/search?tbm=isch&q={0}";
        }
    }
}
