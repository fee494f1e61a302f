/*
 * Connects the local site to a remote connector platform. It activates the organization and its
 * administrator remotely, and it enables or disables applications at two levels: for the whole
 * site and for each company. It also keeps an in-memory cache of each company's active
 * applications. The constructor builds three clients and one Cache. The three clients are a base
 * CloudConnectorClient, a CloudConnectorAzureClient with its own authentication manager, and an
 * archiver client built on the base one. The Cache's Entity is the activated organization, read
 * once from ContactsService. Most remote failures are caught, logged through AddTreatError and
 * turned into false, null or empty results. The menu, context, event and batch methods only read
 * the per-company list that InitializeCompany or EnableCompanyApplication fills, so a company that
 * was never loaded shows no applications.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CalneLia.Core;
using CalneLia.Core.CloudConnector;
using CalneLia.Core.Exceptions.CloudConnectorService;
using CalneLia.Core.Log;
using CalneLia.Core.Model.CloudConnector;
using CalneLia.Core.Model.Contact;
using CalneLia.Core.Services;
using CalneLia.Kernel.Model.Site;
using CalneLia.CloudConnector.Exceptions;
using CalneLia.CloudConnector.Model;
using CalneLia.SystemWrapper.IO;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Organization = CalneLia.CloudConnector.Model.Organization;

namespace CalneLia.CloudConnector.Services
{
    public class CloudConnectorService : ICloudConnectorService
    {
        /// <summary>
        /// File names of the default permission lists for private applications, one per application
        /// type. PrivateApplicationsPermissions joins the chosen name under
        /// RootDirectory/global/connecteurs and parses that file.
        /// </summary>
        private const string ImportPermission = "Import-Permissions.json";
        private const string ExportPermission = "Export-Permissions.json";
        private const string ImportExportPermission = "ImportExport-Permissions.json";
        private const string CrmPermission = "Crm-Permissions.json";
        private const string InvoicingPermission = "Invoicing-Permissions.json";

        /// <summary>
        /// Validates four dependencies: contactsService, applicationsService, linkUpLocalService
        /// and applicationActivatorFactory must be non-null or ArgumentNullException is thrown.
        /// logger, config and fileSystem are not checked, and config is dereferenced at once for
        /// the endpoints. The base client gets a delegate that builds an authenticated HTTP client
        /// from the configured user name and password, not a ready client, so that client is only
        /// built when the delegate is invoked.
        /// </summary>
        public CloudConnectorService(
            ILogger logger,
            ICloudConnectorConfig config,
            IContactsService contactsService,
            IApplicationsService applicationsService,
            ILocalLinkUpService linkUpLocalService,
            IFileSystem fileSystem,
            IConnectorApplicationFactory applicationFactory,
            IApplicationActivatorFactory applicationActivatorFactory,
            bool disconnectedMode
        )
        {
            this.Config = config;
            this.Logger = logger;
            this.CloudConnectorClient = new CloudConnectorClient(
                Logger,
                config.EndPoint,
                () => CoalaHttpClientFactory.GetAuthenticatedCoalaHttpClient(config.UserName, config.UserPassword)
            );

            this.CloudConnectorAzureClient = new CloudConnectorAzureClient(
                logger,
                config.AzureEndPoint,
                new CloudConnectorApiAuthenticationManager(logger, Config)
            );

            // The archiver client is given the base client instance, so the base client has to be
            // created before this line.
            this.CloudConnectorArchiverClient = new CloudConnectorArchiverClient(logger, this.CloudConnectorClient);

            this.ContactsService = contactsService ?? throw new ArgumentNullException("contactsService");
            this.ApplicationsService = applicationsService ?? throw new ArgumentNullException("applicationsService");
            this.LinkUpLocalService = linkUpLocalService ?? throw new ArgumentNullException("linkUpLocalService");
            this.FileSystem = fileSystem;
            // The caller's applicationFactory is wrapped together with the Azure and archiver
            // clients and the config. Both clients must already exist here.
            this.ApplicationFactory = new CloudConnectorApplicationFactory(Logger, this.CloudConnectorAzureClient, this.CloudConnectorArchiverClient, applicationFactory, config);
            this.ApplicationActivatorFactory = applicationActivatorFactory ?? throw new ArgumentNullException("applicationActivatorFactory");
            // Entity is read only once, here. ServiceEnabled, GetActivatedOrganization and every
            // call that passes Cache.Entity.CloudConnectorId use this snapshot, and nothing in
            // this class assigns it again. ContactsService must be set before this line.
            this.Cache = new CloudConnectorServiceCache() { Entity = ContactsService.GetActivatedConnectorCloudEntity() };
            // FileSystem must already be assigned, because the manager receives it together with
            // the root directory.
            this.LocalApplicationManager = new LocalApplicationManager(Config.RootDirectory, FileSystem);
            NotifManager = new CloudConnectorNotificationManager(Config.RootDirectory);
            NotifManager.Logger = logger;
            this.DisconnectedMode = disconnectedMode;
            AddTreatError = new AddTreatError(Logger);
        }

        private IApplicationActivatorFactory ApplicationActivatorFactory { get; }
        public ICloudConnectorConfig Config { get; }
        private ILogger Logger { get; }
        private CloudConnectorClient CloudConnectorClient { get; }
        private CloudConnectorAzureClient CloudConnectorAzureClient { get; }
        private CloudConnectorArchiverClient CloudConnectorArchiverClient { get; }
        public IContactsService ContactsService { get; }
        public IApplicationsService ApplicationsService { get; }
        private ILocalLinkUpService LinkUpLocalService { get; }
        private IFileSystem FileSystem { get; }
        private CloudConnectorApplicationFactory ApplicationFactory { get; }
        private CloudConnectorServiceCache Cache { get; }
        private LocalApplicationManager LocalApplicationManager { get; }
        private CloudConnectorNotificationManager NotifManager { get; }
        /// <summary>
        /// True when the constructor found an activated organization. GetActivatedOrganization only
        /// wraps Cache.Entity in a completed task, so blocking on it here returns at once.
        /// </summary>
        public bool ServiceEnabled => GetActivatedOrganization().GetAwaiter().GetResult() != null;
        public bool DisconnectedMode { get; }
        public AddTreatError AddTreatError { get; }

        /// <summary>
        /// Asks the remote API to check a customer code and invoice number pair, and maps the
        /// answer to a (success, text) pair. The result is (true, signature) for Validated, (false,
        /// message) for Invalid and (false, empty string) for any other status.
        /// </summary>
        public async Task<Tuple<bool, string>> CheckOctaveInformations(string customerCode, string invoiceCode)
        {
            OctaveCustomerInfos octaveCustomerInfos = new OctaveCustomerInfos
            {
                CustomerCode = customerCode,
                InvoiceNumber = invoiceCode
            };

            Tuple<bool, string> returnValue = null;
            try
            {
                // Three kinds of failure are handled differently. A CloudConnectorApiException is
                // logged and rethrown. A cancellation or any other exception is returned as
                // (false, exception message) and is not thrown.
                var v = await CloudConnectorClient.CheckOctaveInformationsAsync(octaveCustomerInfos).ConfigureAwait(false);
                if (v.Status == OctaveCustomerInfosReturn.CustomerInfosCheckingStatus.Validated)
                {
                    returnValue = new Tuple<bool, string>(true, v.Signature);
                }
                else if (v.Status == OctaveCustomerInfosReturn.CustomerInfosCheckingStatus.Invalid)
                {
                    returnValue = new Tuple<bool, string>(false, v.Message);
                }
                else
                {
                    returnValue = new Tuple<bool, string>(false, string.Empty);
                }
            }
            catch (CloudConnectorApiException ex)
            {   
                AddTreatError.AddError("Impossible de vérifier les informations dans Octave", () => new
                {
                    customerCode,
                    codeFacture = invoiceCode,
                    ex.StatusCode
                });

                // The bare throw rethrows the same exception with its original stack trace after
                // the codes and HTTP status are logged.
                throw;
            }
            catch (TaskCanceledException ex)
            {
                // A timeout or cancellation surfaces as TaskCanceledException. It gets the same
                // result as the general handler below but is caught on its own.
                returnValue = new Tuple<bool, string>(false, ex.Message);
                
            }
            catch (Exception ex)
            {
                returnValue = new Tuple<bool, string>(false, ex.Message);
            }

            return returnValue;
        }

        /// <summary>
        /// Activates a local entity on the remote side and records the result locally. It throws
        /// when the entity id is unknown or the entity is already enabled, and a remote API error
        /// becomes (false, message). The remote organization is created first, and its UniqueId
        /// becomes the entity's CloudConnectorId. The entity and its company person are then saved.
        /// Only after that is the practice updated and the administrator created under that id. A
        /// failed administrator creation is only logged, so the result is still (true, "").
        /// </summary>
        public async Task<Tuple<bool, string>> ActivateOrganization(
            string entityId,
            string octaveCode,
            string administratorEmail,
            string invoiceNumber,
            string signature)
        {
            var luEntity = ContactsService.GetEntityById(entityId);
            AddTreatError.AddInfo("Recherche de l'organization dans LinkUp Service", () => new { luEntity.Id, SIREN = luEntity.CompanyPerson?.Siren, luEntity.DisplayName });

            if (luEntity == null)
            {
                AddTreatError.AddError("Organization inexistante dans LinkUp Service", () => new { entityId });
                throw new CloudConnectorServiceOrganizationNotFoundException(string.Format(CloudConnectorResources.OrganizationNotFound, entityId));
            }
            // An entity already flagged as enabled is rejected before any remote call, so no
            // second remote organization is created for it.
            if (luEntity.CloudConnectorServiceEnabled)
            {
                AddTreatError.AddError("Organization déjà activée dans LinkUp Service", () => new { entityId });
                throw new CloudConnectorServiceOrganizationAlreadyActiveException($"Organization {entityId} déjà activée");
            }

            // The remote organization takes the SIREN and name from the entity's company person,
            // plus the customer code and invoice number supplied by the caller.
            Organization organization = new Organization
            {
                Siren = luEntity.CompanyPerson.Siren,
                Name = luEntity.CompanyPerson.Name,
                CustomerCode = octaveCode,
                InvoiceNumber = invoiceNumber
            };

            // Envoi de la creation
            try
            {
                // The caller's signature is forwarded with the organization. A null answer is
                // treated as a refusal and turned into
                // CloudConnectorServiceOrganizationCreationException.
                var activateOrganization = await CloudConnectorClient.ActivateOrganizationAsync(organization, signature).ConfigureAwait(false);
                if (activateOrganization == null)
                {
                    AddTreatError.AddError("Ne peut pas activer l'organization dans cloud connector", () => new { organization.Siren });
                    throw new CloudConnectorServiceOrganizationCreationException("Can not create organization and/or account for administrator");
                }

                // Activation dans LinkUp
                luEntity.CloudConnectorServiceEnabled = true;
                // The flag and the new remote id are set on the in-memory entity before it is
                // saved, so the calls below already see the new CloudConnectorId.
                luEntity.CloudConnectorId = activateOrganization.UniqueId;
                ContactsService.UpdateCompanyRole(luEntity);
                ContactsService.AddOrUpdateCompanyPerson(luEntity.CompanyPerson);

                // Sends the customer code to the practice record just created. Its boolean result
                // is not used here. EnableApplication runs the same update again later and logs
                // when it reports false.
                await CloudConnectorAzureClient.UpdateAccountancyPracticeById(luEntity.CloudConnectorId, octaveCode).ConfigureAwait(false);

                // The administrator's first and last names come from the entity, while the email
                // is the one passed by the caller.
                var administratorCreated =
                    await CloudConnectorClient.AddOrganizationAdministratorAsync(luEntity.CloudConnectorId, new Collaborator()
                    {
                        FirstName = luEntity.FirstName,
                        LastName = luEntity.LastName,
                        Email = administratorEmail,
                        IsAdministrator = true
                    }).ConfigureAwait(false);

                // A refused administrator creation is only logged and does not undo the activation
                // already saved locally.
                if (!administratorCreated)
                {
                    AddTreatError.AddError("Impossible de créer l'administrateur dans cloud connector", () => new { organization.Siren });
                }
                
                return new Tuple<bool, string>(true, "");
                
            }
            catch (CloudConnectorApiException ex)
            {
                AddTreatError.AddError("Impossible de créer l'organisation ou le compte", () => new {
                    organization.Siren,
                    administratorEmail,
                    ex.StatusCode
                });

                return new Tuple<bool, string>(false, ex.Message);
            }
        }

        /// <summary>
        /// Writes one reference-log line for the collaborator being made administrator. The line
        /// holds the collaborator code, the text "LastName/FirstName / Email", the collaborator id
        /// and the administrator property key followed by "==&gt; True". Both paths in
        /// CreateOrganizationAdministrator that set the flags call it just before saving.
        /// </summary>
        private void WriteLogAdminCabinetReferenceLog(ICollaboratorRole collaboratorContact, Collaborator collaborator, string collaboratorId)
        {
            ContactsService.WriteLogAdminCabinetReferenceLog(
                "CloudConnectorService.CreateOrganizationAdministrator{}",
                collaboratorContact.CollaboratorPerson.Code,
                collaborator.LastName + "/" + collaborator.FirstName + " / " + collaborator.Email,
                collaboratorId,
                collaboratorContact.IsCloudConnectorAdministratorKeyName + " ==> True"
            );
        }

        /// <summary>
        /// Makes a local collaborator the remote administrator of an organization. The entity must
        /// exist and be enabled, and no main administrator with another id may be known locally.
        /// Two outcomes flag the collaborator locally: a success, or a 409 Conflict meaning the
        /// email is already registered remotely. The conflict case still throws an email-conflict
        /// exception afterwards. Any other API error returns false and leaves the flags unchanged.
        /// </summary>
        public async Task<bool> CreateOrganizationAdministrator(string entityId, string collaboratorId)
        {
            var entity = ContactsService.GetEntityById(entityId);
            if (entity == null)
            {
                throw new CloudConnectorServiceOrganizationNotFoundException(string.Format(CloudConnectorResources.OrganizationNotFound, entityId));
            }

            if (!entity.CloudConnectorServiceEnabled)
            {
                throw new CloudConnectorServiceNotEnabledForOrganizationException(string.Format(CloudConnectorResources.ServiceNotEnabledForOrganization, entity.CompanyPerson.Siren));
            }

            // A main administrator with a different id blocks the call. Running it again for the
            // collaborator already recorded as main administrator passes this check.
            var administrator = ContactsService.GetMainAdministratorCollaborator();
            if (administrator != null && administrator.Id != collaboratorId)
            {
                AddTreatError.AddError("Un administrateur est déjà connu avec un autre GUID", () => new { administrator.Id, administrator.DisplayName });
                throw new CloudConnectorServiceAdministratorCreationException(string.Format(CloudConnectorResources.AdministratorCreationLinkUpServiceConflict, administrator.DisplayName));
            }

            var collaboratorContact = ContactsService.GetCollaboratorById(collaboratorId);
            Collaborator collaborator = new Collaborator
            {
                FirstName = collaboratorContact.CollaboratorPerson.FirstName,
                LastName = collaboratorContact.CollaboratorPerson.LastName,
                Email = collaboratorContact.CollaboratorPerson.Email,
                IsAdministrator = true
            };

            // Definitely assigned below, because every catch path either returns or throws.
            bool administratorCreated;

            try
            {
                administratorCreated = await CloudConnectorClient.AddOrganizationAdministratorAsync(entity.CloudConnectorId, collaborator).ConfigureAwait(false);
            }
            catch (CloudConnectorApiException ex)
            {
                AddTreatError.AddError("Impossible de créer l'administrateur", () => new { collaborator.Email, ex.StatusCode });
                // On Conflict the remote account for this email already exists. The local flags
                // are therefore set and saved exactly as on success before the conflict exception
                // is thrown.
                if (ex.StatusCode == System.Net.HttpStatusCode.Conflict)
                {
                    WriteLogAdminCabinetReferenceLog(collaboratorContact, collaborator, collaboratorId);
                    collaboratorContact.IsCloudConnectorAdministrator = true;
                    collaboratorContact.IsLinkUpActivated = true;
                    collaboratorContact.IsLinkupAdministrator = true;
                    ContactsService.UpdateCollaborator(collaboratorContact);

                    throw new CloudConnectorServiceAdministratorCreationEmailConflictException(string.Format(CloudConnectorResources.AdministratorCreationEmailAlreadyRecorded, collaborator.Email));
                }
                else
                {
                    return false;
                }
            }

            // False from the client means the remote side declined. The collaborator is then left
            // untouched and false is returned.
            if (administratorCreated)
            {
                WriteLogAdminCabinetReferenceLog(collaboratorContact, collaborator, collaboratorId);
                collaboratorContact.IsCloudConnectorAdministrator = true;
                collaboratorContact.IsLinkUpActivated = true;
                collaboratorContact.IsLinkupAdministrator = true;
                ContactsService.UpdateCollaborator(collaboratorContact);
            }

            return administratorCreated;
        }

        /// <summary>
        /// Projects a company's cached active applications to their local descriptions. The result
        /// is null when the company has no cached list, for example before InitializeCompany ran
        /// for it.
        /// </summary>
        public IEnumerable<ILocalApplication> GetLocalApplications(Guid companyId)
        {
            var activeApplications = Cache.GetCompanyApplications(companyId);
            if (activeApplications == null) return null;

            return activeApplications.Select(a => (ILocalApplication)a.LocalApplication);
        }

        /// <summary>
        /// Lists the applications known remotely for the entity. An API error is logged and yields
        /// null rather than an empty list, so callers must check for null.
        /// </summary>
        public async Task<IEnumerable<IApplication>> GetApplicationsAsync(Guid entityId)
        {
            try
            {
                return await CloudConnectorClient.GetApplicationsAsync(entityId).ConfigureAwait(false);
            }
            catch (CloudConnectorApiException ex)
            {
                AddTreatError.AddError("Impossible de récupérer les applications", () => new { entityId, ex.StatusCode});
                return null;
            }
        }

        /// <summary>
        /// Needs Cache.Entity to be non-null, since the permissions are requested for the activated
        /// organization's id. The result is copied into a list of IPermission. An Azure API error
        /// gives null.
        /// </summary>
        public async Task<IEnumerable<IPermission>> GetPermissionsAsync()
        {
            try
            {
                return (await CloudConnectorAzureClient.GetPermissionsAsync(Cache.Entity.CloudConnectorId).ConfigureAwait(false)).ToList<IPermission>();
            }
            catch (CloudConnectorAzureApiException ex)
            {
                AddTreatError.AddError("Impossible de récupérer les permissions", () => new { ex.StatusCode });
                return null;
            }
        }

        /// <summary>
        /// Attaches one permission to one application. Two organization ids are sent:
        /// Cache.Entity.CloudConnectorId and the accountancyPracticeId argument. The caller in this
        /// class passes the activated organization's id for both.
        /// </summary>
        public async Task<IApplication> LinkPermissionAsync(Guid accountancyPracticeId, Guid applicationId, Guid permissionId)
        {
            try
            {
                return await CloudConnectorAzureClient.LinkPermissionsAsync(Cache.Entity.CloudConnectorId, accountancyPracticeId, applicationId, permissionId).ConfigureAwait(false);
            }
            catch (CloudConnectorAzureApiException ex)
            {
                AddTreatError.AddError("Impossible de récupérer les permissions", () => new { ex.StatusCode });
                return null;
            }
        }

        /// <summary>
        /// The Private and Enabled flags are set on the caller's object before the remote call, so
        /// they stay set even when creation fails. application and contact must be the concrete
        /// Application and Contact types, because the as casts give null for any other
        /// implementation.
        /// </summary>
        public async Task<IApplication> CreatePrivateApplication(IApplication application, IContact contact)
        {
            application.Private = true;
            application.Enabled = true;

            try
            {
                var azureApplication = new ApplicationAndContact(application as Application, contact as Contact);
                var applicationCreated = await CloudConnectorClient.CreatePrivateApplicationAsync(Cache.Entity.CloudConnectorId, azureApplication).ConfigureAwait(false);

                // After the remote creation, the local application is created from the template
                // that matches the returned type, under the returned name and id.
                SerializeTemplatePrivateApplication(applicationCreated.Name, applicationCreated.Id, applicationCreated.Type);

                return applicationCreated;
            }
            catch (CloudConnectorApiException ex)
            {
                AddTreatError.AddError("Impossible de créer l'application privée", () => new { ex.StatusCode});

                return null;
            }
        }

        /// <summary>
        /// Links the default permissions of a private application's type to a newly created
        /// application. Nothing happens unless viewApplication is Private. The permission types
        /// come from the JSON file chosen by viewApplication's type, whose "type" token is read as
        /// a string list. Each string is matched against Permission.Type in the organization's
        /// permission list and linked by permission id to applicationCreated. For example,
        /// {"type":["X","Y"]} links two permissions when both exist. Errors are logged per item,
        /// and any exception ends the work and is logged, never thrown.
        /// </summary>
        public void CreateCloudConnectorPrivateApplicationPermissions(IApplication applicationCreated, IApplication viewApplication)
        {
            try
            {
                var internalApplication = viewApplication;
                // The async calls in this method are blocked on synchronously, one after another.
                var cloudConnectorPractice = GetActivatedOrganization().GetAwaiter().GetResult();

                if (internalApplication.Private)
                {
                    // On récupère la liste complète des permissions
                    var permissions = GetPermissionsAsync().GetAwaiter().GetResult();

                    // Sélection des permissions par défaut qui correspondent au type de l'application
                    var defaultPermissionsList = PrivateApplicationsPermissions(internalApplication);

                    // A null object means the permission file could not be chosen or read, which
                    // PrivateApplicationsPermissions has already logged.
                    if (defaultPermissionsList != null)
                    {
                        // Sélection des permissions pour l'application privée
                        var selectedPermissions = defaultPermissionsList?.SelectToken("type")?.ToObject<List<string>>();
                        // An empty list is logged, and the loop below then does nothing.
                        if (!selectedPermissions.Any())
                        {
                            AddTreatError.AddError("Permissions sans élément", () => new { applicationCreated.Id });
                        }

                        foreach (var item in selectedPermissions)
                        {
                            // When GetPermissionsAsync returned null, the ?. skips Find and every
                            // item is logged as missing. Otherwise Find returns the first
                            // permission whose Type equals the string.
                            var permission = permissions?.ToList().Find(p => p.Type == item);
                            if (permission != null)
                            {
                                // The practice id comes from the activated organization read
                                // above. A null return means the link failed, which
                                // LinkPermissionAsync has already logged.
                                var applicationUpdated = LinkPermissionAsync(cloudConnectorPractice.CloudConnectorId, applicationCreated.Id, permission.Id).GetAwaiter().GetResult();
                                if (applicationUpdated == null)
                                {
                                    AddTreatError.AddError("Application nulle", () => new { item, permission.Id });
                                }
                            }
                            else
                            {
                                AddTreatError.AddError("Permission inexistante dans la liste des permissions", () => new { item });
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged with the new application's id, so callers cannot tell
                // from this method whether any permission was linked.
                AddTreatError.AddError("Impossible de créer les permissions pour une nouvelle application", () => new { applicationCreated.Id, ex.Message });
            }
        }

        /// <summary>
        /// Maps application.Type to one of the five permission files and parses that file as a JSON
        /// object. For example, type "Crm" reads
        /// RootDirectory/global/connecteurs/Crm-Permissions.json. The switch is case-sensitive.
        /// </summary>
        private JObject PrivateApplicationsPermissions(IApplication application)
        {
            string applicationPermissionsPath = "";
            // Any other type leaves the path empty. StreamReader rejects an empty path, so that
            // case, like a missing or malformed file, ends in the catch and returns null.
            switch (application.Type)
            {
                case "Import":
                    applicationPermissionsPath = Path.Combine(Config.RootDirectory, "global", "connecteurs", ImportPermission);
                    break;
                case "Export":
                    applicationPermissionsPath = Path.Combine(Config.RootDirectory, "global", "connecteurs", ExportPermission);
                    break;
                case "ImportExport":
                    applicationPermissionsPath = Path.Combine(Config.RootDirectory, "global", "connecteurs", ImportExportPermission);
                    break;
                case "Crm":
                    applicationPermissionsPath = Path.Combine(Config.RootDirectory, "global", "connecteurs", CrmPermission);
                    break;
                case "Invoicing":
                    applicationPermissionsPath = Path.Combine(Config.RootDirectory, "global", "connecteurs", InvoicingPermission);
                    break;
                default:
                    break;
            }

            try
            {
                // The using block closes the file before the parsed object is returned.
                using (StreamReader r = new StreamReader(applicationPermissionsPath))
                {
                    string json = r.ReadToEnd();
                    return JsonConvert.DeserializeObject<JObject>(json);
                }
            }
            catch (Exception ex)
            {
                AddTreatError.AddError("Problème lors de la deserialisation des permissions dans les applications activées", () => new { ex.Message });
                return null;
            }
        }

        /// <summary>
        /// Enables an existing application for the site, blocking until done. Only when that
        /// succeeds is the application marked private and enabled and its local template created.
        /// EnableApplication already turns the API exceptions it knows into false, so false is the
        /// usual failure result.
        /// </summary>
        public bool RegisterPrivateApplication(IEntityRole entity, IApplication application, string textCgu, string versionCgu)
        {
            try
            {
                if (EnableApplication(entity, application, textCgu, versionCgu).ConfigureAwait(false).GetAwaiter().GetResult())
                {
                    application.Private = true;
                    application.Enabled = true;

                    SerializeTemplatePrivateApplication(application.Name, application.Id, application.Type);

                    return true;
                }

                return false;
            }
            catch (CloudConnectorApiException ex)
            {
                AddTreatError.AddError("Impossible d'enregistrer l'application", () => new
                {
                    applicationId = application.Id,
                    ex.StatusCode
                });

                return false;
            }
        }

        /// <summary>
        /// Reads one application for the activated organization. An Azure API error is logged with
        /// the application id and gives null.
        /// </summary>
        public async Task<IApplication> GetApplicationAsync(Guid applicationId)
        {
            try
            {
                return await CloudConnectorAzureClient.GetApplicationAsync(Cache.Entity.CloudConnectorId, applicationId).ConfigureAwait(false);
            }
            catch (CloudConnectorAzureApiException ex)
            {
                AddTreatError.AddError("Impossible de récupérer l'application", () => new {
                    applicationId,
                    ex.StatusCode
                });

                return null;
            }
        }

        /// <summary>
        /// Asks for the applications activated for a company. With isEntity true every one is
        /// returned; otherwise only those whose Scope is Dossier. A null answer passes through as
        /// null because of the ?.
        /// </summary>
        public async Task<IEnumerable<IApplication>> GetCompanyApplicationsAsync(Guid entityGuid, Guid companyId, bool isEntity)
        {
            try
            {
                var applications = await CloudConnectorAzureClient.GetActivatedApplicationsForCompany(entityGuid, companyId).ConfigureAwait(false);

                return isEntity ? applications : applications?.Where(a => a.Scope == ApplicationScope.Dossier);
            }
            catch (CloudConnectorApiException ex)
            {
                AddTreatError.AddError("Impossible de récupérer l'application", () => new
                {
                    companyId,
                    ex.StatusCode
                });

                return null;
            }
        }

        /// <summary>
        /// Makes the same remote call as GetCompanyApplicationsAsync but never filters by Scope.
        /// </summary>
        public async Task<IEnumerable<IApplication>> GetApplicationsAvailableForCompanyAsync(Guid entityGuid, Guid companyId)
        {
            try
            {
                return await CloudConnectorAzureClient.GetActivatedApplicationsForCompany(entityGuid, companyId).ConfigureAwait(false);
            }
            catch (CloudConnectorApiException ex)
            {
                AddTreatError.AddError("Impossible de récupérer l'application", () => new
                {
                    companyId,
                    ex.StatusCode
                });

                return null;
            }
        }

        /// <summary>
        /// Returns the organization cached by the constructor as a completed task. The result is
        /// null when no organization was activated at startup.
        /// </summary>
        public async Task<IEntityRole> GetActivatedOrganization()
        {
            return await Task.FromResult<IEntityRole>(Cache.Entity);
        }

        /// <summary>
        /// Answers from the cache only, with no remote call. It is true when at least one cached
        /// application of the company has exactly the given Type. Guid.Empty or a company with no
        /// cached list gives false.
        /// </summary>
        public bool IsCompanyApplicationActivated(Guid companyId, string type)
        {
            if (companyId == Guid.Empty)
            {
                return false;
            }

            var enabledApps = Cache
                .GetCompanyApplications(companyId)
                ?.Where(a => a.Application.Type == type)
                .ToList();

            if (enabledApps == null)
            {
                return false;
            }

            return enabledApps.Count > 0;
        }

        /// <summary>
        /// Enables an application for the whole site in a fixed order. First a type-specific
        /// activator is built and its options read, and its pre-check OnSiteEnablingAsync may
        /// cancel with false. Then the application is enabled remotely, its options pushed and the
        /// practice possibly updated. OnSiteEnabledAsync runs last. Errors from either client are
        /// logged and return false; other exceptions reach the caller.
        /// </summary>
        public async Task<bool> EnableApplication(IEntityRole accountancyPractice, IApplication application, string textCgu, string versionCgu)
        {
            var accountancyPracticeId = accountancyPractice.CloudConnectorId;
            var applicationId = application.Id;
            try
            {
                var activator = ApplicationActivatorFactory.CreateApplicationActivator(Logger, this, applicationId, application.Name, application.Type);
                // Options are read before the remote enable so that they can be pushed right after
                // it succeeds.
                var options = await activator.GetOptionsAsync().ConfigureAwait(false);

                if (!await activator.OnSiteEnablingAsync(accountancyPractice).ConfigureAwait(false))
                {
                    Logger.Error("Activate application canceled because pre process failed", () => new { accountancyPracticeId, applicationId });
                    return false;
                }

                PrivateApplicationCgu privateApplicationCgu = null;
                // Terms of use are sent only when both the text and the version are non-empty;
                // otherwise null is passed.
                if (!String.IsNullOrEmpty(textCgu) && !String.IsNullOrEmpty(versionCgu))
                {
                    privateApplicationCgu = new PrivateApplicationCgu(textCgu, versionCgu);
                }
                var result = await CloudConnectorClient.EnableApplicationAsync(accountancyPracticeId, applicationId, privateApplicationCgu).ConfigureAwait(false);
                // Options are pushed only for a successful enable that has at least one option.
                if (result && options != null && options.Any())
                {
                    await CloudConnectorAzureClient.SetOptionsAsync(accountancyPracticeId, applicationId, options).ConfigureAwait(false);
                }

                if (result)
                {
                    // Reads the current site's cloud information, which decides the practice
                    // update when the practice has no OctaveCode.
                    var site = SiteCoala.siteCoalaClass._LeSite().GetSite(false);
                    bool updateOrganization;
                    // With an OctaveCode the update always happens. Without one it needs either a
                    // non-empty AccountId while IsSfaActivated() is true, or any non-empty
                    // BusinessId. For example, an empty code with SFA off and a BusinessId set
                    // updates; an empty code with both ids empty or missing does not.
                    if (string.IsNullOrEmpty(accountancyPractice.OctaveCode))
                    {
                        var accountId = site?.SageBusinessCloudInfo?.AccountId;
                        var businessId = site?.SageBusinessCloudInfo?.BusinessId;
                        updateOrganization = (SiteCoala.siteCoalaClass._LeSite().SfaService.IsSfaActivated() && accountId.HasValue && accountId.Value != Guid.Empty)
                            || (businessId.HasValue && businessId.Value != Guid.Empty);
                    }
                    else
                    {
                        updateOrganization = true;
                    }

                    if (updateOrganization)
                    {
                        // A failed update is logged as info only and does not change the returned
                        // result.
                        var updatedOrganization = await CloudConnectorAzureClient.UpdateAccountancyPracticeById(accountancyPractice.CloudConnectorId, accountancyPractice.OctaveCode).ConfigureAwait(false);
                        if (!updatedOrganization)
                        {
                            AddTreatError.AddInfo("La mise à jour de l'accountacy practice n'a pas fonctionné", () => new { accountancyPracticeId, applicationId });
                        }
                    }

                    // The activator's post-step runs only after a successful remote enable, and
                    // after the optional practice update.
                    await activator.OnSiteEnabledAsync(accountancyPractice).ConfigureAwait(false);
                    Logger.Info("Activate application succeeded");
                }

                // False from EnableApplicationAsync skips the options, the update and the
                // post-step, and is returned as is.
                return result;
            }
            catch (CloudConnectorApiException ex)
            {
                AddTreatError.AddError("Impossible d'activer l'application", () => new
                {
                    accountancyPracticeId,
                    applicationId,
                    ex.StatusCode
                });

                return false;
            }
            catch (CloudConnectorAzureApiException ex)
            {
                AddTreatError.AddError("Impossible de créer l'option de l'application", () => new
                {
                    accountancyPracticeId,
                    applicationId,
                    ex.StatusCode
                });

                return false;
            }
        }

        /// <summary>
        /// Enables an application for one company. The company must first exist remotely. One
        /// without a CloudConnectorId is created under a new Guid, one whose id is unknown remotely
        /// is recreated under that same id, and otherwise it is used as is. Then, in order: the
        /// activator's company pre-check, a contract starting now in UTC, a push of the company
        /// details, and the local record and cache entry. OnCompanyEnabledAsync runs last. The
        /// result is true only when the contract was created.
        /// </summary>
        public async Task<bool> EnableCompanyApplication(IEntityRole accountancyPractice, ICompanyRole company, IApplication application, IApplicationEntity applicationEntity, string textCgu, string versionCgu)
        {
            // Any null argument is logged with an empty payload and returns false before anything
            // is sent.
            if (accountancyPractice == null
                || company == null
                || application == null
                || applicationEntity == null)
            {
                AddTreatError.AddError("Au moins un des paramètres est nul", () => new { });
                return false;
            }
            
            bool tmpResult = false;
            var applicationId = application.Id;
            
            if (company.CloudConnectorId == Guid.Empty)
            { 
                // ActivateCompany sets company.CloudConnectorId only on success, so the id is
                // checked below rather than tmpResult. Its CloudConnectorCompanyCreationException
                // is raised outside the try further down and reaches the caller.
                tmpResult = await ActivateCompany(company, Guid.NewGuid()).ConfigureAwait(false);
                
                if (company.CloudConnectorId == Guid.Empty)
                {
                    AddTreatError.AddError("Imposible de créer le dossier", () => new
                    {
                        accountancyPractice.CloudConnectorId,
                        siren = company.CompanyPerson?.Siren,
                        applicationId
                    });

                    return false;
                }
            }
            else if (!await CloudConnectorAzureClient.VerifyExistingCompany(accountancyPractice.CloudConnectorId, company.CloudConnectorId).ConfigureAwait(false))
            {
                // La company n'as pas pu être trouvé dans le cloud connector, on la recréer
                tmpResult = await ActivateCompany(company, company.CloudConnectorId).ConfigureAwait(false);
                
                // The company is recreated under its stored id, so the id already saved locally
                // stays the same one the remote side knows.
                if (!tmpResult)
                {
                    AddTreatError.AddError("Company not found", () => new { accountancyPractice.CloudConnectorId, siren = company.CompanyPerson?.Siren });

                    return false;
                }
            }
            else
            {
                // La company existe dans le cloud connector
                tmpResult = true;
            }

            try
            {   
                IApplicationActivator activator = ApplicationActivatorFactory.CreateApplicationActivator(Logger, this, applicationId, application.Name, application.Type);
                // The pre-check runs after the company exists remotely. False cancels before any
                // contract is created.
                if (!await activator.OnCompanyEnablingAsync(accountancyPractice, company).ConfigureAwait(false))
                {
                    Logger.Error("Activate company application canceled because pre process failed", () => new { accountancyPractice.CloudConnectorId, companyId = company.CloudConnectorId, applicationId });
                    return false;
                }

                if (tmpResult)
                {
                    bool result = false;
                    // Any failure while building or sending the contract is logged and returns
                    // false. The exception object itself is not kept.
                    try
                    {
                        // The application id goes through ToString here and back through
                        // Guid.Parse in CreateNewCloudConnectorContract, so the same value is
                        // stored.
                        var cloudConnectorContract = CreateNewCloudConnectorContract(accountancyPractice.CloudConnectorId, applicationId.ToString(), company.CloudConnectorId);
                        result = await CloudConnectorAzureClient.CreateContractAsync(accountancyPractice.CloudConnectorId, cloudConnectorContract).ConfigureAwait(false);
                    }
                    catch (Exception)
                    {
                        AddTreatError.AddError("Imposible de créer un nouveau contrat", () => new
                        {
                            accountancyPractice.CloudConnectorId,
                            siren = company.CompanyPerson?.Siren,
                            applicationId
                        });
                        return false;
                    }

                    if (result)
                    {
                        // Dans le cas où la LINK UP n'a pas pu être activé au préalable. On la met à jour
                        var updatedCompany = await CloudConnectorAzureClient.UpdateCompanyByIdAsync(accountancyPractice.CloudConnectorId, company.CloudConnectorId, company).ConfigureAwait(false);
                        // A failed company update is logged as info only, because the contract
                        // already exists.
                        if (!updatedCompany)
                        {
                            AddTreatError.AddInfo("La mise à jour de la company n'a pas fonctionné", () => new { CloudConnectorId = company.CloudConnectorId, applicationId });
                        }

                        // applicationEntity.ApplicationId must be a Guid string. The local
                        // company-application record is created only when the cache has no entry
                        // for that application.
                        var applicationFound = Cache.GetCompanyApplicationById(company.CloudConnectorId, new Guid(applicationEntity.ApplicationId));
                        if (applicationFound == null)
                        {
                            ApplicationsService.CreateCompanyApplication(applicationEntity);
                        }

                        // The cache key is the local application id. A null result, meaning no
                        // local description was found, leaves the cache unchanged.
                        var applicationRegistered = CreateActiveApplicationInstance(company.CloudConnectorId, applicationEntity);
                        if (applicationRegistered != null)
                        {
                            Cache.AddCompanyApplicationById(company.CloudConnectorId, applicationRegistered.LocalApplication.Id, applicationRegistered);
                        }

                        // The activator's post-step runs only after the contract was created and
                        // the cache was updated.
                        await activator.OnCompanyEnabledAsync(accountancyPractice, company).ConfigureAwait(false);
                        Logger.Info("Activate company application succeeded");

                        return true;
                    }
                }
				else
				{
                    return false;
                }
            }
            catch (CloudConnectorApiException ex)
            {
                AddTreatError.AddError("Impossible d'activer l'application du dossier", () => new
                {
                    accountancyPractice.CloudConnectorId,
                    companyId = company.CloudConnectorId,
                    applicationId,
                    ex.StatusCode
                });
                                
                return false;               
            }

            // Reached when the contract call returned false.
            return false;
        }
        
        /// <summary>
        /// Disables an application for the whole site. After the remote call succeeds, the local
        /// entity-application records are deleted by the string applicationId, and the activator
        /// built from application runs OnSiteDisabledAsync. applicationId and application must
        /// therefore name the same application. An API error is logged and gives false.
        /// </summary>
        public async Task<bool> DisableApplication(Guid accountancyPracticeId, string applicationId, IApplication application)
        {
            try
            {
                var result = await CloudConnectorClient.DisableApplicationAsync(accountancyPracticeId, applicationId).ConfigureAwait(false);
                if (result)
                {
                    ApplicationsService.DeleteEntitiesApplication(applicationId);

                    var activator = ApplicationActivatorFactory.CreateApplicationActivator(Logger, this, application.Id, application.Name, application.Type);
                    await activator.OnSiteDisabledAsync();
                }
                return result;
            }
            catch (CloudConnectorApiException ex)
            {
                AddTreatError.AddError("Impossible d'activer l'application", () => new
                {
                    accountancyPracticeId,
                    applicationId,
                    ex.StatusCode
                });

                return false;
            }
        }

        /// <summary>
        /// Disables an application for one company. On remote success the local record is deleted
        /// by institution id and application id, and the cache entry is removed. Menus, events and
        /// batch checks then no longer find that application for the company.
        /// </summary>
        public async Task<bool> DisableCompanyApplication(Guid accountancyPracticeId, Guid companyId, Guid applicationId, string institutionId)
        {
            try
            {
                var result = await CloudConnectorAzureClient.DisableCompanyApplication(accountancyPracticeId, companyId, applicationId).ConfigureAwait(false);
                if (result)
                {
                    ApplicationsService.DeleteCompanyApplication(institutionId, applicationId);
                    Cache.RemoveCompanyApplicationById(companyId, applicationId);

                    return true;
                }
                return false;
            }
            catch (CloudConnectorApiException ex)
            {
                AddTreatError.AddError("Impossible d'activer l'application", () => new
                {
                    accountancyPracticeId,
                    applicationId,
                    ex.StatusCode
                });

                return false;
            }
        }

        /// <summary>
        /// Creates the company remotely under the organization read fresh from ContactsService, not
        /// from Cache.Entity, and uses id as the company's remote id. On success the id is stored
        /// on the company and saved, and true is returned. False means the remote side declined. An
        /// API error is logged and rethrown as CloudConnectorCompanyCreationException with the
        /// original as inner exception.
        /// </summary>
        private async Task<bool> ActivateCompany(ICompanyRole company, Guid id)
        {
            var tmpIdOrganization = ContactsService.GetActivatedConnectorCloudEntity();
            Guid guidCompany = id;
            CloudConnectorCompany cloudConnectorCompany = CreateCloudConnectorCompany(tmpIdOrganization, company, guidCompany);

            try{
                if (await CloudConnectorAzureClient.ActivateCompany(tmpIdOrganization.CloudConnectorId, cloudConnectorCompany).ConfigureAwait(false))
                {
                    company.CloudConnectorId = guidCompany;
                    ContactsService.UpdateCompanyRole(company);

                    return true;
                }
            }
            catch (CloudConnectorApiException ex)
            {
                AddTreatError.AddError("Impossible de créer le dossier dans cloud connector", () => new
                {
                    ex.StatusCode,
                    ex.Message
                });

                throw new CloudConnectorCompanyCreationException("Can not create company for cloud connector", ex);
            }

            return false;
        }
        
        /// <summary>
        /// The contract starts at the current UTC time. applicationId must parse as a Guid.
        /// </summary>
        private CloudConnectorContract CreateNewCloudConnectorContract(Guid cloudConnectorId, string applicationId, Guid guidCompany)
        {
            var contract = new CloudConnectorContract()
            {
                AccountancyPracticeId = cloudConnectorId,
                ApplicationId = Guid.Parse(applicationId),
                CompanyId = guidCompany,
                StartDate = DateTime.UtcNow
            }; 
            
            return contract;
        }

        /// <summary>
        /// The company's remote record uses the SIREN as BusinessId. IsAccountancyPractice is true
        /// when the role is itself the entity.
        /// </summary>
        private CloudConnectorCompany CreateCloudConnectorCompany(IEntityRole entity, ICompanyRole role, Guid guidCompany)
        {
            return new CloudConnectorCompany
            {
                BusinessId = role.CompanyPerson.Siren,
                Name = role.CompanyPerson.Name,
                IsAccountancyPractice = role.IsEntity,
                AccountancyPracticeId = entity.CloudConnectorId,
                Id = guidCompany,
                ErmClientId = role.ErmId
            };
        }
        
        /// <summary>
        /// Copies the company person's contact fields into a Company with IsDeleted 0 and
        /// NoContract true. Capital is converted to decimal only when it has a value.
        /// </summary>
        private Company CreateLinkUpCompany(ICompanyRole role)
        {
            var linkupCompany = new Company()
            {
                Siren = role.CompanyPerson.Siren,
                Name = role.CompanyPerson.Name,
                ZipCode = role.CompanyPerson.ZipCode,
                WebSite = role.CompanyPerson.WebSite,
                Email = role.CompanyPerson.Email,
                Address1 = role.CompanyPerson.Address1,
                Address2 = role.CompanyPerson.Address2,
                City = role.CompanyPerson.City,
                ComplementCP = role.CompanyPerson.ComplementZipCode,
                Phone1 = role.CompanyPerson.Phone1,
                Phone2 = role.CompanyPerson.Phone2,
                Fax = role.CompanyPerson.Fax,
                IsDeleted = 0,
                NoContract = true
            };

            // Country is set only for a non-empty code. It holds the numeric "$key" of the country
            // whose "isoAlpha2" equals the code.
            string country = role.CompanyPerson.Country;
            if (!string.IsNullOrEmpty(country))
            {
                try
                {
                    country = country.ToUpper();
                    // The code is upper-cased before matching, so "fr" matches an "FR" entry. When
                    // nothing matches, the object is null, the indexer below throws, and the catch
                    // logs it and leaves Country unset.
                    var cloudConnectorCountry = LinkUpLocalService.GetCountries().FirstOrDefault(t => (string)t["isoAlpha2"] == country) as JObject;
                    var countryId = (int)cloudConnectorCountry["$key"];
                    linkupCompany.Country = countryId;
                }
                catch (Exception ex)
                {
                    AddTreatError.AddError("Erreur lors de la création dans LinkUp", ex, () => new { company = linkupCompany.Name, Name = linkupCompany.Name });
                }
            }

            if (role.CompanyPerson.Capital.HasValue)
            {
                linkupCompany.Capital = Convert.ToDecimal(role.CompanyPerson.Capital.Value);
            }

            return linkupCompany;
        }

        /// <summary>
        /// Prepares a company's cached applications and does nothing for a null company. A company
        /// with LinkUpEnabled but no CloudConnectorId first tries to recover the id from its SIREN,
        /// and stops with a debug log when that fails. A company without LinkUpEnabled and without
        /// an id reaches InitializeCompanyApplications, which returns at once on Guid.Empty.
        /// </summary>
        public async Task InitializeCompany(ICompanyRole company)
        {
            if (company != null)
            {
                if (company.LinkUpEnabled && company.CloudConnectorId == Guid.Empty)
                {
                    await RestoreCompanyCloudConnectorIdIfNeeded(company).ConfigureAwait(false);
                    if (company.CloudConnectorId == Guid.Empty)
                    {
                        Logger.Debug("Can not initialize company : CloudConnectorId is empty", () => new { });
                        return;
                    }
                }

                InitializeCompanyApplications(company.CloudConnectorId, company.InstitutionId);
            }
        }

        /// <summary>
        /// Loads the cache for a company once. The work is skipped when the service is off, in
        /// disconnected mode, or when the company or organization id is empty.
        /// IsInitializedForCompany prevents loading twice.
        /// </summary>
        private void InitializeCompanyApplications(Guid companyId, string institutionId)
        {
            if (!ServiceEnabled || DisconnectedMode || companyId == Guid.Empty || Cache.Entity == null || Cache.Entity.CloudConnectorId == Guid.Empty) return;

            if (!Cache.IsInitializedForCompany(companyId))
            {
                Logger.Debug("Initializing applications for company...", () => new { companyId });

                // The application entities are looked up by institution id, while the cache is
                // keyed by the remote company id.
                var applicationEntities = GetCompanyApplicationEntities(institutionId);

                Logger.Debug(string.Format("Applications entities for company : {0}", applicationEntities?.Count), () => new { companyId });

                var activeApplications = new List<ActiveApplication>();

                // Each entity becomes an ActiveApplication. Entities without a local description
                // give null and are dropped.
                applicationEntities.ForEach(a =>
                {
                    var activeApplication = CreateActiveApplicationInstance(companyId, a);
                    if (activeApplication != null)
                    {
                        activeApplications.Add(activeApplication);
                    }
                });

                Cache.SetCompanyApplications(companyId, activeApplications);
            }
        }

        /// <summary>
        /// Fetches an application's options for an organization. An Azure API error is logged at
        /// debug level as a missing option and any other error at error level, and both return an
        /// empty list.
        /// </summary>
        public async Task<List<ApplicationOption>> GetApplicationsOptions(Guid cloudConnectorId, Guid applicationId)
        {
            try
            {
                var applicationsOptions = await CloudConnectorAzureClient.GetOptionsAsync(cloudConnectorId, applicationId).ConfigureAwait(false);
                return applicationsOptions;
            }
            catch (CloudConnectorAzureApiException ex)
            {
                AddTreatError.AddDebug(String.Format("Pas d'option pour l'application {0}", applicationId), ex, () => new { cloudConnectorId });
                return new List<ApplicationOption>();
            }
            catch (Exception ex)
            {
                AddTreatError.AddError("Erreur lors de la récupération de l'option", ex, () => new { cloudConnectorId, applicationId });
                return new List<ApplicationOption>();
            }
        }

        /// <summary>
        /// Reads the options from the cache. On a miss they are fetched for the activated
        /// organization, blocking, and stored. After a failed fetch, the empty list returned by
        /// GetApplicationsOptions is stored like a real answer.
        /// </summary>
        public List<ApplicationOption> GetApplicationOptions(Guid applicationId)
        {
            var applicationOptions = Cache.GetApplicationOptions(applicationId);
            if (applicationOptions == null)
            {
                applicationOptions = GetApplicationsOptions(Cache.Entity.CloudConnectorId, applicationId).GetAwaiter().GetResult();
                Cache.SetApplicationOptions(applicationId, applicationOptions);
            }

            return applicationOptions;
        }

        /// <summary>
        /// Builds the cached runtime entry for one application entity. The local description is
        /// looked up by the entity's name first, and for private applications also by its Type.
        /// Null is returned when neither lookup finds one.
        /// </summary>
        private ActiveApplication CreateActiveApplicationInstance(Guid companyId, IApplicationEntity applicationEntity)
        {
            var applicationId = Guid.Parse(applicationEntity.ApplicationId);
            var applicationOptions = GetApplicationOptions(applicationId);
            var localApplication = LocalApplicationManager.GetLocalApplicationByName(applicationEntity.Name, applicationId, applicationOptions);

            // Applications private
            if (localApplication == null && applicationEntity.Private)
            {
                // Private applications get their local files from the template of their type, so
                // the Type is used as the lookup name.
                localApplication = LocalApplicationManager.GetLocalApplicationByName(applicationEntity.Type, applicationId, applicationOptions);
            }

            if (localApplication != null)
            {
                // The description's Name is replaced with the entity's name, which can differ from
                // the template name in the private-application fallback.
                localApplication.Name = applicationEntity.Name;

                // The factory receives the application type, the local description, the company id
                // and the organization id from Cache.Entity.
                var applicationInstance = ApplicationFactory.CreateApplication(applicationEntity.Type, localApplication, companyId, Cache.Entity.CloudConnectorId);
                if (applicationInstance != null)
                {
                    applicationInstance.Logger = Logger;
                }
                else
                {
                    Logger.Debug("Can't create application instance", () => new { applicationEntity.Name, applicationEntity.Type });
                }
                // An entry is returned even when no instance could be created; calls on its
                // ApplicationInstance skip it.
                return new ActiveApplication(applicationEntity, localApplication, applicationInstance, applicationOptions);
            }
            Logger.Debug("Local application not found", () => new { applicationEntity.Name });

            return null;
        }

        /// <summary>
        /// Hands contextGetter to every cached instance whose local Context equals contextName. The
        /// getter is stored, not invoked, here. Entries without an instance are skipped.
        /// </summary>
        public void SetCompanyApplicationsContext(Guid companyId, string contextName, Func<IContext> contextGetter)
        {
            if (!ServiceEnabled || DisconnectedMode || companyId == Guid.Empty) return;

            var activeApplications = Cache.GetCompanyApplications(companyId);
            if (activeApplications == null) return;

            activeApplications.Where(a => a.LocalApplication.Context == contextName && a.ApplicationInstance != null).ToList().ForEach(a =>
            {
                a.ApplicationInstance.ContextGetter = contextGetter;
            });
        }

        /// <summary>
        /// Attaches the view to each cached application whose user interface declares a window
        /// named editorName.
        /// </summary>
        public void SetCompanyApplicationsUiContext(Guid companyId, string editorName, IConnectorApplicationView view)
        {
            if (!ServiceEnabled || DisconnectedMode || companyId == Guid.Empty) return;

            var activeApplications = Cache.GetCompanyApplications(companyId);
            if (activeApplications == null) return;

            activeApplications.Where(a => a.LocalApplication?.UserInterface?.Windows?.Find(w => w.Name == editorName) != null).ToList().ForEach(a =>
            {
                a.ApplicationInstance?.AddView(editorName, view);
            });
        }

        /// <summary>
        /// Removes the view registered under editorName from the same applications that
        /// SetCompanyApplicationsUiContext reaches.
        /// </summary>
        public void RemoveCompanyApplicationsUiContext(Guid companyId, string editorName)
        {
            if (!ServiceEnabled || DisconnectedMode || companyId == Guid.Empty) return;

            var activeApplications = Cache.GetCompanyApplications(companyId);
            if (activeApplications == null) return;

            activeApplications.Where(a => a.LocalApplication?.UserInterface?.Windows?.Find(w => w.Name == editorName) != null).ToList().ForEach(a =>
            {
                a.ApplicationInstance?.RemoveView(editorName);
            });
        }

        /// <summary>
        /// Builds the menu-bar items for one editor from the windows named editorName across the
        /// company's cached applications. The result is null when the service is unavailable or the
        /// company is not cached, and an empty list when nothing matches.
        /// </summary>
        public List<IApplicationMenu> GetCompanyApplicationsMenusForEditor(Guid companyId, string editorName)
        {
            if (!ServiceEnabled || DisconnectedMode || companyId == Guid.Empty) return null;

            var activeApplications = Cache.GetCompanyApplications(companyId);
            // Applications without windows are skipped before flattening; the
            // null-conditionals protect a missing cache.
            var windows = activeApplications?.Where(a => a.LocalApplication?.UserInterface?.Windows != null).SelectMany(a => a.LocalApplication.UserInterface.Windows.Where(w => w.Name == editorName));
            var menus = windows?.SelectMany(w => w.MenuBarItems);

            // Each item is converted recursively, so sub-menus keep the same company.
            return menus?.Select(m => ConvertToApplicationMenu(m, companyId)).ToList();
        }

        /// <summary>
        /// Works like GetCompanyApplicationsMenusForEditor but flattens ToolBarItems instead of
        /// MenuBarItems.
        /// </summary>
        public List<IApplicationMenu> GetCompanyApplicationsToolBarItemsForEditor(Guid cloudConnectorIdCompany, string editorName)
        {
            if (!ServiceEnabled || DisconnectedMode || cloudConnectorIdCompany == Guid.Empty) return null;

            var activeApplications = Cache.GetCompanyApplications(cloudConnectorIdCompany);
            var windows = activeApplications?.Where(a => a.LocalApplication?.UserInterface?.Windows != null).SelectMany(a => a.LocalApplication.UserInterface.Windows.Where(w => w.Name == editorName));
            var menus = windows?.SelectMany(w => w.ToolBarItems);

            return menus?.Select(m => ConvertToApplicationMenu(m, cloudConnectorIdCompany)).ToList();
        }

        /// <summary>
        /// True when at least one cached application declares a window named editorName. A null or
        /// empty id, a disabled service or disconnected mode gives false.
        /// </summary>
        public bool IsCompanyApplicationsActivatedForEditor(Guid? cloudConnectorIdCompany, string editorName)
        {
            if (!ServiceEnabled || DisconnectedMode || cloudConnectorIdCompany == null || cloudConnectorIdCompany == Guid.Empty) return false;

            var activeApplications = Cache.GetCompanyApplications((Guid)cloudConnectorIdCompany);
            var windows = activeApplications?.Where(a => a.LocalApplication?.UserInterface?.Windows != null).SelectMany(a => a.LocalApplication.UserInterface.Windows.Where(w => w.Name == editorName));
            
            // With no cached list, windows is null, and the lifted comparison null > 0 evaluates
            // to false.
            return windows?.Count() > 0;
        }

        /// <summary>
        /// Turns one local menu item and its sub-items into an IApplicationMenu for the UI. The
        /// menu's application must be in the company's cache, because its Application is read from
        /// that entry. An empty m.Action leaves Action null.
        /// </summary>
        private IApplicationMenu ConvertToApplicationMenu(LocalApplicationMenu m, Guid companyId)
        {
            Func<Task> action = null;

            var app = Cache.GetCompanyApplicationById(companyId, m.ApplicationId);
            if (!string.IsNullOrEmpty(m.Action))
            {
                // The closure captures companyId and m, and looks up the cached instance only when
                // the action runs, so an application disabled since then is skipped.
                action = async () => { await ExecuteCompanyApplicationActionAsync(companyId, m.ApplicationId, m.Action, m.Window.Name).ConfigureAwait(false); };
            }

            var menuItems = m.MenuItems?.Select(si => ConvertToApplicationMenu(si, companyId)).ToList();

            return new ApplicationMenu()
            {
                Name = m.Name,
                Text = m.Text,
                Tooltip = m.Tooltip,
                Image = m.Image,
                Action = action,
                MenuItems = menuItems,
                Application = app.Application,
            };
        }

        /// <summary>
        /// Runs one named action, with the editor's window name, on a cached application instance.
        /// </summary>
        private async Task ExecuteCompanyApplicationActionAsync(Guid companyId, Guid applicationId, string actionName, string editorName)
        {
            if (!ServiceEnabled || DisconnectedMode || companyId == Guid.Empty) return;

            // When the application is not cached or has no instance, the null-conditional yields
            // a null Task and nothing is run.
            var task = Cache.GetCompanyApplicationById(companyId, applicationId)?.ApplicationInstance?.ExecuteActionAsync(actionName, editorName);
            if (task != null)
            {
                await task;
            }
        }

        /// <summary>
        /// Runs an action without an editor name and blocks on it. Nothing happens when the service
        /// is unavailable or the application has no cached instance.
        /// </summary>
        private void ExecuteCompanyApplicationAction(Guid companyId, Guid applicationId, string actionName)
        {
            if (!ServiceEnabled || DisconnectedMode || companyId == Guid.Empty) return;

            var activeApplication = Cache.GetCompanyApplicationById(companyId, applicationId);

            if (activeApplication?.ApplicationInstance == null)
            {
                return;
            }

            activeApplication.ApplicationInstance.ExecuteAction(actionName).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Runs the action named "resync" synchronously, with the same silent skips as
        /// ExecuteCompanyApplicationAction.
        /// </summary>
        public void Resync(Guid companyId, Guid applicationId)
        {
            ExecuteCompanyApplicationAction(companyId, applicationId, "resync");
        }

        /// <summary>
        /// Runs every event of type eventType declared in windows named editorName, across the
        /// company's cached applications. The events run one at a time, each awaited before the
        /// next starts, in the order the cache yields them.
        /// </summary>
        public async Task ExecuteCompanyApplicationsEventsForEditorAsync(Guid companyId, string editorName, string eventType)
        {
            if (!ServiceEnabled || DisconnectedMode || companyId == Guid.Empty) return;
            var windows = Cache.GetCompanyApplications(companyId)?.Where(a => a.LocalApplication?.UserInterface?.Windows != null).SelectMany(a => a.LocalApplication.UserInterface.Windows.Where(w => w.Name == editorName));
            var events = windows?.Where(w => w.Events != null).SelectMany(w => w.Events).Where(e => e.Type == eventType).ToList();
            if (events != null)
            {
                foreach (LocalApplicationEvent evt in events)
                {
                    // The event's own ApplicationId picks the instance, so an event declared by
                    // one application can only drive that application's instance.
                    await ExecuteCompanyApplicationActionAsync(companyId, evt.ApplicationId, evt.Action, evt.Window.Name);
                }
            }
        }

        /// <summary>
        /// Asks one cached instance how many batches are waiting. The count is 0 when the service
        /// is unavailable or there is no instance.
        /// </summary>
        private async Task<int> CheckWaitingBatches(Guid companyId, Guid applicationId)
        {
            if (!ServiceEnabled || DisconnectedMode || companyId == Guid.Empty) return 0;

            var app = Cache.GetCompanyApplicationById(companyId, applicationId);
            if (app?.ApplicationInstance == null)
            {
                return 0;
            }
            return await app.ApplicationInstance.CheckWaitingBatchesAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Maps application names to waiting-batch counts for the events of type eventType in
        /// windows named editorName. The cached entry's Name is the key, found by comparing its
        /// ApplicationId string with the event's Guid in string form.
        /// </summary>
        public async Task<Dictionary<string, int>> CheckWaitingBatchesForEditor(Guid companyId, string editorName, string eventType)
        {
            if (!ServiceEnabled || DisconnectedMode || companyId == Guid.Empty) return new Dictionary<string, int>();
            var activeApplications = Cache.GetCompanyApplications(companyId);

            var windows = activeApplications?.Where(a => a.LocalApplication?.UserInterface?.Windows != null).SelectMany(a => a.LocalApplication.UserInterface.Windows.Where(w => w.Name == editorName));
            var events = windows?.Where(w => w.Events != null).SelectMany(w => w.Events).Where(e => e.Type == eventType).ToList();
            var dic = new Dictionary<string, int>();
            if (events != null && events.Any())
            {
                foreach (LocalApplicationEvent evt in events)
                {
                    ActiveApplication app = activeApplications?.SingleOrDefault(a => a.Application.ApplicationId == evt.ApplicationId.ToString());
                    dic.Add(app?.Application.Name, await CheckWaitingBatches(companyId, evt.ApplicationId));
                }
            }
            return dic;
        }

        /// <summary>
        /// Collects the waiting-batch count of every cached application that has an instance.
        /// </summary>
        public async Task<Dictionary<string, int>> CheckWaitingBatches(Guid companyId)
        {
            if (!ServiceEnabled || DisconnectedMode || companyId == Guid.Empty) return new Dictionary<string, int>();

            var activeApplications = Cache.GetCompanyApplications(companyId);
            Dictionary<string, int> response = new Dictionary<string, int>();
            // GetCompanyApplications can return null for a company not yet initialized; an empty
            // response is returned then.
            if (activeApplications == null) return response;
            foreach (var app in activeApplications.Where(a => a.ApplicationInstance != null))
            {
                var resultAppWaitingBatches = await app.ApplicationInstance.CheckWaitingBatchesAsync().ConfigureAwait(false);
                // The key is the ApplicationId string, and the indexer overwrites rather than
                // throws when the same id appears again.
                response[app.Application.ApplicationId] = resultAppWaitingBatches;
            }

            return response;
        }

        /// <summary>
        /// Synchronously runs the action of each database event whose Type equals eventType and
        /// whose Cluster equals clusterType, for every cached application that declares database
        /// events.
        /// </summary>
        public void ExecuteCompanyApplicationsDatabaseEvents(Guid companyId, string eventType, string clusterType)
        {
            if (!ServiceEnabled || DisconnectedMode || companyId == Guid.Empty) return;
            var events = Cache.GetCompanyApplications(companyId)?.Where(a => a.LocalApplication?.Database?.Events != null).SelectMany(a => a.LocalApplication.Database.Events.Where(e => e.Type == eventType && e.Cluster == clusterType)).ToList();
            events?.ForEach(e =>
            {
                ExecuteCompanyApplicationAction(companyId, e.ApplicationId, e.Action);
            });
        }

        public void ExecuteCompanyApplicationsConfigurationEvents(Guid companyId, string eventType, Guid applicationId)
        {
            if (!ServiceEnabled || DisconnectedMode || companyId == Guid.Empty || applicationId == Guid.Empty) return;
            // The company's cache must hold this application. First finds it by comparing
            // ApplicationId with the Guid's string form, and only the first matching configuration
            // event's action runs.
            var events = Cache.GetCompanyApplications(companyId).First(app => app.Application.ApplicationId == applicationId.ToString()).LocalApplication?.Configuration?.Events?.
            Where(e => e?.Type == eventType)?.ToList();
            if (events != null && events.Any())
            {
                ExecuteCompanyApplicationAction(companyId, applicationId, events.First().Action);
            }
        }

        /// <summary>
        /// Runs two passes, both synchronous. First "inject" runs for the cached applications whose
        /// Context equals context, then "generate" runs for every cached application in any
        /// context. For example, with A in context X and B in context Y, context X runs inject A,
        /// generate A, generate B.
        /// </summary>
        public void ExecuteCompanyApplicationsInjectsThenGenerates(Guid companyId, string context)
        {
            if (!ServiceEnabled || DisconnectedMode || companyId == Guid.Empty) return;
            // Nothing runs when InitializeCompany has not yet filled the cache for the company.
            var activeApplications = Cache.GetCompanyApplications(companyId);
            if (activeApplications == null) return;
            foreach (ActiveApplication app in activeApplications.Where(a => a.LocalApplication.Context == context))
            {
                ExecuteCompanyApplicationAction(companyId, app.LocalApplication.Id, "inject");
            }

            foreach (ActiveApplication app in activeApplications)
            {
                ExecuteCompanyApplicationAction(companyId, app.LocalApplication.Id, "generate");
            }
        }

        /// <summary>
        /// Returns the Context of the first configuration event of type eventType for this
        /// application, or an empty string when there is none or the service is unavailable. As in
        /// ExecuteCompanyApplicationsConfigurationEvents, the application must be cached.
        /// </summary>
        public string GetCompanyApplicationsConfigurationEvents(Guid companyId, string eventType, Guid applicationId)
        {
            string context = string.Empty;
            if (!ServiceEnabled || DisconnectedMode || companyId == Guid.Empty || applicationId == Guid.Empty) return context;
            var events = Cache.GetCompanyApplications(companyId).First(app => app.Application.ApplicationId == applicationId.ToString()).LocalApplication?.Configuration?.Events?.
            Where(e => e?.Type == eventType)?.ToList();
            if (events != null && events.Any())
            {
                context = events.First().Context;
            }
            return context;
        }

        /// <summary>
        /// Collects the action names of all matching configuration events across the company's
        /// cached applications. The list can repeat a name and is empty when nothing matches.
        /// </summary>
        public List<string> GetCompanyApplicationsConfigurationEventsActionName(Guid companyId, string eventType)
        {
            var result = new List<string>();
            if (!ServiceEnabled || DisconnectedMode || companyId == Guid.Empty) return result; ;
            var events = Cache.GetCompanyApplications(companyId)?.
                Where(a => a.LocalApplication?.Configuration?.Events != null).
                SelectMany(a => a?.LocalApplication?.Configuration?.Events)?.Where(e => e?.Type == eventType)?.ToList();
            if (events == null) return result;

            events.ForEach(e => { result.Add(e.Action); });
            return result;
        }

        /// <summary>
        /// Delegates to the notification manager, which was built on RootDirectory.
        /// </summary>
        public bool IsNotifyImport(string companyCode)
        {
            return NotifManager.NotifyUser(companyCode);
        }

        /// <summary>
        /// Passes the application name, company code and batch id straight to the notification
        /// manager.
        /// </summary>
        public void UpdateNotifyJsonInject(string applicationName, string companyCode, string batchId)
        {
            NotifManager.UpdateNotifyInject(applicationName, companyCode, batchId);
        }

        /// <summary>
        /// Recovers a company's remote id only for plain companies; null or an IEntityRole gives
        /// Guid.Empty.
        /// </summary>
        private async Task<Guid> RestoreCompanyCloudConnectorIdIfNeeded(ICompanyRole company)
        {
            if (company == null || company is IEntityRole)
            {
                return Guid.Empty;
            }

            var cloudConnectorId = company.CloudConnectorId;
            if (cloudConnectorId == Guid.Empty)
            {
                // A company without a company person or a SIREN cannot be matched and gives
                // Guid.Empty.
                if (company.CompanyPerson == null || string.IsNullOrEmpty(company.CompanyPerson.Siren))
                {
                    return Guid.Empty;
                }

                // Recuperation du cloudConnectorId dans les linkUp du cabinet
                cloudConnectorId = await GetCompanyCloudConnectorIdFromSiren(company.CompanyPerson.Siren).ConfigureAwait(false);
                // The found id is saved on the company at once, so later calls skip the lookup.
                // When no id is found, the company's id stays empty and that empty id is returned.
                if (cloudConnectorId != Guid.Empty)
                {
                    company.CloudConnectorId = cloudConnectorId;
                    ContactsService.UpdateCompanyRole(company);
                }
            }

            return company.CloudConnectorId;
        }

        /// <summary>
        /// The SIREN lookup runs synchronously and is wrapped in a completed task.
        /// </summary>
        private Task<Guid> GetCompanyCloudConnectorIdFromSiren(string siren)
        {
            return Task.FromResult<Guid>(LinkUpLocalService.GetCompanyIdBySiren(siren));
        }

        private List<IApplicationEntity> GetCompanyApplicationEntities(string companyInstitutionId)
        {
            return ApplicationsService.GetCompanyApplications(companyInstitutionId);
        }

        /// <summary>
        /// Builds a private application object with a fresh Guid and sends nothing remotely.
        /// Enabled keeps its default.
        /// </summary>
        public IApplication NewApplication(string name, string description, string url, string logo, string type)
        {
            var application = new Application
            {
                Id = Guid.NewGuid(),
                Private = true,
                Type = type,
                Name = name,
                Description = description,
                Url = url,
                LogoUrl = logo
            };

            return application;
        }

        /// <summary>
        /// Builds a contact object only. CreatePrivateApplication needs it to be this concrete
        /// Contact type.
        /// </summary>
        public IContact NewApplicationContact(string lastName, string firstName, string email, string phoneNumber)
        {
           var contact = new Contact
           {
               LastName = lastName,
               FirstName = firstName,
               Email = email,
               PhoneNumber = phoneNumber
           };

            return contact;
        }

        /// <summary>
        /// Creates the local application from the template of the given type under the given name
        /// and id. Passing null as the last argument supplies no options. Only
        /// CloudConnectorApiException is caught and logged; any other exception reaches the caller.
        /// </summary>
        public void SerializeTemplatePrivateApplication(string name, Guid id, string type)
        {
            try
            {
                LocalApplicationManager.SetLocalApplicationFromTemplate(name, id, type, null);
            }
            catch (CloudConnectorApiException ex)
            {
                AddTreatError.AddError("Impossible d'activer l'application privée", ex, () => new
                {
                    name,
                    id = id.ToString(),
                    type
                });
            }
        }
    }
}
