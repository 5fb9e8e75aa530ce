using Obremex.Download.Core;

namespace Obremex.Download.Album.Sina
{
    public class BlogPhotoTemplate : Template
    {
        public BlogPhotoTemplate()
        {
            Name = "新浪博客相册";
            Number = "0x0124";
            Domain = "blog.sina.com.cn";
        }
    }
}
