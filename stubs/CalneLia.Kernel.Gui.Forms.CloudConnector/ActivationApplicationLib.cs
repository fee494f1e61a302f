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
