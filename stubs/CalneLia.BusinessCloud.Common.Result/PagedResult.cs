// Stand-in for the maker's CalneLia.BusinessCloud.Common library: one page of a listing.
using System.Collections.Generic;
using System.Linq;

namespace CalneLia.BusinessCloud.Common.Result
{
    public class PagedResult<T> : IPagedResult<T>
    {
        public PagedResult(IEnumerable<T> items, int pageIndex, int totalPages)
        {
            Items = items.ToArray();
            PageIndex = pageIndex;
            TotalPages = totalPages;
        }

        public IReadOnlyCollection<T> Items { get; }

        public int PageIndex { get; }

        public int TotalPages { get; }
    }
}
