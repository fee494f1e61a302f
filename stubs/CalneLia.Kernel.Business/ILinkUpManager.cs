// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Business
{
    /// <summary>The firm's LinkUp account and its companies.</summary>
    public interface ILinkUpManager
    {
        dynamic ActivateService(params object[] args);
        dynamic CheckService(params object[] args);
        dynamic GetCurrentUserCode(params object[] args);
        dynamic GetServiceRefreshTokenExpirationDate(params object[] args);
        dynamic GetRootAdministratorFullName(params object[] args);
        dynamic GetRootAdministratorEmail(params object[] args);
    }
}
