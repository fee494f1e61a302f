// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System.Collections.Generic;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting;
using CalneLia.Core.Model.Accounting;
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Event
{
    public class SuccessEventExecuteResult : AbstractEventExecuteResult
    {
        public SuccessEventExecuteResult(SharedAccountingEventType eventType, UpdateAction action, List<AbstractBaseElementExecuteResult> parts)
            : base(eventType, true, "OK", action, parts)
        {
        }
    }
}
