// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using CalneLia.Core.Log;
namespace CalneLia.Core.CloudConnector
{
    public interface IConnectorApplicationFactory
    {
        IPayloadGeneratorFactory PayloadGeneratorFactory { get; }
        IPayloadInjectorFactory PayloadInjectorFactory { get; }
        IConnectorApplication CreateApplication(ILogger logger, Guid companyId, Guid organizationId, Guid applicationId, string applicationName,
            Tuple<string, IPayloadFormat> generatorConfig, Tuple<string, IPayloadFormat> injectorConfig);
    }
}
