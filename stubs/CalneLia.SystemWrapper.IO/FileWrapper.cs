// Stand-in for the maker's CalneLia.SystemWrapper library: only the members this project calls.
using System.IO;
namespace CalneLia.SystemWrapper.IO
{
    /// <summary>System.IO.File behind IFile.</summary>
    public class FileWrapper : IFile
    {
        public bool Exists(string path) => System.IO.File.Exists(path);
        public string ReadAllText(string path) => System.IO.File.ReadAllText(path);
        public Stream Open(string path, FileMode mode, FileAccess access, FileShare share) => System.IO.File.Open(path, mode, access, share);
    }
}
