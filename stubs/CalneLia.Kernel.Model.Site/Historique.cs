// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Model.Site
{
    public class Historique
    {
        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        /// <summary>The dates (framework day numbers) of the history's entries.</summary>
        public List<int> Dates()
        {
            return new List<int>();
        }

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic ValeurDate_(params object[] args)
        {
            return null;
        }
    }
}
