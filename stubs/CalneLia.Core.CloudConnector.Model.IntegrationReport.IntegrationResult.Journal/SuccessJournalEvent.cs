// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Event;
using CalneLia.Core.Model.Accounting;
using JournalPayload = CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting.AccountingJournal;
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Journal
{
    public class SuccessJournalEvent : AbstractJournalExecuteResult
    {
        public SuccessJournalEvent(string message, UpdateAction action, JournalPayload payload) : base(true, message, action, payload)
        {
        }
    }
}
