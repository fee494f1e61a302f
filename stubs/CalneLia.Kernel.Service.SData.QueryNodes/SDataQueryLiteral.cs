// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using CalneLia.Kernel.Service.SData;

namespace CalneLia.Kernel.Service.SData.QueryNodes
{
    /// <summary>A number (double), true, false or null.</summary>
    public class SDataQueryLiteral : SDataQueryExpression
    {
        public object Value { get; set; }
    }
}
