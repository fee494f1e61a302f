// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Model.Accounting
{
    public class ComptabiliteGenerale : CalneLia.Kernel.Database.Sos.ObjectEs
    {
        // The stand-in accounting keeps no periods: every look-up below finds none.

        /// <summary>The accounting's periods: none here.</summary>
        public CalneLia.Kernel.Core.CoalaType.CoalaCollection BasicExercices() { return new CalneLia.Kernel.Core.CoalaType.CoalaCollection(); }

        /// <summary>The start dates of the periods: none here.</summary>
        public CalneLia.Kernel.Core.CoalaType.CoalaCollection DatesExercices { get; } = new CalneLia.Kernel.Core.CoalaType.CoalaCollection();

        /// <summary>The last period: none here, so null.</summary>
        public ExerciceComptable DernierExercice() { return null; }

        /// <summary>The period that holds the date (a framework day number): none here, so null.</summary>
        public ExerciceComptable ExerciceAu_(int date) { return null; }
    }
}
