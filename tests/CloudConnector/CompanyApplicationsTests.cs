/*
 * Tests the per-company side of the connector service. This covers setting up a company's
 * applications from definition files under a temporary site root, running their injects and
 * generates against a batch served by a test server, and enabling an application for a company the
 * cloud does not know yet. It also covers keeping enabled applications across a rebuilt service.
 * NewServer routes every call these flows make, WriteDefinitions lays down the definition files,
 * and NewSite prepares the host fake with three company applications. Each test builds the service
 * with Setup.NewService, drives it, then checks the bodies the server recorded and the host's log.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using CalneLia.Core.CloudConnector;
using CalneLia.Core.Model.Accounting;
using CalneLia.Core.Model.CloudConnector;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Accounting;
using CalneLia.Kernel.Model.Site;
using CalneLia.CloudConnector.Services;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests.CloudConnector
{
    public class CompanyApplicationsTests
    {
        /// <summary>
        /// Inline image data for the import definition's image resource; the menu test expects an
        /// image of width 1 read from it.
        /// </summary>
        private const string Png = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNk+M9QDwADhgGAWjR9awAAAABJRU5ErkJggg==";

        /// <summary>The host's accounting period: it gives itself as the context of every batch.</summary>
        private class PeriodContext : ExerciceComptable, IAccountingPeriodReference
        {
            /// <summary>
            /// Every lookup succeeds with this period as the context and the requested type as its
            /// identifier, whatever dates are asked for.
            /// </summary>
            public FindContextResult FindContext(string type, DateTime? startDate, DateTime? endDate) =>
                new FindContextResult { ContextFound = true, Context = this, ContextIdentifier = type };
        }

        /// <summary>
        /// Writes three definitions. The local import one has a generator, an injector and a Saisie
        /// window menu. The global export one has a generator only, and the global custom one has
        /// neither. File.WriteAllText creates no folders, so this relies on Setup.NewSite having
        /// made both connecteurs folders.
        /// </summary>
        private static void WriteDefinitions(string root)
        {
            // The menu item ties the text Importer to the inject action and to the image resource
            // named import, and the menu asserts read both back.
            File.WriteAllText(Path.Combine(root, "local", "connecteurs", "compta_import.json"), new JObject
            {
                ["name"] = "modèle", ["context"] = "Accounting", ["injector"] = new JObject { ["name"] = "inj" }, ["generator"] = new JObject { ["name"] = "gen" },
                ["ui"] = JObject.Parse("{\"windows\":[{\"name\":\"Saisie\",\"menubarItems\":[{\"name\":\"m1\",\"text\":\"Importer\",\"action\":\"inject\",\"image\":\"import\"}]}],"
                    + "\"resources\":[{\"name\":\"import\",\"type\":\"image\",\"rawData\":\"" + Png + "\"}]}")
            }.ToString());
            File.WriteAllText(Path.Combine(root, "global", "connecteurs", "export_compta.json"), "{\"context\":\"Export\",\"ui\":{},\"generator\":{\"name\":\"gen\"}}");
            File.WriteAllText(Path.Combine(root, "global", "connecteurs", "custom.json"), "{\"context\":\"Accounting\",\"ui\":{}}");
            Directory.CreateDirectory(Path.Combine(root, "local", "connecteurs", "custom"));
        }

        /// <summary>
        /// One balanced batch of two lines; the archive report and the status call must each echo
        /// it under read.
        /// </summary>
        private const string Batch = "{\"lignes\":[{\"compte\":\"411000\",\"debit\":120.0},{\"compte\":\"706000\",\"credit\":120.0}]}";

        /// <summary>
        /// Queue paths are built from the import application, organisation and company ids. The
        /// enabling tests pass Guid.Empty for company and batch because they read no batches.
        /// </summary>
        private static TestServer NewServer(Guid org, Guid company, Guid import, Guid batch)
        {
            string queue = $"/azure/v1/applications/{import}/accountancypractices/{org}/companies/{company}";
            return new TestServer(r =>
            {
                var route = r.Method + " " + r.Path;
                if (route == $"GET /sdata/cloudconnector/organizations('{org}')/token") return new TestServer.Reply { Body = "\"tok\"" };
                // Every options request gets an empty list, whatever the application.
                if (r.Method == "GET" && r.Path.EndsWith("/options")) return new TestServer.Reply { Body = "[]" };
                // The next outgoing batch comes with its id, its type and a file name in headers,
                // and the batch JSON as its body.
                if (route == "GET " + queue + "/queues/out/batches/next")
                    return new TestServer.Reply { Body = Batch, Headers = { ["Batch-Id"] = batch.ToString(), ["Batch-Type"] = "AccountingPeriod", ["Content-Disposition"] = "attachment; filename=batch.json" } };
                // Acknowledging answers 204 with no body.
                if (route == $"PUT {queue}/queues/out/batches/{batch}/acknowledge") return new TestServer.Reply { Status = 204 };
                if (route == $"PUT {queue}/batches/{batch}/status") return new TestServer.Reply();
                if (route == "POST /sdata/cloudconnector/imports/report/$publish") return new TestServer.Reply();
                if (r.Method == "POST" && r.Path.EndsWith("/accounting/periods")) return new TestServer.Reply();
                // Any POST under the organisation's companies path succeeds, so company creation
                // works for whatever id the service picks.
                if (r.Method == "POST" && r.Path.StartsWith($"/azure/v1/accountancypractices/{org}/companies/")) return new TestServer.Reply();
                if (route == $"POST /azure/v1/accountancypractices/{org}/contracts") return new TestServer.Reply();
                // Each contract read returns a fresh random id.
                if (r.Method == "GET" && r.Path.EndsWith("/contract")) return new TestServer.Reply { Body = "{\"id\":\"" + Guid.NewGuid() + "\"}" };
                if (r.Method == "DELETE" && r.Path.StartsWith($"/azure/v1/accountancypractices/{org}/contracts/")) return new TestServer.Reply { Status = 204 };
                return null;
            });
        }

        /// <summary>
        /// The host starts activated for the organisation with three company applications: import,
        /// export and a custom one.
        /// </summary>
        private static Site NewSite(Guid org, Guid import, Guid export)
        {
            var site = new Site();
            site.Entity.CloudConnectorId = org;
            site.Entity.CloudConnectorServiceEnabled = true;
            site.Activated = site.Entity;
            site.CompanyApplications.Add(new ApplicationEntity { ApplicationId = import.ToString(), Name = "Compta Import", Type = "Import" });
            site.CompanyApplications.Add(new ApplicationEntity { ApplicationId = export.ToString(), Name = "Export Compta", Type = "Export" });
            // Custom gets a random id, so no server route refers to it.
            site.CompanyApplications.Add(new ApplicationEntity { ApplicationId = Guid.NewGuid().ToString(), Name = "Custom", Type = "custom" });
            return site;
        }

        [Fact]
        public void InitializesTheCompanyApplicationsThenRunsTheirInjectsAndGenerates()
        {
            Guid org = Guid.NewGuid(), companyId = Guid.NewGuid(), import = Guid.NewGuid(), export = Guid.NewGuid(), batch = Guid.NewGuid();
            using (var server = NewServer(org, companyId, import, batch))
            {
                var root = Setup.NewSite();
                WriteDefinitions(root);
                var site = NewSite(org, import, export);
                var service = Setup.NewService(server, root, site);
                // The company already has a cloud id, which the queue routes are built from.
                var company = new Entity { Id = "D1", InstitutionId = "I2", CloudConnectorId = companyId, IsEntity = false };

                // InitializeCompany is awaited synchronously because the menus and contexts below
                // depend on the applications it sets up.
                service.InitializeCompany(company).GetAwaiter().GetResult();
                // Only the import definition declares a Saisie window, so exactly one menu is
                // expected.
                var menu = Assert.Single(service.GetCompanyApplicationsMenusForEditor(companyId, "Saisie"));
                // Contexts are registered per context name as factories: Accounting gets a period
                // rooted at the site, and Export wraps the company.
                service.SetCompanyApplicationsContext(companyId, "Accounting", () => new PeriodContext { ContextName = "Accounting", AbsolutePath = root });
                service.SetCompanyApplicationsContext(companyId, "Export", () => new WrapperContext("Export", company));
                // Runs the Accounting applications' injects, then the generates; the asserts
                // follow the effects through the requests the server recorded.
                service.ExecuteCompanyApplicationsInjectsThenGenerates(companyId, "Accounting");

                // All three host applications are loaded in the host's order, Custom included.
                Assert.Equal(new[] { "Compta Import", "Export Compta", "Custom" }, service.GetLocalApplications(companyId).Select(a => a.Name));
                Assert.Equal("Importer", menu.Text);
                Assert.Equal(1, menu.Image.Width);
                Assert.Equal("Compta Import", menu.Application.Name);
                // The publish body carries the batch id from the Batch-Id header and a report
                // whose read part equals the batch body.
                var archived = JObject.Parse(server.WaitFor(r => r.Path.EndsWith("/$publish")).Body);
                Assert.Equal(batch, (Guid)archived["batchId"]);
                Assert.True(JToken.DeepEquals(JObject.Parse(Batch), JObject.Parse((string)archived["report"])["read"]));
                Assert.True(JToken.DeepEquals(JObject.Parse(Batch), JObject.Parse(server.WaitFor(r => r.Path.EndsWith("/status")).Body)["read"]));
                // Waiting here proves only that an acknowledge request was made.
                server.WaitFor(r => r.Path.EndsWith("/acknowledge"));
                // The export application publishes a period whose body opens with its Export
                // context and holds the company's Id D1, reached through the wrapper context.
                var published = server.WaitFor(r => r.Path.EndsWith("/accounting/periods") && r.Path.Contains(export.ToString()));
                Assert.Contains("{\"context\":\"Export\",", published.Body);
                Assert.Contains("\"Id\":\"D1\"", published.Body);
                // The import application publishes a period as well.
                server.WaitFor(r => r.Path.EndsWith("/accounting/periods") && r.Path.Contains(import.ToString()));
            }
        }

        [Fact]
        public async Task EnablesAnApplicationForACompanyNotYetInTheCloud()
        {
            Guid org = Guid.NewGuid(), import = Guid.NewGuid();
            using (var server = NewServer(org, Guid.Empty, import, Guid.Empty))
            {
                var root = Setup.NewSite();
                WriteDefinitions(root);
                var site = NewSite(org, import, Guid.NewGuid());
                var service = Setup.NewService(server, root, site);
                // No CloudConnectorId is set, so the company starts outside the cloud; its Siren
                // is what the creation request must send as BusinessId.
                var company = new Entity { Id = "D2", InstitutionId = "I3", IsEntity = false, Name = "Dossier Deux", Siren = "987654321" };
                var application = service.NewApplication("Compta Import", "", "", "", "Import");
                // The id is set by hand so the contract names the import application.
                application.Id = import;

                // Enabling must create the company in the cloud under a new id, post a contract
                // for it, and record the company and then the application on the host.
                Assert.True(await service.EnableCompanyApplication(site.Entity, company, application, site.CompanyApplications[0], null, null));

                Assert.NotEqual(Guid.Empty, company.CloudConnectorId);
                // The creation request goes to the company path with the id the service assigned.
                var created = JObject.Parse(server.WaitFor(r => r.Path == $"/azure/v1/accountancypractices/{org}/companies/{company.CloudConnectorId}").Body);
                Assert.Equal("987654321", (string)created["BusinessId"]);
                var contract = JObject.Parse(server.WaitFor(r => r.Path.EndsWith("/contracts")).Body);
                Assert.Equal(import, (Guid)contract["applicationId"]);
                Assert.Equal(company.CloudConnectorId, (Guid)contract["companyId"]);
                // The host log must hold the company update first, then the application creation,
                // and nothing else.
                Assert.Equal(new[] { "company D2", "create app Compta Import" }, site.Log);
                Assert.Equal("Compta Import", Assert.Single(service.GetLocalApplications(company.CloudConnectorId)).Name);
                Assert.True(service.IsCompanyApplicationActivated(company.CloudConnectorId, "Import"));
            }
        }

        /// <summary>
        /// An application enabled for a company stays on the site: after a new start (a new site's applications
        /// service and a new connector) the company finds its application and menu again and reads as activated;
        /// disabled for the company, it is gone after the next start.
        /// </summary>
        [Fact]
        public async Task TheSiteKeepsACompanysApplicationsAcrossANewStart()
        {
            Guid org = Guid.NewGuid(), import = Guid.NewGuid();
            using (var server = NewServer(org, Guid.Empty, import, Guid.Empty))
            {
                var root = Setup.NewSite();
                // The settings file names the root as RepertoireSite and is loaded before the
                // first start.
                File.WriteAllText(Path.Combine(root, "site.settings"), "RepertoireSite=" + root);
                SiteSettings.Use(Path.Combine(root, "site.settings"));
                WriteDefinitions(root);
                var site = NewSite(org, import, Guid.NewGuid());
                // Each start builds a new service over the same server, root and host fake, but
                // with a new SiteEs applications service instead of the fake's list, so only what
                // that service stored carries over.
                Func<CloudConnectorService> start = () => Setup.NewService(server, root, site, new SiteEs().ApplicationsService);
                // The institution id is random on each run.
                var company = new Entity { Id = "D4", InstitutionId = Guid.NewGuid().ToString(), IsEntity = false, Siren = "987654321" };
                var service = start();
                var application = service.NewApplication("Compta Import", "", "", "", "Import");
                application.Id = import;
                // The application entity carries the company's institution id, which ties the
                // stored application to this company.
                Assert.True(await service.EnableCompanyApplication(site.Entity, company, application,
                    new ApplicationEntity { ApplicationId = import.ToString(), InstitutionId = company.InstitutionId, Name = "Compta Import", Type = "Import" }, null, null));

                // After a new start, InitializeCompany alone must bring back the application, its
                // menu and the activated state.
                service = start();
                await service.InitializeCompany(company);
                Assert.Equal("Compta Import", Assert.Single(service.GetLocalApplications(company.CloudConnectorId)).Name);
                Assert.Equal("Importer", Assert.Single(service.GetCompanyApplicationsMenusForEditor(company.CloudConnectorId, "Saisie")).Text);
                Assert.True(service.IsCompanyApplicationActivated(company.CloudConnectorId, "Import"));
                // Disabling returns true, and its effect is checked only after the next start.
                Assert.True(await service.DisableCompanyApplication(org, company.CloudConnectorId, import, company.InstitutionId));

                service = start();
                await service.InitializeCompany(company);
                // After one more start, nothing is left for the company.
                Assert.Empty(service.GetLocalApplications(company.CloudConnectorId));
                Assert.False(service.IsCompanyApplicationActivated(company.CloudConnectorId, "Import"));
            }
        }
    }
}
