/*
 * Drives the network activation wizard from its business page with a test activator that counts
 * its calls and can be set to fail. Finish clicks Finish twice: the first click must run the
 * activation and show the thanks page with the wizard still open, and the second click closes it.
 * The thanks page's description is returned as the summary, and whether the wizard is still
 * visible is reported through finishes.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using CalneLia.MireVan.Forms.Network;
using CalneLia.NetworkConnector;
using Xunit;

namespace Tests.MireVan
{
    [Collection("WinForms")]
    public class NetworkActivationTests
    {
        private class Activator : INetworkActivator
        {
            public bool Fails;
            public int Calls;

            public Task EnableAsync(CancellationToken cancellationToken)
            {
                Calls++;
                // A faulted task rather than a thrown exception, so the failure reaches the
                // presenter through the awaited task.
                return Fails ? Task.FromException(new InvalidOperationException("refused")) : Task.CompletedTask;
            }
        }

        private static string Finish(Activator activator, out int finishes)
        {
            using (var wizard = new NetworkActivationWizard())
            {
                var presenter = new NetworkActivationPresenter(wizard, activator);
                wizard.Show();
                wizard.SetCurrentWizardPage(NetworkActivationWizardPage.BusinessPage);
                // Read right after the click, the thanks page shows that the completed or faulted
                // task was handled before PerformClick returned.
                wizard.WizardFinishButton.PerformClick();
                Assert.Equal(NetworkActivationWizardPage.ThanksPage, wizard.GetCurrentWizardPage());
                Assert.True(wizard.Visible);
                var summary = wizard.SelectedPage.Description;
                wizard.WizardFinishButton.PerformClick();
                // 2 means the second click hid the wizard; 1 means it stayed visible.
                finishes = wizard.Visible ? 1 : 2;
                return summary;
            }
        }

        [Fact]
        public void FinishActivatesTheNetworkShowsTheSummaryThenCloses()
        {
            var activator = new Activator();
            var summary = Finish(activator, out var finishes);
            Assert.Equal("Le service réseau est activé.", summary);
            // A single call shows that the second Finish click closes the wizard without
            // activating again.
            Assert.Equal(1, activator.Calls);
            Assert.Equal(2, finishes);
        }

        [Fact]
        public void AFailedActivationIsReported()
        {
            var summary = Finish(new Activator { Fails = true }, out _);
            Assert.Equal("L'activation du service réseau a échoué.", summary);
        }
    }
}
