/*
 * Bundles what describes one running application: its entity, its local manifest, the live
 * connector instance and its option list. All four are fixed at construction and exposed
 * read-only.
 */
using CalneLia.Core.CloudConnector;
using CalneLia.Core.Model.CloudConnector;
using CalneLia.Core.Model.Contact;
using System.Collections.Generic;

namespace CalneLia.CloudConnector.Model
{
    public class ActiveApplication
    {
        /// <summary>
        /// The options list is stored by reference. Later changes the caller makes to that list
        /// show through Options.
        /// </summary>
        public ActiveApplication(IApplicationEntity application, LocalApplication localApplication, IConnectorApplication applicationInstance, List<ApplicationOption> options)
        {
            this.Application = application;
            this.LocalApplication = localApplication;
            this.ApplicationInstance = applicationInstance;
            this.Options = options;
        }

        public IApplicationEntity Application { get; }
        public LocalApplication LocalApplication { get; }
        public IConnectorApplication ApplicationInstance { get; }
        public List<ApplicationOption> Options { get; }
    }
}
