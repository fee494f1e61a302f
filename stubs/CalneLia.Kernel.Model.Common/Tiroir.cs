// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
namespace CalneLia.Kernel.Model.Common
{
    /// <summary>An attribute of a kernel class: its type code and whether it is dated.</summary>
    public class Tiroir
    {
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
