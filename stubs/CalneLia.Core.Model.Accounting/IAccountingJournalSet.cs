// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System.Collections.Generic;
namespace CalneLia.Core.Model.Accounting
{
    public interface IAccountingJournalSet
    {
        IEnumerable<IAccountingJournal> Journals { get; }
        IAccountingJournal FindJournal(string code);
    }
}
