// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System.Text;

namespace CalneLia.Kernel.Core.IO
{
    public class CoalaWriteStream : CoalaStream
    {
        private readonly StringBuilder text = new StringBuilder();
        public void Write(string s) { text.Append(s); }
        public void NextPutAll_(string value) { text.Append(value); }
        public void Clear() { text.Clear(); }
        public void NextPut_(char c) { text.Append(c); }
        public void Reset() { text.Clear(); }
        public string Contents() { return text.ToString(); }
        public override string ReadToEnd() { return text.ToString(); }
        public override string ToString() { return text.ToString(); }
    }
}
