// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using CalneLia.Core.Model.Injector;
using CalneLia.Core.Services.Accounting;
namespace CalneLia.Core.Model.Accounting
{
    public interface IAccountingUpdateEvent<out TPayload> : IAccountingUpdateEvent, IProcessableUpdateEvent<IAccountingInjectorContext, IAccountingPeriod>
    {
        TPayload Payload { get; }
    }
}
