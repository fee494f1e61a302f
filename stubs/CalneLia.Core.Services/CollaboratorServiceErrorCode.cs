// Stand-in for the maker's CalneLia.Core.Services library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Core.Services
{
    /// <summary>Why the collaborators' service refused a change.</summary>
    public enum CollaboratorServiceErrorCode
    {
        None = 0,
        Unknown = 1,
        InvalidEmail = 2,
        CollaboratorNotFound = 3,
        EmailAlreadyUsed = 4,
        EmailNotValid = 5
    }
}
