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
            PickFreePort();
            Url = "http://127.0.0.1:" + port;
            listener.Prefixes.Add("http://+:" + port + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
            WebRequest.DefaultWebProxy = new WebProxy(Url);
        }

        private int port;

        private void PickFreePort()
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
        public MultiTaskForm Form;
        public readonly List<string> Dialogs = new List<string>();
        public Func<Form, DialogResult> Answer = f => DialogResult.OK;
        private readonly HashSet<Form> answering = new HashSet<Form>();
        private readonly System.Windows.Forms.Timer watcher = new System.Windows.Forms.Timer { Interval = 50 };

        public Window(string appVersion = "Advance")
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Obremex.CommonLib.App.Config config = Obremex.CommonLib.App.Global.config;
            config.setValue("offical_website", AlbumSite.Instance.Url, false);
            config.setValue("app_version", appVersion, false);
            config.setValue("download_path", @"\download", false);
            foreach (string key in new[] { "last_template", "last_url", "compiled_album_mode", "expert_set_rule", "expert_image_rule", "music_play_finish", "auto_shutdown_computer" })
            {
                config.setValue(key, "", false);
            }
            foreach (string dir in new[] { "download", "log" })
            {
                if (Directory.Exists(Path(dir)))
                {
                    Directory.Delete(Path(dir), true);
                }
            }
            File.Delete(Path("config/system.config"));
            // each dialog is answered from its own queue, so that a dialog it opens is answered too
            watcher.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f != Form && f.Visible && answering.Add(f))
                    {
                        Dialogs.Add(f.GetType().Name);
                        f.BeginInvoke(new Action(() =>
                        {
                            DialogResult r = Answer(f);
                            if (r != DialogResult.None)
                            {
                                f.DialogResult = r;
                            }
                            answering.Remove(f);
                        }));
                    }
                }
            };
            watcher.Start();
            // Mono's WebBrowser, which has no engine here, now and then throws in the window's Load: start it again
            Exception loadError = null;
            ThreadExceptionEventHandler onError = (s, e) => loadError = e.Exception;
            Application.ThreadException += onError;
            do
            {
                loadError = null;
                Form = new MultiTaskForm();
                Form.Show();
                Pump(200);
                if (loadError != null)
                {
                    Form.Dispose();
                }
            }
            while (loadError != null);
            Application.ThreadException -= onError;
        }

        public static string Path(string name)
        {
            return System.IO.Path.Combine(Application.StartupPath, name);
        }

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Presses the dialog's OK (its AcceptButton), as the user would.
        /// </summary>
        public static DialogResult Ok(Form f)
        {
            ((IButtonControl)f.AcceptButton).PerformClick();
            return DialogResult.None;
        }

        /// <summary>
        /// Picks a template, types an address and presses 下载, then waits for the end of the run.
        /// </summary>
        public void Download(string template, string url)
        {
            ComboBox templates = Get<ComboBox>("cbxTemplate");
            templates.SelectedItem = templates.Items.Cast<Obremex.Download.Core.Template>().First(t => t.Name == template);
            Get<TextBox>("tbxUrl").Text = url;
            Click("btnBegin_Click");
            WaitOver();
        }

        public string Cell(int row, int column)
        {
            return (string)Get<DataGridView>("dgvTask").Rows[row].Cells[column].Value;
        }

        public T Get<T>(string name)
        {
            return Field<T>(Form, name);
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
            Form.Close();
            Form.Dispose();
        }
    }
}
