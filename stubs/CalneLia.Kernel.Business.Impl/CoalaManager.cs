// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Business.Impl
{
    /// <summary>The site's key and user checks: no key is held here, so HasKey always refuses.</summary>
    public class CoalaManager : CalneLia.Core.Services.ICoalaService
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

        /// <summary>The company's cloud connector id (its value "cloudConnectorId"), else null.</summary>
        public Guid? GetCompanyCloudId(string companyCode)
        {
            Guid id;
            return Guid.TryParse(CalneLia.Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(companyCode)?.Valeurs["cloudConnectorId"] as string, out id) ? id : (Guid?)null;
        }
        /// <summary>Whether the signed-in collaborator has the manager profile: the right "ProfilGestionnaire" (setting Droits.NAME).</summary>
        public bool CurrentUserHasManagerProfil() { return CalneLia.Kernel.Model.Site.SiteCoala.siteCoalaClass._CollaborateurConnecte()?.ADroit_("ProfilGestionnaire") ?? false; }
        /// <summary>The collaborators of each firm entity: the site keeps no collaborator's firm, so none.</summary>
        public Dictionary<string, List<string>> GetEntitiesCollaborators() { return new Dictionary<string, List<string>>(); }
        /// <summary>The host's consultation of an account (its own window, not part of this suite): the stand-in opens nothing.</summary>
        public void OpenAccountView(string entityCode, string accountCode, string companyCode)
        {
        }

        /// <summary>The company's establishment id (its permanent file's sGuid), else null when the site has no company of that code.</summary>
        public string GetCompanyId(string companyCode) { return CalneLia.Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(companyCode)?.Valeurs["idEtablissement"] as string; }
        public string GetCompanyId(CalneLia.Kernel.Model.Dossier.Dossier dossier) { return dossier == null ? null : GetCompanyId(dossier.Code); }
    }
}
