// Stand-in for the maker's CalneLia.Core.Services library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Core.Services
{
    [Flags]
    public enum LockTypes
    {
        None = 0,
        Undefined = 1,
        CompanyCard = 2,
        CompanyFinancialOutstanding = 4,
    }
}
