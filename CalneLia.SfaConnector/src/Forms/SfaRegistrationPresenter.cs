using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CalneLia.BusinessCloud.Organisation;
using CalneLia.BusinessCloud.Organisation.Enums;
using CalneLia.BusinessCloud.Organisation.Models;
using CalneLia.Kernel.Business.Impl;
using CalneLia.MireVan.Services.Sfa;
using CalneLia.SfaConnector.Models;
using CalneLia.SfaConnector.Storage;

namespace CalneLia.SfaConnector.Forms
{
    /// <summary>
    /// Registers the site: reads the active product instances of the practice's business from the
    /// organisation service, and once the user has chosen the client management one and the one of
    /// this program, stores them (the client management tenant with them) and marks the link registered.
    /// </summary>
    internal class SfaRegistrationPresenter
    {
        private readonly ISfaInfoStorage storage;
        private readonly IOrganisationClient organisationClient;

        public SfaRegistrationPresenter(ISfaRegistrationView view, ISfaInfoStorage storage, IOrganisationClient organisationClient)
        {
            View = view;
            this.storage = storage;
            this.organisationClient = organisationClient;
            // The link launcher starts the program with the practice's business (-businessID).
            View.BusinessId = CommandLineArgsHelperSfaExtensions.GetBusinessId();
            View.ProductInstancesRequested += (sender, e) => ShowProductInstances();
            View.Confirmed += (sender, e) => e.Cancel = !Register();
        }

        public ISfaRegistrationView View { get; }

        /// <summary>Only the site's administrator may register it; the caller reads the refusal as the inner exception of the result.</summary>
        public Task<bool> IsTheConnectedCollaboratorTheOwner(CancellationToken cancellationToken)
        {
            return CoalaManager.Instance.CurrentUserIsAdministrator() ? Task.FromResult(true)
                : Task.FromException<bool>(new InvalidOperationException("Seul l'administrateur du site peut inscrire le site à Sage for Accountants."));
        }

        /// <summary>The site's link must not be registered already (by this or another server of the site).</summary>
        public async Task<bool> CheckNoOtherGeServerHasMigratedAsync(CancellationToken cancellationToken)
        {
            var info = await storage.ReadAsync(cancellationToken);
            if (info != null && info.ActivationStatus >= SfaActivationStatus.Registered)
                throw new InvalidOperationException("Le site est déjà inscrit à Sage for Accountants.");
            return true;
        }

        private void ShowProductInstances()
        {
            if (!Guid.TryParse(View.BusinessId, out var businessId))
            {
                View.ShowError("Identifiant du cabinet invalide.");
                return;
            }

            try
            {
                var instances = organisationClient.GetBusinessProductInstancesByBusinessIdAsync(businessId, CancellationToken.None, 1, 500).GetAwaiter().GetResult();
                View.ProductInstances = instances.Items.Where(i => i.Status == ProductInstanceStatus.Active).ToList();
            }
            catch (InvalidOperationException ex)
            {
                View.ShowError("Les produits du cabinet n'ont pas pu être lus : " + (ex.InnerException ?? ex).Message);
            }
        }

        private bool Register()
        {
            if (View.ClientManagementProductInstance == null || View.DesktopProductInstance == null)
            {
                View.ShowError("Choisissez le produit de gestion des clients et celui de ce poste.");
                return false;
            }

            var info = storage.ReadAsync().GetAwaiter().GetResult() ?? new SfaInfo();
            info.ClientManagementProductInstance = ToInfo(View.ClientManagementProductInstance);
            info.DesktopProductInstance = ToInfo(View.DesktopProductInstance);
            info.ActivationStatus = SfaActivationStatus.Registered;
            storage.StoreAsync(info).GetAwaiter().GetResult();
            return true;
        }

        private static ProductInstanceInfo ToInfo(BusinessProductInstanceV2 instance)
        {
            return new ProductInstanceInfo { Id = instance.Id, TenantId = instance.TenantId, ProductCode = instance.ProductCode };
        }
    }
}
