// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Model.Site
{
    /// <summary>The site's purchased applications and licence: no licence is held here, so every purchase check refuses.</summary>
    public class GestionDesDroits : SessionApplicationCoala
    {
        public event System.ComponentModel.CancelEventHandler ProductKeyChanging;
        public event EventHandler ProductKeyChanged;

        /// <summary>The licence version: none is held here, "0".</summary>
        public string Version()
        {
            return "0";
        }
    }
}
