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

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic GetSharedAccountingLinkUpService(params object[] args)
        {
            return null;
        }
        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic IsAdministrator(params object[] args)
        {
            return null;
        }
        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic IsLinkUpCollaborator(params object[] args)
        {
            return null;
        }
        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic GetCompanyIdByCode(params object[] args)
        {
            return null;
        }
        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic GetCompanyDashboardUrl(params object[] args)
        {
            return null;
        }
        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic GetAccountantPortalUrl(params object[] args)
        {
            return null;
        }
        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic IsActivatedCompany(params object[] args)
        {
            return null;
        }
        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic CurrentUserIsLinkUpCollaboratorForCompany(params object[] args)
        {
            return null;
        }

        public dynamic ActivateService(params object[] args)
        {
            return null;
        }

        public dynamic CheckService(params object[] args)
        {
            return null;
        }

        public dynamic GetCurrentUserCode(params object[] args)
        {
            return null;
        }

        public dynamic GetServiceRefreshTokenExpirationDate(params object[] args)
        {
            return null;
        }

        public dynamic GetRootAdministratorFullName(params object[] args)
        {
            return null;
        }

        public dynamic GetRootAdministratorEmail(params object[] args)
        {
            return null;
        }
    }
}
