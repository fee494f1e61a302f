using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using CalneLia.CloudConnector.Services;
using CalneLia.Core.CloudConnector;
using CalneLia.Core.CloudConnector.Model.IntegrationReport;
using CalneLia.Core.Log;
using CalneLia.Core.Model.CloudConnector;
using CalneLia.Core.Model.Contact;
using CalneLia.Core.Services;
using CalneLia.SystemWrapper.IO;
using Newtonsoft.Json.Linq;

namespace Tests.CloudConnector
{
    /// <summary>The host's contacts, applications and link-up records, held in memory.</summary>
    internal class Site : IContactsService, IApplicationsService, ILocalLinkUpService, IApplicationActivatorFactory, IApplicationActivator
    {
        public Entity Entity = new Entity();
        public Entity Activated;
        public List<IApplicationEntity> CompanyApplications = new List<IApplicationEntity>();
        public List<string> Log = new List<string>();

        public IEntityRole GetEntityById(string entityId) => entityId == Entity.Id ? Entity : null;
        public IEntityRole GetActivatedConnectorCloudEntity() => Activated;
        public void UpdateCompanyRole(ICompanyRole company) => Log.Add("company " + company.Id);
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
        public void DeleteCompanyApplication(string institutionId, Guid applicationId) => Log.Add("delete app " + applicationId);
        public void DeleteEntitiesApplication(string applicationId) => Log.Add("delete entities app " + applicationId);
        public List<IApplicationEntity> GetCompanyApplications(string institutionId) => CompanyApplications;
        public bool CheckActivatedCompanieForAnApplication(string applicationName, string companyId) => CompanyApplications.Exists(a => a.Name == applicationName);
        public Guid GetCompanyIdBySiren(string siren) => Guid.Empty;
        public IEnumerable<JToken> GetCountries() => new JArray();
        public string GetCompanyContainerSas(string siren) => null;

        public IApplicationActivator CreateApplicationActivator(ILogger logger, ICloudConnectorService service, Guid applicationId, string applicationName, string applicationType) => this;
        public Task<List<ApplicationOption>> GetOptionsAsync() => Task.FromResult(new List<ApplicationOption> { new ApplicationOption { Key = "mode", Value = "auto" } });
        public Task<bool> OnSiteEnablingAsync(IEntityRole accountancyPractice) => Task.FromResult(true);
        public Task OnSiteEnabledAsync(IEntityRole accountancyPractice) { Log.Add("site enabled"); return Task.CompletedTask; }
        public Task OnSiteDisabledAsync() { Log.Add("site disabled"); return Task.CompletedTask; }
        public Task<bool> OnCompanyEnablingAsync(IEntityRole accountancyPractice, ICompanyRole company) => Task.FromResult(true);
        public Task OnCompanyEnabledAsync(IEntityRole accountancyPractice, ICompanyRole company) { Log.Add("company enabled"); return Task.CompletedTask; }
    }

    internal class Entity : IEntityRole, ICompanyPerson
    {
        public string Id { get; set; } = "E1";
        public string InstitutionId { get; set; } = "I1";
        public string FullName { get; set; }
        public Guid CloudConnectorId { get; set; }
        public ICompanyPerson CompanyPerson => this;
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

    internal class AppEntity : IApplicationEntity
    {
        public string ApplicationId { get; set; }
        public string Name { get; set; }
        public bool Private { get; set; }
        public string Type { get; set; }
    }

    internal class Context : IContext
    {
        public string ContextName { get; set; } = "Accounting";
    }

    internal class Payload : IPayLoadInfoValue, IPayloadInfo
    {
        public IPayloadInfo PayloadInfo => this;
        public byte[] Content { get; set; }
        public bool IsMemoryStreamFlushed => true;
        public string Name { get; set; }
        public string ContentType => "application/json";
    }

    internal class Report : IIntegrationReport
    {
        public Guid BatchId { get; set; }
        public string ApplicationName { get; set; }
        public string Company { get; set; }
        public IntegrationStatus Status { get; set; }
        public IBusinessIntegrationReport BusinessReport => null;
        public string Injected;
        public string UnexpectedError() => null;
        public string ToJson() => new JObject { ["status"] = Status.ToString(), ["injected"] = Injected }.ToString();
    }

    /// <summary>Generators write "generated by NAME" into the stream; injectors read the batch into a report.</summary>
    internal class Payloads : IConnectorApplicationFactory, IPayloadGeneratorFactory, IPayloadInjectorFactory, IPayloadGenerator, IPayloadInjector
    {
        public string Id => "main";
        public IPayloadGeneratorFactory PayloadGeneratorFactory => this;
        public IPayloadInjectorFactory PayloadInjectorFactory => this;
        public IConnectorApplication CreateApplication(ILogger logger, Guid companyId, Guid organizationId, Guid applicationId, string applicationName,
            Tuple<string, IPayloadFormat> generatorConfig, Tuple<string, IPayloadFormat> injectorConfig) =>
            applicationName == "Custom" ? new ConnectorApplication(companyId, organizationId, applicationId) : null;
        public IPayloadGenerator Create(ILogger logger, string name, string id, IPayloadFormat payload, ICloudConnectorConfig config) => this;
        public IPayloadInjector Create(ILogger logger, string name, IPayloadFormat payload, ICloudConnectorConfig config) => this;

        public IPayLoadInfoValue Generate(IContext context, Stream output)
        {
            var bytes = Encoding.UTF8.GetBytes("generated for " + context.ContextName);
            output.Write(bytes, 0, bytes.Length);
            return new Payload { Name = "period.json", Content = bytes };
        }

        public IEnumerable<IPayLoadInfoValue> GenerateAll(IContext context, bool allPeriods) => new[] { new Payload { Name = "all.json", Content = new byte[] { 1 } } };

        public IIntegrationReport Inject(FindContextResult context, Stream content, Guid batchId)
        {
            content.Position = 0;
            return new Report { Status = IntegrationStatus.Success, Injected = new StreamReader(content).ReadToEnd() };
        }
    }

    internal static class Setup
    {
        public static string NewSite()
        {
            var root = Path.Combine(Path.GetTempPath(), "CloudConnectorSite-" + Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(root, "local", "connecteurs", "schemas"));
            Directory.CreateDirectory(Path.Combine(root, "global", "connecteurs", "schemas"));
            return root;
        }

        public static CloudConnectorService NewService(TestServer server, string root, Site site)
        {
            var config = new CloudConnectorConfig
            {
                EndPoint = server.Url + "/sdata/cloudconnector",
                AzureEndPoint = server.Url + "/azure",
                UserName = "user",
                UserPassword = "pwd",
                RootDirectory = root,
                MaxWaitingBatches = 5
            };
            return new CloudConnectorService(new Log4NetLogger("FileLogger", Path.Combine(root, "CloudConnector.log")), config,
                site, site, site, new FileSystem(), new Payloads(), site, false);
        }
    }
}
