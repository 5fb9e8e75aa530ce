// Stand-in for the maker's worker-thread helper: one thread looping a callback.
using System.Threading;

namespace Obremex.Framework
{
    public delegate bool ExecuteCallbackFunction(object param);

    public class SingleThreadManager
    {
        private volatile bool enableRun;
        private ExecuteCallbackFunction callback;
        private object param;

        public bool EnableRun
        {
            get { return enableRun; }
            set { enableRun = value; }
        }

        public void CreateThread(object owner, ExecuteCallbackFunction callback, object param)
        {
            this.callback = callback;
            this.param = param;
        }

        public void Start()
        {
            ExecuteCallbackFunction cb = callback;
            object p = param;
            Thread t = new Thread(() =>
            {
                while (enableRun && cb(p)) { }
            });
            t.IsBackground = false;
            t.Start();
        }
    }
}
