/*
 * Migrates companies from the companies service into the ERM as clients, one at a time. The
 * tenant's address locales are loaded once into a name-keyed lookup that every company shares. A
 * progress run sized to the company count is then opened, each company is migrated in order, and
 * the run is closed with ValidateState. For each company, an ERM client is created only when no
 * ErmId is recorded, and the new id is written back through the contact updater. Business persons
 * then get the desktop product connected. A failure on one company is logged and counted without
 * stopping the rest, and the result is true only if every company succeeded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CalneLia.BusinessCloud.ClientManagement;
using CalneLia.BusinessCloud.ClientManagement.Requests;
using CalneLia.BusinessCloud.Common.IoC;
using CalneLia.BusinessCloud.Common.Result;
using CalneLia.BusinessCloud.Erm;
using CalneLia.BusinessCloud.Erm.Requests;
using CalneLia.BusinessCloud.Erm.Responses;
using CalneLia.Core.Log;
using CalneLia.Core.Services;
using CalneLia.MireVan.Services;
using CalneLia.MireVan.Services.Models;
using CalneLia.SfaConnector.FolderManagement;
using CalneLia.SfaConnector.Migration.Folder.Extensions;
using CalneLia.SfaConnector.Models;

namespace CalneLia.SfaConnector.Migration.Folder
{
    /// <inheritdoc />
    internal class SfaFolderMigrator : ISfaFolderMigrator
    {
        private readonly ILogger<SageBusinessCloud> logger;
        private readonly ISfaContactUpdater sfaContactUpdater;
        private readonly ICompaniesService companiesService;
        private readonly IErmClient ermClient;
        private readonly IClientManagementClient clientManagementClient;
        private readonly IMigrationProgressTracker<MigrationData> migrationProgressTracker;
        private readonly IContactsService contactsService;

        /// <inheritdoc />
        public SfaFolderMigrator(
            ILogger<SageBusinessCloud> logger,
            ISfaContactUpdater sfaContactUpdater,
            ICompaniesService companiesService,
            IErmClient ermClient,
            IClientManagementClient clientManagementClient,
            IMigrationProgressTracker<MigrationData> migrationProgressTracker,
            IContactsService contactsService)
        {
            this.logger = logger;
            this.sfaContactUpdater = sfaContactUpdater;
            this.companiesService = companiesService;
            this.ermClient = ermClient;
            this.clientManagementClient = clientManagementClient;
            this.migrationProgressTracker = migrationProgressTracker;
            this.contactsService = contactsService;
        }

        /// <inheritdoc />
        public async Task<bool> PrepareAndMigrateFoldersAsync(SfaInfo sfaInfo, CancellationToken cancellationToken)
        {
            // ToArray materializes the companies so their count can size both the progress run and
            // the result array.
            var folders = GetFolders().ToArray();
            return await MigrateFoldersAsync(sfaInfo, folders, cancellationToken);
        }

        /// <inheritdoc />
        public async Task<bool> MigrateFoldersAsync(SfaInfo sfaInfo, Company[] folders, CancellationToken cancellationToken)
        {
            // A failure while loading lookups escapes before StartNewMigration is called, so no
            // company is attempted.
            var migrationLookups = await GetMigrationLookups(sfaInfo.ClientManagementProductInstance.TenantId, cancellationToken);

            migrationProgressTracker.StartNewMigration(MigrationData.Folders, folders.Length);

            // Holds one slot per company, filled by position. With zero companies, All returns
            // true.
            var migratedFolders = new bool[folders.Length];

            var i = 0;
            foreach (var CompanyDetails in folders)
            {
                // Each company is awaited in turn, so companies are migrated strictly in order and
                // never concurrently.
                migratedFolders[i] = await MigrateFolderAsync(sfaInfo, CompanyDetails, migrationLookups, cancellationToken)
                    .ConfigureAwait(false);
                i++;
            }
            migrationProgressTracker.ValidateState(MigrationData.Folders);
            return migratedFolders.All(x => x);
        }

        private async Task<bool> MigrateFolderAsync(SfaInfo sfaInfo, Company CompanyDetails, MigrationLookups migrationLookups, CancellationToken cancellationToken)
        {
            try
            {
                var Id = CompanyDetails.ErmId;

                // An empty ErmId means no ERM client is recorded yet. A non-empty ErmId skips
                // creation and goes straight to the product connection.
                if (Id == Guid.Empty)
                {
                    var request = CompanyDetails.ToCreateClientRequest(migrationLookups, logger, contactsService);
                    var response = await ermClient.CreateClientAsync(sfaInfo.ClientManagementProductInstance.TenantId, request, cancellationToken).ConfigureAwait(false);

                    // If this write-back reports false, the exception below marks the company as
                    // failed, even though the ERM client has already been created.
                    var updated = await sfaContactUpdater.UpdateErmClientIdAsync(CompanyDetails.IdEtablissement, response.Id.ToString()).ConfigureAwait(false);
                    Id = response.Id;
                    if (!updated) 
                        throw new Exception($"Could not update folder with ErmClientId for company {CompanyDetails.IdEtablissement}/{CompanyDetails.Code}, skipping company.");
                }

                // A failed connection is only logged; the company is still counted as processed
                // and returns true.
                if (CompanyDetails.LegalPerson == ModelsExtensions.BusinessPerson)
                {
                    var connectRequest = new ConnectProductToClientRequest
                    {
                        ProductCode = sfaInfo.DesktopProductInstance.ProductCode
                    };
                    var connected = await clientManagementClient.ConnectProductToClientAsync(sfaInfo.ClientManagementProductInstance.TenantId, Id, connectRequest, cancellationToken).ConfigureAwait(false);

                    if (!connected)
                        logger.Error($"Could not connect product to client on Company {CompanyDetails.IdEtablissement}/{CompanyDetails.Code}, skipping company.");
                }

                migrationProgressTracker.IncrementProcessed(MigrationData.Folders);
                return true;
            }
            catch (Exception ex)
            {
                // Any exception from building the request, creating the client, writing back the
                // id or connecting lands here. The company is recorded as failed under its Code,
                // and the caller moves on to the next company.
                migrationProgressTracker.IncrementFailed(MigrationData.Folders, CompanyDetails.Code);
                logger.Error($"Error migrating folders for company {CompanyDetails.IdEtablissement}/{CompanyDetails.Code}", ex);
                return false;
            }
        }

        private async Task<MigrationLookups> GetMigrationLookups(Guid tenantId, CancellationToken cancellationToken)
        {
            // ToDictionary keyed by Name throws if two locales share a name.
            return new MigrationLookups
            {
                AddressLocales = (await GetAddressLocales())
                    .ToDictionary(x => x.Name)
            };

            async Task<AddressLocale[]> GetAddressLocales()
            {
                var addressLocales = new List<AddressLocale>();

                // Pages are requested from index 1 in pages of 25 until PageIndex reaches
                // TotalPages. For example, 60 locales arrive as pages 1, 2 and 3 holding 25, 25
                // and 10 items. At least one page is always fetched.
                var i = 1;
                IPagedResult<AddressLocale> pageResult;
                do
                {
                    pageResult = await ermClient.GetAddressLocalesAsync(tenantId, cancellationToken, null, null, i, 25);
                    addressLocales.AddRange(pageResult.Items);
                    i++;
                }
                while (pageResult.PageIndex < pageResult.TotalPages);

                return addressLocales.ToArray();
            }
        }

        /// <summary>
        /// Calls EnsureMongoMode on the companies service before reading every company from it.
        /// </summary>
        private IEnumerable<Company> GetFolders()
        {
            companiesService.EnsureMongoMode();
            var companies = companiesService.GetCompanies();
            return companies;
        }
    }
}
