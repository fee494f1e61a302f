// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
namespace CalneLia.Kernel.Core.IO
{
    public class CoalaReadStream : CoalaStream
    {
        private readonly string text;
        public CoalaReadStream(string text) { this.text = text; }
        public override string ReadToEnd() { return text; }
    }
}
