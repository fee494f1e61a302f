// Stand-in for the maker's CalneLia.Core.Log library: only the members this project calls.
using System;
using System.Text;

namespace CalneLia.Core.Log
{
    /// <summary>Collects a treatment's messages by level (each Get* returns the collected text) and hands them to the logger, if any.</summary>
    public class AddTreatError
    {
        private readonly StringBuilder fatal = new StringBuilder();
        private readonly StringBuilder error = new StringBuilder();
        private readonly StringBuilder warn = new StringBuilder();
        private readonly StringBuilder info = new StringBuilder();
        private readonly StringBuilder debug = new StringBuilder();

        public AddTreatError() { }

        public AddTreatError(ILogger logger)
        {
            Logger = logger;
        }

        public ILogger Logger { get; }

        public bool ExistsTreatFatal { get { return fatal.Length > 0; } }
        public bool ExistsTreatError { get { return error.Length > 0; } }
        public bool ExistsTreatWarn { get { return warn.Length > 0; } }
        public bool ExistsTreatInfo { get { return info.Length > 0; } }
        public bool ExistsTreatDebug { get { return debug.Length > 0; } }

        public StringBuilder GetFatal() { return fatal; }
        public StringBuilder GetError() { return error; }
        public StringBuilder GetWarn() { return warn; }
        public StringBuilder GetInfo() { return info; }
        public StringBuilder GetDebug() { return debug; }

        public void AddError(string message, Func<object> data) { error.AppendLine(message); Logger?.Error(message, data); }
        public void AddError(string message, Exception exception, Func<object> data) { error.AppendLine(message); Logger?.Error(message, exception, data); }
        public void AddInfo(string message, Func<object> data) { info.AppendLine(message); Logger?.Info(message, data); }
        public void AddDebug(string message, Exception exception, Func<object> data) { debug.AppendLine(message); Logger?.Debug(message, exception, data); }
    }
}
