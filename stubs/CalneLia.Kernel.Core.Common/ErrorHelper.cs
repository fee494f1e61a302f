// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Common
{
    /// <summary>Gathers error text for the user and logs errors to the temp folder.</summary>
    public static class ErrorHelper
    {
        public static CalneLia.Kernel.Core.IO.CoalaWriteStream Erreur { get; } = new CalneLia.Kernel.Core.IO.CoalaWriteStream();

        private static void Log(string level, string text)
        {
            try
            {
                System.IO.File.AppendAllText(System.IO.Path.Combine(EnvironementHelper.NomRepertoireTemp(), "errors.log"), DateTime.Now.ToString("s") + " " + level + " " + text + Environment.NewLine);
            }
            catch (System.IO.IOException)
            {
            }
        }

        public static void SignalerErreurGrave(string message) { Log("ERROR", message); }
        public static void SignalerException(Exception ex, bool grave = false) { Log(grave ? "FATAL" : "ERROR", ex.ToString()); }
        public static void LogInformation(string message) { Log("INFO", message); }
        public static void LogInformation(string message, string source) { Log("INFO", source + ": " + message); }
    }
}
