using System;
using System.Drawing;
using System.Windows.Forms;
using Obremex.Download.Core;

namespace Obremex.Download.UI
{
    /// <summary>
    /// 选择集合：复合专辑中要下载的专辑
    /// </summary>
    public class AlbumSelectForm : Form
    {
        private Site site;
        private CheckedListBox clbSets;
        private Button btnOK;
        private Button btnCancel;

        public AlbumSelectForm(Site site)
        {
            this.site = site;
            InitializeComponent();
            foreach (Set set in site.PreviewSets)
            {
                clbSets.Items.Add(string.IsNullOrEmpty(set.Name) ? set.Url : set.Name, true);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (clbSets.CheckedIndices.Count == 0)
            {
                MessageBox.Show("请至少选择一个专辑");
                return;
            }
            foreach (int i in clbSets.CheckedIndices)
            {
                site.SelectedSets.Add(site.PreviewSets[i]);
            }
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            clbSets = new CheckedListBox();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            clbSets.CheckOnClick = true;
            clbSets.Location = new Point(12, 12);
            clbSets.Size = new Size(460, 244);
            btnOK.Location = new Point(316, 264);
            btnOK.Size = new Size(75, 23);
            btnOK.Text = "确定";
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(397, 264);
            btnCancel.Size = new Size(75, 23);
            btnCancel.Text = "取消";
            ClientSize = new Size(484, 299);
            Controls.Add(clbSets);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            StartPosition = FormStartPosition.CenterParent;
            Text = "选择集合";
            ResumeLayout(false);
        }
    }
}
