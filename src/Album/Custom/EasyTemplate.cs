using Obremex.Download.Core;

namespace Obremex.Download.Album.Custom
{
    /// <summary>
    /// 简易下载器：任意站点，下载输入页面上的图片
    /// </summary>
    public class EasyTemplate : Template
    {
        public EasyTemplate()
        {
            Type = TemplateType.UserDefineEasy;
        }
    }
}
