/*
 * Links local company records, looked up through IContactsService, to clients in the cloud ERM and
 * to businesses in the organisation service. GetOrCreateFolderByErmClientIdAsync fetches both
 * sides and returns null when no remote client is reachable. When the remote client exists but no
 * local company does, it asks the user for extra data and creates a folder; otherwise it refreshes
 * the local company when the remote record has changed. The sync context is shared state across
 * calls: it keeps the last client seen, so NeedUpdate can skip unchanged records and
 * OutboundSyncFolderAsync pushes only for clients held there. Remote fetches turn 401, 403 and 404
 * responses into a user notification and a null result.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CalneLia.BusinessCloud.Erm;
using CalneLia.BusinessCloud.Erm.Requests;
using CalneLia.BusinessCloud.Organisation;
using CalneLia.Core.Model.Contact;
using CalneLia.Core.Services;
using CalneLia.SfaConnector.Forms;
using CalneLia.SfaConnector.FolderManagement.Messaging;

namespace CalneLia.SfaConnector.FolderManagement
{
    /// <inheritdoc />
    internal class SfaFoldersRepository : ISfaFoldersRepository
    {
        private readonly IContactsService contactsService;
        private readonly ISfaFolderCreator folderCreator;
        private readonly ISfaFoldersSyncContext syncContext;
        private readonly ISfaClientCreationPresenter clientCreationPresenter;
        private readonly IErmClient ermClient;
        private readonly ISfaContactUpdater sfaContactUpdater;
        private readonly ISfaFolderUpdater sfaFolderUpdater;
        private readonly ISfaFolderRepositoryMessagingService messagingService;
        private readonly IOrganisationClient organisationClient;

        public SfaFoldersRepository(
            IContactsService contactsService,
            ISfaFolderCreator folderCreator,
            ISfaFoldersSyncContext syncContext,
            ISfaClientCreationPresenter clientCreationPresenter,
            IErmClient ermClient,
            ISfaContactUpdater sfaContactUpdater,
            ISfaFolderUpdater sfaFolderUpdater,
            ISfaFolderRepositoryMessagingService messagingService,
            IOrganisationClient organisationClient)
        {
            this.contactsService = contactsService;
            this.folderCreator = folderCreator;
            this.syncContext = syncContext;
            this.clientCreationPresenter = clientCreationPresenter;
            this.ermClient = ermClient;
            this.sfaContactUpdater = sfaContactUpdater;
            this.sfaFolderUpdater = sfaFolderUpdater;
            this.messagingService = messagingService;
            this.organisationClient = organisationClient;
        }

        /// <inheritdoc />
        public async Task<ICompanyRole> GetOrCreateFolderByErmClientIdAsync(Guid tenantId, Guid ermClientId, System.Threading.CancellationToken cancellationToken)
        {
            // Captured once at entry and handed to the sync step.
            var now = DateTime.UtcNow;
            // Both ids are required, and an empty Guid for either one throws before any lookup.
            if (tenantId == Guid.Empty || ermClientId == Guid.Empty)
            {
                throw new ArgumentException("TenantId and ErmClientId must be provided");
            }

            var company = contactsService.GetCompanyByErmClientId(ermClientId);
            // The local lookup and the remote fetch both run on every call; the remote fetch
            // returns null after notifying the user when access is refused or the client is
            // missing.
            var ermCompany = await GetErmClientByIdAsync(tenantId, ermClientId, cancellationToken)
                .ConfigureAwait(false);

            if (ermCompany != null)
            {
                // Create Local Company
                if (company == null)
                {
                    // The presenter gets the remote client before it is asked; a null answer means
                    // no folder is created and the method returns null.
                    clientCreationPresenter.SetContext(ermCompany);
                    var clientCreation = clientCreationPresenter.AskForAdditionalData();
                    company = clientCreation == null ? null :
                        await folderCreator.CreateFolderFromSfaAsync(clientCreation.Client, clientCreation.ClientInformations, clientCreation.FiscalInformations, cancellationToken)
                        .ConfigureAwait(false);

                    // The sync context records the client returned by the presenter, and only when
                    // a folder was actually created, so a later call can compare update times
                    // against it.
                    if (company != null && clientCreation != null)
                    {
                        syncContext.AddOrUpdate(clientCreation.Client);
                    }
                }
                else
                {
                    // Sync Local Company
                    company = await SyncFolderWithSfaIfRequiredAsync(ermClientId, ermCompany, company, cancellationToken, now)
                        .ConfigureAwait(false);
                }
            }
            else
            {
                // When no remote client is reachable, the local company is not returned even if it
                // exists.
                company = null;
            }

            return company;
        }

        /// <summary>
        /// Sync-only counterpart of GetOrCreateFolderByErmClientIdAsync: it never creates a folder.
        /// If the client exists in the cloud but not locally, nothing is synced and null is
        /// returned.
        /// </summary>
        public async Task<ICompanyRole> InboundSyncFolderAsync(Guid ermClientId, Guid tenantId, System.Threading.CancellationToken cancellationToken)
        {
            var now = DateTime.UtcNow;
            // A client missing on either side yields null; this path never creates a folder and
            // never asks the user for data.
            ICompanyRole company = contactsService.GetCompanyByErmClientId(ermClientId);
            var ermCompany = await GetErmClientByIdAsync(tenantId, ermClientId, cancellationToken)
                .ConfigureAwait(false);

            if (ermCompany != null && company != null)
            {
                // Sync Local Company
                company = await SyncFolderWithSfaIfRequiredAsync(ermClientId, ermCompany, company, cancellationToken, now)
                    .ConfigureAwait(false);
            }
            else
            {
                company = null;
            }

            return company;
        }

        public async Task OutboundSyncFolderAsync(Guid ermClientId, Guid tenantId, System.Threading.CancellationToken cancellationToken)
        {
            // Pushes to the cloud only for clients already recorded in the sync context, that is,
            // clients fetched or created earlier through this repository; otherwise it does
            // nothing.
            if (syncContext.TryGet(ermClientId, out var sfaContext))
            {
                var institutionCompany = contactsService.GetCompanyByErmClientId(ermClientId);

                await sfaFolderUpdater.UpdateErmClientFromContactAsync(
                        tenantId,
                        ermClientId,
                        sfaContext,
                        institutionCompany,
                        cancellationToken)
                    .ConfigureAwait(false);
            }
        }

        private async Task<ICompanyRole> SyncFolderWithSfaIfRequiredAsync(Guid ermClientId, BusinessCloud.Erm.Responses.GetClientByIdResponse ermCompany, ICompanyRole company, System.Threading.CancellationToken cancellationToken, DateTime now)
        {
            // UpdatedAt is read as Unix milliseconds, so 1000 becomes one second after the Unix
            // epoch; a missing value reaches NeedUpdate as null.
            var clientUpdateDateTime = ermCompany.UpdatedAt.HasValue ? DateTimeOffset.FromUnixTimeMilliseconds(ermCompany.UpdatedAt.Value) : (DateTimeOffset?)null;
            // The contact is refreshed only when NeedUpdate says so, reusing the company's
            // InstitutionId with the flag set to false; otherwise the local company is returned
            // unchanged.
            company = syncContext.NeedUpdate(ermClientId, clientUpdateDateTime) ?
            await sfaContactUpdater.UpdateContactFromErmClientAsync(ermCompany, company.InstitutionId, false, cancellationToken).ConfigureAwait(false) : company;

            // The context is updated after every sync, whether or not a refresh happened, so the
            // next NeedUpdate compares against this fetch.
            syncContext.AddOrUpdate(ermCompany);
            return company;
        }

        /// <inheritdoc />
        public async Task<BusinessCloud.Erm.Responses.GetClientByIdResponse> GetErmClientByIdAsync(Guid tenantId, Guid clientId, System.Threading.CancellationToken cancellationToken)
        {
            try
            {
                // The last argument names the related collections that are requested together with
                // the client.
                return await ermClient.GetClientByIdAsync(
                        tenantId,
                        clientId,
                        cancellationToken,
                        "AdditionalRegistrationNumbers,Addresses,Dimensions,EmailAddresses,PhoneNumbers,Relationships")
                    .ConfigureAwait(false);
            }
            catch (InvalidOperationException ex) when (ex.InnerException is BusinessCloud.Common.HttpClient.ApiException innerException && new[] { 403, 401, 404 }.Contains(innerException.StatusCode))
            {
                // Only an InvalidOperationException wrapping an ApiException with status 401, 403
                // or 404 is caught, giving a user notification and a null result; every other
                // exception reaches the caller.
                messagingService.NotifyAuthorizationErrorOnFolder();
                return null;
            }
        }

        public async Task<ICompanyRole> GetEntityByBusinessIdAsync(Guid businessId, System.Threading.CancellationToken cancellationToken)
        {
            // An empty business id throws, and a business with no local entity returns null
            // without any remote call.
            if (businessId == Guid.Empty)
            {
                throw new ArgumentException("BusinessId must be provided");
            }

            var entity = contactsService.GetEntityByBusinessId(businessId);

            if (entity == null)
            {
                return null;
            }

            // The business and its main address are fetched one after the other. Either may come
            // back null after an access notification, and both are passed as they are to the
            // updater, whose result is returned.
            var business = await GetOrganisationEntityByBusinessIdAsync(businessId, cancellationToken)
                .ConfigureAwait(false);

            var mainAddress = await GetOrganisationMainBusinessAddressAsync(businessId, cancellationToken)
                .ConfigureAwait(false);

            return await sfaContactUpdater
                .UpdateEntityFromOrganisationClientAsync(entity.InstitutionId, business, mainAddress, cancellationToken)
                .ConfigureAwait(false);
        }

        private async Task<BusinessCloud.Organisation.Response.GetBusinessByIdResponse> GetOrganisationEntityByBusinessIdAsync(Guid businessId, System.Threading.CancellationToken cancellationToken)
        {
            try
            {
                return await organisationClient.GetBusinessByBusinessIdAsync(new System.Collections.Generic.List<string>(), businessId, cancellationToken)
                    .ConfigureAwait(false);
            }
            catch (InvalidOperationException ex) when (ex.InnerException is BusinessCloud.Common.HttpClient.ApiException innerException && new[] { 403, 401, 404 }.Contains(innerException.StatusCode))
            {
                // Same 401, 403 and 404 handling as GetErmClientByIdAsync, so the caller may
                // receive a null business.
                messagingService.NotifyAuthorizationErrorOnFolder();
                return null;
            }
        }

        private async Task<BusinessCloud.Organisation.Response.GetMainBusinessAddressResponse> GetOrganisationMainBusinessAddressAsync(Guid businessId, System.Threading.CancellationToken cancellationToken)
        {
            try
            {
                return await organisationClient.GetMainBusinessAddressAsync(businessId, cancellationToken)
                    .ConfigureAwait(false);
            }
            catch (InvalidOperationException ex) when (ex.InnerException is BusinessCloud.Common.HttpClient.ApiException innerException && new[] { 403, 401, 404 }.Contains(innerException.StatusCode))
            {
                // Same handling again, so the main address may reach the updater as null.
                messagingService.NotifyAuthorizationErrorOnFolder();
                return null;
            }
        }

        /// <inheritdoc />
        public Guid GetErmClientIdByCompanyCode(string companyId)
        {
            // Returns Guid.Empty for a null or empty code, for a code with no local company, and
            // for a company whose ErmId is null.
            if (string.IsNullOrEmpty(companyId))
            {
                return Guid.Empty;
            }

            var company = contactsService.GetCompanyByInstitutionId(companyId);

            if (company == null)
            {
                return Guid.Empty;
            }

            return company?.ErmId ?? Guid.Empty;
        }
        /// <inheritdoc />
        public async Task<bool> GetUserHasAccessToClientAsync(Guid tenantId, Guid clientId, Guid userId, System.Threading.CancellationToken cancellationToken)
        {
            // Passes straight through to the ERM client; unlike the fetch methods above, errors
            // here are not turned into notifications.
            return await ermClient.GetUserHasAccessToClientAsync(tenantId, clientId, userId, cancellationToken)
                .ConfigureAwait(false);
        }
    }
}
