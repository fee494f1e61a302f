// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System.Collections;

namespace CalneLia.Kernel.Model.Common
{
    /// <summary>The values of a kernel object, by attribute name.</summary>
    public class Valeurs : Hashtable
    {
        public Association AssociationAt(string key)
        {
            return ContainsKey(key) ? new Association { Key = key, Value = this[key] } : null;
        }
    }
}
