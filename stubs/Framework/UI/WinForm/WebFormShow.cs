// Stand-in for the maker's web page dialog: a form holding a WebBrowser.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Obremex.Framework.UI.WinForm
{
    public class WebFormShow : Form
    {
        public string Url;
        private WebBrowser webBrowser;

        public WebFormShow(int width, int height)
        {
            webBrowser = new WebBrowser();
            webBrowser.Dock = DockStyle.Fill;
            webBrowser.Name = "webBrowser";
            ClientSize = new Size(width, height);
            Controls.Add(webBrowser);
            StartPosition = FormStartPosition.CenterParent;
            Load += new EventHandler(WebFormShow_Load);
        }

        private void WebFormShow_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(Url)) webBrowser.Navigate(Url);
        }
    }
}
