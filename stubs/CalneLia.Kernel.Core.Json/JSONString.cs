// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
namespace CalneLia.Kernel.Core.Json
{
    public class JSONString : JSONAbstract
    {
        private readonly string value;
        public JSONString(string value) { this.value = value; }
        public override string _String { get { return value; } }
        public override string PrintString() { return Quote(value); }
    }
}
