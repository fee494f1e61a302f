// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using System.Collections.Generic;
using CalneLia.Core.Model.Contact;

namespace CalneLia.Core.Services
{
    /// <summary>The site's contacts: companies, entities and collaborators.</summary>
    public interface IContactsService
    {
        IEntityRole GetEntityById(string entityId);
        IEntityRole GetEntityByBusinessId(Guid businessId);
        IEntityRole GetActivatedConnectorCloudEntity();
        /// <summary>The firm entity activated on LinkUp, else null.</summary>
        IEntityRole GetActivatedLinkupEntity();
        void UpdateCompanyRole(ICompanyRole company);
        void AddOrUpdateCompanyPerson(ICompanyPerson person);
        ICompanyRole GetCompanyByInstitutionId(object institutionId);
        ICompanyRole GetCompanyByErmClientId(Guid ermClientId);
        ICollaboratorRole GetMainAdministratorCollaborator();
        ICollaboratorRole GetCollaboratorById(string collaboratorId);
        ICollaboratorRole GetCollaboratorByCode(string code);
        ICollaboratorRole GetCollaboratorByAuth0(string auth0);
        ICollaboratorRole GetCollaboratorByEmail(string email);
        IEnumerable<ICollaboratorRole> GetActiveCollaborators();
        /// <summary>The collaborators of every firm entity.</summary>
        dynamic GetAllEntitiesCollaborators();
        void UpdateCollaborator(ICollaboratorRole collaborator);
        void UpdateCollaboratorEmail(ICollaboratorRole collaborator, string email);
        void UpdateCollaboratorPerson(IPerson person);
        void WriteLogAdminCabinetReferenceLog(string source, string code, string person, string collaboratorId, string change);
        void WriteLogAdminCabinetReferenceLog(string user, string source, string collaborator, string name, string code, string change);
        void DeleteDuplicatedCollaborators(IContactsMaintenanceReport report);
        bool HaveDuplicatedPersonsCollaborator(IContactsMaintenanceReport report);
        /// <summary>Whether the collaborators hold duplicated contacts (Item1) and which (Item2).</summary>
        Tuple<bool, object> HaveDuplicatedContacts(object collaborators);
    }
}
