// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting;
using CalneLia.Core.Model.Accounting;
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Entry
{
    public class FailureLineExecuteResult : AbstractLineExecuteResult
    {
        public FailureLineExecuteResult(string message, EntryLine line, AccountingBusinessError error, Exception cause) : base(false, message, line)
        {
            BusinessError = error;
            Cause = cause;
        }

        public AccountingBusinessError BusinessError { get; }
        public Exception Cause { get; }
        public bool IsBusinessError => Cause is AccountingBusinessRuleException;
    }
}
