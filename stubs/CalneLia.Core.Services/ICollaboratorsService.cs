// Stand-in for the maker's CalneLia.Core.Services library: only the members this project calls.
using System;
using CalneLia.Core.Model.Collaborators;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Core.Services
{
    /// <summary>The site's collaborators: listing and the changes the migration makes.</summary>
    public interface ICollaboratorsService
    {
        IEnumerable<Collaborator> GetActiveCollaborators();
        void ResetCollaboratorCloudId(string code);
        (bool success, CollaboratorServiceErrorCode errorCode) ChangeCollaboratorEmail(string code, string email);
        (bool success, CollaboratorServiceErrorCode errorCode) ArchiveCollaborator(string code);
    }
}
