// Stand-in for the ADODB library (ADO over COM): a small working replacement over ADO.NET, only the members the code calls.
using System.Collections;
using System.Collections.Generic;

namespace ADODB
{
    public class Properties : IEnumerable
    {
        private readonly List<Property> items = new List<Property>();
        internal void Add(string name, object value) { items.Add(new Property(name, value)); }
        public int Count { get { return items.Count; } }
        public Property this[object index]
        {
            get
            {
                if (index is string name)
                {
                    foreach (Property p in items) if (string.Equals(p.Name, name, System.StringComparison.OrdinalIgnoreCase)) return p;
                    throw new System.IndexOutOfRangeException("Item cannot be found in the collection: " + name);
                }
                return items[System.Convert.ToInt32(index)];
            }
        }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }
}
