// Stand-in for the maker's CalneLia.SystemWrapper.IO library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.SystemWrapper.IO
{
    public class FileSystem
    {
        public PathWrapper Path { get; } = new PathWrapper();
        public FileInfoFactory FileInfo { get; } = new FileInfoFactory();
        public DirectoryInfoFactory DirectoryInfo { get; } = new DirectoryInfoFactory();
    }
}
