using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Obremex.Download;
using Obremex.Download.Engine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Obremex.Download.Tests
{
    /// <summary>
    /// A local album site on 127.0.0.1, also used as the HTTP proxy, so every site's address reaches it.
    /// </summary>
    public class AlbumSite
    {
        public static readonly AlbumSite Instance = new AlbumSite();
        public readonly string Url;
        public string Version = "0.0";
        public int ImageDelay;
        private readonly HttpListener listener = new HttpListener();

        private AlbumSite()
        {
            TcpListenerPort();
            Url = "http://127.0.0.1:" + port;
            listener.Prefixes.Add("http://+:" + port + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
            WebRequest.DefaultWebProxy = new WebProxy(Url);
        }

        private int port;

        private void TcpListenerPort()
        {
            var l = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            l.Start();
            port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
        }

        public static string Page(string title, string body)
        {
            return "<html><head><title>" + title + "</title></head><body>" + body + "</body></html>";
        }

        public static string Images(params string[] names)
        {
            return string.Concat(names.Select(n => "<img src=\"/img/" + n + "\">"));
        }

        private string Content(string path)
        {
            switch (path)
            {
                case "/album/index.html": return Page("示例专辑", Images("1.png", "2.png", "3.png"));
                case "/album/broken.html": return Page("残缺专辑", Images("1.png", "missing.png"));
                case "/album/one.html": return Page("单图专辑", Images("9.png"));
                case "/album/two.html": return Page("复合专辑", "<a class=\"album\" href=\"a.html\">A</a><a class=\"album\" href=\"b.html\">B</a>");
                case "/album/a.html": return Page("专辑A", Images("4.png", "5.png"));
                case "/album/b.html": return Page("专辑B", Images("6.png"));
                case "/album/big.html": return Page("大专辑", Images(Enumerable.Range(1, 105).Select(i => "p" + i + ".png").ToArray()));
                case "/cgi/search/download/Advance.index": return Version;
            }
            return null;
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext c = listener.GetContext();
                string path = c.Request.Url.AbsolutePath;
                byte[] data = null;
                if (path.StartsWith("/img/") && path != "/img/missing.png")
                {
                    Thread.Sleep(ImageDelay);
                    data = new byte[] { 137, 80, 78, 71 };
                }
                else if (Content(path) != null)
                {
                    data = Encoding.UTF8.GetBytes(Content(path));
                    c.Response.ContentType = "text/html; charset=utf-8";
                }
                c.Response.StatusCode = data == null ? 404 : 200;
                if (data != null)
                {
                    c.Response.OutputStream.Write(data, 0, data.Length);
                }
                c.Response.Close();
            }
        }
    }

    /// <summary>
    /// The main window as the program starts it, driven through its own handlers.
    /// </summary>
    public class Window : IDisposable
    {
        public readonly MultiTaskForm Form;
        public readonly List<string> Dialogs = new List<string>();
        public Func<Form, DialogResult> Answer = f => DialogResult.OK;
        private readonly System.Windows.Forms.Timer watcher = new System.Windows.Forms.Timer { Interval = 50 };

        public Window(string appVersion = "Advance")
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            string site = AlbumSite.Instance.Url;
            Obremex.CommonLib.App.Global.config.setValue("offical_website", site, false);
            Obremex.CommonLib.App.Global.config.setValue("app_version", appVersion, false);
            Obremex.CommonLib.App.Global.config.setValue("last_template", "", false);
            Obremex.CommonLib.App.Global.config.setValue("download_path", @"\download", false);
            Directory.CreateDirectory(Application.StartupPath + "/download");
            Directory.Delete(Application.StartupPath + "/download", true);
            watcher.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f != Form && f.Visible)
                    {
                        Dialogs.Add(f.GetType().Name + ":" + f.Text);
                        f.DialogResult = Answer(f);
                    }
                }
            };
            watcher.Start();
            Form = new MultiTaskForm();
            Form.Show();
            Pump(200);
        }

        public T Get<T>(string name)
        {
            return (T)typeof(MultiTaskForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public object Call(string name, params object[] args)
        {
            return typeof(MultiTaskForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, args);
        }

        public void Click(string handler)
        {
            Call(handler, null, EventArgs.Empty);
        }

        public static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Waits until the run is over and the window's timer has shown it.
        /// </summary>
        public void WaitOver()
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            do
            {
                Pump(100);
            }
            while (GatherManager.Instance.Status != GatherStatus.None && DateTime.Now < end);
            Pump(200);
        }

        public void Dispose()
        {
            GatherManager.Instance.Cancel();
            while (GatherManager.Instance.Status == GatherStatus.Running)
            {
                Pump(50);
            }
            GatherManager.Instance.Status = GatherStatus.None;
            GatherManager.Instance.Clear();
            watcher.Stop();
            Form.Dispose();
        }
    }
}
