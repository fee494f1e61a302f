// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections;

namespace CalneLia.Kernel.Core.CoalaType
{
    /// <summary>The framework's dictionary: a Hashtable whose missing keys read as null.</summary>
    public class CoalaDictionary : Hashtable
    {
        public object At_(object key)
        {
            return this[key];
        }

        public void AtPut(object key, object value)
        {
            this[key] = value;
        }

        /// <summary>The type of the value under the key; null when there is none.</summary>
        public Type GetTypeOf(object key)
        {
            var value = this[key];
            return value == null ? null : value.GetType();
        }
    }
}
