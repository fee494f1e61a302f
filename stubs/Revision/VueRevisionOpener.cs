// Stand-in for the maker's the maker's revision module: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Revision
{
    /// <summary>Opens the revision (review) of a financial year: no revision module ships here, so there is nothing to open.</summary>
    public static class VueRevisionOpener
    {
        public static void Open(CalneLia.Kernel.Model.Accounting.ExerciceComptable exercice, object date)
        {
        }

        public static void Delete(CalneLia.Kernel.Model.Accounting.ExerciceComptable exercice, object date)
        {
        }

        public static string PathForLastRevision(params object[] args)
        {
            return null;
        }

        public static void OnTop()
        {
        }
    }
}
