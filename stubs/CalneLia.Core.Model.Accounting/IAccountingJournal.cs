// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using System.Collections.Generic;
namespace CalneLia.Core.Model.Accounting
{
    public interface IAccountingJournal
    {
        string Code { get; }
        string Label { get; }
        int Type { get; }
        bool ReadOnly { get; }
        bool IsClosed { get; }
        DateTime SharedAccountingLockEndDate { get; }
        bool WithoutPropagation { get; }
        bool WithoutReferencePropagation { get; }
        int ReferenceMaxLength { get; }
        string DefaultAccount { get; }
        IEnumerable<IAccountingLine> Lines { get; }
        List<string> GetForbiddenAccounts();
        int FindLineIndex(Predicate<IAccountingLine> match);
        IAccountingLine GetLineAtIndex(int index);
        void RemoveLineAtIndex(int index);
    }
}
