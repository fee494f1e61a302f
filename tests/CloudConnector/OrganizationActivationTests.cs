/*
 * Exercises the cloud connector service's organization activation against a TestServer whose route
 * function plays each remote endpoint. A customer check returns a signature that activation must
 * forward when it creates the organization. Activation then records the organization on the site
 * entity, updates the practice and adds the admin collaborator. A second test checks that tokens
 * are fetched and used per organization. A third covers a rejected check, a failed creation and a
 * site that is already active.
 */
using System;
using System.Threading.Tasks;
using CalneLia.Core.Exceptions.CloudConnectorService;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests.CloudConnector
{
    public class OrganizationActivationTests
    {
        [Fact]
        public async Task ActivatesTheOrganizationWithTheSignatureOfTheCheckedCustomer()
        {
            var org = Guid.NewGuid();
            using (var server = new TestServer(r =>
            {
                switch (r.Method + " " + r.Path)
                {
                    case "POST /sdata/cloudconnector/organizations/$service/checkCustomerInfos":
                        // The signature echoes the code sent in the check request's body, so
                        // "sig-C123" below shows the service sent its first argument as that code.
                        return new TestServer.Reply { Body = "{\"status\":\"Validated\"}", Headers = { ["X-Hub-Signature"] = "sig-" + JObject.Parse(r.Body)["code"] } };
                    case "POST /sdata/cloudconnector/organizations":
                        return new TestServer.Reply { Body = $"{{\"id\":7,\"uniqueId\":\"{org}\"}}" };
                }
                // Requests that miss the switch are matched by path only, so any method gets the
                // same answer on these paths.
                if (r.Path == $"/sdata/cloudconnector/organizations('{org}')/token") return new TestServer.Reply { Body = "\"tok\"" };
                // A PUT gets its own body back, which lets the test read what the service sent;
                // other methods get the practice carrying the new id.
                if (r.Path == $"/azure/v1/accountancypractices/{org}") return new TestServer.Reply { Body = r.Method == "PUT" ? r.Body : $"{{\"id\":\"{org}\"}}" };
                if (r.Path == $"/sdata/cloudconnector/organizations('{org}')/collaborators") return new TestServer.Reply { Status = 201 };
                // A null reply makes TestServer answer 404.
                return null;
            }))
            {
                var site = new Site();
                var service = Setup.NewService(server, Setup.NewSite(), site);

                var check = await service.CheckOctaveInformations("C123", "F456");
                // Item2 of the check result is the signature, and it is handed on to activation.
                var activation = await service.ActivateOrganization("E1", "C123", "admin@cabinet.fr", "F456", check.Item2);

                Assert.Equal(Tuple.Create(true, "sig-C123"), check);
                Assert.Equal(Tuple.Create(true, ""), activation);
                Assert.True(site.Entity.CloudConnectorServiceEnabled);
                Assert.Equal(org, site.Entity.CloudConnectorId);
                var created = server.WaitFor(r => r.Path == "/sdata/cloudconnector/organizations");
                // The creation request must carry the signature obtained by the check.
                Assert.Equal("sig-C123", created.Headers["X-Hub-Signature"]);
                Assert.Equal("C123", (string)JObject.Parse(created.Body)["sageClientId"]);
                // The PUT of the practice carries the same client id as the creation body.
                Assert.Equal("C123", (string)JObject.Parse(server.WaitFor(r => r.Method == "PUT").Body)["sageClientId"]);
                var admin = JObject.Parse(server.WaitFor(r => r.Path.EndsWith("/collaborators")).Body);
                Assert.Equal("admin@cabinet.fr", (string)admin["userName"]);
                Assert.True((bool)admin["isAdmin"]);
            }
        }

        /// <summary>A token fetched for one organization is not handed to the next organization's calls.</summary>
        [Fact]
        public async Task EachOrganizationIsCalledWithItsOwnToken()
        {
            Guid first = Guid.NewGuid(), second = Guid.NewGuid(), application = Guid.NewGuid();
            // The middle part of each token is an unpadded base64 JSON object whose exp lies one
            // hour after now.
            string exp = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("{\"exp\":" + DateTimeOffset.UtcNow.AddHours(1).ToUnixTimeSeconds() + "}")).TrimEnd('=');
            // Ending each token with its organization's Guid makes the two tokens differ, so a
            // token reused for the other organization would show in the Authorization headers.
            Func<Guid, string> token = org => "e30." + exp + "." + org.ToString("N");
            using (var server = new TestServer(r =>
            {
                // One route serves both organizations; any other path gets 404.
                foreach (var org in new[] { first, second })
                {
                    if (r.Path == $"/sdata/cloudconnector/organizations('{org}')/token") return new TestServer.Reply { Body = "\"" + token(org) + "\"" };
                    if (r.Path == $"/azure/v1/accountancypractices/{org}/applications/{application}/options") return new TestServer.Reply { Body = "[]" };
                }
                return null;
            }))
            {
                var service = Setup.NewService(server, Setup.NewSite(), new Site());

                await service.GetApplicationsOptions(first, application);
                await service.GetApplicationsOptions(second, application);

                foreach (var org in new[] { first, second })
                    Assert.Equal("Bearer " + token(org), server.WaitFor(r => r.Path.EndsWith("/options") && r.Path.Contains(org.ToString())).Headers["Authorization"]);
            }
        }

        [Fact]
        public async Task RefusesAnInvalidCustomerAnActiveOrganizationAndAFailedCreation()
        {
            // Every request other than the customer check fails with status 500 and the body
            // "refusé".
            using (var server = new TestServer(r => r.Path.EndsWith("checkCustomerInfos")
                ? new TestServer.Reply { Body = "{\"status\":\"Invalid\",\"message\":\"Code client inconnu\"}" }
                : new TestServer.Reply { Status = 500, Body = "refusé" }))
            {
                var site = new Site();
                var service = Setup.NewService(server, Setup.NewSite(), site);

                Assert.Equal(Tuple.Create(false, "Code client inconnu"), await service.CheckOctaveInformations("C999", "F1"));
                // The failed creation's response body becomes the message of the false result, and
                // the site stays disabled.
                Assert.Equal(Tuple.Create(false, "refusé"), await service.ActivateOrganization("E1", "C123", "a@b.fr", "F1", "sig"));
                Assert.False(site.Entity.CloudConnectorServiceEnabled);
                // With the flag set by hand, activation is expected to throw instead of returning
                // false.
                site.Entity.CloudConnectorServiceEnabled = true;
                await Assert.ThrowsAsync<CloudConnectorServiceOrganizationAlreadyActiveException>(() => service.ActivateOrganization("E1", "C123", "a@b.fr", "F1", "sig"));
            }
        }
    }
}
