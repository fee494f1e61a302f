using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using CalneLia.BusinessCloud.ClientManagement.IoC;
using CalneLia.BusinessCloud.Common;
using CalneLia.BusinessCloud.Erm.IoC;
using CalneLia.BusinessCloud.LedgerService.IoC;
using CalneLia.BusinessCloud.Organisation.IoC;
using CalneLia.Core.Log;
using CalneLia.Core.Model.Contact;
using CalneLia.Core.Services;
using CalneLia.Core.Model.Accounting;
using CalneLia.Core.Services.Accounting;
using CalneLia.CloudConnector.IoC;
using CalneLia.SharedAccounting.Services;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Site;
using CalneLia.MireVan.Services;
using CalneLia.MireVan.Services.Models;
using CalneLia.SfaConnector;
using CalneLia.SfaConnector.FolderManagement;
using CalneLia.SfaConnector.Forms;
using CalneLia.SfaConnector.IoC;
using CalneLia.SfaConnector.Migration.Folder;
using CalneLia.SfaConnector.Models;
using CalneLia.SfaConnector.Storage;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json.Linq;
using Tests.BusinessCloud;
using Xunit;

namespace Tests.Sfa
{
    /// <summary>The site settings are the process's: these tests switch them, so they run alone.</summary>
    [CollectionDefinition("Sfa site", DisableParallelization = true)]
    public class SfaSiteCollection
    {
    }

    /// <summary>The SFA connector's jobs through AddSfaServices and the cloud clients' registrations, against a local server.</summary>
    [Collection("Sfa site")]
    public class SfaConnectorTests
    {
        private static readonly Guid Tenant = Guid.NewGuid();
        private static readonly CancellationToken None = CancellationToken.None;

        /// <summary>The registrations as DependencyManager joins them, all clients pointed at the local server; the site in a folder of its own.</summary>
        private static ServiceProvider Services(LocalServer server, IContactsService contacts, params Company[] companies)
        {
            var site = Path.Combine(Path.GetTempPath(), "sfa-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(site, "local", "bin"));
            File.WriteAllLines(Path.Combine(site, "site.settings"), new[] { "RepertoireSite=" + site, "Collaborateurs=ADMIN:admin;AMARTIN:pw" });
            SiteSettings.Use(Path.Combine(site, "site.settings"));
            return new ServiceCollection()
                .AddSingleton(typeof(ILogger<>), typeof(Log4NetLogger<>))
                .AddSingleton<ILogFilenameResolver>(new LogFiles(site))
                .AddSingleton<ITokenResolver>(new SettingsTokenResolver(LocalServer.Token))
                .AddErmClient(server.BaseUrl)
                .AddLedgerServiceClient(server.BaseUrl)
                .AddSfaServices(server.BaseUrl)
                .AddOrganisationClient(server.BaseUrl)
                .AddClientManagementClient(server.BaseUrl)
                .AddTransient<IAccountingInjector, SharedAccountingInjector>()
                .AddCloudConnectorServices(server.BaseUrl + "sdata/cloudconnector")
                .AddSingleton<IContactsService>(contacts)
                .AddSingleton<ICompaniesService>(new Companies(companies))
                .AddTransient<ISfaClientCreationPresenter, SfaClientCreationPresenter>()
                .AddTransient<ISfaClientCreationView, ConfirmingView>()
                .AddSingleton<ISageControlOwnerResolver, NoOwner>()
                .AddTransient<IAppCredentialResolver, CalneLia.MireVan.IoC.AppCredentialResolver>()
                .BuildServiceProvider();
        }

        private static LocalServer.Answer Erm(LocalServer.Request r)
        {
            if (r.Url.Contains("/address-locales")) return new LocalServer.Answer { Json = new[] { new { id = Guid.NewGuid(), name = "FR" } }, Headers = { ["X-Page"] = "1", ["X-Total-Pages"] = "1" } };
            if (r.Url.EndsWith("/connect")) return new LocalServer.Answer { Status = 204 };
            if (r.Method == "POST") return LocalServer.Ok(new { id = NewId }, 201);
            if (r.Method == "GET") return LocalServer.Ok(new { id = r.Url.Split('/', '?')[5], name = "Dupont SAS" });
            return new LocalServer.Answer { Status = 204 };
        }

        private static readonly Guid NewId = Guid.NewGuid();

        [Fact]
        public void Settings_ReadTheirDefaultsFromCoalaIni_AndWriteTheProfileBack()
        {
            using var server = new LocalServer(Erm);
            using var services = Services(server, new Contacts());
            var ini = Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireSite(), "local", "bin", "coala.ini");
            File.WriteAllText(ini, "[Configuration]\r\nSFA_DEFAULT_FOLDER_GROUP=Clients 2024\r\n");

            var settings = services.GetRequiredService<ISfaSettingsService>();
            settings.SetDefaultUserProfile("Comptable");

            Assert.Equal("ENTITE", settings.GetDefaultEntityName());
            Assert.Equal("Clients 2024", settings.GetDefaultFolderGroup());
            Assert.Contains("SFA_DEFAULT_USER_PROFILE=Comptable", File.ReadAllText(ini));
        }

