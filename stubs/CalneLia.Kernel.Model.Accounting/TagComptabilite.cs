// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Model.Accounting
{
    public class TagComptabilite
    {
        /// <summary>The menu item's date and whether it is for the company (else the entity).</summary>
        public TagComptabilite(DateTime dte, bool isCompany)
        {
            this.dte = dte;
            this.isCompany = isCompany;
        }

        public TagComptabilite()
        {
        }

        public DateTime dte { get; set; }
        public bool isCompany { get; set; }
    }
}
