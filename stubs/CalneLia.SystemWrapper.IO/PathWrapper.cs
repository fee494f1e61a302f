// Stand-in for the maker's CalneLia.SystemWrapper library: only the members this project calls.
namespace CalneLia.SystemWrapper.IO
{
    /// <summary>System.IO.Path.</summary>
    public class PathWrapper
    {
        public string Combine(params string[] paths) => System.IO.Path.Combine(paths);
    }
}
