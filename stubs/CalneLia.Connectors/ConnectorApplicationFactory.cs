// Stand-in for the maker's CalneLia.Connectors library: only the members this project calls.
using System;
using System.IO;
using CalneLia.Core.CloudConnector;
using CalneLia.Core.Log;
using CalneLia.Core.Services;

namespace CalneLia.Connectors
{
    /// <summary>
    /// Builds the connector applications that exchange with a partner rather than through the cloud
    /// connector's own application types. Here the partner is a folder of the site: an application is
    /// built for a name whose folder local/connecteurs/NAME exists (the name as its definition file is
    /// named: spaces as '_', lower case); for any other name the caller's own types apply (null).
    /// </summary>
    public class ConnectorApplicationFactory : IConnectorApplicationFactory
    {
        private readonly ICloudConnectorConfig config;

        public ConnectorApplicationFactory(object payloadGeneratorFactory, object payloadInjectorFactory, ICloudConnectorConfig config)
        {
            PayloadGeneratorFactory = (IPayloadGeneratorFactory)payloadGeneratorFactory;
            PayloadInjectorFactory = (IPayloadInjectorFactory)payloadInjectorFactory;
            this.config = config;
        }

        public IPayloadGeneratorFactory PayloadGeneratorFactory { get; }
        public IPayloadInjectorFactory PayloadInjectorFactory { get; }

        public IConnectorApplication CreateApplication(ILogger logger, Guid companyId, Guid organizationId, Guid applicationId, string applicationName,
            Tuple<string, IPayloadFormat> generatorConfig, Tuple<string, IPayloadFormat> injectorConfig)
        {
            var folder = Path.Combine(config.RootDirectory, "local", "connecteurs", applicationName.Replace(" ", "_").ToLowerInvariant());
            if (!Directory.Exists(folder)) return null;

            var generator = generatorConfig == null ? null : PayloadGeneratorFactory.Create(logger, generatorConfig.Item1, "main", generatorConfig.Item2, config);
            var injector = injectorConfig == null ? null : PayloadInjectorFactory.Create(logger, injectorConfig.Item1, injectorConfig.Item2, config);
            return new ConnectorApplication(companyId, organizationId, applicationId, applicationName, folder, generator, injector) { Logger = logger };
        }
    }
}
