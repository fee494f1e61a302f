// Stand-in for the maker's CalneLia.Core.Helpers library: only the members this project calls.
using System.IO;

namespace CalneLia.Core.Helpers
{
    public static class DiskHelper
    {
        /// <summary>Free bytes available on the volume that holds the given path.</summary>
        public static long FreeSpace(string path)
        {
            string root = Path.GetPathRoot(Path.GetFullPath(path));
            return new DriveInfo(root).AvailableFreeSpace;
        }
    }
}
