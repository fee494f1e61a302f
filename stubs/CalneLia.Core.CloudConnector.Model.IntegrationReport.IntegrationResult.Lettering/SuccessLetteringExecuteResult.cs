// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting;
using CalneLia.Core.Model.Accounting;
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Lettering
{
    public class SuccessLetteringExecuteResult : AbstractLetteringExecuteResult
    {
        public SuccessLetteringExecuteResult(AccountLetter letter, IAccountingLine line, UpdateAction action, Guid lineUuid)
            : base(true, "OK", letter, line, action, lineUuid)
        {
        }
    }
}
