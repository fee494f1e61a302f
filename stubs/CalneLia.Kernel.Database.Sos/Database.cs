// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using CalneLia.Kernel.Core.Json;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Database.Sos
{
    /// <summary>The kernel's object database. The stand-in database is not local and holds no binary object.</summary>
    public class Database
    {
        public bool IsLocal { get { return false; } }
        public ObjetGOO RootObjectNamed_readOnly_(string path, bool readOnly) { return null; }
        public ObjetGOO RootObjectUrl_readOnly_errorIfDoesNotExists_preloadedJson_(string url, bool readOnly, bool errorIfMissing, JSONAbstract json)
        {
            var o = new ObjetSData();
            if (json is JSONObject) o.UpdateFromJSONObject_((JSONObject)json);
            return o;
        }
        public void CommitAndDiscard() { }
    }
}