        [Fact]
        public void SfaService_ReadsItsStateFromStorage_KeepsThePurchaseCheck_AndAsksTheCloudForAccess()
        {
            using var server = new LocalServer(Erm);
            using var services = Services(server, new Contacts());
            var clientId = Guid.NewGuid();
            services.GetRequiredService<ISfaInfoStorage>().StoreAsync(new SfaInfo
            {
                ActivationStatus = SfaActivationStatus.Activated, IsSfaEnabled = true,
                ClientManagementProductInstance = new ProductInstanceInfo { Id = Guid.NewGuid(), TenantId = Tenant }
            }).Wait();

            var sfa = services.GetRequiredService<ISfaService>();

            Assert.True(sfa.IsSfaRegistered());
            Assert.True(sfa.IsSfaActivated());
            Assert.False(sfa.IsSfaAllowed());
            Assert.True(sfa.GetUserHasAccessToClientAsync(clientId).Result);
            Assert.False(sfa.GetUserHasAccessToClientAsync(Guid.Empty).Result);
            var sent = server.Requests.Single();
            Assert.StartsWith($"/v2/tenant/{Tenant}/clients/{clientId}?$expand=", sent.Url);
            Assert.Equal("Bearer " + LocalServer.Token, sent.Headers["Authorization"]);
        }

        [Fact]
        public void SfaService_AWithdrawnPurchaseDisablesSfa_AnUnchangedOneTouchesNothing()
        {
            using var server = new LocalServer(Erm);
            using var services = Services(server, new Contacts());
            var storage = services.GetRequiredService<ISfaInfoStorage>();
            storage.StoreAsync(new SfaInfo { ActivationStatus = SfaActivationStatus.Activated, IsSfaEnabled = true, ClientManagementProductInstance = new ProductInstanceInfo { Id = Guid.NewGuid(), TenantId = Tenant } }).Wait();
            var sfa = (SfaService)services.GetRequiredService<ISfaService>();
            var rights = SiteCoala.siteCoalaClass._LeSite().GestionDesDroits;
            void KeyChange(bool heldBefore)
            {
                // The host raises both events around a product key change.
                ((System.ComponentModel.CancelEventHandler)Field(typeof(SessionApplicationCoala), "ProductKeyChanging").GetValue(rights))(rights, new System.ComponentModel.CancelEventArgs());
                if (heldBefore) Field(typeof(SfaService), "isSfaPurchased").SetValue(sfa, true);
                ((EventHandler)Field(typeof(SessionApplicationCoala), "ProductKeyChanged").GetValue(rights))(rights, EventArgs.Empty);
            }

            KeyChange(heldBefore: false);
            Assert.True(sfa.IsSfaActivated());
            KeyChange(heldBefore: true);

            Assert.False(sfa.IsSfaActivated());
            Assert.False(storage.ReadAsync().Result.IsSfaEnabled);
            Assert.Empty(server.Requests);
        }

        private static System.Reflection.FieldInfo Field(Type type, string name) => type.GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

