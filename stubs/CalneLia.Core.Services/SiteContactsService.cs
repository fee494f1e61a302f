// Stand-in for the maker's CalneLia.Core.Services library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Linq;
using CalneLia.Core.Model.Contact;

namespace CalneLia.Core.Services
{
    /// <summary>
    /// The site's contacts and collaborators as the site settings give them: the collaborators of
    /// the Collaborateurs setting (e-mail from Email.NAME), the first one the main administrator; no
    /// company, entity or LinkUp contact.
    /// </summary>
    public class SiteContactsService : IContactsService, ICollaboratorsService
    {
        private class Person : ICollaboratorPerson
        {
            public string Id => Code;
            public string Code { get; set; }
            public string FirstName { get; set; }
            public string LastName { get; set; }
            public string Email { get; set; }
            public string CloudId { get; set; }
            public string FullName { get; set; }
            public Guid OrgServiceUserId { get; set; }
            public DateTimeOffset? LastSyncWithErm { get; set; }
        }

        private class CollaboratorRole : ICollaboratorRole
        {
            public string Id { get { return CollaboratorPerson.Code; } }
            public string DisplayName { get { return CollaboratorPerson.LastName; } }
            public ICollaboratorPerson CollaboratorPerson { get; set; }
            public bool IsCloudConnectorAdministrator { get; set; }
            public string IsCloudConnectorAdministratorKeyName { get { return "IsCloudConnectorAdministrator"; } }
            public bool IsLinkUpActivated { get; set; }
            public bool IsLinkupAdministrator { get; set; }
            public bool IsCabinetAdministrator { get; set; }
            public bool IsCabinetAdministratorManagementRight { get; set; }
            public bool IsCabinetAdministratorPasswordRight { get; set; }
        }

        private static IEnumerable<string> Names()
        {
            return (CalneLia.Kernel.Core.Common.SiteSettings.Get("Collaborateurs") ?? "")
            .Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
            .Select(e => e.Split(':')[0].Trim());
        }

        private static ICollaboratorRole Role(string name)
        {
            return new CollaboratorRole { CollaboratorPerson = new Person { Code = name, LastName = name, Email = CalneLia.Kernel.Core.Common.SiteSettings.Get("Email." + name) } };
        }

        public IEnumerable<ICollaboratorRole> GetActiveCollaborators() => Names().Select(Role).ToList();

        /// <summary>The error of the last call: none here.</summary>
        public string ErrorMessage => null;
        /// <summary>Removes the company's contact roles: the site's contacts hold no company role here.</summary>
        public void DeleteRolesCompany(string companyId, string companyCode, string companyName) { }
        /// <summary>The company's contact roles: none here.</summary>
        public Newtonsoft.Json.Linq.JArray GetCompanyRoles(string companyId, string companyCode, string companyName) => new Newtonsoft.Json.Linq.JArray();
        /// <summary>Restores the company's contact roles from its archived contacts file: the site's contacts hold no company role here.</summary>
        public void RestoreContactsRoleCompany(string companyCode, string companyName, string contactsFolder) { }

        public ICollaboratorRole GetCollaboratorByCode(string code) =>
        Names().Where(n => string.Equals(n, code, StringComparison.OrdinalIgnoreCase)).Select(Role).FirstOrDefault();

        public void UpdateCollaborator(ICollaboratorRole collaborator) { }
        public List<ICollaboratorRole> GetAllEntitiesCollaborators() => GetActiveCollaborators().ToList();
        public ICompanyRole GetCompanyByInstitutionId(object institutionId) => null;
        public ICompanyRole GetCompanyByErmClientId(Guid ermClientId) => null;
        public IEntityRole GetEntityByBusinessId(Guid businessId) => null;
        /// <summary>The collaborator whose cloud id (setting CloudId.NAME) is the auth0 id without its "auth0|" prefix, else null.</summary>
        public ICollaboratorRole GetCollaboratorByAuth0(string auth0) =>
        GetActiveCollaborators().FirstOrDefault(c => !string.IsNullOrEmpty(c.CollaboratorPerson.CloudId) && c.CollaboratorPerson.CloudId == auth0?.Replace("auth0|", ""));
        public ICollaboratorRole GetCollaboratorByEmail(string email) =>
        GetActiveCollaborators().FirstOrDefault(c => string.Equals(c.CollaboratorPerson.Email, email, StringComparison.OrdinalIgnoreCase));
        /// <summary>The settings file is not written here: the changes are not kept.</summary>
        public void UpdateCollaboratorEmail(ICollaboratorRole collaborator, string email) { }
        public void UpdateCollaboratorPerson(ICollaboratorPerson person) { }
        public IEntityRole GetActivatedLinkupEntity() => null;
        public IEntityRole GetActivatedConnectorCloudEntity() => null;
        public IEntityRole GetEntityById(string entityId) => null;
        public void UpdateCompanyRole(ICompanyRole company) { }
        public void AddOrUpdateCompanyPerson(ICompanyPerson person) { }

        /// <summary>The first collaborator of the settings.</summary>
        public ICollaboratorRole GetMainAdministratorCollaborator() => Names().Select(Role).FirstOrDefault();
        public ICollaboratorRole GetCollaboratorById(string collaboratorId) => GetCollaboratorByCode(collaboratorId);

        /// <summary>The admin log of the firm's reference data goes to standard error.</summary>
        public void WriteLogAdminCabinetReferenceLog(string source, string code, string person, string collaboratorId, string change)
        {
            Console.Error.WriteLine(string.Join(" ", source, code, person, collaboratorId, change));
        }
        public void DeleteDuplicatedCollaborators(IContactsMaintenanceReport report) { }
        public bool HaveDuplicatedPersonsCollaborator(IContactsMaintenanceReport report) => false;
        public Tuple<bool, object> HaveDuplicatedContacts(object collaborators) => Tuple.Create(false, (object)null);

        IEnumerable<CalneLia.Core.Model.Collaborators.Collaborator> ICollaboratorsService.GetActiveCollaborators() =>
        Names().Select(n => new CalneLia.Core.Model.Collaborators.Collaborator { Name = n }).ToList();

        public void ResetCollaboratorCloudId(string code) { }

        /// <summary>The settings file is not written here: the change is refused.</summary>
        public (bool success, CollaboratorServiceErrorCode errorCode) ChangeCollaboratorEmail(string code, string email) => (false, CollaboratorServiceErrorCode.Unknown);

        public (bool success, CollaboratorServiceErrorCode errorCode) ArchiveCollaborator(string code) => (false, CollaboratorServiceErrorCode.Unknown);
    }
}
