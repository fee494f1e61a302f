// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using CalneLia.Core.Log;
using CalneLia.Core.Services;
namespace CalneLia.Core.CloudConnector
{
    public interface IApplicationActivatorFactory
    {
        IApplicationActivator CreateApplicationActivator(ILogger logger, ICloudConnectorService service, Guid applicationId, string applicationName, string applicationType);
    }
}
