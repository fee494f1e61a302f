// Stand-in for the maker's CalneLia.Connectors.Activators library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CalneLia.Core.CloudConnector;
using CalneLia.Core.Log;
using CalneLia.Core.Model.CloudConnector;
using CalneLia.Core.Model.Contact;

namespace CalneLia.Connectors.Activators
{
    /// <summary>
    /// The activation steps of an application: it has no options; the site may enable it once its
    /// practice is activated on the cloud connector, a company once it has its cloud id; each step
    /// done is logged.
    /// </summary>
    public class ApplicationActivator : IApplicationActivator
    {
        private readonly ILogger logger;
        private readonly string application;

        public ApplicationActivator(ILogger logger, Guid applicationId, string applicationName, string applicationType)
        {
            this.logger = logger;
            application = $"{applicationName} ({applicationType}, {applicationId})";
        }

        public Task<List<ApplicationOption>> GetOptionsAsync()
        {
            return Task.FromResult(new List<ApplicationOption>());
        }

        public Task<bool> OnSiteEnablingAsync(IEntityRole accountancyPractice)
        {
            return Task.FromResult(accountancyPractice.CloudConnectorServiceEnabled);
        }

        public Task OnSiteEnabledAsync(IEntityRole accountancyPractice)
        {
            logger?.Info($"Application {application} enabled for {accountancyPractice.DisplayName}");
            return Task.CompletedTask;
        }

        public Task OnSiteDisabledAsync()
        {
            logger?.Info($"Application {application} disabled");
            return Task.CompletedTask;
        }

        public Task<bool> OnCompanyEnablingAsync(IEntityRole accountancyPractice, ICompanyRole company)
        {
            return Task.FromResult(company.CloudConnectorId != Guid.Empty);
        }

        public Task OnCompanyEnabledAsync(IEntityRole accountancyPractice, ICompanyRole company)
        {
            logger?.Info($"Application {application} enabled for company {company.DisplayName}");
            return Task.CompletedTask;
        }
    }
}
