// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Event;
using CalneLia.Core.Model.Accounting;
using TradingAccountPayload = CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting.TradingAccount;
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.TradingAccount
{
    public abstract class AbstractTradingAccountExecuteResult : AbstractEventExecuteResult
    {
        protected AbstractTradingAccountExecuteResult(bool success, string message, UpdateAction action, TradingAccountPayload payload, AccountingBusinessError error = AccountingBusinessError.None, Exception cause = null)
            : base(SharedAccountingEventType.ThirdPartyAccount, success, message, action, null, error, cause)
        {
            TradingAccount = payload;
        }

        public TradingAccountPayload TradingAccount { get; }
    }
}
