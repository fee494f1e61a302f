/*
 * Declares asynchronous cloud connector operations on organizations, applications, administrators
 * and integration reports. Each operation takes an optional cancellation token.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

using CalneLia.CloudConnector.Model;
using CalneLia.Core.CloudConnector.Model.IntegrationReport;

namespace CalneLia.CloudConnector.Services
{
    public interface ICloudConnectorClient
    {
        Task<bool> AddOrganizationAdministratorAsync(Guid organizationId, Collaborator collaborator, CancellationToken cancellationToken = default);
        Task<Application> CreatePrivateApplicationAsync(Guid organizationId, ApplicationAndContact applicationAndContact, CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes the application id as a string, while EnableApplicationAsync takes a Guid.
        /// </summary>
        Task<bool> DisableApplicationAsync(Guid organizationId, string applicationId, CancellationToken cancellationToken = default);
        Task<bool> EnableApplicationAsync(Guid organizationId, Guid applicationId, PrivateApplicationCgu privateApplicationCgu, CancellationToken cancellationToken = default);
        Task<IEnumerable<Application>> GetApplicationsAsync(Guid organizationId, CancellationToken cancellationToken = default);
        /// <summary>
        /// Sends an integration report wrapped in its transport holder and returns no result.
        /// </summary>
        Task PublishReportAsync(IntegrationReportTransportHolder report, CancellationToken cancellationToken = default);
        Task<Organization> ActivateOrganizationAsync(Organization organization, string signature, CancellationToken cancellationToken = default);
        /// <summary>
        /// Resolves an organization's Guid from its siren.
        /// </summary>
        Task<Guid> GetOrganizationGuidAsync(string siren, CancellationToken cancellationToken = default);
        /// <summary>
        /// Sends OctaveCustomerInfos and returns an OctaveCustomerInfosReturn.
        /// </summary>
        Task<OctaveCustomerInfosReturn> CheckOctaveInformationsAsync(OctaveCustomerInfos data, CancellationToken cancellationToken = default);
    }
}
