using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Obremex.Download.Core;
using Obremex.Download.Engine;
using Obremex.Download.UI;
using Xunit;

namespace Obremex.Download.Tests
{
    public class DownloadTests
    {
        private const string Album = "http://item.taobao.com/album/index.html";

        private static string Saved(string site, string set)
        {
            string dir = Window.Path("download/" + site + "/" + set);
            return Directory.Exists(dir) ? string.Join(",", Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(f => f)) : "";
        }

        [Fact]
        public void DownloadSavesImagesAndShowsCounts()
        {
            using (Window w = new Window())
            {
                // a fast site: the run is over before the window's first tick
                w.Get<TextBox>("tbxUrl").Text = Album;
                w.Click("btnBegin_Click");
                while (GatherManager.Instance.Status == GatherStatus.Running)
                {
                    Thread.Sleep(20);
                }
                w.WaitOver();
                Assert.Equal("1.png,2.png,3.png", Saved("示例专辑", "示例专辑"));
                Assert.Equal("完成3/失败0/跳过0", w.Get<Label>("lblProgress").Text);
                Assert.Equal("示例专辑", w.Cell(1, 1));
                Assert.Equal("完成3/失败0/跳过0", w.Cell(1, 2));
                Assert.Equal("完成3/失败0/跳过0", w.Cell(0, 2));
                Assert.Equal("下载", w.Get<Button>("btnBegin").Text);
                Assert.Empty(w.Dialogs);
            }
        }

        [Fact]
        public void DownloadAgainSkipsExistingImages()
        {
            using (Window w = new Window())
            {
                w.Download("淘宝", Album);
                w.Click("btnBegin_Click");
                w.WaitOver();
                Assert.Equal("完成0/失败0/跳过3", w.Get<Label>("lblProgress").Text);
                Assert.Equal(2, w.Get<DataGridView>("dgvTask").Rows.Count);
            }
        }

        [Fact]
        public void BrokenImageCountsAsFailedAndIsLogged()
        {
            using (Window w = new Window())
            {
                Obremex.CommonLib.App.Global.config.setValue("xx_download_finish", "1", false);
                w.Download("淘宝", "http://item.taobao.com/album/broken.html");
                Assert.Contains("WebFormShow", w.Dialogs);
                Assert.Equal("完成1/失败1/跳过0", w.Get<Label>("lblProgress").Text);
                string log = File.ReadAllText(Window.Path("log/" + DateTime.Now.ToString("yyyyMMdd") + ".log"));
                Assert.Contains("/img/missing.png", log);
                Assert.DoesNotContain("/img/1.png", log);
            }
        }

        [Fact]
        public void RunEndPlaysMusicAndShutsDownWhenSet()
        {
            string cmdLog = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("STUBS_LOG", cmdLog);
            Environment.SetEnvironmentVariable("PATH", Path.GetFullPath(Window.Path("../../../../stubs/host")) + ":" + Environment.GetEnvironmentVariable("PATH"));
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                using (Window w = new Window())
                {
                    Obremex.CommonLib.App.Global.config.setValue("music_play_finish", "1", false);
                    Obremex.CommonLib.App.Global.config.setValue("auto_shutdown_computer", "1", false);
                    w.Download("淘宝", Album);
                    Window.Pump(500);
                }
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.Contains(@"\music\finish\last.mp3", output.ToString());
            Assert.Contains("shutdown -s -t 120", File.ReadAllText(cmdLog));
        }

        [Fact]
        public void StopAfterConfirmCancelsTheRun()
        {
            AlbumSite.Instance.ImageDelay = 50;
            try
            {
                using (Window w = new Window())
                {
                    w.Answer = f => DialogResult.Yes;
                    w.Get<TextBox>("tbxUrl").Text = "http://item.taobao.com/album/big.html";
                    w.Click("btnBegin_Click");
                    while (GatherManager.Instance.FinishedCount == 0)
                    {
                        Window.Pump(50);
                    }
                    w.Click("btnBegin_Click");
                    w.WaitOver();
                    Assert.Equal("中断", w.Cell(0, 2));
                    Assert.Equal("下载", w.Get<Button>("btnBegin").Text);
                    Assert.True(w.Get<Button>("btnBegin").Enabled);
                    Assert.InRange(GatherManager.Instance.FinishedCount, 1, 60);
                }
            }
            finally
            {
                AlbumSite.Instance.ImageDelay = 0;
            }
        }

