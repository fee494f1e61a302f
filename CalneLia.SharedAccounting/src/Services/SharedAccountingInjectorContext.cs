/*
 * Carries an accounting period as an injector's root object, along with two settable flags for
 * whether account and journal creation are enabled.
 */
using CalneLia.Core.Model.Accounting;
using CalneLia.Core.Model.Injector;
using CalneLia.Core.Services.Accounting;

namespace CalneLia.SharedAccounting.Services
{
    public class SharedAccountingInjectorContext : IAccountingInjectorContext, IInjectorContext<IAccountingPeriod>
    {
        private readonly IAccountingPeriod period;

        public SharedAccountingInjectorContext(IAccountingPeriod period)
        {
            this.period = period;
        }

        public IAccountingPeriod Root => this.period;

        public bool WithAccountCreation { get; set; }

        public bool WithJournalCreation { get; set; }

        public bool ThirdPartyAccountLinkedToCollectiveAccount { get; }
    }
}
