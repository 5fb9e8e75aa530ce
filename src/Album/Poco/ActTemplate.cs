using Obremex.Download.Core;

namespace Obremex.Download.Album.Poco
{
    public class ActTemplate : Template
    {
        public ActTemplate()
        {
            Name = "POCO活动";
            Number = "0x011f";
            Domain = "poco.cn";
        }
    }
}
