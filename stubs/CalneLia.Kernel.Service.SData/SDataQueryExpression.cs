// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
namespace CalneLia.Kernel.Service.SData
{
    /// <summary>A node of a parsed SData where expression.</summary>
    public abstract class SDataQueryExpression { }
}
