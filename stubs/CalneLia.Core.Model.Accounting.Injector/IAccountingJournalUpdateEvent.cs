// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using CalneLia.Core.Model.Accounting;
namespace CalneLia.Core.Model.Accounting.Injector
{
    public interface IAccountingJournalUpdateEvent<out TPayload> : IAccountingUpdateEvent<TPayload> where TPayload : IAccountingJournalPayload
    {
    }
}