        [Fact]
        public void SfaService_CreatesTheFolderInTheCloudOnlyOnceActivated_AndSyncsItBackInbound()
        {
            using var server = new LocalServer(r => r.Method == "GET" && r.Url.Contains("/clients/") ? LocalServer.Ok(new { id = NewId, name = "Dupont et Fils", updatedAt = 1700000000000 }) : Erm(r));
            var contacts = new Contacts { Company = new Role("I1", new Person { Name = "Dupont SAS" }) };
            using var services = Services(server, contacts, new Company { Code = "DUPONT", Name = "Dupont SAS", IdEtablissement = "I1", LegalPerson = "Personne morale" });
            var sfa = services.GetRequiredService<ISfaService>();
            var site = SiteCoala.siteCoalaClass._LeSite();
            site.SetSfaService(sfa);
            SiteCoala.siteCoalaClass.Connecter("ADMIN", "admin");
            try
            {
                Assert.False(sfa.CreateSfaFolder("DUPONT"));
                Assert.Empty(server.Requests);
                services.GetRequiredService<ISfaInfoStorage>().StoreAsync(new SfaInfo
                {
                    ActivationStatus = SfaActivationStatus.Activated, IsSfaEnabled = true,
                    ClientManagementProductInstance = new ProductInstanceInfo { Id = Guid.NewGuid(), TenantId = Tenant }, DesktopProductInstance = new ProductInstanceInfo { ProductCode = "ge" }
                }).Wait();

                Assert.True(sfa.CreateSfaFolder("DUPONT"), LogFiles.Read());
                Assert.Equal(new[] { "GET", "POST", "POST" }, server.Requests.Select(r => r.Method));
                Assert.Equal("Dupont SAS", (string)JObject.Parse(server.Requests[1].Body)["name"]);

                ((Role)contacts.Company).ErmId = NewId;
                sfa.InboundSyncSfaFolder(NewId);
                for (var i = 0; i < 100 && contacts.Updated.Count < 2; i++) Thread.Sleep(50);

                Assert.StartsWith($"GET /v2/tenant/{Tenant}/clients/{NewId}?$expand=", server.Requests[3].Method + " " + server.Requests[3].Url);
                Assert.Equal("Dupont et Fils", contacts.Updated.Last().CompanyPerson.Name);
            }
            finally
            {
                site.SetSfaService(new SfaServiceOff());
                SiteCoala.siteCoalaClass._CollaborateurConnecte_(null);
            }
        }

        [Theory]
        [InlineData("12, bis rue de la Paix", 12, "Bis", "rue de la Paix", "12 Bis rue de la Paix")]
        [InlineData("3 B avenue Foch", 3, "B", "avenue Foch", "3 B avenue Foch")]
        [InlineData("rue Bis", null, null, "rue Bis", "rue Bis")]
        [InlineData(" ", null, null, null, "")]
        public void AddressLine_SplitsIntoNumberSuffixAndStreet_AndJoinsBack(string line, int? number, string bister, string street, string joined)
        {
            var parts = GeErmAddressConverter.TryExtractAddressValues(line);

            Assert.Equal((number, bister, street), parts);
            Assert.Equal(joined, GeErmAddressConverter.CalculateAddress(parts.number?.ToString(), parts.bister, parts.address1));
        }

        [Fact]
        public void FolderUpdater_PushesTheLocalChangesToTheCloudClient_AndKeepsTheirIds()
        {
            using var server = new LocalServer(Erm);
            using var services = Services(server, new Contacts());
            var client = Guid.NewGuid();
            var context = new SfaFolderSyncContext { ClientId = client };

            services.GetRequiredService<ISfaFolderUpdater>().UpdateErmClientFromContactAsync(Tenant, client, context, new Role("I1", new Person { Email = "contact@dupont.fr", LegalPerson = "Personne physique" }), None).Wait();

            var prefix = $"/v2/tenant/{Tenant}/clients/{client}";
            Assert.Equal(new[] { "GET /v1/tenant/" + Tenant + "/address-locales?page=1&page-items=25", "PUT " + prefix + "/sub-type", "POST " + prefix + "/email-addresses" },
                server.Requests.Select(r => r.Method + " " + r.Url));
            Assert.Equal("e09ab723-0ffc-a307-6695-98dd23c694cc", (string)JObject.Parse(server.Requests[1].Body)["subType"]["id"]);
            Assert.Equal("contact@dupont.fr", (string)JObject.Parse(server.Requests[2].Body)["emailAddress"]);
            Assert.Equal(NewId, context.EmailId);
            Assert.NotNull(context.EmailHash);
        }

