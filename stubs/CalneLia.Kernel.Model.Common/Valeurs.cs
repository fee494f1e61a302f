// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System.Collections;

namespace CalneLia.Kernel.Model.Common
{
    /// <summary>The values of a kernel object, by attribute name.</summary>
    public class Valeurs : Hashtable
    {
        public object At_(string key) { return this[key]; }
        public void AtPut(string key, object value) { this[key] = value; }

        public Association AssociationAt(string key)
        {
            return ContainsKey(key) ? new Association { Key = key, Value = this[key] } : null;
        }
    }
}
