// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System.Collections.Generic;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting;
using CalneLia.Core.Model.Accounting;
using CalneLia.Core.Model.Accounting.Injector;
namespace CalneLia.Core.Services.Accounting
{
    public interface IAccountingInjector
    {
        AccountingBusinessIntegrationReport Process(IAccountingInjectorContext context, List<IAccountingUpdateEvent<IAccountingPayload>> updateEvents);
    }
}
