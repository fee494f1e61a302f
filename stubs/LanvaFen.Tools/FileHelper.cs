// Stand-in for the maker's the maker's LanvaFen.Tools library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LanvaFen.Tools
{
    /// <summary>File helpers.</summary>
    public static class FileHelper
    {
        /// <summary>Copies the folder's files and sub-folders into the target folder (made if missing), overwriting.</summary>
        public static void CopyDirectory(string source, string target)
        {
            System.IO.Directory.CreateDirectory(target);
            foreach (var file in System.IO.Directory.GetFiles(source))
            {
                System.IO.File.Copy(file, System.IO.Path.Combine(target, System.IO.Path.GetFileName(file)), true);
            }
            foreach (var dir in System.IO.Directory.GetDirectories(source))
            {
                CopyDirectory(dir, System.IO.Path.Combine(target, System.IO.Path.GetFileName(dir)));
            }
        }
    }
}
