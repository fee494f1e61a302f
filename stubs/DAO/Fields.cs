// Stand-in for the Jet DAO library (Microsoft DAO 3.6): only the members this project calls. There is no Jet engine under Mono, so opening, creating or compacting a database fails as a missing engine does.
using System;
using System.Collections;
using System.Collections.Generic;

namespace DAO
{
    public class Fields : IEnumerable
    {
        private readonly List<Field> items = new List<Field>();

        public int Count { get { return items.Count; } }

        public Field this[object Item]
        {
            get
            {
                if (Item is string name)
                {
                    Field f = items.Find(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase));
                    if (f == null) throw new IndexOutOfRangeException("Item not found in this collection: " + name);
                    return f;
                }
                return items[Convert.ToInt32(Item)];
            }
        }

        public void Append(object Object) { items.Add((Field)Object); }
        public void Delete(string Name) { items.RemoveAll(x => x.Name == Name); }
        public void Refresh() { }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }
}
