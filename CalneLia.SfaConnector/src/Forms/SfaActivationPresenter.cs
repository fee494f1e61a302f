using System;
using System.Threading;
using System.Threading.Tasks;
using CalneLia.BusinessCloud.Common.IoC;
using CalneLia.Core.Log;
using CalneLia.SfaConnector.Migration.Folder;
using CalneLia.SfaConnector.Models;
using CalneLia.SfaConnector.Storage;

namespace CalneLia.SfaConnector.Forms
{
    /// <summary>
    /// Activates the registered link once the wizard is confirmed: the site's companies are made
    /// cloud clients of the registered tenant, and only when all of them are is the link activated
    /// and on; otherwise the wizard says so and may be confirmed again. Tells the caller each time.
    /// </summary>
    internal class SfaActivationPresenter
    {
        private readonly ISfaInfoStorage storage;
        private readonly ISfaFolderMigrator folderMigrator;
        private readonly ILogger logger;

        public SfaActivationPresenter(ISfaActivationView view, ISfaInfoStorage storage, ISfaFolderMigrator folderMigrator, ILogger<SageBusinessCloud> logger)
        {
            View = view;
            this.storage = storage;
            this.folderMigrator = folderMigrator;
            this.logger = logger;
            View.Confirmed += (sender, e) =>
            {
                var activated = Activate();
                e.Cancel = !activated;
                OnSfaActivatedAction?.Invoke(activated);
            };
        }

        public ISfaActivationView View { get; }

        /// <summary>Called with the link's activation state once the wizard is confirmed.</summary>
        public Action<bool> OnSfaActivatedAction { get; set; }

        private bool Activate()
        {
            var info = storage.ReadAsync().GetAwaiter().GetResult();
            if (info?.ClientManagementProductInstance == null || info.ActivationStatus < SfaActivationStatus.Registered)
            {
                View.ShowError("Le site n'est pas inscrit à Sage for Accountants.");
                return false;
            }

            try
            {
                // On the pool: the migration's awaits must not wait for the window's thread, which this blocks.
                if (!Task.Run(() => folderMigrator.PrepareAndMigrateFoldersAsync(info, CancellationToken.None)).Result)
                {
                    View.ShowError("Des dossiers n'ont pas pu être créés dans Sage for Accountants (voir le journal) : relancez l'activation.");
                    return false;
                }
            }
            catch (AggregateException ex)
            {
                logger.Error("SfaActivation: migration of the folders failed", ex.InnerException);
                View.ShowError("L'activation a échoué : " + ex.InnerException.Message);
                return false;
            }

            info.ActivationStatus = SfaActivationStatus.Activated;
            info.IsSfaEnabled = true;
            storage.StoreAsync(info).GetAwaiter().GetResult();
            return true;
        }
    }
}
