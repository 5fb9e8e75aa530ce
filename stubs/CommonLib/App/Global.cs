// Stand-in for the maker's app globals: config file, site address, sign-in state.
using System.Windows.Forms;

namespace Obremex.CommonLib.App
{
    public static class Global
    {
        public const string ProductCode = "Obremex.Download";
        private static readonly object sync = new object();
        private static Config _config;

        public static bool IsTrial = true;
        public static string Token = "";

        public static Config config
        {
            get
            {
                lock (sync)
                {
                    if (_config == null)
                    {
                        Config c = new Config();
                        c.setFilename(System.IO.Path.Combine(Application.StartupPath, "config", "user.config"));
                        c.loadConfig();
                        _config = c;
                    }
                    return _config;
                }
            }
        }

        public static string OfficalWebsite
        {
            get { return config.getValue("offical_website"); }
        }
    }
}
