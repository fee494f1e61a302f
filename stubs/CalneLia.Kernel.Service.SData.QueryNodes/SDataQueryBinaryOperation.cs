// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using CalneLia.Kernel.Service.SData;

namespace CalneLia.Kernel.Service.SData.QueryNodes
{
    /// <summary>"left op right": op is eq, ne, lt, le, gt, ge, like, in, and, or (lower case).</summary>
    public class SDataQueryBinaryOperation : SDataQueryExpression
    {
        public string Operator { get; set; }
        public SDataQueryExpression Left { get; set; }
        public SDataQueryExpression Right { get; set; }
    }
}
