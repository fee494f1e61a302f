// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using CalneLia.Core.Log;
using CalneLia.Core.Services;
namespace CalneLia.Core.CloudConnector
{
    public interface IPayloadGeneratorFactory
    {
        IPayloadGenerator Create(ILogger logger, string name, string id, IPayloadFormat payload, ICloudConnectorConfig config);
    }
}
