// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using System.IO;
namespace CalneLia.Core.Log
{
    /// <summary>Writes each message as one line to the file given (plain replacement of the log4net logger).</summary>
    public class Log4NetLogger : ILogger
    {
        private static readonly object Sync = new object();

        public Log4NetLogger(string name, string filePath)
        {
            Name = name;
            FilePath = filePath;
        }

        public string Name { get; }
        public string FilePath { get; }

        private void Write(string level, string message, Exception exception = null, Func<object> data = null)
        {
            var line = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {level} {message}";
            if (data != null) line += " " + Newtonsoft.Json.JsonConvert.SerializeObject(data());
            if (exception != null) line += Environment.NewLine + exception;
            lock (Sync)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
                File.AppendAllText(FilePath, line + Environment.NewLine);
            }
        }

        public void Debug(string message, Exception exception = null) => Write("DEBUG", message, exception);
        public void Debug(string message, Action data) => Write("DEBUG", message);
        public void Debug(string message, Func<object> data) => Write("DEBUG", message, null, data);
        public void Debug(string message, Exception exception, Func<object> data) => Write("DEBUG", message, exception, data);
        public void Info(string message, Exception exception = null) => Write("INFO", message, exception);
        public void Info(string message, Func<object> data) => Write("INFO", message, null, data);
        public void Warn(string message, Exception exception = null) => Write("WARN", message, exception);
        public void Error(string message, Exception exception = null) => Write("ERROR", message, exception);
        public void Error(string message, Action data) => Write("ERROR", message);
        public void Error(string message, Func<object> data) => Write("ERROR", message, null, data);
        public void Error(string message, Exception exception, Func<object> data) => Write("ERROR", message, exception, data);
    }
}
