// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.IO;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.Json;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Database.Sos
{
    /// <summary>
    /// The kernel's object database, in the site folder (setting "RepertoireSite"). It is local when the
    /// site's setting Local=true; it holds no binary object, its lock keeper the locks on clusters and paths.
    /// </summary>
    public class Database : IDisposable
    {
        private DirectoryInfo directory;

        public bool IsLocal { get { return ConfigurerCoala.configurerCoalaClass._EstLocal(); } }

        /// <summary>The site's folder, where the database lives.</summary>
        public DirectoryInfo Directory
        {
            get { return directory ?? new DirectoryInfo(ConfigurerCoala.configurerCoalaClass._RepertoireSite()); }
            set { directory = value; }
        }

        public ObjetGOO RootObjectNamed_readOnly_(string path, bool readOnly) { return null; }
        public ObjetGOO RootObjectUrl_readOnly_errorIfDoesNotExists_preloadedJson_(string url, bool readOnly, bool errorIfMissing, JSONAbstract json)
        {
            var o = new ObjetSData();
            if (json is JSONObject) o.UpdateFromJSONObject_((JSONObject)json);
            return o;
        }
        public Locker _Locker { get; } = new Locker();
        /// <summary>The database's clusters (the folders it keeps objects in) that are loaded: none here.</summary>
        public CalneLia.Kernel.Core.CoalaType.CoalaCollection Clusters { get; } = new CalneLia.Kernel.Core.CoalaType.CoalaCollection();

        public void CommitAndDiscard() { Commit(); }
        /// <summary>Writes what changed on the open site (its companies, groups and contacts).</summary>
        public void Commit()
        {
            CalneLia.Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite()?.Enregistrer();
        }
        /// <summary>Ends the session on the database, writing what changed when asked.</summary>
        public void End(bool commit) { if (commit) Commit(); }
        public void Dispose() { }

        /// <summary>The state of the cluster at that path: "libre" when nobody holds it, else "verrouille".</summary>
        public string EtatCluster_(string path) { return _Locker.GetLockerOf_(path) == null ? "libre" : "verrouille"; }

        /// <summary>Who holds the cluster (its file) or the path; empty when nobody does.</summary>
        public string LockerOfClusterOuPath_(object clusterOrPath)
        {
            return _Locker.GetLockerOf_((clusterOrPath as Cluster)?.Name ?? clusterOrPath as string) ?? "";
        }

        /// <summary>The name of the signed-in collaborator on the site (this machine's user when none is).</summary>
        public string UserName
        {
            get
            {
                var collaborateur = CalneLia.Kernel.Model.Site.SiteCoala.siteCoalaClass._CollaborateurConnecte();
                return collaborateur != null ? collaborateur.Nom : Environment.UserName;
            }
        }

        /// <summary>Locks what the .loc file of that name in the site's users folder lists, for its collaborator and "_loc".</summary>
        public void LockLocalsClusters_(string locFileName)
        {
            _Locker.LockLocals(Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireUtilisateurs, locFileName));
        }

        /// <summary>The name under which the signed-in collaborator holds what it extracted to this laptop: its name and "_loc".</summary>
        public string UserNameLocal() { return UserName + "_loc"; }
    }
}
