// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Event;
using CalneLia.Core.Model.Accounting;
using TradingAccountPayload = CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting.TradingAccount;
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.TradingAccount
{
    public class SuccessTradingAccountEvent : AbstractTradingAccountExecuteResult
    {
        public SuccessTradingAccountEvent(string message, UpdateAction action, TradingAccountPayload payload) : base(true, message, action, payload)
        {
        }
    }
}
