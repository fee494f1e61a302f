// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System.Collections;
using System.Linq;

namespace CalneLia.Kernel.Core.Json
{
    public class JSONObject : JSONAbstract
    {
        public Hashtable Pairs { get; } = new Hashtable();
        public override string PrintString()
        {
            return "{" + string.Join(",", Pairs.Cast<DictionaryEntry>().Select(p => Quote((string)p.Key) + ":" + (p.Value == null ? "null" : ((JSONAbstract)p.Value).PrintString()))) + "}";
        }
    }
}
