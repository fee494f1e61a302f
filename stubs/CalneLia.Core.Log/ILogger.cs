// Stand-in for the maker's CalneLia.Core.Log library: only the members this project calls.
using System;

namespace CalneLia.Core.Log
{
    /// <summary>The suite's logger; the optional callback gives extra data to log with the message.</summary>
    public interface ILogger
    {
        void Debug(string message, Exception exception = null);
        void Debug(string message, Action data);
        void Debug(string message, Func<object> data);
        void Debug(string message, Exception exception, Func<object> data);
        void Info(string message, Exception exception = null);
        void Info(string message, Func<object> data);
        void Warn(string message, Exception exception = null);
        void Error(string message, Exception exception = null);
        void Error(string message, Action data);
        void Error(string message, Func<object> data);
        void Error(string message, Exception exception, Func<object> data);
    }
}
