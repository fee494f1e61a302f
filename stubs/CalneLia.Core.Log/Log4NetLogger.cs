// Stand-in for the maker's CalneLia.Core.Log library: only the members this project calls.
using System;
using System.IO;

namespace CalneLia.Core.Log
{
    /// <summary>A logger of that name appending dated lines to that file.</summary>
    public class Log4NetLogger : ILogger
    {
        private readonly string loggerName;
        private readonly string logFile;

        public Log4NetLogger(string loggerName, string logFile)
        {
            this.loggerName = loggerName;
            this.logFile = logFile;
        }

        private void Write(string level, string message)
        {
            lock (typeof(Log4NetLogger))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(logFile)));
                File.AppendAllText(logFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss,fff") + " " + level.PadRight(5) + " " + loggerName + " " + message + Environment.NewLine);
            }
        }

        public void Debug(string message) => Write("DEBUG", message);
        public void Info(string message) => Write("INFO", message);
        public void Warn(string message) => Write("WARN", message);
        public void Error(string message, Exception exception = null) => Write("ERROR", exception == null ? message : message + Environment.NewLine + exception);
        public void Error(string message, Exception exception, Func<object> data) => Error(message + (data == null ? "" : " " + data()), exception);
    }
}
