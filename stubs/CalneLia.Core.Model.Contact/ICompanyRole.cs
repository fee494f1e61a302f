// Stand-in for the maker's CalneLia.Core.Model.Contact library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Core.Model.Contact
{
    public interface ICompanyRole
    {
        ICompanyPerson CompanyPerson { get; set; }
        string DisplayName { get; }
        string InstitutionId { get; }
        bool LinkUpEnabled { get; }
    }
}
