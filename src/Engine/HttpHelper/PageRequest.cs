using System;
using System.IO;
using System.Net;
using System.Text;

namespace Obremex.Download.Engine.HttpHelper
{
    /// <summary>
    /// 读取网页
    /// </summary>
    public class PageRequest
    {
        /// <summary>
        /// 网页的 HTML，编码取自响应，默认 UTF-8
        /// </summary>
        public static string GetHtml(string url)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.UserAgent = "Mozilla/5.0";
            request.Timeout = 30000;
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (MemoryStream ms = new MemoryStream())
            {
                response.GetResponseStream().CopyTo(ms);
                Encoding encoding = Encoding.UTF8;
                string type = response.ContentType ?? "";
                int i = type.IndexOf("charset=", StringComparison.OrdinalIgnoreCase);
                try
                {
                    if (i >= 0)
                    {
                        encoding = Encoding.GetEncoding(type.Substring(i + 8).Split(';')[0].Trim('"', ' '));
                    }
                }
                catch (ArgumentException)
                {
                }
                return encoding.GetString(ms.ToArray());
            }
        }
    }
}
