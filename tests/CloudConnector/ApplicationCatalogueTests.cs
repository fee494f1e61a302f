/*
 * Runs the connector service's application-catalogue calls in one pass against a test server that
 * answers by HTTP method and path. The pass lists an organisation's applications, creates a
 * private application with its contact, enables and disables a catalogue entry, and reads an
 * application's options. Routes under the sdata and azure APIs are matched by exact strings built
 * from the organisation and application ids, and the handler returns null for any other route. The
 * asserts check both the returned values and the bodies the server recorded.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests.CloudConnector
{
    public class ApplicationCatalogueTests
    {
        [Fact]
        public async Task ListsRegistersEnablesAndDisablesApplicationsWithTheirOptions()
        {
            Guid org = Guid.NewGuid(), app = Guid.NewGuid(), created = Guid.NewGuid();
            // Two base paths: the sdata one quotes the organisation id inside parentheses, and the
            // azure one puts it as a plain path segment.
            string api = "/sdata/cloudconnector/organizations('" + org + "')", azure = "/azure/v1/accountancypractices/" + org;
            using (var server = new TestServer(r =>
            {
                var route = r.Method + " " + r.Path;
                // The scope value of 1 in this JSON is what must map to ApplicationScope.Dossier
                // in the asserts.
                if (route == "GET " + api + "/applications") return new TestServer.Reply { Body = $"[{{\"id\":\"{app}\",\"name\":\"Compta Import\",\"type\":\"Import\",\"scope\":1}}]" };
                if (route == "POST " + api + "/applications") return new TestServer.Reply { Body = $"{{\"id\":\"{created}\",\"name\":\"Mon appli\",\"type\":\"Export\",\"private\":true}}" };
                if (route == "GET " + api + "/token") return new TestServer.Reply { Body = "\"tok\"" };
                // Enabling posts and disabling deletes on the same per-application route; both get
                // an empty success reply.
                if (route == "POST " + api + "/applications('" + app + "')" || route == "DELETE " + api + "/applications('" + app + "')") return new TestServer.Reply();
                if (route == "GET " + azure + "/applications/" + app + "/options") return new TestServer.Reply { Body = "[{\"key\":\"mode\",\"value\":\"manuel\"}]" };
                if (route == "GET " + azure) return new TestServer.Reply { Body = $"{{\"id\":\"{org}\",\"sageClientId\":\"C123\"}}" };
                return null;
            }))
            {
                // The host entity is given the organisation id, the service flag and the code, and
                // is set as the activated entity that GetActivatedConnectorCloudEntity returns.
                var site = new Site();
                site.Entity.CloudConnectorId = org;
                site.Entity.CloudConnectorServiceEnabled = true;
                site.Entity.OctaveCode = "C123";
                site.Activated = site.Entity;
                // Setup.NewSite gives a fresh temporary root, and the Site fake serves as
                // contacts, applications and link-up records at once.
                var service = Setup.NewService(server, Setup.NewSite(), site);

                var catalogue = (await service.GetApplicationsAsync(org)).ToList();
                var privateApp = await service.CreatePrivateApplication(service.NewApplication("Mon appli", "Export maison", "http://127.0.0.1/app", "logo.png", "Export"),
                    service.NewApplicationContact("Dupont", "Jean", "jean@editeur.fr", "0102030405"));
                var enabled = await service.EnableApplication(site.Entity, catalogue[0], "Conditions", "1.0");
                var options = service.GetApplicationOptions(app);
                // Options are read twice, yet only one GET to an /options route is allowed below,
                // so the second read must be served without a new request.
                service.GetApplicationOptions(app);
                var disabled = await service.DisableApplication(org, app.ToString(), catalogue[0]);

                Assert.Equal("Compta Import", Assert.Single(catalogue).Name);
                Assert.Equal(CalneLia.Core.Model.CloudConnector.ApplicationScope.Dossier, catalogue[0].Scope);
                Assert.Equal(created, privateApp.Id);
                // The create request's body nests the application under Application, with its
                // private flag set, and the contact under Contact.
                var posted = JObject.Parse(server.WaitFor(r => r.Method == "POST" && r.Path == api + "/applications").Body);
                Assert.Equal(true, (bool)posted["Application"]["private"]);
                Assert.Equal("jean@editeur.fr", (string)posted["Contact"]["email"]);
                Assert.True(enabled);
                // Enabling posts to the application's own route, with the terms text under Text.
                Assert.Equal("Conditions", (string)JObject.Parse(server.WaitFor(r => r.Path == api + "/applications('" + app + "')").Body)["Text"]);
                Assert.Equal("manuel", Assert.Single(options).Value);
                Assert.Single(server.Requests, r => r.Method == "GET" && r.Path.EndsWith("/options"));
                Assert.True(disabled);
                // Disabling must also have the host delete the application from its entities; the
                // Site fake logs that with the application id and nothing else is logged.
                Assert.Equal(new[] { "delete entities app " + app }, site.Log);
            }
        }
    }
}
