// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Model.Dossier
{
    public class Analytique : CalneLia.Kernel.Database.Sos.ObjectEs
    {
    }
}
