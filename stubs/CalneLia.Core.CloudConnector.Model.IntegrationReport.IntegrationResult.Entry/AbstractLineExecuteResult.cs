// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting;
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Entry
{
    public abstract class AbstractLineExecuteResult : AbstractBaseElementExecuteResult
    {
        protected AbstractLineExecuteResult(bool success, string message, EntryLine line) : base(success, message)
        {
            Line = line;
        }

        public EntryLine Line { get; }
    }
}
