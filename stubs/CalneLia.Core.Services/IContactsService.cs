// Stand-in for the maker's CalneLia.Core.Services library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Core.Services
{
    /// <summary>The site's contacts.</summary>
    public interface IContactsService
    {
        IEnumerable<CalneLia.Core.Model.Contact.ICollaboratorRole> GetActiveCollaborators();
        CalneLia.Core.Model.Contact.ICollaboratorRole GetCollaboratorByCode(string code);
        CalneLia.Core.Model.Contact.ICollaboratorRole GetCollaboratorByInternalId(string internalId);
        /// <summary>The collaborator's LinkUp rights on the company, null when none.</summary>
        CalneLia.Core.Model.Contact.ILinkUpCollaboratorRole GetLinkUpCollaboratorRole(string institutionId, string collaboratorId);
        /// <summary>The company's contacts who may receive its documents.</summary>
        List<CalneLia.Core.Model.Contact.ICompanyRecipients> GetEmailsContactCompanyByInstitutionId(string institutionId);
        void UpdateCollaborator(CalneLia.Core.Model.Contact.ICollaboratorRole collaborator);
        /// <summary>The collaborators of every firm entity.</summary>
        dynamic GetAllEntitiesCollaborators();
        CalneLia.Core.Model.Contact.ICompanyRole GetCompanyByInstitutionId(object institutionId);
        /// <summary>The firm entity activated on LinkUp, else null.</summary>
        dynamic GetActivatedLinkupEntity();
        /// <summary>The firm entity activated on the cloud connector, else null.</summary>
        dynamic GetActivatedConnectorCloudEntity();
        void DeleteDuplicatedCollaborators(IContactsMaintenanceReport report);
        bool HaveDuplicatedPersonsCollaborator(IContactsMaintenanceReport report);
        /// <summary>Whether the collaborators hold duplicated contacts (Item1) and which (Item2).</summary>
        Tuple<bool, object> HaveDuplicatedContacts(object collaborators);
    }
}
