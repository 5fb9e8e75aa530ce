using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Obremex.Download.Core;
using Obremex.Download.Engine;
using Obremex.Download.MultiTask;
using Xunit;

namespace Obremex.Download.Tests
{
    public class MainWindowTests
    {
        private static string[] Names(Window w)
        {
            return w.Get<ComboBox>("cbxTemplate").Items.Cast<Template>().Select(t => t.Name).ToArray();
        }

        [Fact]
        public void StartShowsTrialTitleTemplatesAndSaveFolder()
        {
            using (Window w = new Window())
            {
                Assert.EndsWith("（限制功能版本）", w.Form.Text);
                Assert.Equal(51, Names(w).Length);
                Assert.Equal("淘宝", Names(w)[0]);
                Assert.Equal("Discuz论坛", Names(w)[50]);
                Assert.Equal(@"\download", w.Get<TextBox>("tbxSaveFolder").Text);
                Assert.Contains("盘剩余空间", w.Get<Label>("lblFreeDiskSpace").Text);
            }
        }

        [Fact]
        public void BatchAddSkipsEmptyLinesAndRefusesOtherSitesAndDuplicates()
        {
            DragEventArgs file = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { "a.txt" }), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
            DragEventArgs text = new DragEventArgs(new DataObject(DataFormats.Text, "http://item.taobao.com/d.html"), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
            using (Window w = new Window())
            {
                w.Answer = f =>
                {
                    TextBox input = Window.Field<TextBox>(f, "tbxUserInput");
                    input.Text = "http://item.taobao.com/a.html\r\n \r\nhttp://item.jd.com/1.html\r\nhttp://item.taobao.com/a.html\r\nhttp://item.taobao.com/b.html";
                    // a dragged file is refused, dragged text is taken
                    foreach (DragEventArgs drag in new[] { file, text })
                    {
                        f.GetType().GetMethod("tbxUserInput_DragEnter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { input, drag });
                    }
                    f.GetType().GetMethod("tbxUserInput_DragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { input, text });
                    // typed one character at a time, an address stays on one line
                    foreach (char c in "http://item.taobao.com/c.html")
                    {
                        input.AppendText(c.ToString());
                    }
                    Window.Field<Button>(f, "btnSave").PerformClick();
                    return DialogResult.None;
                };
                w.Click("btnBatchAdd_Click");
                DataGridView grid = w.Get<DataGridView>("dgvTask");
                Assert.Equal(new[] { "http://item.taobao.com/a.html", "http://item.taobao.com/b.html", "http://item.taobao.com/d.html", "http://item.taobao.com/c.html" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value));
                Assert.Equal(new[] { nameof(NewTaskForm) }, w.Dialogs.Distinct());
                Assert.Equal(DragDropEffects.None, file.Effect);
                Assert.Equal(DragDropEffects.Copy, text.Effect);
            }
        }

        [Fact]
        public void AddressBoxWarnsOnFrontPageAndRefusesDuplicate()
        {
            using (Window w = new Window())
            {
                TextBox url = w.Get<TextBox>("tbxUrl");
                url.Text = "http://www.taobao.com/";
                w.Click("btnNew_Click");
                Assert.Single(w.Dialogs);
                url.Text = "http://www.jd.com/1.html";
                w.Click("btnNew_Click");
                Assert.Equal(2, w.Dialogs.Count);
                url.Text = "http://www.taobao.com/";
                w.Click("btnNew_Click");
                Assert.Equal(4, w.Dialogs.Count);
                Assert.Equal(1, w.Get<DataGridView>("dgvTask").Rows.Count);
            }
        }

        [Fact]
        public void DeleteMenuAndClearRemoveTasks()
        {
            using (Window w = new Window())
            {
                DataGridView grid = w.Get<DataGridView>("dgvTask");
                Assert.Same(w.Get<ContextMenuStrip>("menuAdd"), grid.ContextMenuStrip);
                foreach (string url in new[] { "http://item.taobao.com/a.html", "http://item.taobao.com/b.html" })
                {
                    w.Get<TextBox>("tbxUrl").Text = url;
                    w.Click("btnNew_Click");
                }
                grid.ClearSelection();
                grid.Rows[0].Selected = true;
                w.Get<ToolStripMenuItem>("tsmiTaskDelete").PerformClick();
                Assert.Equal("http://item.taobao.com/b.html", w.Cell(0, 1));
                Assert.Equal(1, grid.Rows.Count);
                w.Click("btnClear_Click");
                Assert.Equal(0, grid.Rows.Count);
            }
        }

        [Fact]
        public void WebsiteManagementHidesTemplates()
        {
            using (Window w = new Window())
            {
                w.Answer = f =>
                {
                    Window.Field<CheckedListBox>(f, "clbTemplates").SetItemChecked(2, false);
                    return Window.Ok(f);
                };
                w.Call("llWebsiteAdmin_LinkClicked", null, null);
                Assert.Equal(50, Names(w).Length);
                Assert.DoesNotContain("京东", Names(w));

                // hiding every site leaves the list as it was, with the administrator's message
                w.Answer = f =>
                {
                    if (f is Obremex.Download.UI.WebsiteFilterForm)
                    {
                        CheckedListBox list = Window.Field<CheckedListBox>(f, "clbTemplates");
                        for (int i = 0; i < list.Items.Count; i++)
                        {
                            list.SetItemChecked(i, false);
                        }
                        return Window.Ok(f);
                    }
                    return DialogResult.OK;
                };
                w.Click("tsmiSiteList_Click");
                Assert.Equal(50, Names(w).Length);
                Assert.Contains("MessageBoxForm", w.Dialogs);
            }
        }

        [Fact]
        public void SoftwareSettingsAreSaved()
        {
            using (Window w = new Window())
            {
                w.Answer = f =>
                {
                    Window.Field<RadioButton>(f, "rbtnDownloadAll").Checked = true;
                    Window.Field<CheckBox>(f, "cbxMusic").Checked = true;
                    return Window.Ok(f);
                };
                w.Click("tsmiSetting_Click");
                string saved = File.ReadAllText(Window.Path("config/user.config"));
                Assert.Contains("compiled_album_mode=" + Const.Value_CompiledAlbumMode_DownloadAll, saved);
                Assert.Contains("music_play_finish=1", saved);
                Assert.Contains("auto_shutdown_computer=0", saved);
            }
        }

        [Fact]
        public void ExpertEditionListsValidXmlTemplates()
        {
            File.WriteAllText(Window.Path("ExpertTemplate/broken.xml"), "<template name=");
            File.WriteAllText(Window.Path("ExpertTemplate/other.xml"), "<site name=\"x\"/>");
            using (Window w = new Window("Expert"))
            {
                Assert.Equal(new[] { "示例专家模板", "简易下载器", "用户自定义下载器" }, Names(w));
                ComboBox templates = w.Get<ComboBox>("cbxTemplate");
                templates.SelectedIndex = 2;
                Assert.Equal("设置", w.Get<LinkLabel>("llPrivateSetting").Text);
                templates.SelectedIndex = 0;
                Assert.Equal("(专家版)", w.Get<LinkLabel>("llPrivateSetting").Text);
            }
        }

        [Fact]
        public void LoginIsRefusedAndTheTrialStays()
        {
            using (Window w = new Window())
            {
                w.Answer = f =>
                {
                    if (f is Obremex.Framework.UI.WinForm.LoginFormV1)
                    {
                        Window.Field<TextBox>(f, "tbxAccount").Text = "member";
                        return Window.Ok(f);
                    }
                    return DialogResult.OK;
                };
                w.Call("llLogin_LinkClicked", null, null);
                Assert.Contains("MessageBoxForm", w.Dialogs);
                Assert.True(Obremex.CommonLib.App.Global.IsTrial);
                Assert.Equal("", Obremex.CommonLib.App.Global.Token);
                Assert.EndsWith("（限制功能版本）", w.Form.Text);
                Assert.Equal(51, Names(w).Length);
            }
        }

        [Fact]
        public void UpdateCheckAsksOnlyForANewerVersion()
        {
            AlbumSite.Instance.Version = Application.ProductVersion;
            using (Window w = new Window())
            {
                Window.Pump(1000);
                Assert.Empty(w.Dialogs);
                Assert.Equal("软件更新", w.Get<LinkLabel>("llSoftwareUpdate").Text);

                AlbumSite.Instance.Version = "99.0";
                w.Answer = f => DialogResult.No;
                w.Click("tsmiLiveUpdate_Click");
                Window.Pump(1000);
                Assert.Equal(new[] { "MessageBoxForm" }, w.Dialogs.Distinct());
                Assert.Equal("（有新版本）", w.Get<LinkLabel>("llSoftwareUpdate").Text);
            }
            AlbumSite.Instance.Version = "0.0";
        }
    }
}
