// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Event;
namespace CalneLia.Core.Model.Injector
{
    /// <summary>An update checked against the root (PreProcess) then applied to it (Process).</summary>
    public interface IProcessableUpdateEvent<in TContext, out TRoot>
    {
        AbstractEventExecuteResult PreProcess(TContext context);
        void Process(TContext context);
    }
}
