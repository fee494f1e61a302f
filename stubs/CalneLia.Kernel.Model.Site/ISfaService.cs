// Stand-in for the maker's CalneLia.Kernel framework: only the members this project calls.
using System;

namespace CalneLia.Kernel.Model.Site
{
    /// <summary>The site's SFA (client management) link: whether it is on, and its folders.</summary>
    public interface ISfaService
    {
        bool IsSfaRegistered();
        bool IsSfaActivated();
        bool IsSfaAllowed();
        bool IsCurrentUserAllowToUseSfa();
        bool IsSfaFolder(string companyCode, out Guid ermClientId);
        bool CreateSfaFolder(string companyCode);
        void InboundSyncSfaFolder(Guid ermClientId);
        System.Threading.Tasks.Task<bool> GetUserHasAccessToClientAsync(Guid clientId);
    }
}
