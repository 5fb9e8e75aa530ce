using System.Windows.Forms;
using Obremex.Download.Core;
using Xunit;

namespace Obremex.Download.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartShowsTrialTitleTemplatesAndSaveFolder()
        {
            using (Window w = new Window())
            {
                Assert.EndsWith("（限制功能版本）", w.Form.Text);
                ComboBox templates = w.Get<ComboBox>("cbxTemplate");
                Assert.Equal(51, templates.Items.Count);
                Assert.Equal("淘宝", ((Template)templates.SelectedItem).Name);
                Assert.Equal(@"\download", w.Get<TextBox>("tbxSaveFolder").Text);
                Assert.Contains("盘剩余空间", w.Get<Label>("lblFreeDiskSpace").Text);
            }
        }
    }
}
