using System;
using System.Collections.Generic;
using System.IO;
using Obremex.CommonLib.HTML;
using Obremex.CommonLib.Model;
using Obremex.Download.Engine.HttpHelper;

namespace Obremex.Download.Core
{
    /// <summary>
    /// 一个下载任务：用户输入的地址及其专辑
    /// </summary>
    public class Site
    {
        public Template CurrentTemplate;
        public string StartUrl;
        public string UserArgs;
        public string Name;
        public string LastMessage;
        public SiteStatus Status = SiteStatus.Plan;
        // 抓取到的专辑，先整体生成再赋值（界面定时读取）
        public List<Set> PreviewSets = new List<Set>();
        public List<Set> SelectedSets = new List<Set>();
        // 组 "0"：正在下载的专辑
        public SmartList<Set> Sets = new SmartList<Set>();
        public int FinishedCount;
        public int FailedCount;
        public int FilterCount;
        // 输入页面的 HTML，页面本身就是专辑时分解不再重复读取
        private string startHtml;

        public Site(Template template)
        {
            CurrentTemplate = template;
        }

        public string Key
        {
            get { return CurrentTemplate.Number + "|" + StartUrl; }
        }

        public void Reset()
        {
            Status = SiteStatus.Plan;
            PreviewSets = new List<Set>();
            SelectedSets = new List<Set>();
            Sets.Clear();
            FinishedCount = FailedCount = FilterCount = 0;
            LastMessage = "";
        }

        /// <summary>
        /// 检查输入：OK 可下载，a 首页，SKIP 空行，其他为原因
        /// </summary>
        public string check_input(string url)
        {
            StartUrl = UserArgs = url.Trim();
            if (StartUrl == "")
            {
                return "SKIP";
            }

            Uri uri;
            bool isUrl = Uri.TryCreate(StartUrl, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
            if (!isUrl && !string.IsNullOrEmpty(CurrentTemplate.SearchUrl))
            {
                StartUrl = string.Format(CurrentTemplate.SearchUrl, Uri.EscapeDataString(UserArgs));
                return "OK";
            }
            if (!isUrl)
            {
                return "不是以http://或https://开头的网址";
            }

            string domain = CurrentTemplate.Domain;
            if (domain != null && uri.Host != domain && !uri.Host.EndsWith("." + domain))
            {
                return string.Format("不是【{0}】的网址（{1}）", CurrentTemplate.Name, domain);
            }

            if (uri.AbsolutePath == "/" && uri.Query == "")
            {
                return "a";
            }
            return "OK";
        }

        /// <summary>
        /// 抓取输入的页面：站点名称和专辑列表，没有专辑链接时页面本身就是专辑
        /// </summary>
        public List<Set> Spider()
        {
            string html = startHtml = PageRequest.GetHtml(StartUrl);
            Name = HtmlHelper.GetTitle(html);

            List<Set> sets = new List<Set>();
            if (!string.IsNullOrEmpty(CurrentTemplate.SetRule))
            {
                foreach (string url in HtmlHelper.GetUrls(html, CurrentTemplate.SetRule, StartUrl))
                {
                    sets.Add(new Set(this, url, null));
                }
            }
            if (sets.Count == 0)
            {
                sets.Add(new Set(this, StartUrl, Name));
            }
            return sets;
        }

        /// <summary>
        /// 分解专辑页面，生成图片任务：{folder}\{站点}\{专辑}\{文件}
        /// </summary>
        public void Detach(Set set, string folder)
        {
            string html = set.Url == StartUrl ? startHtml : PageRequest.GetHtml(set.Url);
            if (string.IsNullOrEmpty(set.Name))
            {
                set.Name = HtmlHelper.GetTitle(html);
            }

            string rule = string.IsNullOrEmpty(CurrentTemplate.ImageRule) ? Template.DefaultImageRule : CurrentTemplate.ImageRule;
            string dir = string.Format(@"{0}\{1}\{2}", folder, FileName(Name, StartUrl), FileName(set.Name, set.Url));
            foreach (string url in HtmlHelper.GetUrls(html, rule, set.Url))
            {
                string file = Uri.UnescapeDataString(Path.GetFileName(new Uri(url).AbsolutePath));
                Task task = new Task(url);
                task.Path = dir + "\\" + FileName(file, task.md5);
                set.Tasks.Add(task);
            }
            set.PlanCount = set.Tasks.Count;
            set.Status = SetStatus.DetachOver;
        }

        private static string FileName(string name, string fallback)
        {
            if (string.IsNullOrEmpty(name))
            {
                name = fallback.Replace("http://", "").Replace("https://", "");
            }
            foreach (char c in "\\/:*?\"<>|\r\n\t")
            {
                name = name.Replace(c, '_');
            }
            return name.Trim();
        }
    }
}
