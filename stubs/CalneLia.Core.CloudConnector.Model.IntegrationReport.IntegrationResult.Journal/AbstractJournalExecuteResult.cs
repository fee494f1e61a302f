// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Event;
using CalneLia.Core.Model.Accounting;
using JournalPayload = CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting.AccountingJournal;
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Journal
{
    public abstract class AbstractJournalExecuteResult : AbstractEventExecuteResult
    {
        protected AbstractJournalExecuteResult(bool success, string message, UpdateAction action, JournalPayload payload, AccountingBusinessError error = AccountingBusinessError.None, Exception cause = null)
            : base(SharedAccountingEventType.Journal, success, message, action, null, error, cause)
        {
            Journal = payload;
        }

        public JournalPayload Journal { get; }
    }
}
