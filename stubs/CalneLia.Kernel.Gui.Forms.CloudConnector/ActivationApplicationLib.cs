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

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic GetMarketplaceSettingsName(params object[] args)
        {
            return null;
        }
        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic HandleCompanyModelException(params object[] args)
        {
            return null;
        }
        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic OpenCloudConnectorWindows(params object[] args)
        {
            return null;
        }
    }
}
