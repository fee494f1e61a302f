// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
namespace CalneLia.Kernel.Core.IO
{
    public class CoalaReadStream : CoalaStream
    {
        private readonly string text;
        private int position;
        public CoalaReadStream(string text) { this.text = text ?? ""; }
        public override string ReadToEnd() { return text; }

        public bool AtEnd() { return position >= text.Length; }

        /// <summary>The text up to the character (not included), which is passed over.</summary>
        public string UpTo_(char c)
        {
            var end = text.IndexOf(c, position);
            if (end < 0) return UpToEnd();
            var result = text.Substring(position, end - position);
            position = end + 1;
            return result;
        }

        /// <summary>The text up to the sub-text (not included, not passed over).</summary>
        public string UpToAll_(string part)
        {
            var end = text.IndexOf(part, position, System.StringComparison.Ordinal);
            if (end < 0) return UpToEnd();
            var result = text.Substring(position, end - position);
            position = end;
            return result;
        }

        public string UpToEnd()
        {
            var result = text.Substring(System.Math.Min(position, text.Length));
            position = text.Length;
            return result;
        }

        public void Skip_(int count) { position = System.Math.Min(text.Length, position + count); }
    }
}
