// Stand-in for the maker's CalneLia.Core.Services library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Core.Services
{
    /// <summary>A lock on a folder of a company: who holds it.</summary>
    public class Lock
    {
        public string Owner { get; set; }
        public bool IsLocked { get { return !string.IsNullOrEmpty(Owner); } }

        public LockTypes Type { get; set; }
        public string CollaboratorCode { get; set; }
        /// <summary>The collaborator who holds the lock, once the caller has looked them up: object, as it holds the program's own Collaborator (CalneLia.MireVan's type, which the stand-ins cannot name); callers cast it.</summary>
        public object Collaborator { get; set; }
    }
}
