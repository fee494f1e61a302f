// Stand-in for the Jet DAO library (Microsoft DAO 3.6): only the members this project calls. There is no Jet engine under Mono, so opening, creating or compacting a database fails as a missing engine does.
using System;
using System.Collections;
using System.Collections.Generic;

namespace DAO
{
    /// <summary>The named collections of DAO (TableDefs, Fields, Indexes, ...): by name or by position.</summary>
    public abstract class DaoCollection<T> : IEnumerable where T : class
    {
        private readonly List<T> items = new List<T>();
        private readonly Func<T, string> nameOf;

        protected DaoCollection(Func<T, string> nameOf) { this.nameOf = nameOf; }

        public short Count { get { return (short)items.Count; } }

        public T this[object Item]
        {
            get
            {
                if (Item is string name)
                {
                    T found = items.Find(x => string.Equals(nameOf(x), name, StringComparison.OrdinalIgnoreCase));
                    if (found == null) throw new IndexOutOfRangeException("Item not found in this collection: " + name);
                    return found;
                }
                return items[Convert.ToInt32(Item)];
            }
        }

        public void Append(object Object) { items.Add((T)Object); }
        public void Delete(string Name) { items.RemoveAll(x => string.Equals(nameOf(x), Name, StringComparison.OrdinalIgnoreCase)); }
        public void Refresh() { }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }
}
