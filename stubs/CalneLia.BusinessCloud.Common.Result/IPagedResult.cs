// Stand-in for the maker's CalneLia.BusinessCloud.Common library: one page of a listing.
using System.Collections.Generic;

namespace CalneLia.BusinessCloud.Common.Result
{
    public interface IPagedResult<T>
    {
        IReadOnlyCollection<T> Items { get; }

        /// <summary>1-based index of this page.</summary>
        int PageIndex { get; }

        int TotalPages { get; }
    }
}
