// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Business.Impl
{
    /// <summary>The firm's LinkUp account: none is set up here, so no company or collaborator is a LinkUp one.</summary>
    public class LinkUpManager : CalneLia.Kernel.Business.ILinkUpManager
    {
        public static LinkUpManager Instance { get; private set; }

        public static LinkUpManager GetInstance(params object[] services)
        {
            return Instance ?? (Instance = new LinkUpManager());
        }

        /// <summary>The LinkUp data kept on the site, which the shared accounting reads.</summary>
        public CalneLia.Core.Services.ILocalLinkUpService GetSharedAccountingLinkUpService() { return new CalneLia.LinkUp.Services.LinkUpLocalService(); }

        public bool IsAdministrator(string collaborator) { return false; }
        public bool IsLinkUpCollaborator(string collaborator) { return false; }
        public bool IsActivatedCompany(string companyCode) { return false; }
        public bool CurrentUserIsLinkUpCollaboratorForCompany(string companyCode) { return false; }

        /// <summary>The company's LinkUp id: 0, no company is on LinkUp.</summary>
        public int GetCompanyIdByCode(string companyCode) { return 0; }

        public string GetCompanyDashboardUrl(string companyCode) { return null; }
        public string GetAccountantPortalUrl() { return null; }

        /// <summary>No LinkUp account: no service token is given.</summary>
        public CalneLia.Kernel.Business.LinkUpToken ActivateService() { return null; }
        public CalneLia.Kernel.Business.LinkUpToken CheckService() { return null; }

        /// <summary>The signed-in collaborator's code.</summary>
        public string GetCurrentUserCode() { return CalneLia.Kernel.Model.Site.SiteCoala.siteCoalaClass._CollaborateurConnecte()?.Nom; }

        /// <summary>No refresh token: expired (zero).</summary>
        public TimeSpan GetServiceRefreshTokenExpirationDate() { return TimeSpan.Zero; }

        public string GetRootAdministratorFullName() { return null; }
        public string GetRootAdministratorEmail() { return null; }
    }
}
