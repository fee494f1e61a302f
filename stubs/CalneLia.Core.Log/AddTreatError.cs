// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
namespace CalneLia.Core.Log
{
    /// <summary>Hands errors, infos and debug lines of a treatment to the logger.</summary>
    public class AddTreatError
    {
        public AddTreatError(ILogger logger)
        {
            Logger = logger;
        }

        public ILogger Logger { get; }

        public void AddError(string message, Func<object> data) => Logger?.Error(message, data);
        public void AddError(string message, Exception exception, Func<object> data) => Logger?.Error(message, exception, data);
        public void AddInfo(string message, Func<object> data) => Logger?.Info(message, data);
        public void AddDebug(string message, Exception exception, Func<object> data) => Logger?.Debug(message, exception, data);
    }
}