        [Fact]
        public void FoldersRepository_CreatesTheLocalFolderOfANewCloudClient_InTheGroupChosen_AndFindsItAgain()
        {
            using var server = new LocalServer(Erm);
            using var services = Services(server, SiteCoala.siteCoalaClass._LeSite().ContactsService);
            var clients = new CalneLia.Kernel.Model.Dossier.GroupeDeDossiers();
            clients.Valeurs["nom"] = "Clients";
            SiteCoala.siteCoalaClass._LeSite().GroupesDossiers.Clear(); // groups other tests left on the site
            SiteCoala.siteCoalaClass._LeSite().GroupesDossiers.Add(new CalneLia.Kernel.Model.Dossier.GroupeDeDossiers());
            SiteCoala.siteCoalaClass._LeSite().GroupesDossiers.Add(clients);
            var clientId = Guid.NewGuid();

            var repository = services.GetRequiredService<ISfaFoldersRepository>();
            var company = repository.GetOrCreateFolderByErmClientIdAsync(Tenant, clientId, None).Result;

            Assert.StartsWith($"/v2/tenant/{Tenant}/clients/{clientId}?$expand=", server.Requests.Single().Url);
            var folder = clients.Dossiers.Cast<CalneLia.Kernel.Model.Dossier.Dossier>().Single();
            Assert.Equal(("DUPONTSAS", "Dupont SAS"), (folder.Code, folder.Nom));
            Assert.Equal(folder.DossierPermanent.Valeurs["sGuid"], company.InstitutionId);
            Assert.Equal(clientId, company.ErmId);
            Assert.Equal("Dupont SAS", company.CompanyPerson.Name);
            // a second link of the same client finds that folder
            Assert.Equal(company.InstitutionId, repository.GetOrCreateFolderByErmClientIdAsync(Tenant, clientId, None).Result.InstitutionId);
            Assert.Single(clients.Dossiers);
        }

        [Fact]
        public void Migrator_CreatesTheCloudClient_StoresItsId_AndLinksTheProduct()
        {
            using var server = new LocalServer(Erm);
            var contacts = new Contacts { Company = new Role("I1", new Person { Name = "Dupont SAS", Phone1 = "0102030405" }) };
            using var services = Services(server, contacts);
            var info = new SfaInfo { ClientManagementProductInstance = new ProductInstanceInfo { TenantId = Tenant }, DesktopProductInstance = new ProductInstanceInfo { ProductCode = "ge" } };
            var company = new Company { Code = "DUPONT", Name = "Dupont SAS", IdEtablissement = "I1", LegalPerson = "Personne morale" };

            Assert.True(services.GetRequiredService<ISfaFolderMigrator>().MigrateFoldersAsync(info, new[] { company }, None).Result, LogFiles.Read());

            Assert.Equal(new[] { "GET", "POST", "POST" }, server.Requests.Select(r => r.Method));
            var created = JObject.Parse(server.Requests[1].Body);
            Assert.Equal("Dupont SAS", (string)created["name"]);
            Assert.Equal("0102030405", (string)created["phoneNumbers"][0]["number"]);
            Assert.Equal($"/v1/tenant/{Tenant}/clients/{NewId}/products/ge/connect", server.Requests[2].Url);
            Assert.Equal(NewId, contacts.Updated.Single().ErmId);
        }

        [Fact]
        public void UsersRepository_FindsTheCollaboratorByEmail_AndSyncsItFromTheCloudUser()
        {
            var userId = Guid.NewGuid();
            using var server = new LocalServer(r => LocalServer.Ok(new
            {
                id = userId, email = "a.martin@cabinet.fr", firstName = "Anne", lastName = "Martin", createdAt = "2024-01-02T10:00:00+00:00",
                userAuths = new[] { new { userId, providerType = "CloudId", principalId = "auth0|abc" } }
            }));
            var person = new CollaboratorPerson { Code = "AMARTIN", Email = "a.martin@cabinet.fr" };
            var contacts = new Contacts { Collaborator = new CollaboratorRole(person) };
            using var services = Services(server, contacts);

            var collaborator = services.GetRequiredService<ISfaUsersRepository>().GetOrCreateCollaboratorAsync("auth0|abc", userId, null, None).Result;

            Assert.Equal($"/v1/users/{userId}", server.Requests.Single().Url);
            Assert.Equal("AMARTIN", collaborator.Nom);
            Assert.Equal(("abc", "Anne Martin", userId), (person.CloudId, person.FullName, person.OrgServiceUserId));
            Assert.Same(person, contacts.UpdatedPersons.Single());
        }

