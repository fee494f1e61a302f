// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Common
{
    /// <summary>The program's folders and machine.</summary>
    public static class EnvironementHelper
    {
        public static string NomRepertoireTemp()
        {
            var dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "calnelia");
            System.IO.Directory.CreateDirectory(dir);
            return dir;
        }

        public static void FreeTmpFiles()
        {
        }

        public static string ComputerName()
        {
            return Environment.MachineName;
        }

        public static string GetExecDirectory()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }
    }
}
