// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
namespace CalneLia.Kernel.Core.Json
{
    /// <summary>A JSON value of the kernel's JSON model.</summary>
    public abstract class JSONAbstract
    {
        public virtual string _String { get { return PrintString(); } }
        public abstract string PrintString();
        public virtual double _Number { get { throw new System.InvalidCastException(PrintString() + " is no number"); } }
        public virtual bool BoolValue { get { throw new System.InvalidCastException(PrintString() + " is no boolean"); } set { throw new System.InvalidCastException(); } }
        public override string ToString() { return PrintString(); }
        internal static string Quote(string s)
        {
            var sb = new System.Text.StringBuilder("\"");
            foreach (char c in s)
            {
                if (c == '"' || c == '\\') sb.Append('\\').Append(c);
                else if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4"));
                else sb.Append(c);
            }
            return sb.Append('"').ToString();
        }
    }
}