        [Fact]
        public void SfaUsersRepository_CreatesTheCollaboratorOfANewCloudUser_UnderAFreeName_LinkedToIt()
        {
            var userId = Guid.NewGuid();
            using var server = new LocalServer(r => LocalServer.Ok(new
            {
                id = userId, email = "anne.martin@autre.fr", firstName = "Anne", lastName = "Martin", createdAt = "2024-01-02T10:00:00+00:00",
                userAuths = new[] { new { userId, providerType = "CloudId", principalId = "auth0|xyz" } }
            }));
            var contacts = new Contacts();
            using var services = Services(server, contacts);

            var collaborator = services.GetRequiredService<ISfaUsersRepository>().GetOrCreateCollaboratorAsync("auth0|xyz", userId, null, None).Result;

            Assert.Equal($"/v1/users/{userId}", server.Requests.Single().Url);
            Assert.Equal("AMARTIN1", collaborator.Nom);
            Assert.Equal("AMARTIN1", SiteCoala.siteCoalaClass._LeSite().CollaborateurDeNom_("AMARTIN1").Nom);
            var person = contacts.UpdatedPersons.Single();
            Assert.Equal(("AMARTIN1", "xyz", userId, "anne.martin@autre.fr", "Anne Martin"), (person.Code, person.CloudId, person.OrgServiceUserId, person.Email, person.FullName));
        }

        [Fact]
        public void Ledger_PullsTheYearsAndSalesEntries_InjectsThem_AndArchivesTheReport()
        {
            Guid business = Guid.NewGuid(), tenant = Guid.NewGuid(), year = Guid.NewGuid(), nextYear = Guid.NewGuid(), month = Guid.NewGuid(), entry = Guid.NewGuid(), line1 = Guid.NewGuid(), line2 = Guid.NewGuid();
            var fy = new { id = year, startDate = "2023-01-01T00:00:00+00:00", endDate = "2023-12-31T00:00:00+00:00", periods = new[] { new { id = month, periodPostingType = "Normal" }, new { id = Guid.NewGuid(), periodPostingType = "Closing" } } };
            var header = new { id = entry, date = "2023-03-01T00:00:00", reference = "FA0001", journalCode = "VT" };
            using var server = new LocalServer(r =>
                r.Url.Contains("/product-instances") ? new LocalServer.Answer { Json = new[] { new { id = Guid.NewGuid(), businessId = business, tenantId = tenant, productCode = "eureka", productType = "Client", status = "Active", productLicenses = new[] { new { productLicenseType = "sage_active_starter_client_edition" } } } }, Headers = { ["X-Page"] = "1", ["X-Total-Pages"] = "1" } }
                : r.Url.Contains("/ledger-entry-items") ? LocalServer.Ok(new[] { new { id = line1, ledgerEntry = header, ledgerAccountCode = "411000", description = "Client Dupont", debit = 120m, credit = 0m }, new { id = line2, ledgerEntry = header, ledgerAccountCode = "706000", description = "Client Dupont", debit = 0m, credit = 120m } })
                : r.Url.Contains("/financial-years/" + year) ? LocalServer.Ok(fy)
                : r.Url.Contains("/financial-years") ? LocalServer.Ok(new object[] { fy, new { id = nextYear, startDate = "2024-01-01T00:00:00+00:00", endDate = "2024-12-31T00:00:00+00:00" } })
                : new LocalServer.Answer());
            using var services = Services(server, new Contacts());
            SiteCoala.siteCoalaClass.Connecter("ADMIN", "admin");
            var period = new Tests.SharedAccounting.FakePeriod { CompanyCode = "LEDGER" + Guid.NewGuid().ToString("N").Substring(0, 6) };
            period.CreateJournal("VT", "Ventes", 'V', Guid.Empty);
            period.CreateAccount("411000", "Clients", Guid.Empty, false);
            period.CreateAccount("706000", "Prestations", Guid.Empty, false);
            var ledger = services.GetRequiredService<ILedgerService>();

            ledger.SyncAccountingFromActiveAsync(ledger.GetSyncContextForActiveAsync(business, None).Result, period, None).Wait();

            var sent = server.Requests.Select(r => r.Method + " " + r.Url).ToList();
            Assert.Equal($"GET /v1/tenant/{tenant}/financial-years?$filter=StartDate ge 2023-01-01&$orderby=StartDate", sent[1]);
            Assert.Equal($"GET /v1/tenant/{tenant}/financial-years/{year}", sent[2]);
            Assert.Equal($"GET /v1/tenant/{tenant}/ledgers/c7e35751-af65-6793-9ea0-7052f30f0a6e/financial-years/{year}/periods/{month}/ledger-entry-items?$filter=Transaction.Category eq SalesInvoice&$orderby=LedgerEntry.Date&$expand=RelatedObjects", sent[3]);
            Assert.Equal("POST /sdata/cloudconnector/imports/report/$publish", sent[4]);
            Assert.Equal(5, sent.Count);
            Assert.Equal(nextYear, period.GetAccounting().CreatedPeriods.Single().PeriodUuid);
            Assert.Equal(new[] { line1.ToString(), line2.ToString() }, period.JournalList.Single().LineList.Select(l => l.Uuid));
            Assert.Equal(new[] { 120.0, 0.0 }, period.JournalList.Single().LineList.Select(l => l.Debit()));
            Assert.Equal(1, period.Commits);
            var archived = JObject.Parse(server.Requests[4].Body);
            Assert.Equal(("Active", period.CompanyCode), ((string)archived["applicationName"], (string)archived["company"]));
            Assert.Equal(2, CalneLia.Core.CloudConnector.RefDicoCloudConnectorResults.GetDicoCloudConnectorResults().GetOneCloudConnectorResults(business).EntriesCounter.Added);
        }