        [Fact]
        public void PauseHoldsTheRunUntilResumed()
        {
            using (Window w = new Window())
            {
                w.Get<TextBox>("tbxUrl").Text = Album;
                w.Click("btnBegin_Click");
                w.Click("btnPause_Click");
                Window.Pump(1000);
                Assert.Equal("继续", w.Get<Button>("btnPause").Text);
                Assert.Equal(0, GatherManager.Instance.FinishedCount);
                Assert.Equal(GatherStatus.Running, GatherManager.Instance.Status);
                w.Click("btnPause_Click");
                w.WaitOver();
                Assert.Equal("完成3/失败0/跳过0", w.Get<Label>("lblProgress").Text);
            }
        }

        [Fact]
        public void TrialStopsAfterHundredImages()
        {
            using (Window w = new Window())
            {
                w.Download("淘宝", "http://item.taobao.com/album/big.html");
                Assert.Equal(100, Directory.GetFiles(Window.Path("download/大专辑/大专辑")).Length);
                Assert.True(GatherManager.Instance.AbortCauseTrial);
                Assert.Equal("非会员只能下载100图片", w.Get<Label>("lblProgress").Text);
            }
        }

        [Fact]
        public void UserRulesWithDownloadAllTakeEveryAlbum()
        {
            using (Window w = new Window("Expert"))
            {
                Obremex.CommonLib.App.Global.config.setValue(Const.Key_CompiledAlbumMode, Const.Value_CompiledAlbumMode_DownloadAll, false);
                ComboBox templates = w.Get<ComboBox>("cbxTemplate");
                templates.SelectedIndex = templates.Items.Count - 1;
                w.Answer = f =>
                {
                    Window.Field<TextBox>(f, "tbxSetRule").Text = "class=\"album\" href=\"([^\"]+)\"";
                    return Window.Ok(f);
                };
                w.Call("llPrivateSetting_LinkClicked", null, null);
                w.Download("用户自定义下载器", AlbumSite.Instance.Url + "/album/two.html");
                Assert.DoesNotContain(nameof(AlbumSelectForm), w.Dialogs);
                Assert.Equal("4.png,5.png", Saved("复合专辑", "专辑A"));
                Assert.Equal("6.png", Saved("复合专辑", "专辑B"));
            }
        }

        [Fact]
        public void AskModeDownloadsOnlyTheAlbumsCheckedInTheDialog()
        {
            using (Window w = new Window("Expert"))
            {
                int round = 0;
                w.Answer = f =>
                {
                    if (!(f is AlbumSelectForm))
                    {
                        return DialogResult.OK;
                    }
                    // first none checked: a message, the dialog stays; then only the second album
                    CheckedListBox sets = Window.Field<CheckedListBox>(f, "clbSets");
                    sets.SetItemChecked(0, false);
                    sets.SetItemChecked(1, round++ > 0);
                    return Window.Ok(f);
                };
                w.Download("示例专家模板", AlbumSite.Instance.Url + "/album/two.html");
                Assert.True(w.Dialogs.Count(d => d == nameof(AlbumSelectForm)) >= 2);
                Assert.Equal("", Saved("复合专辑", "专辑A"));
                Assert.Equal("6.png", Saved("复合专辑", "专辑B"));
            }
        }

        [Fact]
        public void CancelledAlbumSelectionAbortsTheSite()
        {
            using (Window w = new Window("Expert"))
            {
                w.Answer = f => DialogResult.Cancel;
                w.Download("示例专家模板", AlbumSite.Instance.Url + "/album/two.html");
                Assert.Equal("中断", w.Cell(0, 2));
                Assert.False(Directory.Exists(Window.Path("download")));
            }
        }
    }
}
