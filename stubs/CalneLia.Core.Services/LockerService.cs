// Stand-in for the maker's CalneLia.Core.Services library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Core.Services
{
    /// <summary>The locks on the companies' folders, as the open site's lock keeper holds them (see Database._Locker).</summary>
    public class LockerService
    {
        public Lock GetClusterLock(string path)
        {
            return new Lock { Owner = CalneLia.Kernel.Database.Sos.DataBaseEs.dataBaseEsClass._LaDataBase()._Locker.GetLockerOf_(path) };
        }

        /// <summary>
        /// The locks on the companies' folders under the groups' folders, by company code (the
        /// folder's name). A company's locks of the asked types are its card lock (the lock on its
        /// folder) and its financial outstanding lock (the lock on its "encours" folder).
        /// </summary>
        public System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<Lock>> GetAllLockedCompaniesClusters(LockTypes lockTypes, System.Collections.Generic.List<string> groupsPaths)
        {
            var locks = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<Lock>>(System.StringComparer.OrdinalIgnoreCase);
            foreach (var groupPath in groupsPaths)
            {
                if (string.IsNullOrEmpty(groupPath) || !System.IO.Directory.Exists(groupPath)) continue;
                foreach (var companyPath in System.IO.Directory.GetDirectories(groupPath))
                {
                    var companyLocks = new System.Collections.Generic.List<Lock>();
                    if ((lockTypes & LockTypes.CompanyCard) != 0) AddLock(companyLocks, companyPath, LockTypes.CompanyCard);
                    if ((lockTypes & LockTypes.CompanyFinancialOutstanding) != 0) AddLock(companyLocks, System.IO.Path.Combine(companyPath, "encours"), LockTypes.CompanyFinancialOutstanding);
                    if (companyLocks.Count > 0) locks[System.IO.Path.GetFileName(companyPath)] = companyLocks;
                }
            }
            return locks;
        }

        private void AddLock(System.Collections.Generic.List<Lock> locks, string path, LockTypes type)
        {
            var l = GetClusterLock(path);
            if (!l.IsLocked) return;
            l.Type = type;
            l.CollaboratorCode = l.Owner;
            locks.Add(l);
        }

        public bool IsFreeCluster(string path)
        {
            return !GetClusterLock(path).IsLocked;
        }
    }
}
