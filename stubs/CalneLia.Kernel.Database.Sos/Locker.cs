// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;

namespace CalneLia.Kernel.Database.Sos
{
    /// <summary>The database's lock keeper: the site's logical disks and their folders, and the locks taken in this program (held in memory).</summary>
    public class Locker : Concurency.ILocker
    {
        private readonly Dictionary<string, string> locks = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Logical disk name to physical folder.</summary>
        public Hashtable PhysicalsNames() { return ConfigurerCoala.configurerCoalaClass._Disques(); }

        /// <summary>Physical folder to logical disk name.</summary>
        public Hashtable LogicalsNames()
        {
            var names = new Hashtable();
            foreach (DictionaryEntry disk in PhysicalsNames()) names[disk.Value] = disk.Key;
            return names;
        }

        /// <summary>Releases the locks the collaborator holds.</summary>
        public void UnlockAllFor_(string collaborator)
        {
            foreach (var path in locks.Where(l => l.Value == collaborator).Select(l => l.Key).ToList()) locks.Remove(path);
        }

        /// <summary>Takes the path for the collaborator unless another holds it; gives who holds it afterwards.</summary>
        public string Lock_for_(string path, string collaborator)
        {
            string owner;
            if (locks.TryGetValue(path, out owner) && owner != collaborator) return owner;
            locks[path] = collaborator;
            return collaborator;
        }

        public void Unlock_for_(string path, string collaborator)
        {
            string owner;
            if (locks.TryGetValue(path, out owner) && owner == collaborator) locks.Remove(path);
        }

        public string GetLockerOf_(string path)
        {
            string owner;
            return locks.TryGetValue(path, out owner) ? owner : null;
        }

        private static bool IsUnder(string path, string folder)
        {
            return string.Equals(path, folder, StringComparison.OrdinalIgnoreCase)
                || path.StartsWith(folder.TrimEnd('\\', '/') + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase)
                || path.StartsWith(folder.TrimEnd('\\', '/') + "\\", StringComparison.OrdinalIgnoreCase);
        }

        public CoalaCollection GetLockersOf_(string path)
        {
            var lockers = new CoalaCollection();
            foreach (var owner in locks.Where(l => IsUnder(l.Key, path)).Select(l => l.Value).Distinct()) lockers.Add(owner);
            return lockers;
        }

        public CoalaCollection GetPathesLocked_for_under(string collaborator, string path)
        {
            var paths = new CoalaCollection();
            foreach (var locked in locks.Where(l => l.Value == collaborator && IsUnder(l.Key, path)).Select(l => l.Key)) paths.Add(locked);
            return paths;
        }
    }
}
