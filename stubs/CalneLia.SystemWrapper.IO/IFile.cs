// Stand-in for the maker's CalneLia.SystemWrapper library: only the members this project calls.
using System.IO;
namespace CalneLia.SystemWrapper.IO
{
    public interface IFile
    {
        bool Exists(string path);
        string ReadAllText(string path);
        Stream Open(string path, FileMode mode, FileAccess access, FileShare share);
    }
}
