// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting;
using CalneLia.Core.Model.Accounting;
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Lettering
{
    public class FailureLetteringExecuteResult : AbstractLetteringExecuteResult
    {
        public FailureLetteringExecuteResult(string message, AccountLetter letter, IAccountingLine line, UpdateAction action, Guid lineUuid,
            AccountingBusinessError error, Exception cause)
            : base(false, message, letter, line, action, lineUuid)
        {
            BusinessError = error;
            Cause = cause;
        }

        public AccountingBusinessError BusinessError { get; }
        public Exception Cause { get; }
        public bool IsBusinessError => Cause is AccountingBusinessRuleException;
    }
}
