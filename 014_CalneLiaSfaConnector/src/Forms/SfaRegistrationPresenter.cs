using System;
using System.Threading;
using System.Threading.Tasks;
using CalneLia.Kernel.Business.Impl;
using CalneLia.SfaConnector.Models;
using CalneLia.SfaConnector.Storage;

namespace CalneLia.SfaConnector.Forms
{
    /// <summary>Registers the site: once the wizard is confirmed, the stored link is marked registered.</summary>
    internal class SfaRegistrationPresenter
    {
        private readonly ISfaInfoStorage storage;

        public SfaRegistrationPresenter(ISfaRegistrationView view, ISfaInfoStorage storage)
        {
            View = view;
            this.storage = storage;
            View.Confirmed += (sender, e) => RegisterAsync(default).Wait();
        }

        public ISfaRegistrationView View { get; }

        /// <summary>Only the site's administrator may register it.</summary>
        public Task<bool> IsTheConnectedCollaboratorTheOwner(CancellationToken cancellationToken)
        {
            if (!CoalaManager.Instance.CurrentUserIsAdministrator())
                throw new InvalidOperationException("Seul l'administrateur du site peut inscrire le site à Sage for Accountants.");
            return Task.FromResult(true);
        }

        /// <summary>The site's link must not be registered already (by this or another server of the site).</summary>
        public async Task<bool> CheckNoOtherGeServerHasMigratedAsync(CancellationToken cancellationToken)
        {
            var info = await storage.ReadAsync(cancellationToken);
            if (info != null && info.ActivationStatus >= SfaActivationStatus.Registered)
                throw new InvalidOperationException("Le site est déjà inscrit à Sage for Accountants.");
            return true;
        }

        private async Task RegisterAsync(CancellationToken cancellationToken)
        {
            var info = await storage.ReadAsync(cancellationToken) ?? new SfaInfo();
            info.ActivationStatus = SfaActivationStatus.Registered;
            await storage.StoreAsync(info, cancellationToken);
        }
    }
}
