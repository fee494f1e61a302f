// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using System.Collections.Generic;
using CalneLia.Core.Model.Contact;

namespace CalneLia.Core.Services
{
    /// <summary>The site's contacts.</summary>
    public interface IContactsService
    {
        IEntityRole GetEntityById(string entityId);
        /// <summary>The firm entity activated on the cloud connector, else null.</summary>
        IEntityRole GetActivatedConnectorCloudEntity();
        void UpdateCompanyRole(ICompanyRole company);
        void AddOrUpdateCompanyPerson(ICompanyPerson person);
        ICollaboratorRole GetMainAdministratorCollaborator();
        ICollaboratorRole GetCollaboratorById(string collaboratorId);
        void UpdateCollaborator(ICollaboratorRole collaborator);
        void WriteLogAdminCabinetReferenceLog(string source, string code, string person, string collaboratorId, string change);
        IEnumerable<ICollaboratorRole> GetActiveCollaborators();
        // the company archiving's members
        string ErrorMessage { get; }
        void DeleteRolesCompany(string companyId, string companyCode, string companyName);
        Newtonsoft.Json.Linq.JArray GetCompanyRoles(string companyId, string companyCode, string companyName);
        void RestoreContactsRoleCompany(string companyCode, string companyName, string contactsFolder);
        ICollaboratorRole GetCollaboratorByCode(string code);
        /// <summary>The collaborators of every firm entity.</summary>
        List<ICollaboratorRole> GetAllEntitiesCollaborators();
        ICompanyRole GetCompanyByInstitutionId(object institutionId);
        ICompanyRole GetCompanyByErmClientId(Guid ermClientId);
        IEntityRole GetEntityByBusinessId(Guid businessId);
        ICollaboratorRole GetCollaboratorByAuth0(string auth0);
        ICollaboratorRole GetCollaboratorByEmail(string email);
        void UpdateCollaboratorEmail(ICollaboratorRole collaborator, string email);
        void UpdateCollaboratorPerson(ICollaboratorPerson person);
        /// <summary>The firm entity activated on LinkUp, else null.</summary>
        IEntityRole GetActivatedLinkupEntity();
        void DeleteDuplicatedCollaborators(IContactsMaintenanceReport report);
        bool HaveDuplicatedPersonsCollaborator(IContactsMaintenanceReport report);
        /// <summary>Whether the collaborators hold duplicated contacts (Item1) and which (Item2).</summary>
        Tuple<bool, object> HaveDuplicatedContacts(object collaborators);
    }
}
