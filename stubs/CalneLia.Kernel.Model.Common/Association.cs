// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
namespace CalneLia.Kernel.Model.Common
{
    /// <summary>A key of an object's values with its value (an Historique when the value is dated).</summary>
    public class Association
    {
        public string Key { get; set; }
        public object Value { get; set; }
        public bool EstHistorique() { return Value is Historique; }
    }
}
