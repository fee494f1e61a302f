/*
 * Checks the ERM client against a LocalServer that records every request and answers through a
 * handler, comparing URLs, headers and bodies and reading how responses map onto models. Run
 * starts the server, registers the client with AddErmClient at the server's base URL, resolves
 * IErmClient and blocks on the call. It hands the server back so the test can read its Requests
 * and then dispose it. Tests that expect a failure build the server and provider themselves, so
 * the blocked call can sit inside Assert.Throws and its AggregateException can be unwrapped.
 * Handlers that count calls answer the first request differently, which is how the 422 resend path
 * is driven.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CalneLia.BusinessCloud.Common.HttpClient;
using CalneLia.BusinessCloud.Erm;
using CalneLia.BusinessCloud.Erm.IoC;
using CalneLia.BusinessCloud.Erm.Models;
using CalneLia.BusinessCloud.Erm.Requests;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests.BusinessCloud
{
    public class ErmClientTests
    {
        /// <summary>
        /// Static readonly fields, so every test in the class shares the same random tenant and
        /// client ids; the expected URLs interpolate them.
        /// </summary>
        private static readonly Guid Tenant = Guid.NewGuid();
        private static readonly Guid ClientId = Guid.NewGuid();
        /// <summary>
        /// Type id given to each address built by Address; the GetClientById test reads that
        /// address back through MainAddress.
        /// </summary>
        private const string MainAddressType = "bdb20625-53dd-82d6-aed1-8c89c8f25877";
        private static readonly CancellationToken None = CancellationToken.None;

        /// <summary>
        /// The handler decides every answer and call receives the resolved client. The server is
        /// disposed by the caller, not here, because its Requests are read after the provider is
        /// gone.
        /// </summary>
        private static T Run<T>(Func<LocalServer.Request, LocalServer.Answer> handler, Func<IErmClient, System.Threading.Tasks.Task<T>> call, out LocalServer server)
        {
            // A lambda cannot capture an out parameter, so the server is also kept in a local that
            // AddErmClient's lambda can use.
            var local = server = new LocalServer(handler);
            using (var services = LocalServer.Services(s => s.AddErmClient(local.BaseUrl)))
            {
                // Result blocks on the task, so a faulting call throws an AggregateException from
                // here.
                return call(services.GetRequiredService<IErmClient>()).Result;
            }
        }

        /// <summary>
        /// Anonymous JSON address with one address type, MainAddressType, and a random locale id.
        /// </summary>
        private static object Address(string line1) => new { id = Guid.NewGuid(), addressLine1 = line1, addressTypes = new[] { new { id = MainAddressType } }, locale = new { id = Guid.NewGuid() } };

        [Fact]
        public void GetClientById_SendsTokenAndExpand_AndMapsTheClient()
        {
            // The handler ignores the request and answers 200 with one address, one main phone
            // number and no emailAddresses property.
            var client = Run(r => LocalServer.Ok(new
            {
                id = ClientId, name = "Dupont SARL", authorityDelegated = "Authorised", updatedAt = 1700000000000,
                addresses = new[] { Address("12 rue de la Paix") },
                phoneNumbers = new[] { new { id = Guid.NewGuid(), number = "0102030405", isMainNumber = true, phoneNumberType = new { id = Guid.NewGuid() } } }
            }), c => c.GetClientByIdAsync(Tenant, ClientId, None), out var server);
            using (server)
            {
                var sent = server.Requests.Single();
                // The GET asks for the six child collections through $expand, and the next line
                // checks it carries LocalServer's token as a bearer header.
                Assert.Equal($"/v2/tenant/{Tenant}/clients/{ClientId}?$expand=AdditionalRegistrationNumbers,Addresses,Dimensions,EmailAddresses,PhoneNumbers,Relationships", sent.Url);
                Assert.Equal("Bearer " + LocalServer.Token, sent.Headers["Authorization"]);
                Assert.Equal("Dupont SARL", client.Name);
                Assert.Equal(AuthorityDelegated.Authorised, client.AuthorityDelegated);
                Assert.Equal("12 rue de la Paix", client.MainAddress.AddressLine1);
                Assert.Equal("0102030405", client.MainPhoneNumber.Number);
                // The JSON has no emailAddresses, yet the model gives an empty collection, not
                // null.
                Assert.Empty(client.EmailAddresses);
            }
        }

        [Fact]
        public void GetClientById_NotFound_ComesAsInvalidOperationWithTheApiException()
        {
            // Every request gets a 404 whose body holds only an error code.
            using var server = new LocalServer(r => LocalServer.Ok(new { code = "404-9-1" }, 404));
            using var services = LocalServer.Services(s => s.AddErmClient(server.BaseUrl));

            // Wait wraps the task's fault, so the exception to inspect is the inner one.
            var error = Assert.Throws<AggregateException>(() => services.GetRequiredService<IErmClient>().GetClientByIdAsync(Tenant, ClientId, None).Wait());

            // The client rethrows the ApiException inside an InvalidOperationException, and the
            // 404 status stays on the inner ApiException.
            var invalid = Assert.IsType<InvalidOperationException>(error.InnerException);
            Assert.Equal(404, Assert.IsType<ApiException>(invalid.InnerException).StatusCode);
        }

        /// <summary>
        /// Each call builds a new request, so a test that adds phones or registration numbers does
        /// not change another test's request.
        /// </summary>
        private static CreateClientRequest NewClient() => new CreateClientRequest
        {
            Name = "Dupont SARL",
            EmailAddresses = new List<EmailAddressModel> { new EmailAddressModel { EmailAddress = "contact@dupont.fr", IsMainEmail = true, EmailType = new LinkedModel { Id = "1316c18b-a865-fd91-c16e-aab0e7c9fd87" } } }
        };

        [Fact]
        public void CreateClient_OnCorrectable422_RetriesWithoutTheEmails()
        {
            var request = NewClient();
            // The key is taken before the call because the resend changes the request. Recomputing
            // the signature afterwards matches the second request's header and differs from the
            // first, so the key follows the request contents on each send.
            var firstKey = request.GetRequestSignature(Tenant);
            var created = Guid.NewGuid();
            var calls = 0;
            // The first answer is a 422 with two details and the second is a 201 carrying the new
            // id, so exactly one resend is expected.
            var response = Run(r => ++calls == 1
                    ? LocalServer.Ok(new { code = "422-0-0", details = new[] { new { code = "422-13-32" }, new { code = "422-13-34" } } }, 422)
                    : LocalServer.Ok(new { id = created }, 201),
                c => c.CreateClientAsync(Tenant, request, None), out var server);
            using (server)
            {
                Assert.Equal(created, response.Id);
                Assert.Equal(2, server.Requests.Count);
                Assert.All(server.Requests, r => Assert.Equal($"POST /v2/tenant/{Tenant}/clients", r.Method + " " + r.Url));
                Assert.Equal("contact@dupont.fr", (string)JObject.Parse(server.Requests[0].Body)["emailAddresses"][0]["emailAddress"]);
                // JObject's indexer gives null only for a missing property, so the resent body
                // leaves out emailAddresses entirely rather than sending it as null.
                Assert.Null(JObject.Parse(server.Requests[1].Body)["emailAddresses"]);
                Assert.Equal(firstKey, server.Requests[0].Headers["X-Idempotency-Key"]);
                Assert.Equal(request.GetRequestSignature(Tenant), server.Requests[1].Headers["X-Idempotency-Key"]);
                Assert.NotEqual(firstKey, server.Requests[1].Headers["X-Idempotency-Key"]);
            }
        }

        [Fact]
        public void CreateClient_WithACodeThatCannotBeDropped_FailsWithItsDescription()
        {
            // Here the top-level code also appears among the details, and the client sends once
            // and then fails.
            using var server = new LocalServer(r => LocalServer.Ok(new { code = "422-30-14", details = new[] { new { code = "422-13-32" }, new { code = "422-30-14" } } }, 422));
            using var services = LocalServer.Services(s => s.AddErmClient(server.BaseUrl));

            var error = Assert.Throws<AggregateException>(() => services.GetRequiredService<IErmClient>().CreateClientAsync(Tenant, NewClient(), None).Wait());

            // The ApiException sits two levels below the AggregateException, and its description
            // text comes from the client, not from the answer body.
            var apiError = Assert.IsType<ApiException>(error.InnerException.InnerException);
            Assert.Equal("The request must contain either `Person` or `Business` entities.", apiError.SbcErrorCodeDescription);
            Assert.Single(server.Requests);
        }

        [Fact]
        public void CreateClient_OnTwoAlike422Details_RetriesWithoutThePhones()
        {
            var request = NewClient();
            // Two phones, so the first body's phoneNumbers array can be checked to hold two items.
            request.PhoneNumbers.Add(new PhoneNumberModel { Number = "01", PhoneNumberType = new LinkedModel { Id = Guid.NewGuid().ToString() } });
            request.PhoneNumbers.Add(new PhoneNumberModel { Number = "02", PhoneNumberType = new LinkedModel { Id = Guid.NewGuid().ToString() } });
            var created = Guid.NewGuid();
            var calls = 0;
            // Both details carry the same code; after the 422 the client resends once, without
            // phoneNumbers.
            var response = Run(r => ++calls == 1
                    ? LocalServer.Ok(new { code = "422-0-0", details = new[] { new { code = "422-15-31" }, new { code = "422-15-31" } } }, 422)
                    : LocalServer.Ok(new { id = created }, 201),
                c => c.CreateClientAsync(Tenant, request, None), out var server);
            using (server)
            {
                Assert.Equal(created, response.Id);
                Assert.Equal(2, server.Requests.Count);
                Assert.Equal(2, JObject.Parse(server.Requests[0].Body)["phoneNumbers"].Count());
                Assert.Null(JObject.Parse(server.Requests[1].Body)["phoneNumbers"]);
            }
        }

        [Fact]
        public void CreateClient_On422ForANumberThatIsNotSiret_FailsWithoutResending()
        {
            var request = NewClient();
            request.AdditionalRegistrationNumbers.Add(new AdditionalRegistrationNumberModel { RegistrationNumber = "123", RegistrationNumberType = new LinkedModel { Id = Guid.NewGuid().ToString() } });
            // Counts requests so that the third one is accepted.
            var calls = 0;
            // The third call is accepted, so a resend loop ends instead of hanging the test.
            using var server = new LocalServer(r => ++calls < 3
                ? LocalServer.Ok(new { code = "422-0-0", details = new[] { new { code = "422-11-31" } } }, 422)
                : LocalServer.Ok(new { id = Guid.NewGuid() }, 201));
            // A single recorded request shows the client gave up after the first 422 and did not
            // resend without the registration number.
            using var services = LocalServer.Services(s => s.AddErmClient(server.BaseUrl));

            var error = Assert.Throws<AggregateException>(() => services.GetRequiredService<IErmClient>().CreateClientAsync(Tenant, request, None).Wait());

            Assert.IsType<ApiException>(Assert.IsType<InvalidOperationException>(error.InnerException).InnerException);
            Assert.Single(server.Requests);
        }

        [Fact]
        public void UpdateClient_SubTypeAndIndustryCodes_SendTheirChanges()
        {
            // PATCH gets the updated client as JSON and every PUT gets a bare 204.
            var sent = Run(r => r.Method == "PATCH" ? LocalServer.Ok(new { id = ClientId, name = "Dupont SAS" }) : new LocalServer.Answer { Status = 204 },
                async c =>
                {
                    var updated = await c.UpdateClientAsync(Tenant, ClientId, new UpdateClientRequest { Name = "Dupont SAS" }, None);
                    await c.ChangeClientSubTypeAsync(Tenant, ClientId, new ChangeClientSubTypeRequest { SubType = new LinkedModel { Id = Guid.NewGuid().ToString() } }, None);
                    await c.ChangeClientIndustryCodeAsync(Tenant, ClientId, new ChangeClientIndustryCodeRequest { IndustryCodes = new[] { new IndustryCodeModel { IndustryCode = "6920Z" } } }, None);
                    return updated;
                }, out var server);
            using (server)
            {
                Assert.Equal("Dupont SAS", sent.Name);
                var prefix = $"/v2/tenant/{Tenant}/clients/{ClientId}";
                // The awaits run one after another, so the recorded order is PATCH, sub-type PUT,
                // then industry-codes PUT.
                Assert.Equal(new[] { "PATCH " + prefix, "PUT " + prefix + "/sub-type", "PUT " + prefix + "/industry-codes" }, server.Requests.Select(r => r.Method + " " + r.Url));
                Assert.Equal("Dupont SAS", (string)JObject.Parse(server.Requests[0].Body)["name"]);
                // The industry-codes body is a JSON array, not an object, so it is parsed with
                // JArray.
                Assert.Equal("6920Z", (string)JArray.Parse(server.Requests[2].Body)[0]["industryCode"]);
                // All three writes, the PUTs included, send a non-empty idempotency key.
                Assert.All(server.Requests, r => Assert.False(string.IsNullOrEmpty(r.Headers["X-Idempotency-Key"])));
            }
        }

        [Fact]
        public void ClientRelationshipsAndAddressLocales_SendTheFilter_AndReadThePaging()
        {
            // Every request gets the same one-item array with X-Page 2 and X-Total-Pages 3; the
            // locale page's index and total come from these headers, not from the body.
            var pages = Run(r => new LocalServer.Answer { Json = new[] { new { id = Guid.NewGuid(), name = "FR" } }, Headers = { ["X-Page"] = "2", ["X-Total-Pages"] = "3" } },
                async c =>
                {
                    var relationships = await c.GetClientRelationships(Tenant, ClientId, f => f.RelationshipType.Name == "Associé", None);
                    // The two nulls add nothing to the query: the URL carries only page=2 and
                    // page-items=25.
                    var locales = await c.GetAddressLocalesAsync(Tenant, None, null, null, 2, 25);
                    return (relationships, locales);
                }, out var server);
            using (server)
            {
                // The lambda becomes an OData $filter, and with no paging given the client adds
                // page=1 and page-items=25; relationships use v2 while locales use v1.
                Assert.Equal($"/v2/tenant/{Tenant}/clients/{ClientId}/relationships?$filter=(RelationshipType.Name eq 'Associé')&page=1&page-items=25", server.Requests[0].Url);
                Assert.Equal($"/v1/tenant/{Tenant}/address-locales?page=2&page-items=25", server.Requests[1].Url);
                Assert.Equal("FR", pages.locales.Items.Single().Name);
                Assert.Equal(2, pages.locales.PageIndex);
                Assert.Equal(3, pages.locales.TotalPages);
                Assert.Single(pages.relationships.Items);
            }
        }

        [Fact]
        public void ClientChildren_CreateUpdateListAndDelete()
        {
            var created = Guid.NewGuid();
            var regNumber = Guid.NewGuid();
            // Run returns only one value, so the address id and updated email are written from
            // inside the async lambda.
            Guid addressId = Guid.Empty;
            EmailAddressModel email = null;
            // Answers by method: POST gives a new id, PATCH the updated email, DELETE a bare 204,
            // and any other request a one-item phone list.
            var phones = Run(r =>
                    r.Method == "POST" ? LocalServer.Ok(new { id = created }, 201)
                    : r.Method == "PATCH" ? LocalServer.Ok(new { id = created, emailAddress = "new@dupont.fr", emailType = new { id = Guid.NewGuid() } })
                    : r.Method == "DELETE" ? new LocalServer.Answer { Status = 204 }
                    : LocalServer.Ok(new[] { new { id = created, number = "0601020304", phoneNumberType = new { id = Guid.NewGuid() } } }),
                async c =>
                {
                    addressId = await c.CreateClientAddressAsync(Tenant, ClientId, new CreateClientAddressRequest { AddressLine1 = "1 place Bellecour" }, None);
                    email = await c.UpdateClientEmailAsync(Tenant, ClientId, created, new UpdateClientEmailRequest { EmailAddress = "new@dupont.fr" }, None);
                    var list = await c.GetClientPhoneNumbersAsync(Tenant, ClientId, None);
                    await c.DeleteClientRegistrationNumberAsync(Tenant, ClientId, regNumber, None);
                    return list;
                }, out var server);
            using (server)
            {
                var prefix = $"/v2/tenant/{Tenant}/clients/{ClientId}";
                // The phone list GET gets the same default paging as the relationships, page 1
                // with 25 items.
                Assert.Equal(new[] { "POST " + prefix + "/addresses", $"PATCH {prefix}/email-addresses/{created}", "GET " + prefix + "/phone-numbers?page=1&page-items=25", $"DELETE {prefix}/registration-numbers/{regNumber}" },
                    server.Requests.Select(r => r.Method + " " + r.Url));
                Assert.Equal("1 place Bellecour", (string)JObject.Parse(server.Requests[0].Body)["addressLine1"]);
                Assert.Equal(created, addressId);
                Assert.Equal("new@dupont.fr", email.EmailAddress);
                Assert.Equal("0601020304", phones.Items.Single().Number);
                // A delete's key is the SHA-256 of the tenant, client and object ids.
                using var sha = System.Security.Cryptography.SHA256.Create();
                // Guid concatenation uses the default hyphenated form, so the hashed text is three
                // hyphenated GUIDs with no separator, encoded in UTF-8 and then Base64.
                var key = Convert.ToBase64String(sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(Tenant + ClientId.ToString() + regNumber)));
                Assert.Equal(key, server.Requests[3].Headers["X-Idempotency-Key"]);
            }
        }
    }
}
