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

        /// <summary>Loads the applications activated on the site: the stand-in site has no cloud connector, so none, and the load is fine.</summary>
        public Activation.EnumLoadListApplications GetListApplicationActivedOnSite(Activation.EnumCompaniesTypeActivation typeActivation)
        {
            Applications.Clear();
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
        /// <summary>Opens the cloud connector's windows: the stand-in site has no cloud connector, so none opens.</summary>
        public void OpenCloudConnectorWindows(EnumActivationApplication application, IWin32Window owner, bool modal)
        {
        }
    }
}
