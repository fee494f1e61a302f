// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;

namespace CalneLia.Kernel.Core.Common
{
    /// <summary>Reports errors of the kernel: to standard error here; informations go to errors.log in the temp folder.</summary>
    public static class ErrorHelper
    {
        /// <summary>Error text gathered for the user.</summary>
        public static CalneLia.Kernel.Core.IO.CoalaWriteStream Erreur { get; } = new CalneLia.Kernel.Core.IO.CoalaWriteStream();

        public static void LogInformation(string message) { Log(message); }
        public static void LogInformation(string message, string source) { Log(source + ": " + message); }

        private static void Log(string text)
        {
            try
            {
                System.IO.File.AppendAllText(System.IO.Path.Combine(EnvironementHelper.NomRepertoireTemp(), "errors.log"), DateTime.Now.ToString("s") + " INFO " + text + Environment.NewLine);
            }
            catch (System.IO.IOException)
            {
            }
        }

        public static void SignalerErreurGrave(string message) { Console.Error.WriteLine("ERREUR GRAVE " + message); }
        public static void SignalerException(Exception e, bool grave = false) { Console.Error.WriteLine((grave ? "ERREUR GRAVE " : "ERREUR ") + e); }
    }
}
