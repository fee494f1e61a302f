// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;

namespace CalneLia.Kernel.Model.Site
{
    /// <summary>The rights of the site. Purchase checks stay in force: no licence is held, no application counts as bought.</summary>
    public class SessionApplicationCoala
    {
        public event System.ComponentModel.CancelEventHandler ProductKeyChanging;
        public event EventHandler ProductKeyChanged;

        public bool AAcheteAppli_(string application) { return false; }

        /// <summary>The licence version: none is held here, "0".</summary>
        public string Version() { return "0"; }
    }
}
