// Stand-in for the maker's path helper: drive/root of a path.
using System;

namespace Obremex.CommonLib.IO
{
    public static class Path
    {
        public static string getDriver(string path)
        {
            try
            {
                return System.IO.Path.GetPathRoot(System.IO.Path.GetFullPath(path)) ?? "";
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
