// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Business.Impl
{
    /// <summary>The site's key and user checks: no key is held here, so HasKey always refuses.</summary>
    public class CoalaManager
    {
        public static CoalaManager Instance { get; } = new CoalaManager();

        public bool IsLocal
        {
            get { return CalneLia.Kernel.Core.Common.ConfigurerCoala.configurerCoalaClass._EstLocal(); }
        }

        public bool HasKey(string application)
        {
            return false;
        }

        public bool IsDisconnected()
        {
            return false;
        }

        public string GetCurrentUserCode()
        {
            return CalneLia.Kernel.Model.Site.SiteCoala.siteCoalaClass._CollaborateurConnecte()?.Nom;
        }

        public bool CurrentUserIsAdministrator()
        {
            return CalneLia.Kernel.Model.Site.SiteCoala.siteCoalaClass._CollaborateurConnecte()?.DroitAdministration() == 2;
        }

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic GetCompanyCloudId(params object[] args)
        {
            return null;
        }
        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic CurrentUserHasManagerProfil(params object[] args)
        {
            return null;
        }
        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic GetEntitiesCollaborators(params object[] args)
        {
            return null;
        }
        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        /// <summary>The host's consultation of an account (its own window, not part of this suite): the stand-in opens nothing.</summary>
        public void OpenAccountView(string entityCode, string accountCode, string companyCode)
        {
        }

        public dynamic GetCompanyId(params object[] args)
        {
            return null;
        }
    }
}
