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
    /// <summary>
    /// The database's lock keeper: the site's logical disks and their folders, and the locks (held in memory by logical
    /// name; a lock on a folder holds all below it). Opening the site, it takes the locks its users' .loc files keep, and
    /// the folders under its "dossiers" that another collaborator has open: each holds a .lock file naming them.
    /// </summary>
    public class Locker : Concurency.ILocker
    {
        private readonly Dictionary<string, string> dictionary = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private string siteCharge;

        /// <summary>The locks; when the site folder is not the one they were taken on, those of the users' .loc files (not clusters.loc) and of the .lock files.</summary>
        private Dictionary<string, string> Locks
        {
            get
            {
                var site = ConfigurerCoala.configurerCoalaClass._RepertoireSite();
                if (site == siteCharge) return dictionary;
                siteCharge = site;
                dictionary.Clear();
                var users = ConfigurerCoala.configurerCoalaClass._RepertoireUtilisateurs;
                if (Directory.Exists(users))
                    foreach (var file in Directory.GetFiles(users, "*.loc"))
                        if (Path.GetFileName(file).IndexOf("clusters.loc", StringComparison.OrdinalIgnoreCase) < 0) LockLocals(file);
                var companies = Path.Combine(site, "dossiers");
                if (Directory.Exists(companies))
                    foreach (var file in Directory.GetFiles(companies, ".lock", SearchOption.AllDirectories))
                    {
                        var owner = File.ReadAllText(file).Trim();
                        if (owner.Length > 0) Lock_for_(Path.GetDirectoryName(file), owner);
                    }
                return dictionary;
            }
        }

        /// <summary>Locks, for the collaborator of the .loc file (its name, then "_loc"), the central path that each line (five fields separated by '|') begins with.</summary>
        internal void LockLocals(string file)
        {
            if (!File.Exists(file)) return;
            var collaborator = Path.GetFileNameWithoutExtension(file) + "_loc";
            foreach (var line in File.ReadAllLines(file, System.Text.Encoding.GetEncoding("iso-8859-1")))
            {
                var fields = line.Split('|');
                if (fields.Length == 5) Lock_for_(fields[0], collaborator);
            }
        }

        /// <summary>Logical disk name to physical folder.</summary>
        public Hashtable PhysicalsNames() { return ConfigurerCoala.configurerCoalaClass._Disques(); }

        /// <summary>Physical folder to logical disk name.</summary>
        public Hashtable LogicalsNames()
        {
            var names = new Hashtable();
            foreach (DictionaryEntry disk in PhysicalsNames()) names[disk.Value] = disk.Key;
            return names;
        }

        /// <summary>A path as the locks are kept: its logical name (the disk's folder replaced by the disk), parts separated by backslashes, no final separator.</summary>
        private string Key(string path)
        {
            return CalneLia.Kernel.Core.CoalaType.CoalaString.NomPhysiqueToNomLogique_(path ?? string.Empty, LogicalsNames()).Replace('/', '\\').TrimEnd('\\');
        }

        /// <summary>Whether the path is the folder or lies below it.</summary>
        private static bool IsUnder(string path, string folder)
        {
            return string.Equals(path, folder, StringComparison.OrdinalIgnoreCase)
                || path.StartsWith(folder + "\\", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Releases the locks the collaborator holds.</summary>
        public void UnlockAllFor_(string collaborator)
        {
            foreach (var path in Locks.Where(l => l.Value == collaborator).Select(l => l.Key).ToList()) Locks.Remove(path);
        }

        /// <summary>Takes the path (physical or logical) for the collaborator unless another holds it; gives who holds it afterwards.</summary>
        public string Lock_for_(string path, string collaborator)
        {
            var key = Key(path);
            string owner;
            if (Locks.TryGetValue(key, out owner) && owner != collaborator) return owner;
            Locks[key] = collaborator;
            return collaborator;
        }

        public void Unlock_for_(string path, string collaborator)
        {
            var key = Key(path);
            string owner;
            if (Locks.TryGetValue(key, out owner) && owner == collaborator) Locks.Remove(key);
        }

        /// <summary>Who holds the path: the holder of a lock on it or on a folder above it; null when none.</summary>
        public string GetLockerOf_(string path)
        {
            var key = Key(path);
            return Locks.Where(l => IsUnder(key, l.Key)).OrderByDescending(l => l.Key.Length).Select(l => l.Value).FirstOrDefault();
        }

        /// <summary>The collaborators who hold the path, a folder above it, or a path below it.</summary>
        public CoalaCollection GetLockersOf_(string path)
        {
            var key = Key(path);
            var lockers = new CoalaCollection();
            foreach (var owner in Locks.Where(l => IsUnder(l.Key, key) || IsUnder(key, l.Key)).Select(l => l.Value).Distinct()) lockers.Add(owner);
            return lockers;
        }

        /// <summary>The paths (logical names) below the folder that the collaborator holds.</summary>
        public CoalaCollection GetPathesLocked_for_under(string collaborator, string path)
        {
            var key = Key(path);
            var paths = new CoalaCollection();
            foreach (var locked in Locks.Where(l => l.Value == collaborator && IsUnder(l.Key, key)).Select(l => l.Key)) paths.Add(locked);
            return paths;
        }
    }
}
