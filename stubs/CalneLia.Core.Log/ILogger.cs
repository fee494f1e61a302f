// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
namespace CalneLia.Core.Log
{
    public interface ILogger
    {
        void Debug(string message);
        void Debug(string message, Action data);
        void Debug(string message, Func<object> data);
        void Debug(string message, Exception exception, Func<object> data);
        void Info(string message);
        void Info(string message, Func<object> data);
        void Error(string message);
        void Error(string message, Exception exception);
        void Error(string message, Action data);
        void Error(string message, Func<object> data);
        void Error(string message, Exception exception, Func<object> data);
    }

    /// <summary>A logger whose category is the type T.</summary>
    public interface ILogger<T> : ILogger
    {
    }
}
