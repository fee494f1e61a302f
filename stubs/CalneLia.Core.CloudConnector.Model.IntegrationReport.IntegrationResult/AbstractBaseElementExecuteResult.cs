// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult
{
    /// <summary>The result of one element (a line, a lettered line) of an update.</summary>
    public abstract class AbstractBaseElementExecuteResult
    {
        protected AbstractBaseElementExecuteResult(bool success, string message)
        {
            Success = success;
            Message = message;
        }

        public bool Success { get; }
        public string Message { get; }
    }
}
