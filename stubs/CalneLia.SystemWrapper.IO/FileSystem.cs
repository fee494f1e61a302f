// Stand-in for the maker's CalneLia.SystemWrapper library: only the members this project calls.
namespace CalneLia.SystemWrapper.IO
{
    /// <summary>The real file system.</summary>
    public class FileSystem : IFileSystem
    {
        public IFile File { get; } = new FileWrapper();
    }
}
