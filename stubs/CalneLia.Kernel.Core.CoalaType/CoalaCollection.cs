// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System.Collections;

namespace CalneLia.Kernel.Core.CoalaType
{
    /// <summary>The kernel's ordered collection (1-based in its own methods).</summary>
    public class CoalaCollection : ArrayList
    {
        public CoalaCollection() { }
        public CoalaCollection(ICollection items) : base(items) { }

        /// <summary>A collection holding the given objects.</summary>
        public static CoalaCollection Array(params object[] items)
        {
            var collection = new CoalaCollection();
            collection.AddRange(items);
            return collection;
        }

        /// <summary>The item at a position counted from 1.</summary>
        public object At_(int position) { return this[position - 1]; }
        public int Size() { return Count; }
        /// <summary>The first item (the collection must not be empty).</summary>
        public object First() { return this[0]; }
        /// <summary>The last item (the collection must not be empty).</summary>
        public object Last() { return this[Count - 1]; }
        public bool IsEmpty() { return Count == 0; }
        public void AddAll_(ICollection items) { AddRange(items); }
        /// <summary>1-based index of the item, 0 when absent.</summary>
        public int IndexOf_(object item) { return IndexOf(item) + 1; }
        /// <summary>Items from index "from" to index "to", both 1-based and included.</summary>
        public CoalaCollection CopyFrom_to_(int from, int to)
        {
            var copy = new CoalaCollection();
            for (int i = from; i <= to; i++) copy.Add(this[i - 1]);
            return copy;
        }
        /// <summary>A stable sort of the list by the comparer.</summary>
        public static void MergeSortComparer(ArrayList list, IComparer comparer)
        {
            var items = new object[list.Count];
            list.CopyTo(items);
            var sorted = new System.Collections.Generic.List<object>(items);
            int n = 0;
            var keyed = sorted.ConvertAll(o => new System.Collections.Generic.KeyValuePair<int, object>(n++, o));
            keyed.Sort((a, b) => { int c = comparer.Compare(a.Value, b.Value); return c != 0 ? c : a.Key.CompareTo(b.Key); });
            for (int i = 0; i < keyed.Count; i++) list[i] = keyed[i].Value;
        }
    }
}
