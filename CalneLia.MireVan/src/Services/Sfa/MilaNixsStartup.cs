using System;
using System.Diagnostics;
using System.Threading.Tasks;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Site;
using CalneLia.SfaConnector.Storage;

namespace CalneLia.MireVan.Services.Sfa
{
    /// <summary>
    /// The SFA steps of the start: checks the tenant the program was started for against the
    /// site's one (its client management tenant, stored at the SFA registration), then brings in
    /// the client it was started on.
    /// </summary>
    internal class MilaNixsStartup
    {
        private readonly ISfaInfoStorage storage;

        public MilaNixsStartup(ISfaInfoStorage storage)
        {
            this.storage = storage;
        }

        public string ConfiguredTenantId => storage.ReadAsync().GetAwaiter().GetResult()?.ClientManagementProductInstance?.TenantId.ToString();

        public bool IsTenantIdConfigured()
        {
            return !string.IsNullOrEmpty(ConfiguredTenantId);
        }

        /// <summary>True when no tenant was asked for, or when it is the site's one.</summary>
        public Task<bool> IsTenantIdValidAsync()
        {
            var asked = CommandLineArgsHelperSfaExtensions.GetTenantId();
            return Task.FromResult(string.IsNullOrEmpty(asked) || string.Equals(asked, ConfiguredTenantId, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Opens the client management site in the browser.</summary>
        public void LaunchClientManagement()
        {
            Process.Start(new ProcessStartInfo { FileName = ConfigurerCoala.configurerCoalaClass.ServicesConfig.ClientManagementUiUrl, UseShellExecute = true });
        }

        /// <summary>Opens the client management site on the client of that id.</summary>
        public void LaunchClientManagementCompany(string ermId)
        {
            Process.Start(new ProcessStartInfo { FileName = ConfigurerCoala.configurerCoalaClass.ServicesConfig.ClientManagementUiUrl + "/clients/" + Uri.EscapeDataString(ermId), UseShellExecute = true });
        }

        /// <summary>Brings in the SFA client given by -ermClientID, when SFA is on.</summary>
        public Task StartUpAsync()
        {
            var sfa = SiteCoala.siteCoalaClass._LeSite().SfaService;
            if (sfa != null && sfa.IsSfaActivated() && Guid.TryParse(CommandLineArgsHelperSfaExtensions.GetErmClientId(), out var clientId))
            {
                sfa.InboundSyncSfaFolder(clientId);
            }
            return Task.CompletedTask;
        }
    }
}
