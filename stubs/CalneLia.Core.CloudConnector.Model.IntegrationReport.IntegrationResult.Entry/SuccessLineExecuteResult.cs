// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting;
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Entry
{
    public class SuccessLineExecuteResult : AbstractLineExecuteResult
    {
        public SuccessLineExecuteResult(EntryLine line) : base(true, "OK", line)
        {
        }
    }
}
