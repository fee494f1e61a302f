// Stand-in for the maker's CalneLia.Core.Log library: only the members this project calls.
using System;

namespace CalneLia.Core.Log
{
    /// <summary>A logger.</summary>
    public interface ILogger
    {
        void Debug(string message);
        void Info(string message);
        void Warn(string message);
        void Error(string message, Exception exception = null);
        void Error(string message, Exception exception, Func<object> data);
    }
}
