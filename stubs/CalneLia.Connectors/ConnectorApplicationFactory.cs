// Stand-in for the maker's CalneLia.Connectors library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Connectors
{
    public class ConnectorApplicationFactory : CalneLia.Core.CloudConnector.IConnectorApplicationFactory
    {
        public CalneLia.Core.CloudConnector.IPayloadGeneratorFactory PayloadGeneratorFactory { get; private set; }
        public CalneLia.Core.CloudConnector.IPayloadInjectorFactory PayloadInjectorFactory { get; private set; }

        /// <summary>The connector's applications are the host's (not part of this suite): none.</summary>
        public CalneLia.Core.CloudConnector.IConnectorApplication CreateApplication(CalneLia.Core.Log.ILogger logger, Guid companyId, Guid organizationId, Guid applicationId, string applicationName,
            Tuple<string, CalneLia.Core.CloudConnector.IPayloadFormat> generatorConfig, Tuple<string, CalneLia.Core.CloudConnector.IPayloadFormat> injectorConfig) { return null; }

        /// <summary>Takes the services and settings the callers hand over; it keeps none.</summary>
        public ConnectorApplicationFactory(params object[] args)
        {
            PayloadGeneratorFactory = args.OfType<CalneLia.Core.CloudConnector.IPayloadGeneratorFactory>().FirstOrDefault();
            PayloadInjectorFactory = args.OfType<CalneLia.Core.CloudConnector.IPayloadInjectorFactory>().FirstOrDefault();
        }

        public ConnectorApplicationFactory()
        {
        }
    }
}
