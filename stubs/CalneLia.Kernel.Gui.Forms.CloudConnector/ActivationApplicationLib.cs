// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Gui.Forms.CloudConnector
{
    public class ActivationApplicationLib
    {
        /// <summary>The applications activated on the site, as the last load found them.</summary>
        public List<CalneLia.Core.Model.CloudConnector.IApplication> Applications { get; } = new List<CalneLia.Core.Model.CloudConnector.IApplication>();

        /// <summary>
        /// Loads the applications activated on the site: those that the site's cloud connector lists as enabled for
        /// its activated accountancy practice. None, and the load is fine, when the site has no connector, no
        /// activated practice, or is disconnected; an error when the connector could not list them.
        /// </summary>
        public Activation.EnumLoadListApplications GetListApplicationActivedOnSite(Activation.EnumCompaniesTypeActivation typeActivation)
        {
            Applications.Clear();
            var connector = CalneLia.Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().CloudConnectorService;
            var practice = connector?.GetActivatedOrganization().GetAwaiter().GetResult();
            if (practice == null || connector.DisconnectedMode) return Activation.EnumLoadListApplications.LoadListApplicationsOk;
            var applications = connector.GetApplicationsAsync(practice.CloudConnectorId).GetAwaiter().GetResult();
            if (applications == null) return Activation.EnumLoadListApplications.ErrorLoadListApplications;
            Applications.AddRange(applications.Where(a => a.Enabled));
            return Activation.EnumLoadListApplications.LoadListApplicationsOk;
        }

        /// <summary>The label of the marketplace settings command: the framework's text is not known here, so null (the caller builds that command only behind the licence check, which refuses).</summary>
        public string GetMarketplaceSettingsName()
        {
            return null;
        }
        /// <summary>Shows the company model's error to the user.</summary>
        public void HandleCompanyModelException(CalneLia.Core.Services.CompanyModelException ex)
        {
            MessageBox.Show(ex.Message);
        }
        /// <summary>Opens the cloud connector's windows: those are the framework's own windows, not rebuilt here, so none opens.</summary>
        public void OpenCloudConnectorWindows(EnumActivationApplication application, IWin32Window owner, bool modal)
        {
        }
    }
}
