// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.Services
{
    public interface ICloudConnectorConfig
    {
        string EndPoint { get; }
        string UserName { get; }
        string UserPassword { get; }
        string RootDirectory { get; }
        string AzureEndPoint { get; }
        int MaxWaitingBatches { get; }
    }
}
