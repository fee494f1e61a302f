// Stand-in for the maker's CalneLia.Connectors.Activators library: only the members this project calls.
using System;
using CalneLia.Core.CloudConnector;
using CalneLia.Core.Log;
using CalneLia.Core.Services;

namespace CalneLia.Connectors.Activators
{
    public class ApplicationActivatorFactory : IApplicationActivatorFactory
    {
        public IApplicationActivator CreateApplicationActivator(ILogger logger, ICloudConnectorService service, Guid applicationId, string applicationName, string applicationType)
        {
            return new ApplicationActivator(logger, applicationId, applicationName, applicationType);
        }
    }
}
