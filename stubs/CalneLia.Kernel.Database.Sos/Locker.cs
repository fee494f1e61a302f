// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System.Collections;
using CalneLia.Kernel.Core.Common;

namespace CalneLia.Kernel.Database.Sos
{
    /// <summary>The database's lock keeper: the site's logical disks and their folders; it holds no lock here.</summary>
    public class Locker
    {
        /// <summary>Logical disk name to physical folder.</summary>
        public Hashtable PhysicalsNames() { return ConfigurerCoala.configurerCoalaClass._Disques(); }

        /// <summary>Physical folder to logical disk name.</summary>
        public Hashtable LogicalsNames()
        {
            var names = new Hashtable();
            foreach (DictionaryEntry disk in PhysicalsNames()) names[disk.Value] = disk.Key;
            return names;
        }

        /// <summary>Releases the locks the collaborator holds: none are held here.</summary>
        public void UnlockAllFor_(string collaborator) { }
    }
}
