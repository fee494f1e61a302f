// Stand-in for the maker's CalneLia.SystemWrapper library: only the members this project calls.
namespace CalneLia.SystemWrapper.IO
{
    /// <summary>Makes System.IO.DirectoryInfo behind IDirectoryInfo.</summary>
    public class DirectoryInfoFactory
    {
        private class Wrapper : IDirectoryInfo
        {
            private readonly System.IO.DirectoryInfo info;
            public Wrapper(string path) { info = new System.IO.DirectoryInfo(path); }
            public bool Exists { get { info.Refresh(); return info.Exists; } }
        }

        public IDirectoryInfo FromDirectoryName(string path) => new Wrapper(path);
    }
}
