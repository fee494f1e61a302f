// Stand-in for the maker's CalneLia.Service.Core library: only the members this project calls.
using System;
using HttpServer;

namespace CalneLia.Service.Core.Server
{
    /// <summary>The server's log: each line goes to standard error with its level.</summary>
    public class CoalaHttpServerLogWriter
    {
        private void Write(string level, string message)
        {
            Console.Error.WriteLine(DateTime.Now.ToString("s") + " " + level + " " + message);
        }

        public void LogInformation(string message) { Write("INFO", message); }
        public void Info(string message) { Write("INFO", message); }
        public void LogDebug(string message) { Write("DEBUG", message); }
        public void LogError(string message) { Write("ERROR", message); }
    }
}
