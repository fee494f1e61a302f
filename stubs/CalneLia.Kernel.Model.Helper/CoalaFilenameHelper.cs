// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System.IO;
using CalneLia.Kernel.Core.IO;

namespace CalneLia.Kernel.Model.Helper
{
    /// <summary>The framework's file copies.</summary>
    public static class CoalaFilenameHelper
    {
        /// <summary>
        /// Copies the file, or the folder and all it holds, to the destination; with the stamp check,
        /// a file is copied only when the destination's copy is missing or older.
        /// </summary>
        public static void CopierVers_signalerA_controleEstampille_(CoalaFilename source, string destination, CalneLia.Kernel.Gui.Editors.Editor reportTo, bool stampCheck)
        {
            var from = source.AsString();
            if (File.Exists(from))
            {
                CopyFile(from, destination, stampCheck);
                return;
            }
            if (!Directory.Exists(from))
                return;
            foreach (var file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                CopyFile(file, Path.Combine(destination, file.Substring(from.Length).TrimStart(Path.DirectorySeparatorChar, '\\')), stampCheck);
            }
        }

        private static void CopyFile(string from, string to, bool stampCheck)
        {
            if (stampCheck && File.Exists(to) && File.GetLastWriteTimeUtc(to) >= File.GetLastWriteTimeUtc(from))
                return;
            Directory.CreateDirectory(Path.GetDirectoryName(to));
            File.Copy(from, to, true);
        }
    }
}
