using System.Collections.Generic;

namespace Obremex.Download.Core
{
    /// <summary>
    /// 专辑（集合）
    /// </summary>
    public class Set
    {
        public string Key;
        public string Name;
        public string Url;
        public SetStatus Status = SetStatus.Plan;
        public int PlanCount;
        public int FinishedCount;
        public int FailedCount;
        public int FilterCount;
        public List<Task> Tasks = new List<Task>();

        public Set(Site site, string url, string name)
        {
            Key = site.Key + "|" + url;
            Url = url;
            Name = name;
        }
    }
}
