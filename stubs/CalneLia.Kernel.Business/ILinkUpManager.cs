// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;

namespace CalneLia.Kernel.Business
{
    /// <summary>The firm's LinkUp account and its companies.</summary>
    public interface ILinkUpManager
    {
        LinkUpToken ActivateService();
        LinkUpToken CheckService();
        string GetCurrentUserCode();
        TimeSpan GetServiceRefreshTokenExpirationDate();
        string GetRootAdministratorFullName();
        string GetRootAdministratorEmail();
    }
}
