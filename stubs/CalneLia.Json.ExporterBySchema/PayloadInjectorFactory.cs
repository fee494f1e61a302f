// Stand-in for the maker's CalneLia.Json.ExporterBySchema library: only the members this project calls.
using CalneLia.Core.CloudConnector;
using CalneLia.Core.Log;
using CalneLia.Core.Services;

namespace CalneLia.Json.ExporterBySchema
{
    /// <summary>Builds the JSON injector of a connector's payload.</summary>
    public class PayloadInjectorFactory : IPayloadInjectorFactory
    {
        public IPayloadInjector Create(ILogger logger, string name, IPayloadFormat payload, ICloudConnectorConfig config)
        {
            return new PayloadInjector(logger, name, payload);
        }
    }
}
