// Stand-in for the maker's CalneLia.Core.Services library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Core.Services
{
    /// <summary>The locks on the companies' folders: a lock is a file named .lock in the folder, holding the owner's name.</summary>
    public class LockerService
    {
        public Lock GetClusterLock(string path)
        {
            var file = System.IO.Path.Combine(path, ".lock");
            return new Lock { Owner = System.IO.File.Exists(file) ? System.IO.File.ReadAllText(file).Trim() : null };
        }

        public bool IsFreeCluster(string path)
        {
            return !GetClusterLock(path).IsLocked;
        }
    }
}
