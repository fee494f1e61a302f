using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CalneLia.Core.Model.Contact;
using CalneLia.Core.Services;
using CalneLia.MireVan.Forms.SolviVanMigration;
using CalneLia.MireVan.Mappers;
using CalneLia.MireVan.Models;
using CalneLia.MireVan.Services;
using Xunit;

namespace Tests.MireVan
{
    [Collection("WinForms")]
    public class SolviVanMigrationTests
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

        private class Role : ICollaboratorRole
        {
            public string Id => CollaboratorPerson.Code;
            public string DisplayName => CollaboratorPerson.LastName;
            public ICollaboratorPerson CollaboratorPerson { get; set; }
            public bool IsCloudConnectorAdministrator { get; set; }
            public string IsCloudConnectorAdministratorKeyName => null;
            public bool IsLinkupAdministrator { get; set; }
            public bool IsLinkUpActivated { get; set; }
            public bool IsCabinetAdministrator { get; set; }
            public bool IsCabinetAdministratorManagementRight { get; set; }
            public bool IsCabinetAdministratorPasswordRight { get; set; }
        }

        /// <summary>The site's contacts and collaborators as the test gives them; records the changes asked.</summary>
        private class Site : IContactsService, ICollaboratorsService
        {
            public List<Person> People = new List<Person>();
            public List<string> Changes = new List<string>();

            public IEnumerable<ICollaboratorRole> GetActiveCollaborators() => People.Select(p => new Role { CollaboratorPerson = p });
            public ICollaboratorRole GetCollaboratorByCode(string code) => null;
            public void UpdateCollaborator(ICollaboratorRole collaborator) { }
            public List<ICollaboratorRole> GetAllEntitiesCollaborators() => null;
            public ICompanyRole GetCompanyByInstitutionId(object institutionId) => null;
            // IContactsService members of the SFA connector, not called here
            public ICompanyRole GetCompanyByErmClientId(Guid ermClientId) => null;
            public IEntityRole GetEntityByBusinessId(Guid businessId) => null;
            public ICollaboratorRole GetCollaboratorByAuth0(string auth0) => null;
            public ICollaboratorRole GetCollaboratorByEmail(string email) => null;
            public void UpdateCollaboratorEmail(ICollaboratorRole collaborator, string email) { }
            public void UpdateCollaboratorPerson(ICollaboratorPerson person) { }
            public IEntityRole GetActivatedLinkupEntity() => null;
            public IEntityRole GetActivatedConnectorCloudEntity() => null;
            public IEntityRole GetEntityById(string entityId) => null;
            public void UpdateCompanyRole(ICompanyRole company) { }
            public void AddOrUpdateCompanyPerson(ICompanyPerson person) { }
            public ICollaboratorRole GetMainAdministratorCollaborator() => null;
            public ICollaboratorRole GetCollaboratorById(string collaboratorId) => null;
            public void WriteLogAdminCabinetReferenceLog(string source, string code, string person, string collaboratorId, string change) { }
            public void DeleteDuplicatedCollaborators(IContactsMaintenanceReport report) { }
            public bool HaveDuplicatedPersonsCollaborator(IContactsMaintenanceReport report) => false;
            public Tuple<bool, object> HaveDuplicatedContacts(object collaborators) => Tuple.Create(false, (object)null);
            // IContactsService members of the company archiving, not called here
            public string ErrorMessage => null;
            public void DeleteRolesCompany(string companyId, string companyCode, string companyName) { }
            public Newtonsoft.Json.Linq.JArray GetCompanyRoles(string companyId, string companyCode, string companyName) => new Newtonsoft.Json.Linq.JArray();
            public void RestoreContactsRoleCompany(string companyCode, string companyName, string contactsFolder) { }
            IEnumerable<CalneLia.Core.Model.Collaborators.Collaborator> ICollaboratorsService.GetActiveCollaborators() => People.Select(p => new CalneLia.Core.Model.Collaborators.Collaborator { Name = p.Code.ToLower(), Profile = "Standard" });
            public void ResetCollaboratorCloudId(string code) { Changes.Add("reset " + code); People.First(p => p.Code.ToLower() == code).CloudId = null; }
            public (bool success, CollaboratorServiceErrorCode errorCode) ChangeCollaboratorEmail(string code, string email) { Changes.Add("email " + code + " " + email); return (true, CollaboratorServiceErrorCode.None); }
            public (bool success, CollaboratorServiceErrorCode errorCode) ArchiveCollaborator(string code) { Changes.Add("archive " + code); return (true, CollaboratorServiceErrorCode.None); }
        }

