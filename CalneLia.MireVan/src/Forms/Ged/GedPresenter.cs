/*
 * Presenter for the document-management view. At construction it builds a file logger writing
 * Ged.log in the temp directory, a private EventAggregator and a GedService, then subscribes to
 * the view's Load and FormClosed events. On load it resolves the company and the connected
 * collaborator, publishes them, then fetches the root items for the tree. On close it disposes the
 * aggregator.
 */
using System.IO;
using System.Windows.Forms;
using CalneLia.Core.Log;
using CalneLia.Core.Services;
using CalneLia.MireVan.Events;
using CalneLia.MireVan.Events.Ged;
using CalneLia.MireVan.Services;
using CalneLia.Kernel.Business.Impl;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Site;
using CalneLia.SystemWrapper.IO;

namespace CalneLia.MireVan.Forms.Ged
{
    public class GedPresenter : Presenter<IGedView>
    {
        public GedPresenter(IGedView view) : base(view)
        {
            var fileLogger = new Log4NetLogger("FileLogger", Path.Combine(EnvironementHelper.NomRepertoireTemp(), "Ged.log"));
            EventAggregator = new EventAggregator();
            ContactsService = SiteCoala.siteCoalaClass._LeSite().ContactsService;
            GedService = new GedService(fileLogger, new FileSystem(), ContactsService, SiteCoala.siteCoalaClass._LeSite().LinkUpService);
            View.Load += (s, e) => OnViewLoading();
            View.FormClosed += (s, e) => OnViewClosed();
        }

        private IContactsService ContactsService { get; }
        private GedService GedService { get; }
        private EventAggregator EventAggregator { get; }

        /// <summary>
        /// The aggregator reaches the view's controls before GedContextChangedMessage is published,
        /// so they already hold it when the message goes out. The connected user's internal id is
        /// read from its "sGuid" value.
        /// </summary>
        private void OnViewLoading()
        {
            View.SetEventAggregator(EventAggregator);
            var companyId = CoalaManager.Instance.GetCompanyId(View.CompanyCode);
            var company = ContactsService.GetCompanyByInstitutionId(companyId);
            var guidUser = (string)((ObjetGOO)SiteCoala.siteCoalaClass._CollaborateurConnecte()).Valeurs["sGuid"];
            var collaborateur = ContactsService.GetCollaboratorByInternalId(guidUser);
            EventAggregator.Publish(new GedContextChangedMessage(View.CompanyCode, company, collaborateur));
            var items = GedService.GetRootItemsForCompany(View.CompanyCode, company, collaborateur);
            View.SetRootItems(items);
        }

        /// <summary>
        /// Called by GedForm right after construction, before Load; forwards the code to the
        /// service built in the constructor.
        /// </summary>
        public void SetCompanyCodeGed(string companyCode)
        {
            GedService?.SetCompanyCodeGed(companyCode);
        }

        private void OnViewClosed()
        {
            EventAggregator.Dispose();
        }
    }
}
