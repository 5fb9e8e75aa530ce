using Obremex.Download.Core;

namespace Obremex.Download.Album.Custom
{
    /// <summary>
    /// 用户自定义下载器：专辑链接规则和图片规则由用户设置，保存在配置文件中
    /// </summary>
    public class ExpertTemplate : Template
    {
        public ExpertTemplate()
        {
            Type = TemplateType.UserDefineExpert;
            SettingShowName = "设置";
            SetRule = Obremex.CommonLib.App.Global.config.getValue("expert_set_rule");
            string image = Obremex.CommonLib.App.Global.config.getValue("expert_image_rule");
            if (image != "")
            {
                ImageRule = image;
            }
        }

        public override void CallSetting()
        {
            ExpertSettingForm form = new ExpertSettingForm(this);
            form.ShowDialog();
        }

        /// <summary>
        /// 保存规则
        /// </summary>
        public virtual void Save()
        {
            Obremex.CommonLib.App.Global.config.setValue("expert_set_rule", SetRule, true);
            Obremex.CommonLib.App.Global.config.setValue("expert_image_rule", ImageRule, true);
        }
    }
}
