// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System.IO;

namespace CalneLia.Kernel.Core.IO
{
    public static class CoalaFilename
    {
        public static bool FileExists(string path) { return File.Exists(path); }
        public static bool FileExists(string path, bool caseSensitive) { return File.Exists(path); }
        public static bool DirectoryExists(string path, bool caseSensitive) { return Directory.Exists(path); }
    }
}
