/*
 * Drives the network activation wizard. When Finish is pressed on any page but the thanks page, it
 * runs the activator synchronously, shows the success or failure summary, moves to the thanks page
 * and cancels the finish so the wizard stays open. A Finish from the thanks page then closes it
 * normally.
 */
using CalneLia.Kernel.Core.Gui;
using CalneLia.NetworkConnector;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;

namespace CalneLia.MireVan.Forms.Network
{
    internal class NetworkActivationPresenter : AbstractPresenter<INetworkActivationView, NetworkActivationPresenter>
    {
        private readonly INetworkActivator networkActivator;
        private CancellationTokenSource cancellationTokenSource;

        public NetworkActivationPresenter(INetworkActivationView view, INetworkActivator networkActivator)
        {
            this.networkActivator = networkActivator;
            View = view;
            View.BeforeFinish += (s, ea) => BeforeFinish(ea);
            cancellationTokenSource = new CancellationTokenSource();
        }

        private void BeforeFinish(CancelEventArgs e)
        {
            if (View.GetCurrentWizardPage() != NetworkActivationWizardPage.ThanksPage)
            {
                ActivateNetwork();
                View.SetCurrentWizardPage(NetworkActivationWizardPage.ThanksPage);
                // Without this cancel the wizard would close before the summary on the thanks page
                // is seen.
                e.Cancel = true;
            }
        }

        private bool ActivateNetwork()
        {
            // Blocks the UI thread until EnableAsync completes; running it on the thread pool with
            // ConfigureAwait(false) keeps its continuations off the UI context.
            var successful = Task.Run(async () =>
                await ActivateNetworkAsync().ConfigureAwait(false)
            ).Result;

            View.SetSummary(successful);
            View.EndSummary(successful);

            return successful;
        }

        private async Task<bool> ActivateNetworkAsync()
        {
            try
            {
                await networkActivator.EnableAsync(cancellationTokenSource.Token).ConfigureAwait(false);
                return true;
            }
            catch
            {
                // Any exception from the activator becomes false, which the view shows as the
                // failed summary.
                return false;
            }
        }
    }
}