        private static SolviVanMigrationService Service(Site site) => new SolviVanMigrationService(site, site, new SolviVanMigrationChecker());

        [Fact]
        public void TheWizardListsTheCollaboratorsAndBlocksNextWhileOneIsBlocked()
        {
            var site = new Site();
            site.People.Add(new Person { Code = "ANNE", Email = "anne@cabinet.fr" });
            site.People.Add(new Person { Code = "BOB", Email = "" });
            using (var wizard = new SolviVanMigrationWizard())
            {
                var presenter = new SolviVanMigrationPresenter(wizard, Service(site), new SolviVanUserDataTableMapper());
                Assert.Same(presenter, wizard.Presenter);
                wizard.Show();
                wizard.SetCurrentWizardPage(SolviVanMigrationWizardPage.CheckUsersPage);

                Assert.Equal(SolviVanMigrationWizardPage.CheckUsersPage, wizard.GetCurrentWizardPage());
                Assert.False(wizard.WizardNextButton.Enabled);
                wizard.Close();
            }
        }

        [Fact]
        public void TheCheckerBlocksMissingInvalidAndSharedEmailsAndSharedCloudIds()
        {
            var site = new Site();
            site.People.Add(new Person { Code = "OK", Email = "ok@cabinet.fr" });
            site.People.Add(new Person { Code = "DONE", Email = "done@cabinet.fr", CloudId = "c1" });
            site.People.Add(new Person { Code = "NONE", Email = null });
            site.People.Add(new Person { Code = "BAD", Email = "not-an-email" });
            site.People.Add(new Person { Code = "TWIN1", Email = "twin@cabinet.fr" });
            site.People.Add(new Person { Code = "TWIN2", Email = "twin@cabinet.fr" });
            site.People.Add(new Person { Code = "C1", Email = "c1@cabinet.fr", CloudId = "same" });
            site.People.Add(new Person { Code = "C2", Email = "c2@cabinet.fr", CloudId = "same" });

            var users = Service(site).GetCollaborators().ToDictionary(u => u.Code);

            Assert.Equal(SolviVanMigrationStatus.ReadyToMigrate, users["ok"].MigrationStatus);
            Assert.Equal(SolviVanMigrationStatus.Migrated, users["done"].MigrationStatus);
            Assert.Equal(SolviVanMigrationError.MissingEmail, users["none"].MigrationError);
            Assert.Equal(SolviVanMigrationError.InvalidEmail, users["bad"].MigrationError);
            Assert.Equal(SolviVanMigrationError.DuplicatedEmail, users["twin1"].MigrationError);
            Assert.Equal(SolviVanMigrationError.DuplicatedCloudId, users["c2"].MigrationError);
            Assert.All(new[] { "none", "bad", "twin1", "twin2", "c1", "c2" }, c => Assert.Equal(SolviVanMigrationStatus.Blocked, users[c].MigrationStatus));
        }

        [Fact]
        public void ShowingTheUsersPageFixesSharedCloudIdsOnceAndTheTableKeepsTheStatus()
        {
            var site = new Site();
            site.People.Add(new Person { Code = "C1", Email = "c1@cabinet.fr", CloudId = "same" });
            site.People.Add(new Person { Code = "C2", Email = "c2@cabinet.fr", CloudId = "same" });
            using (var wizard = new SolviVanMigrationWizard())
            {
                new SolviVanMigrationPresenter(wizard, Service(site), new SolviVanUserDataTableMapper());
                wizard.Show();
                wizard.SetCurrentWizardPage(SolviVanMigrationWizardPage.CheckUsersPage);
                wizard.Close();
            }

            Assert.Equal(new[] { "reset c1", "reset c2" }, site.Changes);
            DataTable table = new SolviVanUserDataTableMapper().CreateTable(Service(site).GetCollaborators());
            Assert.Equal(new[] { "ReadyToMigrate", "ReadyToMigrate" }, table.Rows.Cast<DataRow>().Select(r => (string)r["MigrationStatus"]));
        }
    }
}
