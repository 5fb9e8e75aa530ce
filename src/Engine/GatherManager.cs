using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Obremex.CommonLib.Net;
using Obremex.Download.Core;

namespace Obremex.Download.Engine
{
    /// <summary>
    /// 下载引擎：一个工作线程依次抓取、分解、下载每个站点
    /// </summary>
    public class GatherManager
    {
        // 非会员可下载的图片数
        public const int TrialLimit = 100;

        public delegate bool ExecuteCallbackSelectForm(Site site);
        // 复合专辑由用户选择集合（在界面线程调用）
        public ExecuteCallbackSelectForm _ExecuteCallbackSelectForm;

        public static readonly GatherManager Instance = new GatherManager();

        private readonly List<Site> sites = new List<Site>();
        private SynchronizationContext context;
        private volatile bool paused;
        private volatile bool cancelled;

        public GatherStatus Status { get; set; }
        public int PlanCount { get; private set; }
        public int FinishedCount { get; private set; }
        public int FailedCount { get; private set; }
        public int FilterCount { get; private set; }
        public bool AbortCauseTrial { get; private set; }

        public void AddSite(Site site)
        {
            lock (sites)
            {
                sites.Add(site);
            }
        }

        public void Clear()
        {
            lock (sites)
            {
                sites.Clear();
            }
        }

        public List<Site> GetAllSites()
        {
            lock (sites)
            {
                return new List<Site>(sites);
            }
        }

        /// <summary>
        /// 开始下载，正在下载或没有站点时返回假
        /// </summary>
        public bool Begin()
        {
            if (Status == GatherStatus.Running || GetAllSites().Count == 0)
            {
                return false;
            }
            PlanCount = FinishedCount = FailedCount = FilterCount = 0;
            AbortCauseTrial = paused = cancelled = false;
            context = SynchronizationContext.Current;
            Status = GatherStatus.Running;
            new Thread(Run) { IsBackground = true }.Start();
            return true;
        }

        public void Pause()
        {
            paused = true;
        }

        public void Resume()
        {
            paused = false;
        }

        public void Cancel()
        {
            cancelled = true;
        }

        public void Close()
        {
            Cancel();
        }

        private void Run()
        {
            List<Site> list = GetAllSites();
            foreach (Site site in list)
            {
                if (cancelled)
                {
                    break;
                }
                Gather(site);
            }
            foreach (Site site in list)
            {
                if (cancelled && site.Status != SiteStatus.DownloadOver)
                {
                    site.Status = SiteStatus.Abort;
                }
            }
            Status = cancelled ? GatherStatus.Abort : GatherStatus.Over;
        }

        private void Gather(Site site)
        {
            try
            {
                site.Status = SiteStatus.Spider;
                site.PreviewSets = site.Spider();
                site.Status = SiteStatus.SpiderOver;

                if (site.PreviewSets.Count == 1)
                {
                    site.SelectedSets = new List<Set>(site.PreviewSets);
                }
                else if (!SelectSets(site) || site.SelectedSets.Count == 0)
                {
                    site.Status = SiteStatus.Abort;
                    return;
                }

                site.Status = SiteStatus.Detaching;
                string folder = DownloadFolder();
                foreach (Set set in site.SelectedSets)
                {
                    site.Detach(set, folder);
                    PlanCount += set.PlanCount;
                    site.Sets.Add(set.Key, set, "0");
                }
                site.Status = SiteStatus.DetachOver;

                foreach (Set set in site.Sets.GetValueByGroup("0"))
                {
                    foreach (Task task in set.Tasks)
                    {
                        while (paused && !cancelled)
                        {
                            Thread.Sleep(100);
                        }
                        if (Obremex.CommonLib.App.Global.IsTrial && FinishedCount >= TrialLimit)
                        {
                            AbortCauseTrial = true;
                            cancelled = true;
                        }
                        if (cancelled)
                        {
                            return;
                        }
                        Download(site, set, task);
                    }
                    set.Status = SetStatus.DownloadOver;
                }
                site.Status = SiteStatus.DownloadOver;
            }
            catch (WebException ex)
            {
                site.LastMessage = ex.Message;
                site.Status = SiteStatus.Abort;
                Log(site.StartUrl + " " + ex.Message);
            }
        }

        private bool SelectSets(Site site)
        {
            bool ok = false;
            if (_ExecuteCallbackSelectForm == null)
            {
                return false;
            }
            if (context == null)
            {
                ok = _ExecuteCallbackSelectForm(site);
            }
            else
            {
                context.Send(delegate { ok = _ExecuteCallbackSelectForm(site); }, null);
            }
            return ok;
        }

        /// <summary>
        /// 下载一张图片，已存在的跳过，失败的写入日志
        /// </summary>
        private void Download(Site site, Set set, Task task)
        {
            if (File.Exists(task.Path))
            {
                set.FilterCount++;
                site.FilterCount++;
                FilterCount++;
            }
            else if (new PIWebRequest().Download2File(task.Url, task.Path, 2))
            {
                set.FinishedCount++;
                site.FinishedCount++;
                FinishedCount++;
            }
            else
            {
                set.FailedCount++;
                site.FailedCount++;
                FailedCount++;
                Log("下载失败 " + task.Url);
            }
        }

        private static string DownloadFolder()
        {
            string path = Obremex.CommonLib.App.Global.config.getValue("download_path");
            return path.StartsWith(@"\") ? Application.StartupPath + path : path;
        }

        private static void Log(string message)
        {
            string dir = string.Format(@"{0}\log", Application.StartupPath);
            Directory.CreateDirectory(dir);
            File.AppendAllText(string.Format(@"{0}\{1}.log", dir, DateTime.Now.ToString("yyyyMMdd")), DateTime.Now.ToString("HH:mm:ss ") + message + Environment.NewLine);
        }
    }
}
