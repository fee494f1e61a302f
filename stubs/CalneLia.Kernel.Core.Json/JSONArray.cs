// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System.Linq;
using CalneLia.Kernel.Core.CoalaType;

namespace CalneLia.Kernel.Core.Json
{
    public class JSONArray : JSONAbstract
    {
        public CoalaCollection _Array { get; set; } = new CoalaCollection();
        public override string PrintString()
        {
            return "[" + string.Join(",", _Array.Cast<JSONAbstract>().Select(v => v == null ? "null" : v.PrintString())) + "]";
        }
    }
}
