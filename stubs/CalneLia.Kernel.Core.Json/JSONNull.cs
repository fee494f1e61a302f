// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
namespace CalneLia.Kernel.Core.Json
{
    public class JSONNull : JSONAbstract
    {
        public override string _String { get { return null; } }
        public override string PrintString() { return "null"; }
    }
}
