// Stand-in for the maker's CalneLia.Service.Linkup library: only the members this project calls.
namespace CalneLia.Service.Linkup
{
    /// <summary>The client of the LinkUp online service. No such service is reachable here: every call fails.</summary>
    public class LinkUpManager
    {
        private static LinkUpManagerException Unreachable() { return new LinkUpManagerException("LinkUp service not reachable"); }
        public double GetSynchronizationTimestamp(string organizationId) { throw Unreachable(); }
        public void UpdateCountriesFile(string filename) { throw Unreachable(); }
        public void UpdateLegalFormsFile(string filename) { throw Unreachable(); }
        public void SynchronizeContacts(string organizationId, string directory, double next, double previous) { throw Unreachable(); }
    }
}
