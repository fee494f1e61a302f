// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Common
{
    /// <summary>The service URLs, read from the site's settings file.</summary>
    public class ServicesConfig
    {
        private static string Url(string key) { return SiteSettings.Get(key); }
        public string LinkupFrontEndPoint { get { return Url("LinkupFrontEndPoint"); } }
        public string LinkupEndPoint { get { return Url("LinkupEndPoint"); } }
        public string BankingEndPoint { get { return Url("BankingEndPoint"); } }
        public string CloudConnectorEndPoint { get { return Url("CloudConnectorEndPoint"); } }
        public string AuthEndPoint { get { return Url("AuthEndPoint"); } }
        public string TokenEndPoint { get { return Url("TokenEndPoint"); } }
        public string EdiEndPoint { get { return Url("EdiEndPoint"); } }
        public string EdiSoapEndPoint { get { return Url("EdiSoapEndPoint"); } }
        public string EdiJdcSoapEndPoint { get { return Url("EdiJdcSoapEndPoint"); } }
        public string BridgeUrl { get { return Url("BridgeUrl"); } }
        public string ErmUrl { get { return Url("ErmUrl"); } }
        public string LedgerServiceUrl { get { return Url("LedgerServiceUrl"); } }
        public string SageActiveUrl { get { return Url("SageActiveUrl"); } }
        public string SageAccountHelpUrl { get { return Url("SageAccountHelpUrl"); } }
        public string OrganisationUrl { get { return Url("OrganisationUrl"); } }
        public string AccessControlUrl { get { return Url("AccessControlUrl"); } }
        public string ClientManagementUrl { get { return Url("ClientManagementUrl"); } }
        public string OhcUrl { get { return Url("OhcUrl"); } }
        public string OhcUrlActivationSolviVan { get { return Url("OhcUrlActivationSolviVan"); } }

        public string ClientManagementUiUrl { get { return Url("ClientManagementUiUrl"); } }
    }
}
