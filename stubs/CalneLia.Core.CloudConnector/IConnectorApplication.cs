// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using System.Threading.Tasks;
using CalneLia.Core.Log;
namespace CalneLia.Core.CloudConnector
{
    public interface IConnectorApplication
    {
        Guid CompanyId { get; }
        Guid OrganizationId { get; }
        Guid ApplicationId { get; }
        ILogger Logger { get; set; }
        Func<IContext> ContextGetter { get; set; }
        void AddView(string editorName, IConnectorApplicationView view);
        void RemoveView(string editorName);
        Task ExecuteAction(string actionName);
        Task ExecuteActionAsync(string actionName, string editorName);
        Task<int> CheckWaitingBatchesAsync();
    }
}