        [Fact]
        public void Ledger_SyncIsEnabledOnlyForTheActiveInstanceOfTheBusiness()
        {
            var business = Guid.NewGuid();
            var tenant = Guid.NewGuid();
            using var server = new LocalServer(r => new LocalServer.Answer
            {
                Json = new object[]
                {
                    new { id = Guid.NewGuid(), businessId = business, tenantId = Guid.NewGuid(), productCode = "eureka", productType = "Client", status = "Suspended", productLicenses = new[] { new { productLicenseType = "sage_active_starter_client_edition" } } },
                    new { id = Guid.NewGuid(), businessId = business, tenantId = tenant, productCode = "eureka", productType = "Client", status = "Active", productLicenses = new[] { new { productLicenseType = "sage_active_starter_client_edition" } } }
                },
                Headers = { ["X-Page"] = "1", ["X-Total-Pages"] = "1" }
            });
            using var services = Services(server, new Contacts());
            var ledger = services.GetRequiredService<ISfaService>() is SfaService sfa ? sfa.LedgerService : null;

            var context = ledger.GetSyncContextForActiveAsync(business, None).Result;
            var none = ledger.GetSyncContextForActiveAsync(Guid.Empty, None).Result;

            Assert.Equal($"/v2/businesses/{business}/product-instances?page=1&page-items=500", server.Requests.Single().Url);
            Assert.True(context.Enabled, LogFiles.Read());
            Assert.Equal(tenant, context.TenantId);
            Assert.False(none.Enabled);
        }

        [Theory]
        [InlineData("75001", "12", true)]
        [InlineData("00123", "12", false)]
        [InlineData("99000", "12", false)]
        [InlineData("", "", false)]
        [InlineData("69003", "12b", false)]
        public void PracticeAddress_FollowsTheFrenchRules(string postCode, string houseNumber, bool valid)
        {
            var validator = new ServiceCollection().AddTransient<FluentValidation.IValidator<PracticeInfo>, CalneLia.SfaConnector.Validators.PracticeInfosValidator>()
                .BuildServiceProvider().GetRequiredService<FluentValidation.IValidator<PracticeInfo>>();

            var result = validator.Validate(new PracticeInfo { Name = "Cabinet Martin", Address = new Address { HouseNumber = houseNumber, Address1 = "rue de la Paix", PostCode = postCode, City = "Paris" } });

            Assert.Equal(valid, result.IsValid);
        }

        /// <summary>The host's contacts (the site's by default) with the company and collaborator the test gives; records the updates.</summary>
        private class Contacts : SiteContactsService, IContactsService
        {
            public ICompanyRole Company;
            public ICollaboratorRole Collaborator;
            public List<ICompanyRole> Updated = new List<ICompanyRole>();
            public List<ICollaboratorPerson> UpdatedPersons = new List<ICollaboratorPerson>();

            public new ICompanyRole GetCompanyByInstitutionId(object institutionId) => Company?.InstitutionId == (string)institutionId ? Company : null;
            public new ICompanyRole GetCompanyByErmClientId(Guid ermClientId) => Company?.ErmId == ermClientId ? Company : null;
            public new void UpdateCompanyRole(ICompanyRole company) => Updated.Add(company);
            public new ICollaboratorRole GetCollaboratorByAuth0(string auth0) => null;
            public new ICollaboratorRole GetCollaboratorByEmail(string email) => Collaborator?.CollaboratorPerson.Email == email ? Collaborator : null;
            public new void UpdateCollaboratorPerson(ICollaboratorPerson person) => UpdatedPersons.Add(person);
        }

