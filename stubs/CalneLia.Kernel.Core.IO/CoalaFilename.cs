// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System.IO;

namespace CalneLia.Kernel.Core.IO
{
    /// <summary>A file or folder name of the file system, and the file system's tests on names.</summary>
    public class CoalaFilename
    {
        public static bool FileExists(string path) { return File.Exists(path); }
        public static bool FileExists(string path, bool caseSensitive) { return File.Exists(path); }
        public static bool DirectoryExists(string path, bool caseSensitive) { return Directory.Exists(path); }

        /// <summary>The separator of the parts of a path as the kernel writes its names (logical names included): the backslash.</summary>
        public static char Separator() { return '\\'; }

        private readonly string name;

        public CoalaFilename(string name)
        {
            this.name = name;
        }

        public string AsString() { return name; }

        /// <summary>The name of the part (a relative path) below this one.</summary>
        public CoalaFilename Construct_(string part)
        {
            return new CoalaFilename(Path.Combine(name, part.Replace('\\', Path.DirectorySeparatorChar)));
        }

        /// <summary>Whether a file or a folder has the name.</summary>
        public bool Exists() { return File.Exists(name) || Directory.Exists(name); }

        /// <summary>Deletes the file, or the folder and all it holds.</summary>
        public void Delete()
        {
            if (Directory.Exists(name)) Directory.Delete(name, true);
            else if (File.Exists(name)) File.Delete(name);
        }

        /// <summary>Creates the folders the name lies in.</summary>
        public void MakeFathers()
        {
            var folder = Path.GetDirectoryName(name);
            if (!string.IsNullOrEmpty(folder)) Directory.CreateDirectory(folder);
        }

        public string ContentsOfEntireFile() { return File.ReadAllText(name); }

        public override string ToString() { return name; }
    }
}
