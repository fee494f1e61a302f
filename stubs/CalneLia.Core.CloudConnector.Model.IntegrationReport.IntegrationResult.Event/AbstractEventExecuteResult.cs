// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using System.Collections.Generic;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting;
using CalneLia.Core.Model.Accounting;
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Event
{
    /// <summary>The result of one update event.</summary>
    public abstract class AbstractEventExecuteResult
    {
        protected AbstractEventExecuteResult(SharedAccountingEventType eventType, bool success, string message, UpdateAction action,
            List<AbstractBaseElementExecuteResult> parts, AccountingBusinessError error = AccountingBusinessError.None, Exception cause = null)
        {
            EventType = eventType;
            Success = success;
            Message = message;
            Action = action;
            Parts = parts ?? new List<AbstractBaseElementExecuteResult>();
            Error = error;
            Cause = cause;
        }

        public SharedAccountingEventType EventType { get; }
        public bool Success { get; }
        public string Message { get; }
        public UpdateAction Action { get; }
        public List<AbstractBaseElementExecuteResult> Parts { get; }
        public AccountingBusinessError Error { get; }
        public Exception Cause { get; }
    }
}
