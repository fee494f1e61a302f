// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using System.Collections.Generic;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting;
using CalneLia.Core.Model.Accounting;
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Event
{
    public class FailureEventExecuteResult : AbstractEventExecuteResult
    {
        public FailureEventExecuteResult(SharedAccountingEventType eventType, string message, UpdateAction action,
            List<AbstractBaseElementExecuteResult> parts, AccountingBusinessError error, Exception cause)
            : base(eventType, false, message, action, parts, error, cause)
        {
        }
    }
}
