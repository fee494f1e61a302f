/*
 * Implements the SFA service: it answers state queries from the stored SfaInfo, creates and syncs
 * SFA folders for a company, and reacts to product key changes. The constructor registers a URL
 * protocol under the current user's registry and subscribes to the rights manager's
 * ProductKeyChanging and ProductKeyChanged events. Folder creation goes through the folder
 * migrator, and syncs go through the folders repository with the stored tenant id. The two key
 * handlers share isSfaPurchased: Changing records the purchase state before the change, and
 * Changed compares it with the state after the change to decide whether to turn SFA off or back
 * on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Win32;
using CalneLia.BusinessCloud.Common.IoC;
using CalneLia.Core.Log;
using CalneLia.Core.Services;
using CalneLia.MireVan.Services;
using CalneLia.MireVan.Services.Models;
using CalneLia.Kernel.Business.Impl;
using CalneLia.Kernel.Database.Sos;
using CalneLia.Kernel.Model.Site;
using CalneLia.SfaConnector.FolderManagement;
using CalneLia.SfaConnector.Migration.Folder;
using CalneLia.SfaConnector.Models;
using CalneLia.SfaConnector.Storage;

namespace CalneLia.SfaConnector
{
    internal class SfaService : ISfaService
    {
        private readonly ISfaInfoStorage storage;
        private readonly ILogger logger;
        /// <summary>
        /// Purchase state saved by ProductKeyChanging and read by ProductKeyChanged. It stays false
        /// until the first Changing event, so a Changed event with no Changing before it acts as if
        /// SFA was not purchased.
        /// </summary>
        private bool isSfaPurchased;
        private readonly ISfaFoldersRepository sfaFoldersRepository;
        private readonly ISfaFolderMigrator sfaFolderMigrator;
        private readonly ICompaniesService companiesService;

        /// <summary>
        /// Every dependency except companiesService is checked for null. Each new instance also
        /// rewrites the registry keys and adds another pair of event subscriptions to the site-wide
        /// rights manager.
        /// </summary>
        public SfaService(ISfaAuthenticator authenticator,
            ISfaSettingsService settingsService,
            ILedgerService ledgerService,
            ILogger<SageBusinessCloud> logger,
            ISfaInfoStorage storage,
            ISfaFoldersRepository sfaFoldersRepository, ISfaFolderMigrator sfaFolderMigrator, ICompaniesService companiesService)
        {
            this.storage = storage ?? throw new ArgumentNullException(nameof(storage));

            this.Authenticator = authenticator ?? throw new ArgumentNullException(nameof(authenticator));
            this.SettingsService = settingsService ?? throw new ArgumentNullException(nameof(settingsService));
            this.LedgerService = ledgerService ?? throw new ArgumentNullException(nameof(ledgerService));

            this.logger = logger ?? throw new ArgumentNullException(nameof(logger));
            this.sfaFoldersRepository = sfaFoldersRepository ?? throw new ArgumentNullException(nameof(sfaFoldersRepository));
            this.sfaFolderMigrator = sfaFolderMigrator ?? throw new ArgumentNullException(nameof(sfaFolderMigrator));
            this.companiesService = companiesService;

            // Registry errors do not stop construction, because GetOrCreateSubKey logs them and
            // returns null.
            this.CheckSfaProtocol();

            // The Changing handler has to run before the Changed handler, since Changed relies on
            // the snapshot that Changing takes.
            SiteCoala.siteCoalaClass._LeSite().GestionDesDroits.ProductKeyChanging += GestionDesDroits_ProductKeyChanging;
            SiteCoala.siteCoalaClass._LeSite().GestionDesDroits.ProductKeyChanged += GestionDesDroits_ProductKeyChanged;
        }

        public bool IsSfaRegistered()
        {
            // Blocks the calling thread on the async read, using the default cancellation token.
            var sfaInfo = storage.ReadAsync(default).GetAwaiter().GetResult();

            // Needs both a tenant id and a status at or beyond Registered. If sfaInfo is null, the
            // lifted comparison gives false.
            return sfaInfo?.ClientManagementProductInstance?.TenantId != null &&
                   sfaInfo?.ActivationStatus >= SfaActivationStatus.Registered;
        }

        public bool IsSfaActivated()
        {
            var sfaInfo = storage.ReadAsync(default).GetAwaiter().GetResult();

            // Being enabled is not enough: the status must also be exactly Activated, so a stored
            // info that is enabled but only Registered returns false.
            return sfaInfo?.IsSfaEnabled == true && sfaInfo?.ActivationStatus == SfaActivationStatus.Activated;
        }  

        public bool IsSfaAllowed()
        {
            // Asks the site's rights manager whether the "SFA" application has been purchased. It
            // ignores the stored SfaInfo.
            return SiteCoala.siteCoalaClass._LeSite().GestionDesDroits.AAcheteAppli_("SFA");
        }

        public bool IsCurrentUserAllowToUseSfa()
        {
            // Needs a connected collaborator who is not a system account. With no connected
            // collaborator, the result is false.
            return SiteCoala.siteCoalaClass._CollaborateurConnecte() != null && !SiteCoala.siteCoalaClass._CollaborateurConnecte().EstSysteme();  
        }

        public ISfaAuthenticator Authenticator { get; }
        public ILedgerService LedgerService { get; }
        public ISfaSettingsService SettingsService { get; }

        /// <summary>
        /// Register url scheme in user registry
        /// </summary>
        private void CheckSfaProtocol()
        {
            // Opens the key for writing and creates it if it is missing. On any exception it logs
            // and returns null, so each caller's ?. skips its SetValue calls without stopping.
            RegistryKey GetOrCreateSubKey(string key)
            {
                try
                {
                    var sk = Registry.CurrentUser.OpenSubKey(key, true);

                    if (sk == null)
                    {
                        sk = Registry.CurrentUser.CreateSubKey(key);
                    }

                    return sk;
                }
                catch (Exception e)
                {
                    logger.Error(String.Format("SfaService GetOrCreateSubKey - {0}", e));
                }

                return null;
            }

            // The empty "URL Protocol" value on the root key is what makes Windows treat this
            // scheme as a URL protocol. The default value is its display description.
            var ukey = @"Software\Classes\sagege";
            var subkey = GetOrCreateSubKey(ukey);
            subkey?.SetValue("URL Protocol", "");
            subkey?.SetValue("", "URL: sagege Protocol");

            // The shell and open keys are created one by one, so that the full path down to
            // command exists.
            ukey = @"Software\Classes\sagege\shell";
            GetOrCreateSubKey(ukey);

            ukey = @"Software\Classes\sagege\shell\open";
            GetOrCreateSubKey(ukey);

            ukey = @"Software\Classes\sagege\shell\open\command";
            subkey = GetOrCreateSubKey(ukey);
            // The command is the quoted executable path in the application's startup folder,
            // followed by "%1", which Windows replaces with the URL that was opened.
            subkey?.SetValue("", "\"" + Application.StartupPath + "\\espaceexpertclient.exe\" \"%1\"");
        }

        /// <summary>
        /// Returns true only when a stored info was switched from enabled to disabled and saved.
        /// Missing info or an already disabled flag is logged and returns false without writing.
        /// </summary>
        private async Task<bool> DisableSfa()
        {
            SfaInfo sfaInfo = await this.storage.ReadAsync().ConfigureAwait(false);
            if (sfaInfo != null)
            {
                if (sfaInfo.IsSfaEnabled == false)
                {
                    logger.Info("Cannot disable sfa because sfaInfo is already disabled");
                    return false;
                }

                sfaInfo.IsSfaEnabled = false;
                await this.storage.StoreAsync(sfaInfo).ConfigureAwait(false);
                return true;
            }

            logger.Info("Cannot disable sfa because sfaInfo is null");
            return false;
        }
        /// <summary>
        /// Mirrors DisableSfa: true only when the flag was changed to enabled and saved. Missing
        /// info or an already enabled flag returns false.
        /// </summary>
        private async Task<bool> EnableSfa()
        {
            SfaInfo sfaInfo = await this.storage.ReadAsync().ConfigureAwait(false);
            if (sfaInfo != null)
            {
                if (sfaInfo.IsSfaEnabled == true)
                {
                    logger.Info("Cannot enable sfa because sfaInfo is already enabled");
                    return false;
                }

                sfaInfo.IsSfaEnabled = true;
                await this.storage.StoreAsync(sfaInfo).ConfigureAwait(false);
                return true;
            }

            logger.Info("Cannot enable sfa because sfaInfo is null");
            return false;
        }

        /// <summary>
        /// Unlike IsSfaFolder, this skips the activation, user and local database checks and always
        /// queries the repository.
        /// </summary>
        public Guid GetErmClientIdByCompanyCode(string companyCode)
        {
            var companyId = CoalaManager.Instance.GetCompanyId(companyCode);

            return sfaFoldersRepository.GetErmClientIdByCompanyCode(companyId);
        }

        /// <summary>
        /// ermClientId is reset first, so every path that fails a check returns Guid.Empty. The
        /// checks go through the site's SfaService instance rather than this object. A folder
        /// counts as SFA only when the repository returns a non-empty id.
        /// </summary>
        public bool IsSfaFolder(string companyCode, out Guid ermClientId)
        {
            ermClientId = Guid.Empty;

            if (SiteCoala.siteCoalaClass._LeSite().SfaService.IsSfaActivated() &&
                SiteCoala.siteCoalaClass._LeSite().SfaService.IsCurrentUserAllowToUseSfa() &&
                !SiteCoala.siteCoalaClass._LeSite().Database.IsLocal)
            {
                var companyId = CoalaManager.Instance.GetCompanyId(companyCode);

                ermClientId = sfaFoldersRepository.GetErmClientIdByCompanyCode(companyId);
                return ermClientId != Guid.Empty;
            }

            return false;
        }

        /// <summary>
        /// Runs the async creation on the thread pool and blocks on Result. A failure arrives
        /// wrapped in an AggregateException, which is logged, and the method returns false.
        /// </summary>
        public bool CreateSfaFolder(string companyCode)
        {
            try
            {
                var task = Task.Run(async () => await CreateSfaFolderAsync(companyCode, CancellationToken.None));
                return task.Result;
            }
            catch (Exception ex)
            {
                logger.Error($"CreateFolderCM exception. Message {ex.Message}", ex);
                return false;
            }
        }

        /// <summary>
        /// Applies the same three checks as IsSfaFolder. Missing SfaInfo, or no company for the
        /// code, returns false; otherwise the migrator receives a one-element company array and its
        /// result is returned.
        /// </summary>
        private async Task<bool> CreateSfaFolderAsync(string companyCode, CancellationToken cancellationToken)
        {
            if (SiteCoala.siteCoalaClass._LeSite().SfaService.IsSfaActivated() &&
                SiteCoala.siteCoalaClass._LeSite().SfaService.IsCurrentUserAllowToUseSfa() &&
                !SiteCoala.siteCoalaClass._LeSite().Database.IsLocal)
            {
                SfaInfo sfaInfo = await storage.ReadAsync().ConfigureAwait(false);
                if (sfaInfo != null)
                {
                    companiesService.EnsureMongoMode(); // juste au cas où on est pas en mongo
                    var company = companiesService.GetCompanyByCode(companyCode);
                    if (company != null)
                    {
                        var companies = new List<Company> {company };
                        return await this.sfaFolderMigrator.MigrateFoldersAsync(sfaInfo, companies.ToArray(), cancellationToken).ConfigureAwait(false);
                    }

                    logger.Info("CreateFolderCM : no company in mongo with code " + companyCode + ", cannot create Folder in SFA");
                    return false;

                }
            }

            return false;
        }

        /// <summary>
        /// Starts the sync on the thread pool and returns at once. The catch only sees errors
        /// raised while the task is being started, not errors raised inside the sync.
        /// </summary>
        public void InboundSyncSfaFolder(Guid ermClientId)
        {
            try
            {
#pragma warning disable CS4014 // Because this call is not awaited, execution of the current method continues before the call is completed
                Task.Run(async () => await InboundSyncSfaFolderAsync(ermClientId).ConfigureAwait(false));
#pragma warning restore CS4014 // Because this call is not awaited, execution of the current method continues before the call is completed
            }
            catch (Exception ex)
            {
                logger.Error($"InboundSyncSfaFolder exception. Message {ex.Message}", ex);
            }
        }

        /// <summary>
        /// Does nothing when there is no stored info or product instance. Otherwise the folder is
        /// synced using that instance's tenant id.
        /// </summary>
        private async Task InboundSyncSfaFolderAsync(Guid ermClientId, CancellationToken cancellationToken = default)
        {
            var sfaInfo = await storage.ReadAsync().ConfigureAwait(false);
            if (sfaInfo != null && sfaInfo.ClientManagementProductInstance != null)
            {
                var sageDataCloudTenantId = sfaInfo.ClientManagementProductInstance.TenantId;
                await sfaFoldersRepository.InboundSyncFolderAsync(ermClientId, sageDataCloudTenantId, cancellationToken).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Works the same way as InboundSyncSfaFolder: the call returns immediately, and errors
        /// raised inside the sync do not reach this catch.
        /// </summary>
        public void OutboundSyncSfaFolder(Guid ermClientId)
        {
            try
            {
#pragma warning disable CS4014 // Because this call is not awaited, execution of the current method continues before the call is completed
                Task.Run(async () => await OutboundSyncSfaFolderAsync(ermClientId).ConfigureAwait(false));
#pragma warning restore CS4014 // Because this call is not awaited, execution of the current method continues before the call is completed
            }
            catch (Exception ex)
            {
                logger.Error($"OutboundSyncSfaFolder exception. Message {ex.Message}", ex);
            }
        }

        private async Task OutboundSyncSfaFolderAsync(Guid ermClientId, CancellationToken cancellationToken = default)
        {
            var sfaInfo = await storage.ReadAsync().ConfigureAwait(false);
            if (sfaInfo != null && sfaInfo.ClientManagementProductInstance != null)
            {
                var sageDataCloudTenantId = sfaInfo.ClientManagementProductInstance.TenantId;
                await sfaFoldersRepository.OutboundSyncFolderAsync(ermClientId, sageDataCloudTenantId, cancellationToken).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Returns false, without calling the repository, for an empty client id, missing SfaInfo,
        /// or a missing or empty tenant id. Otherwise it is true when the repository finds the
        /// client within that tenant.
        /// </summary>
        public async Task<bool> GetUserHasAccessToClientAsync(Guid clientId)
        {
            var hasAccess = false;

            if (clientId == Guid.Empty)
            {
                return hasAccess;
            }

            var sfaInfo = await storage.ReadAsync().ConfigureAwait(false);
            if (sfaInfo == null)
            {
                return hasAccess;
            }

            var sageDataCloudTenantId = sfaInfo.ClientManagementProductInstance?.TenantId ?? Guid.Empty;
            if (sageDataCloudTenantId == Guid.Empty)
            {
                return hasAccess;
            }

            var client = await sfaFoldersRepository.GetErmClientByIdAsync(sageDataCloudTenantId, clientId).ConfigureAwait(false);
            return client != null;
        }


        #region private methods

        /// <summary>
        /// Saves the purchase state before the key change so the Changed handler can compare
        /// against it.
        /// </summary>
        private void GestionDesDroits_ProductKeyChanging(object sender, CancelEventArgs e)
        {
            isSfaPurchased = SiteCoala.siteCoalaClass._LeSite().GestionDesDroits.AAcheteAppli_("SFA");
        }

        /// <summary>
        /// Losing the purchase disables SFA. Gaining it re-enables SFA only if a product instance
        /// id is stored, so a site that was never registered stays off. Both calls are started
        /// without being awaited.
        /// </summary>
        private void GestionDesDroits_ProductKeyChanged(object sender, EventArgs e)
        {
            bool isSfaPurchasedNow = SiteCoala.siteCoalaClass._LeSite().GestionDesDroits.AAcheteAppli_("SFA");

            if (isSfaPurchased && !isSfaPurchasedNow)
            {
                DisableSfa();
            }

            if (!isSfaPurchased && isSfaPurchasedNow)
            {
                // Blocks on the storage read. A missing info or product instance gives Guid.Empty,
                // which skips EnableSfa.
                var clientManagementId = storage.ReadAsync().GetAwaiter().GetResult()?.ClientManagementProductInstance?.Id ?? Guid.Empty;
                if (clientManagementId != Guid.Empty)
                {
                    EnableSfa();
                }
            }
        }


        #endregion

    }
}
