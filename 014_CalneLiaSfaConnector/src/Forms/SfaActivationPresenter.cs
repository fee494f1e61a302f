using System;
using System.Threading;
using System.Threading.Tasks;
using CalneLia.SfaConnector.Models;
using CalneLia.SfaConnector.Storage;

namespace CalneLia.SfaConnector.Forms
{
    /// <summary>Activates the registered link once the wizard is confirmed, and tells the caller.</summary>
    internal class SfaActivationPresenter
    {
        private readonly ISfaInfoStorage storage;

        public SfaActivationPresenter(ISfaActivationView view, ISfaInfoStorage storage)
        {
            View = view;
            this.storage = storage;
            View.Confirmed += (sender, e) => OnSfaActivatedAction?.Invoke(ActivateAsync(default).Result);
        }

        public ISfaActivationView View { get; }

        /// <summary>Called with the link's activation state once the wizard is confirmed.</summary>
        public Action<bool> OnSfaActivatedAction { get; set; }

        private async Task<bool> ActivateAsync(CancellationToken cancellationToken)
        {
            var info = await storage.ReadAsync(cancellationToken);
            if (info == null || info.ActivationStatus < SfaActivationStatus.Registered)
                return false;
            info.ActivationStatus = SfaActivationStatus.Activated;
            info.IsSfaEnabled = true;
            await storage.StoreAsync(info, cancellationToken);
            return true;
        }
    }
}
