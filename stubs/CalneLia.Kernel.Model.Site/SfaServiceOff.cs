// Stand-in for the maker's CalneLia.Kernel framework: only the members this project calls.
using System;
using System.Threading.Tasks;

namespace CalneLia.Kernel.Model.Site
{
    /// <summary>The business cloud link of a site that has none: no SFA folder, nothing to create or sync.</summary>
    public class SfaServiceOff : ISfaService
    {
        public bool IsSfaRegistered() => false;
        public bool IsSfaActivated() => false;
        public bool IsSfaAllowed() => false;
        public bool IsCurrentUserAllowToUseSfa() => false;
        public bool IsSfaFolder(string companyCode, out Guid ermClientId) { ermClientId = Guid.Empty; return false; }
        public bool CreateSfaFolder(string companyCode) => false;
        public void InboundSyncSfaFolder(Guid ermClientId) { }
        public Task<bool> GetUserHasAccessToClientAsync(Guid clientId) => Task.FromResult(false);
    }
}
