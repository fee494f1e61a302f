// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport
{
    public enum IntegrationStatus
    {
        Success,
        Error,
        WaitingForAnotherIntegration
    }
}
