using Obremex.Download.Core;

namespace Obremex.Download.Album.Moko
{
    public class MokoTemplate : Template
    {
        public MokoTemplate()
        {
            Name = "美空";
            Number = "0x0125";
            Domain = "moko.cc";
        }
    }
}
