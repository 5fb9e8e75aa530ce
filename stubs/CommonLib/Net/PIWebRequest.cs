// Stand-in for the maker's HTTP helper: GET a URL into a file with retries.
using System;
using System.IO;
using System.Net;

namespace Obremex.CommonLib.Net
{
    public class PIWebRequest
    {
        public bool Download2File(string url, string path, int retries)
        {
            for (int attempt = 0; attempt <= retries; attempt++)
            {
                try
                {
                    string dir = Path.GetDirectoryName(Path.GetFullPath(path));
                    if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
                    HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                    req.Timeout = 30000;
                    req.ReadWriteTimeout = 30000;
                    using (WebResponse resp = req.GetResponse())
                    using (Stream body = resp.GetResponseStream())
                    using (FileStream fs = File.Create(path))
                    {
                        body.CopyTo(fs);
                    }
                    return true;
                }
                catch (Exception)
                {
                }
            }
            File.Delete(path);
            return false;
        }
    }
}
