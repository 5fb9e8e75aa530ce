// Stand-in for the maker's sound player: prints the file it would play.
using System;

namespace Obremex.CommonLib.MultiMedia
{
    public class MCI
    {
        public string FileName;

        public void play()
        {
            Console.WriteLine("MCI stand-in: play " + FileName);
        }
    }
}
