/*
 * Main download window. The user picks a site template, adds album addresses as rows of a task
 * grid, and then starts, pauses or stops a gather run carried out by the GatherManager singleton.
 * Every added row is also registered in listDGVR under its site or set key: group "0" holds site
 * rows and group "1" holds set rows nested under them, so the grid and this list must be cleared
 * and filled together. A monitor timer (default 100 ms interval) polls GatherManager, inserts rows
 * for selected sets, writes progress, counts and finish times into the grid, and runs the
 * end-of-run actions once. A second timer refreshes free disk space and reacts to a login
 * elsewhere every minute, while login, logout and settings dialogs rebuild the template list and
 * the window title.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Obremex.CommonLib.MultiMedia;
using System.Diagnostics;
using System.IO;
using Obremex.CommonLib.App;
using Obremex.CommonLib.HTML;
using Obremex.CommonLib.Net;
using Obremex.Download.Core;
using Obremex.Download.Engine;
using Obremex.Download.MultiTask;
using Obremex.CommonLib.IO;
using Obremex.CommonLib.Model;
using Obremex.Download.UI;
using Obremex.Framework;
using Obremex.Framework.UI.WinForm;
using Obremex.CommonLib.Hardware;
using Obremex.Download.Album.Custom;
using Obremex.Download.Album;
using Obremex.ThirdPart.WinForm.Control;


namespace Obremex.Download
{
    public partial class MultiTaskForm : Form
    {
        // 待下载列表
        private SmartList<DataGridViewRow> listDGVR = new SmartList<DataGridViewRow>();

        /// <summary>
        /// Runs the update download on a worker thread after the window closes. It is only started
        /// when isLaunchUpdate is set.
        /// </summary>
        private SingleThreadManager stmUpdate = new SingleThreadManager();
        /// <summary>
        /// LiveUpdate sets this before calling Close, and MultiTaskForm_FormClosed reads it to
        /// decide whether to fetch and start the update package.
        /// </summary>
        private bool isLaunchUpdate = false;

        public MultiTaskForm()
        {
            // InitializeComponent creates the controls and wires their handlers. Timers, the
            // template list and saved settings are set up later in MultiTaskForm_Load.
            InitializeComponent();
        }

        /// <summary>
        /// 新建
        /// </summary>
        private void New()
        {
            // Opens the batch dialog. On OK, every address in site_urls goes through add_site in
            // silent mode, so empty, invalid or duplicate addresses are dropped without a message
            // box and the rest become site rows.
            NewTaskForm form = new NewTaskForm();
            if (form.ShowDialog() == DialogResult.OK)
            {
                foreach (string url in form.site_urls)
                {
                    add_site(url, true);
                }
            }
        }

        private void cbxTemplate_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // The combo box uses OwnerDrawVariable, so each item's height comes from here. 20
            // pixels leaves room for the 3-pixel text offset used in cbxTemplate_DrawItem.
            e.ItemHeight = 20;
        }

        private void cbxTemplate_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index is -1 when the box draws its edit area with nothing selected, so there is
            // nothing to draw.
            if (e.Index < 0)
            {
                return;
            }
            e.DrawBackground();
            e.DrawFocusRectangle();

            // Items are Template objects bound in update_template_list. Any other kind of item
            // gets only the background and focus rectangle.
            Template item = cbxTemplate.Items[e.Index] as Template;
            if (item == null)
            {
                return;
            }
            using (System.Drawing.Brush brush = new System.Drawing.SolidBrush(e.ForeColor))
            {
                // Draws the template Name in the item's fore colour, which turns to the highlight
                // text colour when the item is selected, 3 pixels down inside the 20-pixel row.
                e.Graphics.DrawString(item.Name, e.Font, brush, e.Bounds.X, e.Bounds.Y + 3);
            }
        }


        private bool add_site(string url, bool silent = false)
        {
            // Builds a Site from the selected template and the given address, validates it and
            // adds it as a site row. It returns true only when a row was added. With silent set,
            // failures return false without message boxes, which is how the batch and auto-add
            // callers use it. With no template selected, no site can be built.
            Template t = cbxTemplate.SelectedItem as Template;
            if (t == null)
            {
                return false;
            }
            if (string.IsNullOrEmpty(url))
            {
                if (!silent)
                {
                    MessageBox.Show("没有输入地址");
                    tbxUrl.Focus();
                }
                return false;
            }

            // Program templates get the program folder under the startup path; the other template
            // types are created without a folder argument.
            Site site = null;
            switch (t.Type)
            {
                case TemplateType.System:
                    site = t.CreateSiteInstance();
                    break;
                case TemplateType.Program:
                    site = t.CreateSiteInstance(Application.StartupPath + "\\program\\");
                    break;
                case TemplateType.UserDefineEasy:
                    site = t.CreateSiteInstance();
                    break;
                case TemplateType.UserDefineExpert:
                    site = t.CreateSiteInstance();
                    break;
            }
            // The raw address is stored as both StartUrl and UserArgs. UserArgs is what the grid
            // shows when the site has no Name.
            site.StartUrl = site.UserArgs = url;

            // check_input answers "OK" to accept, "a" to accept with a warning, "SKIP" to reject
            // quietly, and any other text gives the reason the address is invalid.
            string msg = site.check_input(url);

            string s_msg;
            switch (msg)
            {
                case "OK":
                    break;
                // Warning case: the message is shown only when not silent, and the method then
                // falls through and still adds the row.
                case "a":
                    if (!silent)
                    {
                        s_msg = String.Format("已选择【{0}】方案，你输入的【{1}】有可能是要下载“专辑名称”，但通常是无法直接下载的，请到首页查找相应的专辑页面地址。", site.CurrentTemplate.Name, url);
                        MessageBox.Show(s_msg);
                    }
                    break;
                // Rejected with no message, even when not silent.
                case "SKIP":
                    return false;
                default:
                    if (!silent)
                    {
                        s_msg = String.Format("已选择【{0}】方案，但你输入的【{1}】是无效的地址"+Environment.NewLine+"原因：{2}", site.CurrentTemplate.Name, url, msg);
                        MessageBox.Show(s_msg);
                    }
                    return false;
            }

            // Checks existing site rows (group "0") by Site.Key, so a second address that yields
            // the same key is refused.
            List<DataGridViewRow> lstDGVRSite = listDGVR.GetValueByGroup("0");
            foreach (DataGridViewRow rowSite in lstDGVRSite)
            {
                Site s = rowSite.Tag as Site;
                if (s != null && s.Key == site.Key)
                {
                    if (!silent)
                    {
                        MessageBox.Show("地址已存在，请输入别的地址");
                    }
                    return false;
                }
            }

            // InsertDGVSite also checks the key before adding, so a site is never listed twice.
            InsertDGVSite(dgvTask, site);
            return true;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // Uses the non-silent path so that each rejection of the typed address is explained in
            // a message box.
            add_site(tbxUrl.Text);
        }

        private void InsertDGVSite(DataGridView dgv, Site site)
        {
            // Appends a row for the site at the end of the grid and tags it with the Site so later
            // handlers can recover it. Column 1 shows the site Name, or the typed address when the
            // name is empty. The row is registered in listDGVR under group "0"; if the key is
            // already registered, nothing changes.
            if (listDGVR.IsIn(site.Key))
            {
                return;
            }

            DataGridViewRow dgvrSite = new DataGridViewRow();
            dgvrSite.CreateCells(dgv);
            dgvrSite.Tag = site;
            dgvrSite.Cells[1].Value = string.IsNullOrEmpty(site.Name)?site.UserArgs:site.Name;
            dgv.Rows.Add(dgvrSite);

            listDGVR.Add(site.Key, dgvrSite, "0");
        }

        private void InsertDGVSet(DataGridViewRow dgvrSite, DataGridView dgv, Set previewSet)
        {
            // Inserts a row for a selected set directly under its site row, after any set rows
            // already attached. The row is tagged with the Set, and its group cell becomes a child
            // of the site's group cell. It is registered in listDGVR under group "1". Example: a
            // site row at index 2 with three children gets the new row at 2 + 3 + 1 = 6.
            if (listDGVR.IsIn(previewSet.Key))
            {
                return;
            }

            DataGridViewRow dgvrCollection = new DataGridViewRow();
            dgvrCollection.CreateCells(dgv);
            dgvrCollection.Tag = previewSet;
            dgvrCollection.Cells[1].Value = string.IsNullOrEmpty(previewSet.Name) ? previewSet.Url : previewSet.Name;

            DataGridViewGroupCell cell = dgvrSite.Cells[0] as DataGridViewGroupCell;
            DataGridViewGroupCell subcell = dgvrCollection.Cells[0] as DataGridViewGroupCell;

            // With no children yet, the set goes right below the site row; otherwise the child
            // count sets the offset.
            if (cell.ChildCells == null || cell.ChildCells.Length == 0)
            {
                dgv.Rows.Insert(dgvrSite.Index + 1, dgvrCollection);
            }
            else
            {
                dgv.Rows.Insert(dgvrSite.Index + cell.ChildCells.Length + 1, dgvrCollection);
            }

            // The child is linked after the insert, so the offset above counts only the earlier
            // sets.
            cell.AddChildCellRange(new DataGridViewGroupCell[] { subcell });
            listDGVR.Add(previewSet.Key, dgvrCollection, "1");
        }

        protected void Update2DGV(DataGridView dgv, Task item)
        {
            // 是否在列表中已经存在
            bool exist = listDGVR.IsIn(item.md5);
        }

        private void btnBegin_Click(object sender, EventArgs e)
        {
            // The start button doubles as the stop button: its text is "停止" while a run is active.
            if (btnBegin.Text == "停止")
            {
                // Confirmation prompt; answering No leaves the run going.
                if(MessageBox.Show("确认开始下载", "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                lblProgress.Text = "";

                // Both buttons stay disabled until the monitor timer sees the run reach Over or
                // Abort and re-enables start.
                btnBegin.Enabled = false;
                btnPause.Enabled = false;

                // 停止下载
                GatherManager.Instance.Cancel();
                return;
            }

            // With an empty task list, the typed address is tried once, silently. Only if that
            // also fails is the user asked to add an address first.
            if (listDGVR.Count == 0 && !add_site(tbxUrl.Text, true))
            {
                MessageBox.Show("请先添加专辑地址");
                return;
            }

            // 清空
            GatherManager.Instance.Clear();

            // 将任务列表的站点加入下载列表
            List<DataGridViewRow> sites = listDGVR.GetValueByGroup("0");
            // Each site is Reset before it goes to GatherManager, so counts and state from an
            // earlier run do not carry over. Rows without a Site tag are skipped.
            foreach (DataGridViewRow dgvrSite in sites)
            {
                Site s = dgvrSite.Tag as Site;
                if (s != null)
                {
                    s.Reset();
                    GatherManager.Instance.AddSite(s);
                }
            }

            // If GatherManager refuses to begin, the buttons and saved settings stay as they were.
            if (!GatherManager.Instance.Begin())
            {
                return;
            }

            // 修改界面
            lblProgress.Text = "";

            // From here the button reads "停止", and pause is available until the run ends.
            btnBegin.Text = "停止";
            btnPause.Enabled = true;

            // The bar is zeroed here; the monitor timer sets Maximum to PlanCount once a plan
            // exists.
            tSmartProgressBar1.Maximum = 0;
            tSmartProgressBar1.Value = 0;

            // 记录相关参数
            Obremex.CommonLib.App.Global.config.setValue("last_url", tbxUrl.Text, true);
            // Saves the typed address and the template Number (the combo's ValueMember), so the
            // next launch restores them in MultiTaskForm_Load and update_template_list.
            Obremex.CommonLib.App.Global.config.setValue("last_template", cbxTemplate.SelectedValue.ToString(), true);
        }

        private void btnPause_Click(object sender, EventArgs e)
        {
            // Pause toggles on the button text: "暂停" pauses and relabels the button "继续", and "继续"
            // resumes and relabels it back.
            if (btnPause.Text == "暂停")
            {
                btnPause.Text = "继续";
                GatherManager.Instance.Pause();
            }
            else
            {
                btnPause.Text = "暂停";
                GatherManager.Instance.Resume();
            }
        }

        /// <summary>
        /// 判断是否选择下载集合
        /// </summary>
        /// <returns>是：真 否：假</returns>
        private bool ExecuteCallbackSelectForm(Site site)
        {
            // MultiTaskForm_Load installs this as GatherManager's callback, which calls it with a
            // site whose preview sets are known. It returns whether to go on. In download-all
            // mode, every preview set is added to SelectedSets without asking.
            String SelectAlbumMode = Obremex.CommonLib.App.Global.config.getValue(Const.Key_CompiledAlbumMode);
            if (SelectAlbumMode == Const.Value_CompiledAlbumMode_DownloadAll)
            {
                // 全选复合专辑
                site.SelectedSets.AddRange(site.PreviewSets);
                return true;
            }

            // 弹出选择框由用户选择
            AlbumSelectForm asf = new AlbumSelectForm(site);
            // LastMessage is set before the modal dialog, so the site's status text explains why
            // the run is waiting.
            site.LastMessage = "已打开《选择集合》窗口，请选中需要下载的专辑";
            // The dialog receives the site; the return value only reports whether the user
            // confirmed with OK.
            if (asf.ShowDialog() == DialogResult.OK)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 刷新下载列表
        /// </summary>
        private void timerMonitor_Tick(object sender, EventArgs e)
        {
            // 如果有新版本，则更新
            if (RequestHelper.Instance.HasNewVersion)
            {
                // A new version is only offered while no run is active. The flag is cleared before
                // the prompt, so the prompt appears once per detection, and the link stays red
                // afterwards.
                if (GatherManager.Instance.Status == GatherStatus.None)
                {
                    RequestHelper.Instance.HasNewVersion = false;
                    this.llSoftwareUpdate.LinkColor = Color.Red;
                    llSoftwareUpdate.Text = "（有新版本）";

                    if (MessageBox.Show("检测到新的版本是否更新", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // LiveUpdate closes the window; the update itself is fetched in
                        // MultiTaskForm_FormClosed.
                        LiveUpdate();
                    }
                }
            }

            string infomsg = "";

            // While idle the tick returns here. Grid rows are therefore refreshed only while a run
            // is Running, or in the single tick that handles its end.
            switch (GatherManager.Instance.Status)
            {
                case GatherStatus.None:
                    return;
                case GatherStatus.Running:
                    // 进度条
                    if (GatherManager.Instance.PlanCount > 0)
                    {
                        // The percentage is rounded to a whole number: 37 of 120 finished gives
                        // 30.83, shown as "完成 37/120 31%".
                        double percent = Math.Round((double)GatherManager.Instance.FinishedCount / GatherManager.Instance.PlanCount * 100, 0);
                        this.lblProgress.Text = String.Format("完成 {0}/{1} {2}%", GatherManager.Instance.FinishedCount, GatherManager.Instance.PlanCount, percent);
                        tSmartProgressBar1.Maximum = GatherManager.Instance.PlanCount;
                        tSmartProgressBar1.Value = GatherManager.Instance.FinishedCount;
                    }
                    break;
                case GatherStatus.Over:
                case GatherStatus.Abort:

                    // Over and Abort share this end-of-run block. Abort shows a trial notice only
                    // when the run stopped because of the trial limit; otherwise the label is
                    // cleared.
                    if (GatherManager.Instance.Status == GatherStatus.Abort)
                    {
                        if (GatherManager.Instance.AbortCauseTrial)
                        {
                            lblProgress.Text = "非会员只能下载100图片";
                        }
                        else
                        {
                            lblProgress.Text = "";
                        }
                    }
                    else
                    {
                        // A normal end shows the finished, failed and filtered counts and fills
                        // the bar to PlanCount, whatever the finished count.
                        lblProgress.Text = string.Format("完成{0}/失败{1}/跳过{2}", GatherManager.Instance.FinishedCount, GatherManager.Instance.FailedCount, GatherManager.Instance.FilterCount);
                        tSmartProgressBar1.Maximum = GatherManager.Instance.PlanCount;
                        tSmartProgressBar1.Value = GatherManager.Instance.PlanCount;
                    }

                    // 修改状态
                    GatherManager.Instance.Status = GatherStatus.None;

                    // 播放音乐
                    string val = Obremex.CommonLib.App.Global.config.getValue("music_play_finish");
                    // A missing setting counts as "0", so the sound and shutdown happen only when
                    // set to "1".
                    if (string.IsNullOrEmpty(val)) val = "0";
                    // The sound plays only when the run planned at least one item.
                    if (val == "1" && GatherManager.Instance.PlanCount > 0)
                    {
                        string mp3FilePath = string.Format(@"{0}\music\finish\last.mp3", Application.StartupPath);
                        MCI mci = new MCI();
                        mci.FileName = mp3FilePath;
                        mci.play();
                    }

                    string auto_shutdown = Obremex.CommonLib.App.Global.config.getValue("auto_shutdown_computer");
                    if (string.IsNullOrEmpty(auto_shutdown)) auto_shutdown = "0";
                    if (auto_shutdown == "1")
                    {
                        // Pipes a shutdown command into a hidden cmd.exe. The -t 120 argument
                        // gives Windows a 120-second delay before shutting down, and WaitForExit
                        // only waits for cmd itself to return.
                        Process p = new Process();
                        p.StartInfo.FileName = "cmd.exe";
                        p.StartInfo.UseShellExecute = false;
                        p.StartInfo.RedirectStandardInput = true;
                        p.StartInfo.RedirectStandardOutput = true;
                        p.StartInfo.RedirectStandardError = true;
                        p.StartInfo.CreateNoWindow = true;//不显示dos命令行窗口

                        p.Start();//启动cmd.exe进程
                        //向cmd窗口发送输入信息
                        p.StandardInput.WriteLine("shutdown -s -t 120");
                        p.StandardInput.Close();
                        p.WaitForExit();
                        p.Close();
                    }

                    // Stays empty unless the run ended short because of the trial limit. It
                    // becomes the balloon text further down.
                    string dialogPath = "";

                    if (GatherManager.Instance.FinishedCount < GatherManager.Instance.PlanCount)
                    {
                        if (GatherManager.Instance.AbortCauseTrial)
                        {
                            dialogPath = "txt\\dialog_abort.txt";
                        }
                        else
                        {
                            // When the run ended short for any other reason, a local report page
                            // opens in a dialog if this setting is "1".
                            string show_browser = Obremex.CommonLib.App.Global.config.getValue("xx_download_finish");
                            if (show_browser == "1")
                            {
                                string htmlPath = String.Format(@"{0}\txt\selfish.htm", Application.StartupPath);
                                WebFormShow wfs = new WebFormShow(550, 400);
                                wfs.Text = "报告";
                                wfs.Url = htmlPath;
                                wfs.ShowDialog();
                            }
                        }
                    }

                    // 有部分或全部下载
                    if (GatherManager.Instance.FinishedCount > 0)
                    {
                        // A balloon at the open-folder button appears whenever anything was
                        // downloaded; its text is dialogPath as set above.
                        toolTipHelp.IsBalloon = true;
                        toolTipHelp.Show("", this.btnOpenFolder);
                        toolTipHelp.Show(dialogPath, this.btnOpenFolder);
                    }

                    // The UI returns to idle: start is relabelled "下载" and enabled, and pause is
                    // disabled.
                    btnPause.Enabled = false;
                    btnBegin.Text = "下载";
                    btnBegin.Enabled = true;
                    break;
            }

            // This grid walk runs on every tick that does not return early. Sites without a row in
            // listDGVR are skipped.
            List<Site> array = GatherManager.Instance.GetAllSites();
            foreach (Site item in array)
            {
                DataGridViewRow site_row = listDGVR.GetValue(item.Key);
                if (site_row == null)
                {
                    continue;
                }

                // 先取状态：分解开始时专辑已选定，下面为其插入的行含“正在下载”的全部专辑
                SiteStatus status = item.Status;
                // Each selected set gets a row under its site the first time it is seen; on later
                // ticks its key is found and the row is left alone.
                foreach (Set p in item.SelectedSets)
                {
                    //是否在列表中已经存在                           
                    DataGridViewRow row = listDGVR.GetValue(p.Key);
                    //不存在则添加
                    if (row == null)
                    {
                        InsertDGVSet(site_row, dgvTask, p);
                    }
                }

                // For site and set rows, column 2 carries the status text, and column 3 gets a
                // timestamp once the row finishes.
                switch (status)
                {
                    case SiteStatus.Plan:
                        break;
                    // Spider shows how many preview sets have been found so far. SpiderOver shows
                    // the final count.
                    case SiteStatus.Spider:
                        {
                            // 更新已爬取的复合专辑数量
                            int others = item.PreviewSets.Count;
                            infomsg = string.Format("探测到{0}个专辑...", others);
                            site_row.Cells[2].Value = infomsg;
                            break;
                        }
                    case SiteStatus.SpiderOver:
                        {
                            int others = item.PreviewSets.Count;
                            infomsg = string.Format("（抓取列表完毕，发现复合专辑{0}）", others);
                            site_row.Cells[2].Value = infomsg;
                        }
                        break;
                    case SiteStatus.Detaching:
                    case SiteStatus.DetachOver:
                        {
                            // Only the top-level sets (group "0" of item.Sets) are reported, each
                            // through the row registered under its key.
                            List<Set> subs = item.Sets.GetValueByGroup("0");
                            foreach (Set sub in subs)
                            {
                                string info = "";
                                string firsttime = "";
                                DataGridViewRow row = listDGVR.GetValue(sub.Key);

                                switch (sub.Status)
                                {
                                    case SetStatus.Plan:
                                    case SetStatus.DetachOver:
                                        // Planned or detached sets with a plan show their
                                        // progress: 5 of 9 gives 55.56, shown as "完成 5/9 56%".
                                        // Sets with a zero plan are left unchanged.
                                        if (sub.PlanCount > 0)
                                        {
                                            double percent = Math.Round((double)sub.FinishedCount / sub.PlanCount * 100, 0);
                                            info = string.Format("完成 {0}/{1} {2}%", sub.FinishedCount, sub.PlanCount, percent);
                                            row.Cells[2].Value = info;
                                        }
                                        break;
                                    case SetStatus.DownloadOver:
                                        if (sub.PlanCount > 0)
                                        {
                                            info = string.Format("完成{0}/失败{1}/跳过{2}", sub.FinishedCount, sub.FailedCount, sub.FilterCount);
                                            row.Cells[2].Value = info;
                                        }
                                        // The finish time is written only while the cell is empty,
                                        // so it records the first tick that saw the set complete.
                                        if (row.Cells[3].Value == null)
                                        {
                                            DateTime now = DateTime.Now;
                                            firsttime = now.ToString("yyyy-MM-dd HH:mm:ss");
                                            row.Cells[3].Value = firsttime;
                                        }
                                        break;
                                }

                                // While sets are detaching, the site row shows the preview-set
                                // count. A name starting with "【系列下载】" is replaced by the site
                                // Name, or by StartUrl when there is no name.
                                if (site_row != null)
                                {
                                     int others = item.PreviewSets.Count;
                                    infomsg = string.Format("探测到{0}个专辑...", others);
                                    site_row.Cells[2].Value = infomsg;

                                    // 如果下载结束，则删除提示文字（前置条件：站点名称以【系列下载】开头）
                                    String siteName = site_row.Cells[1].Value.ToString();
                                    if ((!String.IsNullOrEmpty(siteName)) && siteName.StartsWith("【系列下载】"))
                                    {
                                        site_row.Cells[1].Value = String.IsNullOrEmpty(item.Name) ? item.StartUrl : item.Name;
                                    }
                                }
                            }
                        }
                        break;
                    case SiteStatus.DownloadOver:
                        {
                            // When the site is done, each completed set gets its counts and first
                            // finish time. The site row then gets its own totals and finish time
                            // in the same way.
                            List<Set> subs = item.Sets.GetValueByGroup("0");
                            foreach (Set sub in subs)
                            {
                                string info = "";
                                string firsttime = "";
                                DataGridViewRow row = listDGVR.GetValue(sub.Key);

                                if (sub.Status == SetStatus.DownloadOver)
                                {
                                    info = string.Format("完成{0}/失败{1}/跳过{2}", sub.FinishedCount, sub.FailedCount, sub.FilterCount);
                                    row.Cells[2].Value = info;
                                    if (row.Cells[3].Value == null)
                                    {
                                        DateTime now = DateTime.Now;
                                        firsttime = now.ToString("yyyy-MM-dd HH:mm:ss");
                                        row.Cells[3].Value = firsttime;
                                    }
                                }
                            }

                            if (site_row != null)
                            {
                                string info = string.Format("完成{0}/失败{1}/跳过{2}", item.FinishedCount, item.FailedCount, item.FilterCount);
                                site_row.Cells[2].Value = info;
                                if (site_row.Cells[3].Value == null)
                                {
                                    string firsttime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                    site_row.Cells[3].Value = firsttime;
                                }
                            }
                            break;
                        }
                    case SiteStatus.Abort:
                    {
                        // An aborted site shows "中断" in column 2; its set rows keep their last
                        // text.
                        site_row.Cells[2].Value = "中断";
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 更新模板列表
        /// </summary>
        private void update_template_list()
        {
            // Loads the templates usable by this app version and drops any whose Number is set to
            // "false" in config\system.config under the startup path. The rest are bound to the
            // combo box, and the last chosen template is restored.
            List<Template> templates = TemplateManager.GetUsableTemplate(Global.Instance.AppVersion);

            List<Template> removeTemplates = new List<Template>();
            // A new Config object is created on each call; the file is loaded whenever that object
            // reports it is not yet loaded.
            Config system_config = new Config();
            string s_system_config = string.Format(@"{0}\config\system.config", Application.StartupPath);
            if (!system_config.IsLoaded())
            {
                system_config.setFilename(s_system_config);
                system_config.loadConfig();
            }
            // 检查那些模版被隐藏了
            foreach(Template t in templates)
            {
                string check = system_config.getValue(t.Number);
                // 如果隐藏
                if (check == "false")
                {
                    removeTemplates.Add(t);
                }
            }
            // Hidden templates are collected first and removed in a second loop, because removing
            // from a List during foreach would throw.
            foreach(Template t in removeTemplates)
            {
                templates.Remove(t);
            }
            // When every template is hidden, a message is shown and the combo box keeps its
            // previous binding.
            if (templates.Count == 0)
            {
                MessageBox.Show("管理员：你把所有网站隐藏起来了");
                return;
            }

            // Name is what the box displays; Number is the value that last_template stores and
            // restores.
            cbxTemplate.DataSource = templates;
            cbxTemplate.DisplayMember = "Name";
            cbxTemplate.ValueMember = "Number";

            // 根据配置文件恢复方案选择
            cbxTemplate.SelectedValue = Obremex.CommonLib.App.Global.config.getValue("last_template");
            // A saved value that is unknown or missing leaves nothing selected, so the first
            // template is chosen instead.
            if (cbxTemplate.SelectedItem == null)
            {
                cbxTemplate.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 更新会员卡信息
        /// </summary>
        private void update_license()
        {
            // A member has a token and is not in trial mode. The label shows whole days left: an
            // expiry 10 days and 20 hours away shows 10, because TimeSpan.Days truncates.
            if (!string.IsNullOrEmpty(Obremex.CommonLib.App.Global.Token) && !Obremex.CommonLib.App.Global.IsTrial)
            {
                DateTime d = Global.Instance.GetExpireDate();
                lblUserInfo.Text = string.Format("您的卡剩余{0}天", (d - DateTime.Now).Days);
                llLogin.Text = "退出登录";
            }
            else
            {
                // Trial or logged-out users get an empty label; the login link text is not changed
                // here.
                lblUserInfo.Text = "";
            }
        }

        private void MultiTaskForm_Load(object sender, EventArgs e)
        {
            // Order matters here. The monitor timer starts first, then the license sets the title
            // and the template list is bound. The SelectedIndexChanged handler is attached last,
            // so binding and restoring the saved template cannot open the special-template
            // dialogs.
            timerMonitor.Start();

            // Seeds auto_shutdown_computer with "0" when it is unset.
            if (string.IsNullOrEmpty(Obremex.CommonLib.App.Global.config.getValue("auto_shutdown_computer")))
            {
                Obremex.CommonLib.App.Global.config.setValue("auto_shutdown_computer", "0", false);
            }

            // 下载位置
            tbxSaveFolder.Text = Obremex.CommonLib.App.Global.config.getValue("download_path");

            // 会员信息
            update_license();
            // 标题
            setTitle();
            // 更新模板列表
            update_template_list();

            dgvTask.ReadOnly = true;

            // 从单集专辑展开至集合
            GatherManager.Instance._ExecuteCallbackSelectForm = new GatherManager.ExecuteCallbackSelectForm(ExecuteCallbackSelectForm);

            // 输入的地址
            tbxUrl.Text = Obremex.CommonLib.App.Global.config.getValue("last_url");

            // Free space is shown once now, then every 60 seconds by timerCheckOther.
            CheckDiskFreeSpace();
            timerCheckOther.Start();
            
            // 打开主页
            wbAD.Navigate(Obremex.CommonLib.App.Global.OfficalWebsite + "/download/adx0");

            // 自动检查软件更新
            RequestHelper.Instance.IsCheckVersion = true;
            // The version check is configured and started here. timerMonitor_Tick reads
            // HasNewVersion and offers the update once no run is active.
            RequestHelper.Instance.NewVersionUrl = string.Format("{0}/cgi/search/download/{1}.index", Obremex.CommonLib.App.Global.OfficalWebsite, Global.Instance.AppVersion);
            RequestHelper.Instance.LaunchTask();

            // 选择方案时，显示系统特权设置
            this.cbxTemplate.SelectedIndexChanged += new EventHandler(cbxTemplate_SelectedIndexChanged);
        }

        private void btnOpenFolder_Click(object sender, EventArgs e)
        {
            // A path starting with a backslash is relative to the program folder: "\download"
            // opens StartupPath + "\download". An empty path does nothing, and a missing folder
            // gets a message.
            string dir = this.tbxSaveFolder.Text;
            if (string.IsNullOrEmpty(dir))
            {
                return;
            }

            if (dir.StartsWith(@"\")) dir = Application.StartupPath + dir;
            if (Directory.Exists(dir))
            {
                Process.Start(dir);
            }
            else
            {
                MessageBox.Show(dir + "\r\n此目录无法访问");
            }
        }

        private void btnBatch_Click(object sender, EventArgs e)
        {
            
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            //清空
            GatherManager.Instance.Clear();
            // Manager, grid rows and listDGVR are cleared together. Clearing only the grid would
            // leave keys in listDGVR, and the IsIn check in InsertDGVSite would then block
            // re-adding those sites.
            dgvTask.Rows.Clear();
            listDGVR.Clear();
        }

        private void tbxUrl_MouseEnter(object sender, EventArgs e)
        {
            tbxUrl.Focus();
            tbxUrl.SelectAll();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Only site rows (Tag is a Site) are removed from listDGVR and from the grid; selected
            // set rows are left in place.
            foreach (DataGridViewRow row in dgvTask.SelectedRows)
            {
                DataGridViewGroupCell cell = row.Cells[0] as DataGridViewGroupCell;
                if (cell.ChildCells != null)
                {
                    int length = cell.ChildCells.Length;
                }
                Site s = row.Tag as Site;
                if (s != null)
                {
                    // 从任务列表中删除
                    listDGVR.Delete(s.Key);

                    // 从表格中删除
                    dgvTask.Rows.Remove(row);
                }
            }
        }

        private void MultiTaskForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops the gather manager and the request helper. If LiveUpdate asked for it, the
            // update download then starts on stmUpdate's thread, and the config is saved last.
            GatherManager.Instance.Close();
            RequestHelper.Instance.close();
            if (isLaunchUpdate)
            {
                stmUpdate.EnableRun = true;
                stmUpdate.CreateThread(null, new ExecuteCallbackFunction(ExecuteCallbackFunction), this);
                stmUpdate.Start();
            }
            //保存配置文件
            Obremex.CommonLib.App.Global.config.save(true);
        }

        private bool ExecuteCallbackFunction(object param)
        {
            // Runs on stmUpdate's thread. It downloads the update zip named after ProductVersion
            // into the program folder and starts it on success; on failure it shows a message
            // asking the user to reinstall. It returns false in both cases.
            String url = string.Format("{0}/cgi/search/download/update/pldu.{1}.zip", Obremex.CommonLib.App.Global.OfficalWebsite, this.ProductVersion, Global.Instance.AppVersion);
            String savePath = string.Format(@"{0}\pldu.{1}.zip", Application.StartupPath, this.ProductVersion);
            PIWebRequest request = new PIWebRequest();
            if (request.Download2File(url, savePath, 2))
            {
                Process.Start(savePath);
            }
            else
            {
                MessageBox.Show(string.Format("很遗憾！在线更新无法使用，要将公务员资料库更新到最新版(在线客服/{0})\r\n\r\n\r\n请下载新的版本安装包，重新安装达到更新目的", Obremex.CommonLib.App.Global.OfficalWebsite));
            }
            return false;
        }

        private void tsmiViewLog_Click(object sender, EventArgs e)
        {
            // The log file is named by the current date in yyyyMMdd form inside the log folder.
            // Nothing happens if no log exists for today.
            string logPath = string.Format(@"{0}\log\{1}.log", Application.StartupPath, System.DateTime.Now.ToString("yyyyMMdd"));
            if (File.Exists(logPath))
            {
                Process.Start(logPath);
            }
        }

        /// <summary>
        /// 选择方案时，显示系统特权设置
        /// </summary>
        private void cbxTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Three template numbers act as commands rather than download sites; any other
            // template only updates the settings link.
            Template t0 = cbxTemplate.SelectedItem as Template;
            if (t0 == null)
            {
                return;
            }

            // 自定义的也在这里处理
            if(t0.Number == "0x000e")
            {
                // Selecting 0x000e opens a local web page in the default browser.
                System.Diagnostics.Process.Start("http://127.0.0.1:8081/download/sitefilter");
            }
            else if (t0.Number == "0x000f")
            {
                // 打开简要设置
                Obremex.Download.Album.Custom.SettingForm sform = new Obremex.Download.Album.Custom.SettingForm();
                // 0x000f and 0x0010 open the simple and expert custom-site dialogs. On OK, the
                // template list is rebound, so added or changed sites appear.
                if(sform.ShowDialog() == DialogResult.OK)
                {
                    this.update_template_list();
                }
            }
            else if (t0.Number == "0x0010")
            {
                // 新手高级设置
                Obremex.Download.Album.Custom.ExpertSettingForm expertForm = new ExpertSettingForm();
                if (expertForm.ShowDialog() == DialogResult.OK)
                {
                    this.update_template_list();
                }
            }
            else
            {
                // For ordinary templates, the settings link is shown only when the template names
                // a setting, and its text is that name.
                llPrivateSetting.Visible = !String.IsNullOrEmpty(t0.SettingShowName);
                llPrivateSetting.Text = t0.SettingShowName;
            }
        }

        private void tsmiFeedback_Click(object sender, EventArgs e)
        {
            string cate = "意见建议";
            // The form gets the category, hints and title; the thank-you message appears only when
            // the form returns OK.
            FeedbackForm f = new FeedbackForm();
            f.Category = cate;
            f.Tip = "使用期间遇到的各种小问题，或新站点的添加，或bug的反馈，或新功能的建议等……";
            f.Text = "意见建议";
            f.InputTip = "描述遇到的问题，或建议增加的功能";
            if (f.ShowDialog() == DialogResult.OK)
            {
                MessageBox.Show("您的意见已收到，在系统空闲时我们将会立刻开始评估研发，你会持续收到更新通知，请保持联系方式可正常连接");
            }
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        private void tsmiModifyPassword_Click(object sender, EventArgs e)
        {
            UserModifyPasswordFormV1 form = new UserModifyPasswordFormV1();
            form.ShowDialog();
        }

        /// <summary>
        /// 查看程序目录
        /// </summary>
        private void tsmiOpenAppFolder_Click(object sender, EventArgs e)
        {
            Process.Start(Application.StartupPath);
        }

        private void tsmiLiveUpdate_Click(object sender, EventArgs e)
        {
            RequestHelper.Instance.IsCheckVersion = true;
        }

        /// <summary>
        /// 更新
        /// </summary>
        private void LiveUpdate()
        {
            // 程序自动升级                
            isLaunchUpdate = true;
            // 退出程序
            Close();
        }

        private void setTitle()
        {
            // The title joins ProductName, an edition label, ProductVersion and a trial suffix
            // with no separators. Only app version "429" has an edition label.
            string trial = "";
            if (Obremex.CommonLib.App.Global.IsTrial)
            {
                trial = "（限制功能版本）";
            }
            else
            {
                trial = "";
            }

            string title = "";
            string app_version = Global.Instance.AppVersion;
            switch (app_version)
            {
                case "429":
                    title = "(综合版)";
                    break;
            }

            Text = string.Format("{0}{1}{2}{3}", Application.ProductName, title, Application.ProductVersion, trial);
        }

        /// <summary>
        /// 更新授权码
        /// </summary>
        private void Login()
        {
            LoginFormV1 form = new LoginFormV1();
            form.ForgetPasswordUrl = string.Format("{0}/apply/nopass", Obremex.CommonLib.App.Global.OfficalWebsite);
            DialogResult dr = form.ShowDialog();
            if (dr == DialogResult.OK)
            {
                // After the dialog returns OK, the license is updated on the server with the
                // product code and token; the result decides member or trial.
                var ok = Obremex.Framework.WebServiceCaller.User.Instance.UpdateLicenseCode(Obremex.CommonLib.App.Global.ProductCode, Obremex.CommonLib.App.Global.Token);
                if (ok)
                {
                    List<Template> templates = TemplateManager.GetUsableTemplate(Global.Instance.AppVersion);
                    // The loop saves the first usable template as last_template and stops. With no
                    // templates, nothing is written.
                    foreach (Template t in templates)
                    {
                        Obremex.CommonLib.App.Global.config.setValue("last_template", t.Number, true);
                        break;
                    }

                    Obremex.CommonLib.App.Global.IsTrial = false;
                    this.llLogin.Text = "退出登录";

                    update_license();
                }
                else
                {
                    // On failure the token is cleared and trial mode set; both paths then rebuild
                    // the template list.
                    Obremex.CommonLib.App.Global.Token = "";
                    Obremex.CommonLib.App.Global.IsTrial = true;
                    MessageBox.Show("登录失败或者账号不可用");
                }
                update_template_list();
            }
            else if (dr == DialogResult.Ignore)
            {
                // Ignore from the dialog continues in trial mode without changing the token.
                Obremex.CommonLib.App.Global.IsTrial = true;
                update_template_list();
            }

            // The title is refreshed after every outcome, including a cancelled dialog.
            setTitle();
        }

        private void llLogin_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Being logged in means holding a token while not in trial mode. In that case the link
            // logs out after confirmation; otherwise it opens the login dialog.
            if (!string.IsNullOrEmpty(Obremex.CommonLib.App.Global.Token) && !Obremex.CommonLib.App.Global.IsTrial)
            {
                DialogResult dr = MessageBox.Show("确定要退出吗？", "", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    string result = Obremex.Framework.WebServiceCaller.User.Instance.Logout(Obremex.CommonLib.App.Global.Token);
                    // Logout succeeds only when the service returns exactly this text. Any other
                    // answer keeps the local login and shows a message.
                    if (result == "退出成功")
                    {
                        this.llLogin.Text = "登录";
                        Obremex.CommonLib.App.Global.IsTrial = true;
                        Obremex.CommonLib.App.Global.Token = "";
                        update_license();
                        update_template_list();

                        setTitle();
                    }
                    else
                    {
                        MessageBox.Show("你的登录已经失效了");
                    }
                }
            }
            else
            {
                if (string.IsNullOrEmpty(Obremex.CommonLib.App.Global.Token) || Obremex.CommonLib.App.Global.IsTrial)
                {
                    Login();
                }
            }
        }

        private void tsmiSetting_Click(object sender, EventArgs e)
        {
            SettingForm form = new SettingForm();
            form.ShowDialog();
        }

        private void llSoftwareUpdate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            RequestHelper.Instance.IsCheckVersion = true;
        }

        private void wbAD_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // 主背景
            string s = string.Format("cursor: inherit;OVERFLOW-Y: hidden;background: #{0:X2}{1:X2}{2:X2};oncontextmenu=\"return false\"", this.BackColor.R, this.BackColor.G, this.BackColor.B);
            // The page body gets the form's back colour as hex, so BackColor 240,240,240 becomes
            // "#F0F0F0". The page also has vertical scrolling hidden.
            wbAD.Document.Body.Style = s;
        }

        private void tsmiBuy_Click(object sender, EventArgs e)
        {
            // Opens the purchase page of the official site in the default browser.
            string url = string.Format("{0}/charge/local#buy", Obremex.CommonLib.App.Global.OfficalWebsite);
            Process.Start(url);
        }

        private void tsmiCustomService_Click(object sender, EventArgs e)
        {
            // Shows the customer service page inside a 500 by 280 dialog.
            WebFormShow showForm = new WebFormShow(500, 280);
            showForm.Text = "在线客服";
            showForm.Url = string.Format("{0}/about/customservice", Obremex.CommonLib.App.Global.OfficalWebsite);
            showForm.ShowDialog();
        }

        private void tsmiTourial_Click(object sender, EventArgs e)
        {
            Process.Start(Obremex.CommonLib.App.Global.OfficalWebsite + "/download/tourial");
        }

        private void btnSelectSaveFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            // The dialog opens at the saved path, with a leading backslash resolved against the
            // program folder. A chosen folder is shown and saved as the path the dialog returned.
            string download_path = Obremex.CommonLib.App.Global.config.getValue("download_path");
            if (download_path.StartsWith(@"\"))
            {
                dlg.SelectedPath = Application.StartupPath + download_path;
            }
            else
            {
                dlg.SelectedPath = download_path;
            }

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                tbxSaveFolder.Text = dlg.SelectedPath;
                Obremex.CommonLib.App.Global.config.setValue("download_path", tbxSaveFolder.Text, true);
            }
        }

        /// <summary>
        /// 检查磁盘剩余空间
        /// </summary>
        private void CheckDiskFreeSpace()
        {
            if (string.IsNullOrEmpty(tbxSaveFolder.Text))
            {
                return;
            }

            // Uses the same leading-backslash rule as the open-folder button.
            string path = tbxSaveFolder.Text;
            if (path.StartsWith(@"\"))
            {
                path = Application.StartupPath + path;
            }

            // If no drive can be taken from the path, the label is left unchanged.
            string driver = Obremex.CommonLib.IO.Path.getDriver(path);
            if (string.IsNullOrEmpty(driver))
            {
                return;
            }

            string freeStr = driver.ToUpper() + "盘剩余空间：";
            ulong space = AtapiDevice.GetFreeSpace(driver);

            // Over 1 GiB shows gigabytes to 2 decimals in gray, over 1 MiB shows whole megabytes
            // in blue, and anything else shows kilobytes in red. For example, 524,288,000 bytes is
            // under 1 GiB and shows "500M" in blue.
            if (space > 1048576 * 1024)
            {
                freeStr += Math.Round((space / (double)(1048576 * 1024)), 2) + "G";
                lblFreeDiskSpace.ForeColor = Color.FromArgb(98, 98, 98);
            }
            else if (space > 1048576)
            {
                freeStr += Math.Round(space / (double)1048576) + "M";
                lblFreeDiskSpace.ForeColor = Color.Blue;
            }
            else
            {
                freeStr += Math.Round(space / (double)1024) + "K";
                lblFreeDiskSpace.ForeColor = Color.Red;
            }

            lblFreeDiskSpace.Text = freeStr;
        }

        /// <summary>
        /// 检查多点登录
        /// </summary>
        private void CheckMultiOnline()
        {
            // When IsOffLine holds true, meaning the card was used in another login, the run is
            // cancelled, both buttons are disabled, the token is cleared and trial mode is set.
            if (Global.Instance.IsOffLine != null && Global.Instance.IsOffLine.Value)
            {
                lblProgress.Text = "";

                btnBegin.Enabled = false;
                btnPause.Enabled = false;
                // 停止下载
                GatherManager.Instance.Cancel();

                // Resetting the flag to null means the message appears once per signal rather than
                // on every minute's tick.
                Global.Instance.IsOffLine = null;
                Obremex.CommonLib.App.Global.Token = "";
                this.llLogin.Text = "登录";
                Obremex.CommonLib.App.Global.IsTrial = true;

                MessageBox.Show("你的卡在别处登录了，暂时变成试用狀態");
            }
        }

        private void timerCheckOther_Tick(object sender, EventArgs e)
        {
            // Runs every 60 seconds, as set by the timer's interval.
            CheckDiskFreeSpace();
            CheckMultiOnline();
        }

        private void llPrivateSetting_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if(cbxTemplate.SelectedItem != null)
            {
                // Lets the selected template show its own settings.
                Template t = cbxTemplate.SelectedItem as Template;
                t.CallSetting();
            }
        }

        private void tsmiSiteList_Click(object sender, EventArgs e)
        {
            // Behaves the same as the website-admin link. On OK the list is rebound, which
            // reapplies the hidden flags from system.config.
            WebsiteFilterForm form = new WebsiteFilterForm();
            form.templates = TemplateManager.GetUsableTemplate(Global.Instance.AppVersion);
            if (form.ShowDialog() == DialogResult.OK)
            {
                update_template_list();
            }
        }

        private void llWebsiteAdmin_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Same as the site-list menu item: on OK the template list is rebuilt.
            WebsiteFilterForm form = new WebsiteFilterForm();
            form.templates = TemplateManager.GetUsableTemplate(Global.Instance.AppVersion);
            if (form.ShowDialog() == DialogResult.OK)
            {
                update_template_list();
            }
        }

        private void btnBatchAdd_Click(object sender, EventArgs e)
        {
            // The "+" button goes through New, so batch addresses are added silently.
            New();
        }
    }
}
