using Obremex.Download.Core;

namespace Obremex.Download.Album.Huaban
{
    public class HuabanTemplate : Template
    {
        public HuabanTemplate()
        {
            Name = "花瓣";
            Number = "0x010f";
            Domain = "huaban.com";
        }
    }
}
