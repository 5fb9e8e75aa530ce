// Stand-in for the maker's config library: plain key=value file.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Obremex.CommonLib.App
{
    public class Config
    {
        private readonly object sync = new object();
        private readonly List<string> keys = new List<string>();
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();
        private string filename = "";
        private bool loaded;

        public bool IsLoaded()
        {
            lock (sync) return loaded;
        }

        public void setFilename(string f)
        {
            lock (sync) filename = f;
        }

        public void loadConfig()
        {
            lock (sync)
            {
                keys.Clear();
                values.Clear();
                if (File.Exists(filename))
                {
                    foreach (string line in File.ReadAllLines(filename, Encoding.UTF8))
                    {
                        int i = line.IndexOf('=');
                        if (i <= 0) continue;
                        Put(line.Substring(0, i).Trim(), line.Substring(i + 1));
                    }
                }
                loaded = true;
            }
        }

        public string getValue(string key)
        {
            lock (sync)
            {
                string v;
                return values.TryGetValue(key, out v) && v != null ? v : "";
            }
        }

        public void setValue(string key, string value, bool save)
        {
            lock (sync)
            {
                Put(key, value ?? "");
                if (save) this.save(true);
            }
        }

        public void save(bool force)
        {
            lock (sync)
            {
                string dir = Path.GetDirectoryName(Path.GetFullPath(filename));
                if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
                StringBuilder sb = new StringBuilder();
                foreach (string k in keys) sb.Append(k).Append('=').Append(values[k]).Append("\r\n");
                File.WriteAllText(filename, sb.ToString(), new UTF8Encoding(false));
            }
        }

        private void Put(string key, string value)
        {
            if (!values.ContainsKey(key)) keys.Add(key);
            values[key] = value;
        }
    }
}
