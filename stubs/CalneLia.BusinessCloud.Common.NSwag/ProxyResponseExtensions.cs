// Stand-in for the maker's CalneLia.BusinessCloud.Common library: turns a listing answer into a page.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CalneLia.BusinessCloud.Common.Result;

namespace CalneLia.BusinessCloud.Common.NSwag
{
    public static class ProxyResponseExtensions
    {
        /// <summary>Header giving the 1-based index of the page sent.</summary>
        public const string PageHeader = "X-Page";

        /// <summary>Header giving the number of pages of the listing.</summary>
        public const string TotalPagesHeader = "X-Total-Pages";

        /// <summary>
        /// The page index and page count come from the answer's headers; without them the answer
        /// is taken as the only page.
        /// </summary>
        public static IPagedResult<T> ToPagedResult<T>(this ProxyResponse response, IEnumerable<T> items)
        {
            return new PagedResult<T>(items, ReadHeader(response, PageHeader) ?? 1, ReadHeader(response, TotalPagesHeader) ?? 1);
        }

        private static int? ReadHeader(ProxyResponse response, string name)
        {
            var value = response.Headers?.FirstOrDefault(h => string.Equals(h.Key, name, System.StringComparison.OrdinalIgnoreCase)).Value?.FirstOrDefault();
            return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var number) ? number : (int?)null;
        }
    }
}
