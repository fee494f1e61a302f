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
        /// <summary>Brings the target folder up to date: files missing or older there are copied from the source, sub-folders too.</summary>
        public static void UpdateDirectory(System.IO.DirectoryInfo source, System.IO.DirectoryInfo target)
        {
            target.Create();
            foreach (var file in source.GetFiles())
            {
                var targetFile = new System.IO.FileInfo(System.IO.Path.Combine(target.FullName, file.Name));
                if (!targetFile.Exists || targetFile.LastWriteTimeUtc < file.LastWriteTimeUtc)
                {
                    file.CopyTo(targetFile.FullName, true);
                }
            }
            foreach (var dir in source.GetDirectories())
            {
                UpdateDirectory(dir, new System.IO.DirectoryInfo(System.IO.Path.Combine(target.FullName, dir.Name)));
            }
        }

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
