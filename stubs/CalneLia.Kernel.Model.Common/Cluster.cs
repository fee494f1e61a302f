// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
namespace CalneLia.Kernel.Model.Common
{
    /// <summary>The storage unit an object belongs to.</summary>
    public class Cluster
    {
        public bool Touched { get; set; }
        public void Touch() { Touched = true; }
        /// <summary>The cluster's name: the logical path of its folder.</summary>
        public string Name { get; set; }
    }
}
