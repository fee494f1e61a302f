// Stand-in for the maker's CalneLia.Core.Model.Contact library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Core.Model.Contact
{
    /// <summary>A collaborator role of the contacts: the person behind it.</summary>
    public interface ICollaboratorRole
    {
        IPerson CollaboratorPerson { get; }
        bool IsLinkUpActivated { get; }

        bool IsCabinetAdministrator { get; set; }
        bool IsCabinetAdministratorManagementRight { get; set; }
        bool IsCabinetAdministratorPasswordRight { get; set; }
    }
}
