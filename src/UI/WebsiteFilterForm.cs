using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Obremex.CommonLib.App;
using Obremex.Download.Core;

namespace Obremex.Download.UI
{
    /// <summary>
    /// 网站管理：勾选显示在方案列表中的网站，保存到 config\system.config
    /// </summary>
    public class WebsiteFilterForm : Form
    {
        public List<Template> templates;

        private Config system_config = new Config();
        private CheckedListBox clbTemplates;
        private Button btnOK;
        private Button btnCancel;

        public WebsiteFilterForm()
        {
            InitializeComponent();
            system_config.setFilename(string.Format(@"{0}\config\system.config", Application.StartupPath));
            system_config.loadConfig();
        }

        private void WebsiteFilterForm_Load(object sender, EventArgs e)
        {
            foreach (Template t in templates)
            {
                clbTemplates.Items.Add(t.Name, system_config.getValue(t.Number) != "false");
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < templates.Count; i++)
            {
                system_config.setValue(templates[i].Number, clbTemplates.GetItemChecked(i) ? "true" : "false", false);
            }
            system_config.save(true);
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            clbTemplates = new CheckedListBox();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            clbTemplates.CheckOnClick = true;
            clbTemplates.Location = new Point(12, 12);
            clbTemplates.MultiColumn = true;
            clbTemplates.ColumnWidth = 150;
            clbTemplates.Size = new Size(460, 340);
            btnOK.Location = new Point(316, 360);
            btnOK.Size = new Size(75, 23);
            btnOK.Text = "确定";
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(397, 360);
            btnCancel.Size = new Size(75, 23);
            btnCancel.Text = "取消";
            ClientSize = new Size(484, 395);
            Controls.Add(clbTemplates);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            StartPosition = FormStartPosition.CenterParent;
            Text = "网站管理";
            Load += new EventHandler(WebsiteFilterForm_Load);
            ResumeLayout(false);
        }
    }
}
