// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Model.Site
{
    /// <summary>The site: its folders, rights and services.</summary>
    public class SiteCoala : CalneLia.Kernel.Model.Common.ObjetGOO
    {
        public static readonly SiteCoalaClass siteCoalaClass = new SiteCoalaClass();

        private AuthenticationMethod authenticationMethod;

        public GestionDesDroits GestionDesDroits { get; } = new GestionDesDroits();

        public CalneLia.Kernel.Database.Sos.DataBaseEs Database
        {
            get { return CalneLia.Kernel.Database.Sos.DataBaseEs.dataBaseEsClass._LaDataBase(); }
        }

        public CalneLia.Core.Services.ISfaService SfaService { get; private set; }

        public void SetSfaService(CalneLia.Core.Services.ISfaService service)
        {
            SfaService = service;
        }

        /// <summary>1 when the firm's cloud connector is on (setting ConnecteurCloud=1), else 0.</summary>
        public long EstCabinetActiveConnecteurCloud()
        {
            return CalneLia.Kernel.Core.Common.SiteSettings.Get("ConnecteurCloud", "0") == "1" ? 1L : 0L;
        }

        public AuthenticationMethod GetAuthenticationMethod()
        {
            return authenticationMethod;
        }

        public void SetAuthenticationMethod(AuthenticationMethod method)
        {
            authenticationMethod = method;
        }

        /// <summary>Leaves the program.</summary>
        public void SortirDeCoala()
        {
            Application.Exit();
        }
    }
}
