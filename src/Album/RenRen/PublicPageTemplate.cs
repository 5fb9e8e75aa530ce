using Obremex.Download.Core;

namespace Obremex.Download.Album.RenRen
{
    public class PublicPageTemplate : Template
    {
        public PublicPageTemplate()
        {
            Name = "人人网公共主页";
            Number = "0x012f";
            Domain = "renren.com";
        }
    }
}
