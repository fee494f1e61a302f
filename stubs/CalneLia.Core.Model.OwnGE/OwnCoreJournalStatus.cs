// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.Model.OwnGE
{
    /// <summary>Journal status values as GetJournalStatus returns them.</summary>
    public static class OwnCoreJournalStatus
    {
        public const int InProgress = 0;
        public const int Validated = 1;
        public const int Archived = 2;
    }
}
