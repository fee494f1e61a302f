// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Event;
using CalneLia.Core.Model.Accounting;
using JournalPayload = CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting.AccountingJournal;
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Journal
{
    public class FailureJournalEvent : AbstractJournalExecuteResult
    {
        public FailureJournalEvent(string message, UpdateAction action, JournalPayload payload, AccountingBusinessError error, Exception cause)
            : base(false, message, action, payload, error, cause)
        {
        }
    }
}
