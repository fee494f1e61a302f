// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Database.Sos
{
    /// <summary>The site database session.</summary>
    public class DataBaseEs : IDisposable
    {
        public static readonly DataBaseEsClass dataBaseEsClass = new DataBaseEsClass();

        public bool IsLocal
        {
            get { return CalneLia.Kernel.Core.Common.ConfigurerCoala.configurerCoalaClass._EstLocal(); }
        }

        /// <summary>The site's folder, where the database lives.</summary>
        public System.IO.DirectoryInfo Directory
        {
            get { return directory ?? new System.IO.DirectoryInfo(CalneLia.Kernel.Core.Common.ConfigurerCoala.configurerCoalaClass._RepertoireSite()); }
            set { directory = value; }
        }

        private System.IO.DirectoryInfo directory;

        public CalneLia.Kernel.Model.Common.ObjetGOO RootObjectNamed_readOnly_(string path, bool readOnly) { return null; }

        public CalneLia.Kernel.Model.Common.ObjetGOO RootObjectUrl_readOnly_errorIfDoesNotExists_preloadedJson_(string url, bool readOnly, bool errorIfMissing, CalneLia.Kernel.Core.Json.JSONAbstract json)
        {
            var o = new CalneLia.Kernel.Model.Common.ObjetSData();
            if (json is CalneLia.Kernel.Core.Json.JSONObject) o.UpdateFromJSONObject_((CalneLia.Kernel.Core.Json.JSONObject)json);
            return o;
        }

        public void CommitAndDiscard() { }

        public void Commit()
        {
        }

        public void End(bool commit)
        {
        }

        public void Dispose()
        {
        }

        public dynamic _Locker { get; set; }
        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic EtatCluster_(params object[] args)
        {
            return null;
        }

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic LockerOfClusterOuPath_(params object[] args)
        {
            return null;
        }
    }
}
