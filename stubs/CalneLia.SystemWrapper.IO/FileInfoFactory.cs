// Stand-in for the maker's CalneLia.SystemWrapper library: only the members this project calls.
namespace CalneLia.SystemWrapper.IO
{
    /// <summary>Makes System.IO.FileInfo behind IFileInfo.</summary>
    public class FileInfoFactory
    {
        private class Wrapper : IFileInfo
        {
            private readonly System.IO.FileInfo info;
            public Wrapper(string path) { info = new System.IO.FileInfo(path); }
            public bool Exists { get { info.Refresh(); return info.Exists; } }
        }

        public IFileInfo FromFileName(string path) => new Wrapper(path);
    }
}
