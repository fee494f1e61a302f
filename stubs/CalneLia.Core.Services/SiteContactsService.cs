// Stand-in for the maker's CalneLia.Core.Services library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Linq;
using CalneLia.Core.Model.Contact;

namespace CalneLia.Core.Services
{
    /// <summary>
    /// The site's contacts and collaborators as the site settings give them: the collaborators of
    /// the Collaborateurs setting (e-mail from Email.NAME); no company, entity or LinkUp contact.
    /// </summary>
    public class SiteContactsService : IContactsService, ICollaboratorsService
    {
        private class Person : IPerson
        {
            public string Id => Code;
            public string Code { get; set; }
            public string FirstName { get; set; }
            public string LastName { get; set; }
            public string Email { get; set; }
            public string CloudId { get; set; }
        }

        private class CollaboratorRole : ICollaboratorRole
        {
            public IPerson CollaboratorPerson { get; set; }
            public bool IsLinkUpActivated { get; set; }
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

        public ICollaboratorRole GetCollaboratorByCode(string code) =>
        Names().Where(n => string.Equals(n, code, StringComparison.OrdinalIgnoreCase)).Select(Role).FirstOrDefault();

        public void UpdateCollaborator(ICollaboratorRole collaborator) { }
        public ICollaboratorRole GetCollaboratorByInternalId(string internalId) => null;
        public ILinkUpCollaboratorRole GetLinkUpCollaboratorRole(string institutionId, string collaboratorId) => null;
        public List<ICompanyRecipients> GetEmailsContactCompanyByInstitutionId(string institutionId) => new List<ICompanyRecipients>();
        public dynamic GetAllEntitiesCollaborators() => new List<ICollaboratorRole>();
        public ICompanyRole GetCompanyByInstitutionId(object institutionId) => null;
        public dynamic GetActivatedLinkupEntity() => null;
        public dynamic GetActivatedConnectorCloudEntity() => null;
        public void DeleteDuplicatedCollaborators(IContactsMaintenanceReport report) { }
        public bool HaveDuplicatedPersonsCollaborator(IContactsMaintenanceReport report) => false;
        public Tuple<bool, object> HaveDuplicatedContacts(object collaborators) => Tuple.Create(false, (object)null);

        IEnumerable<Collaborator> ICollaboratorsService.GetActiveCollaborators() =>
        Names().Select(n => new Collaborator { Name = n }).ToList();

        public void ResetCollaboratorCloudId(string code) { }

        /// <summary>The settings file is not written here: the change is refused.</summary>
        public (bool success, CollaboratorServiceErrorCode errorCode) ChangeCollaboratorEmail(string code, string email) => (false, CollaboratorServiceErrorCode.Unknown);

        public (bool success, CollaboratorServiceErrorCode errorCode) ArchiveCollaborator(string code) => (false, CollaboratorServiceErrorCode.Unknown);
    }
}
