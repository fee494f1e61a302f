// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using CalneLia.Kernel.Service.SData;

namespace CalneLia.Kernel.Service.SData.QueryNodes
{
    public class SDataQueryIdentifier : SDataQueryExpression
    {
        public string IdentifierName { get; set; }
    }
}
