// Stand-in for the maker's CalneLia.SystemWrapper library: only the members this project calls.
namespace CalneLia.SystemWrapper.IO
{
    /// <summary>A file's information.</summary>
    public interface IFileInfo
    {
        bool Exists { get; }
    }
}
