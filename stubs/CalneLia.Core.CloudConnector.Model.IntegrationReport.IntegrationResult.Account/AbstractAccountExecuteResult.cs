// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Event;
using CalneLia.Core.Model.Accounting;
using AccountPayload = CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting.Account;
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Account
{
    public abstract class AbstractAccountExecuteResult : AbstractEventExecuteResult
    {
        protected AbstractAccountExecuteResult(bool success, string message, UpdateAction action, AccountPayload payload, AccountingBusinessError error = AccountingBusinessError.None, Exception cause = null)
            : base(SharedAccountingEventType.Account, success, message, action, null, error, cause)
        {
            Account = payload;
        }

        public AccountPayload Account { get; }
    }
}
