// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Model.Dossier
{
    /// <summary>A billing entity (firm) of the site: a folder of its own.</summary>
    public class EntiteDeFacturation : CalneLia.Kernel.Model.Dossier.Dossier
    {
        public Facturation2 Facturation2 { get; set; }

        /// <summary>Reloads the firm's contacts from the contacts service: the stand-in holds none in memory.</summary>
        public void ReloadContacts() { }

        /// <summary>The firm's own company: the firm itself.</summary>
        public Dossier _Dossier { get { return this; } }

        /// <summary>The firm's configuration name (value "nomcfg", else its code).</summary>
        public string Nomcfg() { return Valeurs["nomcfg"] as string ?? Code; }
    }
}