        private class Companies : ICompaniesService
        {
            private readonly Company[] companies;
            public Companies(Company[] companies) { this.companies = companies; }
            public void EnsureMongoMode() { }
            public IEnumerable<Company> GetCompanies() => companies;
            public Company GetCompanyByCode(string code) => companies.FirstOrDefault(c => c.Code == code);
        }

        /// <summary>The user confirms the proposed folder group (the settings' default, else "Clients").</summary>
        private class ConfirmingView : ISfaClientCreationView
        {
            public string ClientName { set { } }
            public IEnumerable<string> FolderGroups { set { } }
            public string FolderGroup { get; set; }
            public bool ShowDialog(System.Windows.Forms.IWin32Window owner) { FolderGroup = string.IsNullOrEmpty(FolderGroup) ? "Clients" : FolderGroup; return true; }
        }

        private class NoOwner : ISageControlOwnerResolver
        {
            public System.Windows.Forms.IWin32Window ResolveOwner() => null;
        }

        /// <summary>Each log category to its file in the test's site folder (as DependencyManager's resolver does in the temp folder).</summary>
        private class LogFiles : ILogFilenameResolver
        {
            private static string folder;
            public LogFiles(string site) { folder = site; }
            public string Resolve(string category) => Path.Combine(folder, category + ".log");
            public static string Read() => string.Join("\n", Directory.GetFiles(folder, "*.log").Select(File.ReadAllText));
        }

        private class Role : ICompanyRole
        {
            public Role(string institutionId, ICompanyPerson person) { InstitutionId = institutionId; CompanyPerson = person; }
            public string Id => InstitutionId;
            public string InstitutionId { get; }
            public Guid CloudConnectorId { get; set; }
            public ICompanyPerson CompanyPerson { get; }
            public bool IsEntity => false;
            public Guid? ErmId { get; set; }
            public bool LinkUpEnabled => false;
            public string DisplayName => CompanyPerson?.Name;
        }

        private class Person : ICompanyPerson
        {
            public string Siren { get; set; } public string Name { get; set; } public string ZipCode { get; set; } public string WebSite { get; set; }
            public string Email { get; set; } public string Address1 { get; set; } public string Address2 { get; set; } public string City { get; set; }
            public string ComplementZipCode { get; set; } public string Phone1 { get; set; } public string Phone2 { get; set; } public string Fax { get; set; }
            public string Country { get; set; } public double? Capital { get; set; } public string LegalPerson { get; set; } public string LegalForm { get; set; }
            public string Ape { get; set; } public string Siret { get; set; } public string Rcs { get; set; } public string CellPhone { get; set; }
            public string WorkPhone { get; set; } public ICompanyAddress TradingAddress { get; set; } public ICompanyAddress BillingAddress { get; set; }
            public ICompanyAddress RegisteredAddress { get; set; }
            public string FullName => Name;
        }

        private class CollaboratorPerson : ICollaboratorPerson
        {
            public string Code { get; set; } public string FirstName { get; set; } public string LastName { get; set; } public string Email { get; set; }
            public string CloudId { get; set; } public string FullName { get; set; } public Guid OrgServiceUserId { get; set; } public DateTimeOffset? LastSyncWithErm { get; set; }
            public string Id => Code;
        }

        private class CollaboratorRole : ICollaboratorRole
        {
            public CollaboratorRole(ICollaboratorPerson person) { CollaboratorPerson = person; }
            public string Id => CollaboratorPerson.Code;
            public string DisplayName => CollaboratorPerson.Code;
            public ICollaboratorPerson CollaboratorPerson { get; }
            public bool IsCloudConnectorAdministrator { get; set; }
            public string IsCloudConnectorAdministratorKeyName => "";
            public bool IsLinkUpActivated { get; set; }
            public bool IsLinkupAdministrator { get; set; }
            public bool IsCabinetAdministrator { get; set; }
            public bool IsCabinetAdministratorManagementRight { get; set; }
            public bool IsCabinetAdministratorPasswordRight { get; set; }
        }
    }
}
