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
    }
}
