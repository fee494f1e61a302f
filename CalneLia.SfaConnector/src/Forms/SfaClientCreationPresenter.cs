/*
 * Fills the view with the client given to SetContext, the site's folder groups and the stored
 * default group. It then shows the view modally over the resolved owner window and builds the
 * result from the chosen group. SetContext must come first: without it, no name is shown and the
 * result carries a null Client.
 */
using System.Linq;
using CalneLia.BusinessCloud.Erm.Responses;
using CalneLia.Kernel.Model.Site;
using CalneLia.SfaConnector.Models;

namespace CalneLia.SfaConnector.Forms
{
    /// <summary>
    /// Asks the user the folder group of a cloud client's new folder (the settings' default group
    /// proposed); null when the user cancels. No tax setting is asked, so none is written.
    /// </summary>
    internal class SfaClientCreationPresenter : ISfaClientCreationPresenter
    {
        private readonly ISfaClientCreationView view;
        private readonly ISfaSettingsService settingsService;
        private readonly ISageControlOwnerResolver ownerResolver;
        private GetClientByIdResponse client;

        public SfaClientCreationPresenter(ISfaClientCreationView view, ISfaSettingsService settingsService, ISageControlOwnerResolver ownerResolver)
        {
            this.view = view;
            this.settingsService = settingsService;
            this.ownerResolver = ownerResolver;
        }

        public void SetContext(GetClientByIdResponse client)
        {
            this.client = client;
        }

        public SfaClientCreation AskForAdditionalData()
        {
            view.ClientName = client?.Name;
            // OfType skips any entry that is not a GroupeDeDossiers, and the names keep the site's
            // order.
            view.FolderGroups = SiteCoala.siteCoalaClass._LeSite().GroupesDossiers.OfType<Kernel.Model.Dossier.GroupeDeDossiers>().Select(g => g.Nom).ToList();
            // A stored default that is not among the listed groups leaves no group selected.
            view.FolderGroup = settingsService.GetDefaultFolderGroup();
            if (!view.ShowDialog(ownerResolver.ResolveOwner()))
            {
                return null;
            }

            // FolderGroup may be null when the user chose none. FiscalInfos is left empty.
            return new SfaClientCreation
            {
                Client = client,
                ClientInformations = new ClientInfos { FolderGroup = new FolderGroupInfo { Name = view.FolderGroup } },
                FiscalInformations = new FiscalInfos()
            };
        }
    }
}
