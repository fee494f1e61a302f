// Stand-in for the maker's CalneLia.Core.Model.Contact library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Core.Model.Contact
{
    /// <summary>A person of the contacts.</summary>
    public interface IPerson
    {
        string Id { get; }
        string Code { get; }
        string FirstName { get; }
        string LastName { get; }
        string Email { get; }
        string CloudId { get; }
    }
}
