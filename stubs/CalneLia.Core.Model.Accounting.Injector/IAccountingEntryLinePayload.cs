// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
namespace CalneLia.Core.Model.Accounting.Injector
{
    public interface IAccountingEntryLinePayload
    {
        Guid Id { get; }
        DateTime Date { get; }
        decimal Debit { get; }
        decimal Credit { get; }
        string Comment { get; }
        string Description { get; }
        string Reference { get; }
        string AccountCode { get; }
        string JournalCode { get; }
        string Attachment { get; }
    }
}
