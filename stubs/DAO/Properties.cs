// Stand-in for the Jet DAO library (Microsoft DAO 3.6): only the members this project calls. There is no Jet engine under Mono, so opening, creating or compacting a database fails as a missing engine does.
using System;
using System.Collections;
using System.Collections.Generic;

namespace DAO
{
    public class Properties : IEnumerable
    {
        private readonly List<Property> items = new List<Property>();

        public int Count { get { return items.Count; } }

        public Property this[object Item]
        {
            get
            {
                if (Item is string name)
                {
                    Property p = items.Find(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase));
                    if (p == null) throw new IndexOutOfRangeException("Property not found: " + name);
                    return p;
                }
                return items[Convert.ToInt32(Item)];
            }
        }

        public void Append(object Object) { items.Add((Property)Object); }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }
}
