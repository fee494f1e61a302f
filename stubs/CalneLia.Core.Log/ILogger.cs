// Stand-in for the maker's CalneLia.Core.Log library: only the members this project calls.
using System;

namespace CalneLia.Core.Log
{
    public interface ILogger
    {
        void Debug(string message, Exception exception = null);

        void Info(string message, Exception exception = null);

        void Warn(string message, Exception exception = null);

        void Error(string message, Exception exception = null);
    }
}
