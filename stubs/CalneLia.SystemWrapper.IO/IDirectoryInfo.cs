// Stand-in for the maker's CalneLia.SystemWrapper library: only the members this project calls.
namespace CalneLia.SystemWrapper.IO
{
    /// <summary>A folder's information.</summary>
    public interface IDirectoryInfo
    {
        bool Exists { get; }
    }
}
