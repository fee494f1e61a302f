// Stand-in for the maker's CalneLia.Core.Log library: only the members this project calls.
using System.Text;

namespace CalneLia.Core.Log
{
    /// <summary>Collects a treatment's messages by level; each Get* returns the collected text.</summary>
    public class AddTreatError
    {
        private readonly StringBuilder fatal = new StringBuilder();
        private readonly StringBuilder error = new StringBuilder();
        private readonly StringBuilder warn = new StringBuilder();
        private readonly StringBuilder info = new StringBuilder();
        private readonly StringBuilder debug = new StringBuilder();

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
    }
}
