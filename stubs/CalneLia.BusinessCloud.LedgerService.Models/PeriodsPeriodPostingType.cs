// Stand-in for the maker's CalneLia.BusinessCloud.LedgerService library: only the members this project calls.
namespace CalneLia.BusinessCloud.LedgerService.Models
{
    /// <summary>How a period takes postings.</summary>
    public enum PeriodsPeriodPostingType
    {
        Normal,
        Opening,
        Closing
    }
}
