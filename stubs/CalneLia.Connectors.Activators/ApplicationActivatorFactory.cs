// Stand-in for the maker's CalneLia.Connectors.Activators library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Connectors.Activators
{
    public class ApplicationActivatorFactory : CalneLia.Core.CloudConnector.IApplicationActivatorFactory
    {
        /// <summary>The host's activators of other applications are not part of this suite: none.</summary>
        public CalneLia.Core.CloudConnector.IApplicationActivator CreateApplicationActivator(CalneLia.Core.Log.ILogger logger, CalneLia.Core.Services.ICloudConnectorService service, Guid applicationId, string applicationName, string applicationType) { return null; }
    }
}
