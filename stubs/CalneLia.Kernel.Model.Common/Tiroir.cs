// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
namespace CalneLia.Kernel.Model.Common
{
    /// <summary>An attribute of a kernel class: its type code and whether it is dated.</summary>
    public class Tiroir
    {
        /// <summary>The class object: makes drawers.</summary>
        public static readonly TiroirClass tiroirClass = new TiroirClass();

        public class TiroirClass
        {
            /// <summary>A new drawer of that name (in the parent drawer given, if any).</summary>
            public Tiroir _Nom_dans_(string name, Tiroir parent)
            {
                var tiroir = new Tiroir { Nom = name };
                parent?.Variables.Add(tiroir);
                return tiroir;
            }
        }

        /// <summary>The variables (the fields) that the drawer describes, in their order.</summary>
        public System.Collections.Generic.List<object> Variables { get; } = new System.Collections.Generic.List<object>();

        public int Type { get; set; }
        public int EstHistorique { get; set; }
        public int GetEstHistorique() { return EstHistorique; }
        public string Nom { get; set; }
        /// <summary>Whether a set value stays (marks the object touched).</summary>
        public bool EstRemanente { get; set; }
        public bool Remanente() { return EstRemanente; }
        public bool _Historique() { return EstHistorique != 0; }
    }
}
