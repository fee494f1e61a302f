// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
namespace CalneLia.Kernel.Database.Sos
{
    /// <summary>A cluster of the database: a folder it keeps objects in.</summary>
    public class ClusterEs : CalneLia.Kernel.Model.Common.Cluster
    {
    }
}
