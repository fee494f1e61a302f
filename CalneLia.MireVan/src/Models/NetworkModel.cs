/*
 * Holds the single network tile model, whose action opens the network activation wizard. The
 * wizard is posted to the current synchronization context, so it opens after the calling handler
 * returns instead of inside it. The presenter is fetched from the dependency container at that
 * moment.
 */
using System.Threading;
using CalneLia.MireVan.Forms.Network;
using CalneLia.MireVan.IoC;

namespace CalneLia.MireVan.Models
{
    internal class NetworkModel : BaseModel
    {
        private static NetworkModel instance = new NetworkModel();

        private NetworkModel() : base()
        {
            Model.Name = "network";
            Model.isEntity = true;
            (Model.Network as MireVanNetwork).Action = () => OpenNetworkActivationWizard();
        }

        /// <summary>
        /// Ouvre l'écran d'activation Sage
        /// </summary>
        private void OpenNetworkActivationWizard()
        {
            SynchronizationContext.Current.Post(_ =>
            {
                var networkActivationPresenter =
                    DependencyManager.GetRequiredService<NetworkActivationPresenter>();
                networkActivationPresenter.View.OpenDialog();
            }, null);
        }

        public static NetworkModel GetInstance()
        {
            return instance;
        }
    }
}
