// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Event;
using CalneLia.Core.Model.Accounting;
using AccountPayload = CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting.Account;
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Account
{
    public class FailureAccountEvent : AbstractAccountExecuteResult
    {
        public FailureAccountEvent(string message, UpdateAction action, AccountPayload payload, AccountingBusinessError error, Exception cause)
            : base(false, message, action, payload, error, cause)
        {
        }
    }
}
