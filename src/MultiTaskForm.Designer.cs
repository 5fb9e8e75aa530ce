namespace Obremex.Download
{
    partial class MultiTaskForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiTaskForm));
            this.btnBegin = new System.Windows.Forms.Button();
            this.btnPause = new System.Windows.Forms.Button();
            this.btnOpenFolder = new System.Windows.Forms.Button();
            this.timerMonitor = new System.Windows.Forms.Timer(this.components);
            this.cbxTemplate = new System.Windows.Forms.ComboBox();
            this.tbxUrl = new System.Windows.Forms.TextBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.lblProgress = new System.Windows.Forms.Label();
            this.tSmartProgressBar1 = new Obremex.ThirdPart.WinForm.Control.TSmartProgressBar();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.会员功能ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFeedback = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiModifyPassword = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSetting1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSiteList = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBuy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTourial = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCustomService = new System.Windows.Forms.ToolStripMenuItem();
            this.更多功能ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOpenAppFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiViewLog = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLiveUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWebSite = new System.Windows.Forms.ToolStripMenuItem();
            this.dgvTask = new Obremex.ThirdPart.WinForm.Control.DataGridViewEx();
            this.Index = new Obremex.ThirdPart.WinForm.Control.DataGridViewGroupColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolTipHelp = new System.Windows.Forms.ToolTip(this.components);
            this.llLogin = new System.Windows.Forms.LinkLabel();
            this.lblUserInfo = new System.Windows.Forms.Label();
            this.wbAD = new System.Windows.Forms.WebBrowser();
            this.llSoftwareUpdate = new System.Windows.Forms.LinkLabel();
            this.lblFreeDiskSpace = new System.Windows.Forms.Label();
            this.tbxSaveFolder = new System.Windows.Forms.TextBox();
            this.btnSelectSaveFolder = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.timerCheckOther = new System.Windows.Forms.Timer(this.components);
            this.llPrivateSetting = new System.Windows.Forms.LinkLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.llWebsiteAdmin = new System.Windows.Forms.LinkLabel();
            this.btnBatchAdd = new System.Windows.Forms.Button();
            this.tsmiTaskDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAdd = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTask)).BeginInit();
            this.menuAdd.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnBegin
            // 
            this.btnBegin.Location = new System.Drawing.Point(13, 94);
            this.btnBegin.Name = "btnBegin";
            this.btnBegin.Size = new System.Drawing.Size(39, 23);
            this.btnBegin.TabIndex = 0;
            this.btnBegin.Text = "下载";
            this.btnBegin.UseVisualStyleBackColor = true;
            this.btnBegin.Click += new System.EventHandler(this.btnBegin_Click);
            // 
            // btnPause
            // 
            this.btnPause.Enabled = false;
            this.btnPause.Location = new System.Drawing.Point(53, 94);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(39, 23);
            this.btnPause.TabIndex = 0;
            this.btnPause.Text = "暂停";
            this.btnPause.UseVisualStyleBackColor = true;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // btnOpenFolder
            // 
            this.btnOpenFolder.Location = new System.Drawing.Point(625, 34);
            this.btnOpenFolder.Name = "btnOpenFolder";
            this.btnOpenFolder.Size = new System.Drawing.Size(39, 23);
            this.btnOpenFolder.TabIndex = 0;
            this.btnOpenFolder.Text = "打开";
            this.btnOpenFolder.UseVisualStyleBackColor = true;
            this.btnOpenFolder.Click += new System.EventHandler(this.btnOpenFolder_Click);
            // 
            // timerMonitor
            // 
            this.timerMonitor.Tick += new System.EventHandler(this.timerMonitor_Tick);
            // 
            // cbxTemplate
            // 
            this.cbxTemplate.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cbxTemplate.DropDownHeight = 280;
            this.cbxTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTemplate.FormattingEnabled = true;
            this.cbxTemplate.IntegralHeight = false;
            this.cbxTemplate.Location = new System.Drawing.Point(50, 35);
            this.cbxTemplate.Name = "cbxTemplate";
            this.cbxTemplate.Size = new System.Drawing.Size(142, 22);
            this.cbxTemplate.TabIndex = 7;
            this.cbxTemplate.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cbxTemplate_DrawItem);
            this.cbxTemplate.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.cbxTemplate_MeasureItem);
            // 
            // tbxUrl
            // 
            this.tbxUrl.Location = new System.Drawing.Point(50, 65);
            this.tbxUrl.Name = "tbxUrl";
            this.tbxUrl.Size = new System.Drawing.Size(536, 21);
            this.tbxUrl.TabIndex = 8;
            this.tbxUrl.MouseEnter += new System.EventHandler(this.tbxUrl_MouseEnter);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(93, 94);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(39, 23);
            this.btnClear.TabIndex = 0;
            this.btnClear.Text = "清空";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // lblProgress
            // 
            this.lblProgress.Font = new System.Drawing.Font("宋体", 9F);
            this.lblProgress.ForeColor = System.Drawing.Color.Gray;
            this.lblProgress.Location = new System.Drawing.Point(625, 88);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(205, 18);
            this.lblProgress.TabIndex = 9;
            this.lblProgress.Text = "用时";
            this.lblProgress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tSmartProgressBar1
            // 
            this.tSmartProgressBar1.BackColor = System.Drawing.SystemColors.Control;
            this.tSmartProgressBar1.Location = new System.Drawing.Point(665, 109);
            this.tSmartProgressBar1.Name = "tSmartProgressBar1";
            this.tSmartProgressBar1.ProgressBarBoderStyle = Obremex.ThirdPart.WinForm.Control.TProgressBarBorderStyle.None;
            this.tSmartProgressBar1.ProgressBarFillColor = System.Drawing.Color.LightSkyBlue;
            this.tSmartProgressBar1.ProgressBarPercent = false;
            this.tSmartProgressBar1.Size = new System.Drawing.Size(163, 8);
            this.tSmartProgressBar1.TabIndex = 30;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.会员功能ToolStripMenuItem,
            this.tsmiSetting1,
            this.tsmiBuy,
            this.tsmiTourial,
            this.tsmiCustomService,
            this.更多功能ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 4);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(344, 25);
            this.menuStrip1.TabIndex = 32;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 会员功能ToolStripMenuItem
            // 
            this.会员功能ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFeedback,
            this.tsmiModifyPassword});
            this.会员功能ToolStripMenuItem.Name = "会员功能ToolStripMenuItem";
            this.会员功能ToolStripMenuItem.Size = new System.Drawing.Size(68, 21);
            this.会员功能ToolStripMenuItem.Text = "会员功能";
            // 
            // tsmiFeedback
            // 
            this.tsmiFeedback.Name = "tsmiFeedback";
            this.tsmiFeedback.Size = new System.Drawing.Size(152, 22);
            this.tsmiFeedback.Text = "意见反馈";
            this.tsmiFeedback.Click += new System.EventHandler(this.tsmiFeedback_Click);
            // 
            // tsmiModifyPassword
            // 
            this.tsmiModifyPassword.Name = "tsmiModifyPassword";
            this.tsmiModifyPassword.Size = new System.Drawing.Size(152, 22);
            this.tsmiModifyPassword.Text = "修改密码";
            this.tsmiModifyPassword.Click += new System.EventHandler(this.tsmiModifyPassword_Click);
            // 
            // tsmiSetting1
            // 
            this.tsmiSetting1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSetting,
            this.tsmiSiteList});
            this.tsmiSetting1.Name = "tsmiSetting1";
            this.tsmiSetting1.Size = new System.Drawing.Size(44, 21);
            this.tsmiSetting1.Text = "设置";
            // 
            // tsmiSetting
            // 
            this.tsmiSetting.Name = "tsmiSetting";
            this.tsmiSetting.Size = new System.Drawing.Size(148, 22);
            this.tsmiSetting.Text = "软件参数";
            this.tsmiSetting.Click += new System.EventHandler(this.tsmiSetting_Click);
            // 
            // tsmiSiteList
            // 
            this.tsmiSiteList.Name = "tsmiSiteList";
            this.tsmiSiteList.Size = new System.Drawing.Size(148, 22);
            this.tsmiSiteList.Text = "高级-网站列表";
            this.tsmiSiteList.Click += new System.EventHandler(this.tsmiSiteList_Click);
            // 
            // tsmiBuy
            // 
            this.tsmiBuy.Name = "tsmiBuy";
            this.tsmiBuy.Size = new System.Drawing.Size(44, 21);
            this.tsmiBuy.Text = "购买";
            this.tsmiBuy.Click += new System.EventHandler(this.tsmiBuy_Click);
            // 
            // tsmiTourial
            // 
            this.tsmiTourial.Name = "tsmiTourial";
            this.tsmiTourial.Size = new System.Drawing.Size(68, 21);
            this.tsmiTourial.Text = "新手教程";
            this.tsmiTourial.Click += new System.EventHandler(this.tsmiTourial_Click);
            // 
            // tsmiCustomService
            // 
            this.tsmiCustomService.Name = "tsmiCustomService";
            this.tsmiCustomService.Size = new System.Drawing.Size(68, 21);
            this.tsmiCustomService.Text = "在线客服";
            this.tsmiCustomService.Click += new System.EventHandler(this.tsmiCustomService_Click);
            // 
            // 更多功能ToolStripMenuItem
            // 
            this.更多功能ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOpenAppFolder,
            this.tsmiViewLog,
            this.tsmiLiveUpdate,
            this.tsmiWebSite});
            this.更多功能ToolStripMenuItem.Name = "更多功能ToolStripMenuItem";
            this.更多功能ToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.更多功能ToolStripMenuItem.Text = "更多";
            // 
            // tsmiOpenAppFolder
            // 
            this.tsmiOpenAppFolder.Name = "tsmiOpenAppFolder";
            this.tsmiOpenAppFolder.Size = new System.Drawing.Size(152, 22);
            this.tsmiOpenAppFolder.Text = "打开程序目录...";
            this.tsmiOpenAppFolder.Click += new System.EventHandler(this.tsmiOpenAppFolder_Click);
            // 
            // tsmiViewLog
            // 
            this.tsmiViewLog.Name = "tsmiViewLog";
            this.tsmiViewLog.Size = new System.Drawing.Size(152, 22);
            this.tsmiViewLog.Text = "查看日志";
            this.tsmiViewLog.Click += new System.EventHandler(this.tsmiViewLog_Click);
            // 
            // tsmiLiveUpdate
            // 
            this.tsmiLiveUpdate.Name = "tsmiLiveUpdate";
            this.tsmiLiveUpdate.Size = new System.Drawing.Size(152, 22);
            this.tsmiLiveUpdate.Text = "检查更新...";
            this.tsmiLiveUpdate.Click += new System.EventHandler(this.tsmiLiveUpdate_Click);
            // 
            // tsmiWebSite
            // 
            this.tsmiWebSite.Name = "tsmiWebSite";
            this.tsmiWebSite.Size = new System.Drawing.Size(152, 22);
            this.tsmiWebSite.Text = "访问官方网站";
            // 
            // dgvTask
            // 
            this.dgvTask.AccessibleName = "";
            this.dgvTask.AllowUserToAddRows = false;
            this.dgvTask.AllowUserToDeleteRows = false;
            this.dgvTask.AllowUserToResizeRows = false;
            this.dgvTask.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvTask.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTask.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTask.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTask.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.Index,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTask.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvTask.Location = new System.Drawing.Point(14, 124);
            this.dgvTask.Name = "dgvTask";
            this.dgvTask.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTask.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvTask.RowHeadersVisible = false;
            this.dgvTask.RowTemplate.Height = 23;
            this.dgvTask.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTask.Size = new System.Drawing.Size(814, 223);
            this.dgvTask.TabIndex = 33;
            this.dgvTask.ContextMenuStrip = this.menuAdd;
            // 
            // Index
            // 
            this.Index.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Index.FillWeight = 54F;
            this.Index.HeaderText = "任务";
            this.Index.Name = "Index";
            this.Index.ReadOnly = true;
            this.Index.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Index.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Index.Width = 80;
            // 
            // Column6
            // 
            this.Column6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column6.FillWeight = 200F;
            this.Column6.HeaderText = "地址";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column7
            // 
            this.Column7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column7.FillWeight = 150F;
            this.Column7.HeaderText = "数量";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column8
            // 
            this.Column8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column8.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column8.FillWeight = 60F;
            this.Column8.HeaderText = "状态";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column9
            // 
            this.Column9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column9.HeaderText = "完成";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // toolTipHelp
            // 
            this.toolTipHelp.AutomaticDelay = 9999999;
            this.toolTipHelp.AutoPopDelay = 9999999;
            this.toolTipHelp.InitialDelay = 500;
            this.toolTipHelp.ReshowDelay = 100;
            this.toolTipHelp.ShowAlways = true;
            // 
            // llLogin
            // 
            this.llLogin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.llLogin.AutoSize = true;
            this.llLogin.ForeColor = System.Drawing.SystemColors.GrayText;
            this.llLogin.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llLogin.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(117)))), ((int)(((byte)(232)))));
            this.llLogin.Location = new System.Drawing.Point(799, 10);
            this.llLogin.Name = "llLogin";
            this.llLogin.Size = new System.Drawing.Size(29, 12);
            this.llLogin.TabIndex = 34;
            this.llLogin.TabStop = true;
            this.llLogin.Text = "登录";
            this.llLogin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.llLogin.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llLogin_LinkClicked);
            // 
            // lblUserInfo
            // 
            this.lblUserInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUserInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            this.lblUserInfo.Location = new System.Drawing.Point(383, 10);
            this.lblUserInfo.Name = "lblUserInfo";
            this.lblUserInfo.Size = new System.Drawing.Size(406, 13);
            this.lblUserInfo.TabIndex = 9;
            this.lblUserInfo.Text = "试用版，要获得更多功能请注册";
            this.lblUserInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // wbAD
            // 
            this.wbAD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.wbAD.IsWebBrowserContextMenuEnabled = false;
            this.wbAD.Location = new System.Drawing.Point(457, 353);
            this.wbAD.Margin = new System.Windows.Forms.Padding(0);
            this.wbAD.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbAD.Name = "wbAD";
            this.wbAD.ScrollBarsEnabled = false;
            this.wbAD.Size = new System.Drawing.Size(372, 20);
            this.wbAD.TabIndex = 36;
            this.wbAD.TabStop = false;
            this.wbAD.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.wbAD_DocumentCompleted);
            // 
            // llSoftwareUpdate
            // 
            this.llSoftwareUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.llSoftwareUpdate.AutoSize = true;
            this.llSoftwareUpdate.ForeColor = System.Drawing.SystemColors.GrayText;
            this.llSoftwareUpdate.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llSoftwareUpdate.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            this.llSoftwareUpdate.Location = new System.Drawing.Point(12, 357);
            this.llSoftwareUpdate.Name = "llSoftwareUpdate";
            this.llSoftwareUpdate.Size = new System.Drawing.Size(53, 12);
            this.llSoftwareUpdate.TabIndex = 35;
            this.llSoftwareUpdate.TabStop = true;
            this.llSoftwareUpdate.Text = "软件更新";
            this.llSoftwareUpdate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llSoftwareUpdate_LinkClicked);
            // 
            // lblFreeDiskSpace
            // 
            this.lblFreeDiskSpace.Font = new System.Drawing.Font("宋体", 9F);
            this.lblFreeDiskSpace.ForeColor = System.Drawing.Color.Gray;
            this.lblFreeDiskSpace.Location = new System.Drawing.Point(670, 34);
            this.lblFreeDiskSpace.Name = "lblFreeDiskSpace";
            this.lblFreeDiskSpace.Size = new System.Drawing.Size(160, 21);
            this.lblFreeDiskSpace.TabIndex = 38;
            this.lblFreeDiskSpace.Text = "磁盘剩余空间";
            this.lblFreeDiskSpace.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbxSaveFolder
            // 
            this.tbxSaveFolder.BackColor = System.Drawing.SystemColors.Window;
            this.tbxSaveFolder.Location = new System.Drawing.Point(326, 35);
            this.tbxSaveFolder.Name = "tbxSaveFolder";
            this.tbxSaveFolder.ReadOnly = true;
            this.tbxSaveFolder.Size = new System.Drawing.Size(260, 21);
            this.tbxSaveFolder.TabIndex = 39;
            // 
            // btnSelectSaveFolder
            // 
            this.btnSelectSaveFolder.Location = new System.Drawing.Point(587, 34);
            this.btnSelectSaveFolder.Name = "btnSelectSaveFolder";
            this.btnSelectSaveFolder.Size = new System.Drawing.Size(39, 23);
            this.btnSelectSaveFolder.TabIndex = 37;
            this.btnSelectSaveFolder.Text = "修改";
            this.btnSelectSaveFolder.UseVisualStyleBackColor = true;
            this.btnSelectSaveFolder.Click += new System.EventHandler(this.btnSelectSaveFolder_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(291, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 19);
            this.label1.TabIndex = 9;
            this.label1.Text = "保存至";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timerCheckOther
            // 
            this.timerCheckOther.Interval = 60000;
            this.timerCheckOther.Tick += new System.EventHandler(this.timerCheckOther_Tick);
            // 
            // llPrivateSetting
            // 
            this.llPrivateSetting.AutoSize = true;
            this.llPrivateSetting.ForeColor = System.Drawing.SystemColors.GrayText;
            this.llPrivateSetting.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llPrivateSetting.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(117)))), ((int)(((byte)(232)))));
            this.llPrivateSetting.Location = new System.Drawing.Point(195, 40);
            this.llPrivateSetting.Name = "llPrivateSetting";
            this.llPrivateSetting.Size = new System.Drawing.Size(29, 12);
            this.llPrivateSetting.TabIndex = 40;
            this.llPrivateSetting.TabStop = true;
            this.llPrivateSetting.Text = "设置";
            this.llPrivateSetting.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llPrivateSetting_LinkClicked);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(14, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 19);
            this.label2.TabIndex = 9;
            this.label2.Text = "专辑地址";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(15, 37);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 19);
            this.label3.TabIndex = 9;
            this.label3.Text = "下载选项";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // llWebsiteAdmin
            // 
            this.llWebsiteAdmin.AutoSize = true;
            this.llWebsiteAdmin.ForeColor = System.Drawing.SystemColors.GrayText;
            this.llWebsiteAdmin.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llWebsiteAdmin.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(117)))), ((int)(((byte)(232)))));
            this.llWebsiteAdmin.Location = new System.Drawing.Point(228, 40);
            this.llWebsiteAdmin.Name = "llWebsiteAdmin";
            this.llWebsiteAdmin.Size = new System.Drawing.Size(53, 12);
            this.llWebsiteAdmin.TabIndex = 40;
            this.llWebsiteAdmin.TabStop = true;
            this.llWebsiteAdmin.Text = "网站管理";
            this.llWebsiteAdmin.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llWebsiteAdmin_LinkClicked);
            // 
            // btnBatchAdd
            // 
            this.btnBatchAdd.Location = new System.Drawing.Point(587, 64);
            this.btnBatchAdd.Name = "btnBatchAdd";
            this.btnBatchAdd.Size = new System.Drawing.Size(23, 23);
            this.btnBatchAdd.TabIndex = 0;
            this.btnBatchAdd.Text = "+";
            this.btnBatchAdd.UseVisualStyleBackColor = true;
            this.btnBatchAdd.Click += new System.EventHandler(this.btnBatchAdd_Click);
            // 
            // tsmiTaskDelete
            // 
            this.tsmiTaskDelete.AutoSize = false;
            this.tsmiTaskDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsmiTaskDelete.Name = "tsmiTaskDelete";
            this.tsmiTaskDelete.Size = new System.Drawing.Size(127, 22);
            this.tsmiTaskDelete.Text = "删除任务";
            this.tsmiTaskDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // menuAdd
            // 
            this.menuAdd.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiTaskDelete});
            this.menuAdd.Name = "menuAdd";
            this.menuAdd.ShowImageMargin = false;
            this.menuAdd.ShowItemToolTips = false;
            this.menuAdd.Size = new System.Drawing.Size(100, 26);
            this.menuAdd.Text = "菜单";
            // 
            // MultiTaskForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(845, 378);
            this.Controls.Add(this.lblFreeDiskSpace);
            this.Controls.Add(this.llWebsiteAdmin);
            this.Controls.Add(this.llPrivateSetting);
            this.Controls.Add(this.tbxSaveFolder);
            this.Controls.Add(this.btnSelectSaveFolder);
            this.Controls.Add(this.wbAD);
            this.Controls.Add(this.llSoftwareUpdate);
            this.Controls.Add(this.dgvTask);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.cbxTemplate);
            this.Controls.Add(this.llLogin);
            this.Controls.Add(this.tSmartProgressBar1);
            this.Controls.Add(this.lblUserInfo);
            this.Controls.Add(this.btnOpenFolder);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.tbxUrl);
            this.Controls.Add(this.btnBatchAdd);
            this.Controls.Add(this.btnBegin);
            this.Controls.Add(this.btnPause);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MultiTaskForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MultiTaskForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MultiTaskForm_FormClosed);
            this.Load += new System.EventHandler(this.MultiTaskForm_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTask)).EndInit();
            this.menuAdd.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnBegin;
        private System.Windows.Forms.Button btnPause;
        private System.Windows.Forms.Button btnOpenFolder;
        private System.Windows.Forms.Timer timerMonitor;
        private System.Windows.Forms.ComboBox cbxTemplate;
        private System.Windows.Forms.TextBox tbxUrl;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Label lblProgress;
        private Obremex.ThirdPart.WinForm.Control.TSmartProgressBar tSmartProgressBar1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 会员功能ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiFeedback;
        private System.Windows.Forms.ToolStripMenuItem tsmiModifyPassword;
        private System.Windows.Forms.ToolStripMenuItem tsmiSetting1;
        private System.Windows.Forms.ToolStripMenuItem tsmiBuy;
        private System.Windows.Forms.ToolStripMenuItem 更多功能ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpenAppFolder;
        private System.Windows.Forms.ToolStripMenuItem tsmiViewLog;
        private System.Windows.Forms.ToolStripMenuItem tsmiLiveUpdate;
        private System.Windows.Forms.ToolStripMenuItem tsmiWebSite;
        private Obremex.ThirdPart.WinForm.Control.DataGridViewEx dgvTask;
        private System.Windows.Forms.ToolTip toolTipHelp;
        private System.Windows.Forms.LinkLabel llLogin;
        private System.Windows.Forms.Label lblUserInfo;
        private System.Windows.Forms.WebBrowser wbAD;
        private System.Windows.Forms.LinkLabel llSoftwareUpdate;
        private Obremex.ThirdPart.WinForm.Control.DataGridViewGroupColumn Index;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.ToolStripMenuItem tsmiCustomService;
        private System.Windows.Forms.ToolStripMenuItem tsmiTourial;
        private System.Windows.Forms.Label lblFreeDiskSpace;
        private System.Windows.Forms.TextBox tbxSaveFolder;
        private System.Windows.Forms.Button btnSelectSaveFolder;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer timerCheckOther;
        private System.Windows.Forms.LinkLabel llPrivateSetting;
        private System.Windows.Forms.ToolStripMenuItem tsmiSetting;
        private System.Windows.Forms.ToolStripMenuItem tsmiSiteList;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.LinkLabel llWebsiteAdmin;
        private System.Windows.Forms.Button btnBatchAdd;
        private System.Windows.Forms.ContextMenuStrip menuAdd;
        private System.Windows.Forms.ToolStripMenuItem tsmiTaskDelete;
    }
}
