// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.Model.Accounting
{
    public enum JournalStatusType
    {
        InProgress = 0,
        Validated = 1,
        Archived = 2
    }
}
