// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System.Collections.Generic;
using CalneLia.Kernel.Service.SData;

namespace CalneLia.Kernel.Service.SData.QueryNodes
{
    /// <summary>The "(a, b, c)" right side of "in".</summary>
    public class SDataQueryList : SDataQueryExpression
    {
        public List<SDataQueryExpression> Items { get; } = new List<SDataQueryExpression>();
    }
}
