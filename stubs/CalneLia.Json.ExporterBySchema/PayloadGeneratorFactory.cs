// Stand-in for the maker's CalneLia.Json.ExporterBySchema library: only the members this project calls.
using CalneLia.Core.CloudConnector;
using CalneLia.Core.Log;
using CalneLia.Core.Services;

namespace CalneLia.Json.ExporterBySchema
{
    /// <summary>Builds the JSON generator of a connector's payload.</summary>
    public class PayloadGeneratorFactory : IPayloadGeneratorFactory
    {
        public IPayloadGenerator Create(ILogger logger, string name, string id, IPayloadFormat payload, ICloudConnectorConfig config)
        {
            return new PayloadGenerator(logger, name, id, payload);
        }
    }
}
