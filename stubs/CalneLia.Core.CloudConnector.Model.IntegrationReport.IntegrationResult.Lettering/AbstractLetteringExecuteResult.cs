// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting;
using CalneLia.Core.Model.Accounting;
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Lettering
{
    public abstract class AbstractLetteringExecuteResult : AbstractBaseElementExecuteResult
    {
        protected AbstractLetteringExecuteResult(bool success, string message, AccountLetter letter, IAccountingLine line, UpdateAction action, Guid lineUuid)
            : base(success, message)
        {
            Letter = letter;
            Line = line;
            Action = action;
            LineUuid = lineUuid;
        }

        public AccountLetter Letter { get; }
        public IAccountingLine Line { get; }
        public UpdateAction Action { get; }
        public Guid LineUuid { get; }
    }
}
