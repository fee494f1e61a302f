// Stand-in for the maker's CalneLia.Kernel.Invoices library: only the members this project calls.
namespace CalneLia.Kernel.Invoices.Models
{
    /// <summary>How the first open period after a date was found (or why not).</summary>
    public enum NextOpenFollowingPeriodError
    {
        UnknowError,
        OpenedPeriodInCurrentProfile,
        NextOpenPeriodNotFoundFromCurrentPeriod,
        NoOpenPeriodFoundInCurrentProfile,
        LockedOpenedPeriodInCurrentProfile,
    }
}
