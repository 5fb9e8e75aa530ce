using Obremex.Download.Core;

namespace Obremex.Download.TempForm
{
    public class DZTemplate : Template
    {
        public DZTemplate()
        {
            Name = "Discuz论坛";
            Number = "0x0133";
            Domain = null;
        }
    }
}
