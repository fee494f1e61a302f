/*
 * Supplies the in-memory host and the builders that the connector tests share. Site stands in for
 * the host's contacts, applications and link-up records at once. Its lookups return its one
 * Entity, the activated entity or its company application list, and its writes append a line to
 * Log, which the tests compare exactly. Entity is a record with fixed defaults that serves as both
 * entity role and company person. Setup creates a temporary site root with its connector folders
 * and builds the connector service on a test server's URL, that root and the host fakes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CalneLia.CloudConnector.Services;
using CalneLia.Connectors;
using CalneLia.Connectors.Activators;
using CalneLia.Core.Log;
using CalneLia.Core.Model.CloudConnector;
using CalneLia.Core.Model.Contact;
using CalneLia.Core.Services;
using CalneLia.SystemWrapper.IO;
using CalneLia.Json.ExporterBySchema;
using Newtonsoft.Json.Linq;

namespace Tests.CloudConnector
{
    /// <summary>The host's contacts, applications and link-up records, held in memory.</summary>
    internal class Site : IContactsService, IApplicationsService, ILocalLinkUpService
    {
        /// <summary>
        /// The host's own entity; with its defaults GetEntityById answers only for the id E1 unless
        /// a test changes Id.
        /// </summary>
        public Entity Entity = new Entity();
        /// <summary>
        /// Stays null until a test sets it, and GetActivatedConnectorCloudEntity returns it as is.
        /// </summary>
        public Entity Activated;
        /// <summary>
        /// Returned by GetCompanyApplications for any institution id, so every company sees the
        /// same list.
        /// </summary>
        public List<IApplicationEntity> CompanyApplications = new List<IApplicationEntity>();
        /// <summary>
        /// Each write call appends one line, such as "company D2" or "create app" followed by the
        /// name, and the tests assert the whole sequence.
        /// </summary>
        public List<string> Log = new List<string>();

        public IEntityRole GetEntityById(string entityId) => entityId == Entity.Id ? Entity : null;
        public IEntityRole GetActivatedConnectorCloudEntity() => Activated;
        /// <summary>
        /// Logs the company's Id, not its institution id.
        /// </summary>
        public void UpdateCompanyRole(ICompanyRole company) => Log.Add("company " + company.Id);
        /// <summary>
        /// Person writes are logged by Siren.
        /// </summary>
        public void AddOrUpdateCompanyPerson(ICompanyPerson person) => Log.Add("person " + person.Siren);
        public ICollaboratorRole GetMainAdministratorCollaborator() => null;
        public ICollaboratorRole GetCollaboratorById(string collaboratorId) => null;
        public void UpdateCollaborator(ICollaboratorRole collaborator) { }
        public void WriteLogAdminCabinetReferenceLog(string source, string code, string person, string collaboratorId, string change) { }
        public IEnumerable<ICollaboratorRole> GetActiveCollaborators() => new List<ICollaboratorRole>();
        public ICollaboratorRole GetCollaboratorByCode(string code) => null;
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
        public void DeleteDuplicatedCollaborators(IContactsMaintenanceReport report) { }
        public bool HaveDuplicatedPersonsCollaborator(IContactsMaintenanceReport report) => false;
        public Tuple<bool, object> HaveDuplicatedContacts(object collaborators) => Tuple.Create(false, (object)null);
        // IContactsService members of the company archiving, not called here
        public string ErrorMessage => null;
        public void DeleteRolesCompany(string companyId, string companyCode, string companyName) { }
        public Newtonsoft.Json.Linq.JArray GetCompanyRoles(string companyId, string companyCode, string companyName) => new Newtonsoft.Json.Linq.JArray();
        public void RestoreContactsRoleCompany(string companyCode, string companyName, string contactsFolder) { }
        public void CreateCompanyApplication(IApplicationEntity application) => Log.Add("create app " + application.Name);
        /// <summary>
        /// Deletions log the application id; only the entities deletion line is checked in these
        /// tests.
        /// </summary>
        public void DeleteCompanyApplication(string institutionId, Guid applicationId) => Log.Add("delete app " + applicationId);
        public void DeleteEntitiesApplication(string applicationId) => Log.Add("delete entities app " + applicationId);
        public List<IApplicationEntity> GetCompanyApplications(string institutionId) => CompanyApplications;
        /// <summary>
        /// Matches by application name alone and ignores the company id, so any company reads as
        /// activated once the list holds that name.
        /// </summary>
        public bool CheckActivatedCompanieForAnApplication(string applicationName, string companyId) => CompanyApplications.Exists(a => a.Name == applicationName);
        /// <summary>
        /// Every SIREN maps to Guid.Empty.
        /// </summary>
        public Guid GetCompanyIdBySiren(string siren) => Guid.Empty;
        public IEnumerable<JToken> GetCountries() => new JArray();
        public string GetCompanyContainerSas(string siren) => null;
    }

    /// <summary>
    /// A record that is its own CompanyPerson; its defaults give an entity with id E1, institution
    /// I1 and a fixed name, SIREN and city.
    /// </summary>
    internal class Entity : IEntityRole, ICompanyPerson
    {
        public string Id { get; set; } = "E1";
        public string InstitutionId { get; set; } = "I1";
        public string FullName { get; set; }
        /// <summary>
        /// Guid.Empty until set; the enabling test expects the service to fill it in.
        /// </summary>
        public Guid CloudConnectorId { get; set; }
        public ICompanyPerson CompanyPerson => this;
        /// <summary>
        /// True by default; the company records in the tests set it to false.
        /// </summary>
        public bool IsEntity { get; set; } = true;
        public Guid? ErmId => null;
        public bool LinkUpEnabled { get; set; }
        public bool CloudConnectorServiceEnabled { get; set; }
        public string DisplayName => Name;
        public string FirstName => "Anne";
        public string LastName => "Martin";
        public string OctaveCode { get; set; }
        public string Siren { get; set; } = "123456789";
        public string Name { get; set; } = "Cabinet Martin";
        public string ZipCode => "75001";
        public string WebSite => null;
        public string Email => null;
        public string Address1 => null;
        public string Address2 => null;
        public string City => "Paris";
        public string ComplementZipCode => null;
        public string Phone1 => null;
        public string Phone2 => null;
        public string Fax => null;
        public string Country => null;
        public double? Capital => null;
        // ICompanyPerson members of the SFA connector, not read here
        public string LegalPerson => null;
        public string LegalForm => null;
        public string Ape => null;
        public string Siret => null;
        public string Rcs => null;
        public string CellPhone => null;
        public string WorkPhone => null;
        public ICompanyAddress TradingAddress => null;
        public ICompanyAddress BillingAddress => null;
        public ICompanyAddress RegisteredAddress => null;
    }

    internal static class Setup
    {
        /// <summary>
        /// Each call makes a new, uniquely named folder under the temp path. Creating both schemas
        /// folders also creates their connecteurs parents, which the definition files are written
        /// into.
        /// </summary>
        public static string NewSite()
        {
            var root = Path.Combine(Path.GetTempPath(), "CloudConnectorSite-" + Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(root, "local", "connecteurs", "schemas"));
            Directory.CreateDirectory(Path.Combine(root, "global", "connecteurs", "schemas"));
            return root;
        }

        /// <summary>
        /// Without an applications service, the Site fake serves as contacts, applications and
        /// link-up records; passing one replaces only the applications part.
        /// </summary>
        public static CloudConnectorService NewService(TestServer server, string root, Site site, IApplicationsService applications = null) => NewService(server, root, site, applications ?? site, site);

        /// <summary>The connector as App.Start builds it, on these contacts, applications and link-up records.</summary>
        public static CloudConnectorService NewService(TestServer server, string root, IContactsService contacts, IApplicationsService applications, ILocalLinkUpService linkUp)
        {
            // Both endpoints sit under the test server's URL, so every call the service makes
            // lands on the handler the test supplied.
            var config = new CloudConnectorConfig
            {
                EndPoint = server.Url + "/sdata/cloudconnector",
                AzureEndPoint = server.Url + "/azure",
                UserName = "user",
                UserPassword = "pwd",
                RootDirectory = root,
                MaxWaitingBatches = 5
            };
            // The log file goes under the site root, so each test's root gets its own log.
            return new CloudConnectorService(new Log4NetLogger("FileLogger", Path.Combine(root, "CloudConnector.log")), config,
                contacts, applications, linkUp, new FileSystem(), new ConnectorApplicationFactory(new PayloadGeneratorFactory(), new PayloadInjectorFactory(), config), new ApplicationActivatorFactory(), false);
        }
    }
}
