/*
 * Dialog that collects one or more site URLs typed, pasted or dragged into a multiline box. Each
 * newline-separated, non-empty piece is added to site_urls, and the dialog closes with
 * DialogResult.OK so the caller knows to read that list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Obremex.Download.Core;

namespace Obremex.Download.MultiTask
{
    public class NewTaskForm : Form
    {
        /// <summary>
        /// Filled only by the save button; when the dialog is closed any other way, it stays empty.
        /// </summary>
        public List<string> site_urls;
        /// <summary>
        /// Text length seen at the end of the previous TextChanged call, used to tell a single
        /// keystroke from a paste or drop.
        /// </summary>
        private int input_length;
        private IContainer components;
        private Button btnSave;
        private Button btnClose;
        private TextBox tbxUserInput;
        private Label lblUserInputTip;
        private Label label2;
        private CheckBox cbxTopest;

        public NewTaskForm()
        {
            site_urls = new List<string>();
            InitializeComponent();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string userInput = tbxUserInput.Text;
            // An empty box shows a message and keeps the dialog open, with DialogResult unchanged.
            if (string.IsNullOrEmpty(userInput))
            {
                MessageBox.Show("您没有输入任何网址！");
                return;
            }
            userInput = userInput.Replace("输入网址", "");
            // Example: "a\nb\n" splits into ["a", "b", ""], and the empty last piece is skipped
            // below, adding only "a" and "b".
            string[] input_site_urls = userInput.Split(new char[] { '\n' });

            foreach(string surl in input_site_urls)
            {
                if (!string.IsNullOrEmpty(surl))
                {
                    site_urls.Add(surl);
                }
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void NewTaskForm_Load(object sender, EventArgs e)
        {

        }

        private void tbxUserInput_TextChanged(object sender, EventArgs e)
        {
            // 粘贴或拖入（一次多于一个字符）后换行，逐字输入时不换行
            if (!tbxUserInput.Text.EndsWith("\n") && tbxUserInput.Text.Length > input_length + 1)
            {
                // Setting Text raises TextChanged again, but the text now ends with "\n", so that
                // nested call appends nothing and only records the new length.
                tbxUserInput.Text += "\n";
                tbxUserInput.SelectionStart = tbxUserInput.Text.Length;
            }
            input_length = tbxUserInput.Text.Length;
        }

        private void tbxUserInput_DragEnter(object sender, DragEventArgs e)
        {
            // Only text drops are accepted; the drop then goes through AppendText, which raises
            // TextChanged and so gets the newline rule.
            e.Effect = e.Data.GetDataPresent(DataFormats.Text) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void tbxUserInput_DragDrop(object sender, DragEventArgs e)
        {
            tbxUserInput.AppendText(e.Data.GetData(DataFormats.Text).ToString());
        }

        private void cbxTopest_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxTopest.Checked)
            {
                this.TopMost = true;
            }
            else
            {
                this.TopMost = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AllowDrop on the text box is required for the DragEnter and DragDrop handlers wired here
        /// to fire.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSave = new Button();
            this.btnClose = new Button();
            this.tbxUserInput = new TextBox();
            this.lblUserInputTip = new Label();
            this.label2 = new Label();
            this.cbxTopest = new CheckBox();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(409, 232);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(490, 232);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // tbxUserInput
            // 
            this.tbxUserInput.AllowDrop = true;
            this.tbxUserInput.Location = new Point(14, 25);
            this.tbxUserInput.Multiline = true;
            this.tbxUserInput.Name = "tbxUserInput";
            this.tbxUserInput.ScrollBars = ScrollBars.Vertical;
            this.tbxUserInput.Size = new Size(551, 196);
            this.tbxUserInput.TabIndex = 21;
            this.tbxUserInput.TextChanged += new EventHandler(this.tbxUserInput_TextChanged);
            this.tbxUserInput.DragDrop += new DragEventHandler(this.tbxUserInput_DragDrop);
            this.tbxUserInput.DragEnter += new DragEventHandler(this.tbxUserInput_DragEnter);
            // 
            // lblUserInputTip
            // 
            this.lblUserInputTip.AutoSize = true;
            this.lblUserInputTip.Location = new Point(11, 10);
            this.lblUserInputTip.Name = "lblUserInputTip";
            this.lblUserInputTip.Size = new Size(65, 12);
            this.lblUserInputTip.TabIndex = 22;
            this.lblUserInputTip.Text = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 224);
            this.label2.Name = "label2";
            this.label2.Size = new Size(209, 12);
            this.label2.TabIndex = 22;
            this.label2.Text = "";
            // 
            // cbxTopest
            // 
            this.cbxTopest.AutoSize = true;
            this.cbxTopest.Location = new Point(373, 5);
            this.cbxTopest.Name = "cbxTopest";
            this.cbxTopest.Size = new Size(192, 16);
            this.cbxTopest.TabIndex = 23;
            this.cbxTopest.Text = "";
            this.cbxTopest.UseVisualStyleBackColor = true;
            this.cbxTopest.CheckedChanged += new EventHandler(this.cbxTopest_CheckedChanged);
            // 
            // NewTaskForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(577, 262);
            this.Controls.Add(this.cbxTopest);
            this.Controls.Add(this.tbxUserInput);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblUserInputTip);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Name = "NewTaskForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "";
            this.Load += new EventHandler(this.NewTaskForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
