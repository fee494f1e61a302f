// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;

namespace CalneLia.Kernel.Core.Common
{
    /// <summary>Reports errors of the kernel: to standard error here.</summary>
    public static class ErrorHelper
    {
        public static void SignalerErreurGrave(string message) { Console.Error.WriteLine("ERREUR GRAVE " + message); }
        public static void SignalerException(Exception e, bool grave) { Console.Error.WriteLine((grave ? "ERREUR GRAVE " : "ERREUR ") + e); }
    }
}
