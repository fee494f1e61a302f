// Stand-in for the maker's CalneLia.SystemWrapper library: only the members this project calls.
namespace CalneLia.SystemWrapper.IO
{
    public interface IFileSystem
    {
        IFile File { get; }
    }
}
