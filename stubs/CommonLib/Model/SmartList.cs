// Stand-in for the maker's keyed list: key -> value with groups, insertion order kept.
using System.Collections.Generic;

namespace Obremex.CommonLib.Model
{
    public class SmartList<T>
    {
        private class Entry
        {
            public string Key;
            public T Value;
            public string Group;
        }

        private readonly object sync = new object();
        private readonly List<Entry> entries = new List<Entry>();

        public int Count
        {
            get { lock (sync) return entries.Count; }
        }

        public void Add(string key, T value, string group)
        {
            lock (sync)
            {
                Entry e = Find(key);
                if (e == null)
                    entries.Add(new Entry { Key = key, Value = value, Group = group });
                else
                    e.Value = value;
            }
        }

        public T GetValue(string key)
        {
            lock (sync)
            {
                Entry e = Find(key);
                return e == null ? default(T) : e.Value;
            }
        }

        public List<T> GetValueByGroup(string group)
        {
            lock (sync)
            {
                List<T> list = new List<T>();
                foreach (Entry e in entries)
                    if (e.Group == group) list.Add(e.Value);
                return list;
            }
        }

        public bool IsIn(string key)
        {
            lock (sync) return Find(key) != null;
        }

        public void Delete(string key)
        {
            lock (sync) entries.RemoveAll(e => e.Key == key);
        }

        public void Clear()
        {
            lock (sync) entries.Clear();
        }

        private Entry Find(string key)
        {
            return entries.Find(e => e.Key == key);
        }
    }
}
