using System;
using System.IO;
using System.Linq;

namespace WelsaTro
{
    class TGMTfile
    {
        // Size of all files below the folder, in MB (0 for a missing folder)
        public static double GetDiskUsageInMB(string folder)
        {
            try
            {
                if (!Directory.Exists(folder)) return 0;
                return new DirectoryInfo(folder).EnumerateFiles("*", SearchOption.AllDirectories).Sum(f => f.Length) / 1024.0 / 1024.0;
            }
            catch (Exception)
            {
                return 0;
            }
        }
    }
}
