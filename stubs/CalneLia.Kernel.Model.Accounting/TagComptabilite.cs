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
        /// <summary>Takes the services and settings the callers hand over; it keeps none.</summary>
        public TagComptabilite(params object[] args)
        {
        }

        public TagComptabilite()
        {
        }

        public dynamic dte { get; set; }
        public dynamic isCompany { get; set; }
    }
}
