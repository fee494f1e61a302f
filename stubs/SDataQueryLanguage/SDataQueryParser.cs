// Stand-in for the SData query language library: only the members this project calls.
// The parsing is the kernel's SData parser (stubs/CalneLia.Kernel.Service.SData); this only wraps its tree.
using System;

namespace SDataQueryLanguage
{
    public class SDataQueryParser
    {
        /// <summary>Returns null for an empty condition.</summary>
        public SDataQueryExpression Parse(string query)
        {
            if (string.IsNullOrWhiteSpace(query)) return null;
            return new SDataQueryExpression(new CalneLia.Kernel.Service.SData.SDataQueryParser().ParseText(query));
        }
    }
}
