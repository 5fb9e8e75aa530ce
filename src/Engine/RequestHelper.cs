using System;
using System.Threading;
using System.Windows.Forms;
using Obremex.Download.Engine.HttpHelper;

namespace Obremex.Download.Engine
{
    /// <summary>
    /// 后台请求：检查软件更新
    /// </summary>
    public class RequestHelper
    {
        public static readonly RequestHelper Instance = new RequestHelper();

        public volatile bool IsCheckVersion;
        public volatile bool HasNewVersion;
        public string NewVersionUrl;

        private volatile bool running;

        public void LaunchTask()
        {
            running = true;
            new Thread(Run) { IsBackground = true }.Start();
        }

        public void close()
        {
            running = false;
        }

        private void Run()
        {
            while (running)
            {
                if (IsCheckVersion)
                {
                    try
                    {
                        Version newest = new Version(PageRequest.GetHtml(NewVersionUrl).Trim());
                        HasNewVersion = newest > new Version(Application.ProductVersion);
                    }
                    catch (Exception)
                    {
                        // 检查失败时不提示
                    }
                    IsCheckVersion = false;
                }
                Thread.Sleep(200);
            }
        }
    }
}
