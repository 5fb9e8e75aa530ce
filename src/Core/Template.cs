namespace Obremex.Download.Core
{
    /// <summary>
    /// 下载方案：站点的名称、编号和抓取规则
    /// </summary>
    public class Template
    {
        // 默认图片规则：<img src> 以及指向图片文件的链接
        public const string DefaultImageRule = @"<img[^>]+?src\s*=\s*[""']?(?<url>[^""'\s>]+)|<a[^>]+?href\s*=\s*[""']?(?<url>[^""'\s>]+?\.(?:jpe?g|png|gif|bmp|webp))[""'\s>]";

        public string Name { get; set; }
        public string Number { get; set; }
        public TemplateType Type { get; set; }
        public bool EnabelMultiTask { get; set; }
        public string SettingShowName { get; set; }

        // 站点域名（地址的主机须以此结尾），null 表示任意站点
        public string Domain { get; set; }
        // 搜索地址，{0} 为关键字（仅搜索类方案）
        public string SearchUrl { get; set; }
        // 专辑链接规则，null 表示输入的页面本身就是专辑
        public string SetRule { get; set; }
        // 图片规则
        public string ImageRule { get; set; }

        public Template()
        {
            Type = TemplateType.System;
            EnabelMultiTask = true;
            ImageRule = DefaultImageRule;
        }

        public bool HasLicense()
        {
            return !Obremex.CommonLib.App.Global.IsTrial;
        }

        public Site CreateSiteInstance()
        {
            return new Site(this);
        }

        public Site CreateSiteInstance(string path)
        {
            return new Site(this);
        }

        public virtual void CallSetting()
        {
        }
    }
}
