// Stand-in for the maker's disk helper: free space of a drive.
using System.IO;

namespace Obremex.CommonLib.Hardware
{
    public static class AtapiDevice
    {
        public static ulong GetFreeSpace(string driver)
        {
            return (ulong)new DriveInfo(driver).AvailableFreeSpace;
        }
    }
}
