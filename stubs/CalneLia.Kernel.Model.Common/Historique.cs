// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System.Collections.Generic;
using System.Linq;
using CalneLia.Kernel.Core.CoalaType;

namespace CalneLia.Kernel.Model.Common
{
    /// <summary>A dated value: the values it took, by kernel day number.</summary>
    public class Historique
    {
        private readonly SortedDictionary<int, object> values = new SortedDictionary<int, object>();

        public DateCollection Dates() { var c = new DateCollection(); c.AddRange(values.Keys.ToList()); return c; }

        /// <summary>The day numbers of a dated value: a collection of ints.</summary>
        public class DateCollection : CoalaCollection, IEnumerable<int>
        {
            IEnumerator<int> IEnumerable<int>.GetEnumerator() { return this.Cast<int>().GetEnumerator(); }
        }
        private readonly List<object> raw = new List<object>();

        /// <summary>Adds to the stored form: three header items (type, flags, end), then date and value pairs.</summary>
        public void Add(object item)
        {
            raw.Add(item);
            if (raw.Count > 3 && raw.Count % 2 == 1) values[System.Convert.ToInt32(raw[raw.Count - 2])] = item;
        }

        public object ValeurDate_(int date) { object v; return values.TryGetValue(date, out v) ? v : null; }
        public void SetValeur_date_(object value, int date) { values[date] = value; }
        public object DerniereValeur() { return values.Count == 0 ? null : values.Last().Value; }
        /// <summary>Removes the date at the 1-based index.</summary>
        public void SupprimerDateDIndice_(int index) { values.Remove(values.Keys.ElementAt(index - 1)); }
        /// <summary>Drops each date whose value repeats the previous one.</summary>
        public void Compacter()
        {
            object previous = null; bool first = true;
            foreach (var date in values.Keys.ToList())
            {
                if (!first && Equals(values[date], previous)) values.Remove(date); else previous = values[date];
                first = false;
            }
        }
    }
}
