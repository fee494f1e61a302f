// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport
{
    /// <summary>The business part of an integration report.</summary>
    public interface IBusinessIntegrationReport
    {
    }
}
