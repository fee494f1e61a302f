// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using CalneLia.Core.Model.Accounting;
namespace CalneLia.Core.Services.Accounting
{
    public interface IAccountingInjectorContext
    {
        IAccountingPeriod Root { get; }
        bool WithAccountCreation { get; set; }
        bool WithJournalCreation { get; set; }
        bool ThirdPartyAccountLinkedToCollectiveAccount { get; }
    }
}
