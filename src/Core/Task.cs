using System;
using System.Security.Cryptography;
using System.Text;

namespace Obremex.Download.Core
{
    /// <summary>
    /// 一张图片
    /// </summary>
    public class Task
    {
        public string Url;
        public string md5;
        public string Path;

        public Task(string url)
        {
            Url = url;
            using (MD5 m = MD5.Create())
            {
                md5 = BitConverter.ToString(m.ComputeHash(Encoding.UTF8.GetBytes(url))).Replace("-", "").ToLower();
            }
        }
    }
}
