/*
 * Exercises the ERM client against LocalServer. Contacts are created, related and read; customers,
 * suppliers and employees are read by id; a user's access to a client is asked; and model hashes
 * are compared. Call builds a service provider for one server, resolves the client and awaits the
 * given calls, so a test's requests land in order in server.Requests.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CalneLia.BusinessCloud.Erm;
using CalneLia.BusinessCloud.Erm.IoC;
using CalneLia.BusinessCloud.Erm.Models;
using CalneLia.BusinessCloud.Erm.Requests;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests.BusinessCloud
{
    /// <summary>Contacts, customers, suppliers, employees and user access, through the ERM client.</summary>
    public class ErmRecordsTests
    {
        private static readonly Guid Tenant = Guid.NewGuid();
        private static readonly CancellationToken None = CancellationToken.None;

        /// <summary>
        /// The provider is disposed once the awaited calls end; tests block on the returned task
        /// with Result.
        /// </summary>
        private static async Task<T> Call<T>(LocalServer server, Func<IErmClient, Task<T>> call)
        {
            using var services = LocalServer.Services(s => s.AddErmClient(server.BaseUrl));
            return await call(services.GetRequiredService<IErmClient>());
        }

        [Fact]
        public void Contacts_AreCreatedRelatedAndRead()
        {
            var contactId = Guid.NewGuid();
            // POST requests get 201 with the new id; every other request gets the full contact.
            using var server = new LocalServer(r => r.Method == "POST"
                ? LocalServer.Ok(new { id = contactId }, 201)
                : LocalServer.Ok(new { id = contactId, name = "Jean Durand", person = new { firstNames = "Jean", lastNames = "Durand" } }));

            // The three calls run one after another, so Requests[0], [1] and [2] are the create,
            // the relationship and the read.
            var (created, related, read) = Call(server, async c => (
                await c.CreateContactAsync(Tenant, new CreateContactRequest { Name = "Jean Durand", Person = new ContactPersonModel { FirstNames = "Jean", LastNames = "Durand" } }, None),
                await c.CreateContactRelationshipAsync(Tenant, contactId, new CreateContactRelationshipRequest { RelatedEntity = new LinkedModel { Id = Guid.NewGuid().ToString() }, IsPrimary = true }, None),
                await c.GetContactByIdAsync(Tenant, contactId, None))).Result;

            Assert.Equal($"POST /v1/tenant/{Tenant}/contacts", server.Requests[0].Method + " " + server.Requests[0].Url);
            Assert.Equal("Durand", (string)JObject.Parse(server.Requests[0].Body)["person"]["lastNames"]);
            Assert.Equal($"POST /v1/tenant/{Tenant}/contacts/{contactId}/relationships", server.Requests[1].Method + " " + server.Requests[1].Url);
            Assert.True((bool)JObject.Parse(server.Requests[1].Body)["isPrimary"]);
            // The read asks for related collections through $expand, which Url shows decoded.
            Assert.StartsWith($"/v1/tenant/{Tenant}/contacts/{contactId}?$expand=Addresses,", server.Requests[2].Url);
            Assert.Equal(contactId, created.Id);
            Assert.Equal(contactId, related.Id);
            Assert.Equal("Durand", read.Person.LastNames);
        }

        [Fact]
        public void CustomersSuppliersAndEmployees_AreReadById()
        {
            var id = Guid.NewGuid();
            // The answer's name is the fifth URL segment: "/v1/tenant/{t}/customers/{id}" splits
            // into "", "v1", "tenant", "{t}", "customers", so index 4 gives "customers".
            using var server = new LocalServer(r => LocalServer.Ok(new { id, name = r.Url.Split('/')[4] }));

            var (customer, supplier, employee) = Call(server, async c => (
                await c.GetCustomerByIdAsync(Tenant, id, None),
                await c.GetSupplierByIdAsync(Tenant, id, None),
                await c.GetEmployeeByIdAsync(Tenant, id, None))).Result;

            // The three reads hit customers, suppliers and employees, in that order.
            Assert.Equal(new[] { "customers", "suppliers", "employees" }, server.Requests.Select(r => r.Url.Split('/')[4]));
            // Each read ends with the id and the same expand list.
            Assert.All(server.Requests, r => Assert.EndsWith($"/{id}?$expand=Addresses,EmailAddresses,PhoneNumbers", r.Url));
            Assert.Equal("customers", customer.Name);
            Assert.Equal("suppliers", supplier.Name);
            // An employee without an active flag counts as active.
            Assert.True(employee.IsActive);
        }

        [Fact]
        public void UserAccessToAClient_IsAskedOfTheService()
        {
            var clientId = Guid.NewGuid();
            var userId = Guid.NewGuid();
            using var server = new LocalServer(r => LocalServer.Ok(new { hasAccess = true }));

            // Access is asked on a v2 path, unlike the v1 paths above.
            var hasAccess = Call(server, c => c.GetUserHasAccessToClientAsync(Tenant, clientId, userId, None)).Result;

            Assert.True(hasAccess);
            Assert.Equal($"/v2/tenant/{Tenant}/clients/{clientId}/users/{userId}/has-access", server.Requests.Single().Url);
        }

        [Fact]
        public void ComputeHash_FollowsTheModelsContent()
        {
            // Two models with the same number and type id give the same hash.
            var phone = new PhoneNumberModel { Number = "0102030405", PhoneNumberType = new LinkedModel { Id = "x" } };
            var same = new PhoneNumberModel { Number = "0102030405", PhoneNumberType = new LinkedModel { Id = "x" } };
            var hash = phone.ComputeHash();

            Assert.Equal(hash, same.ComputeHash());
            phone.Number = "0102030406";
            // Changing one digit of the number changes the hash.
            Assert.NotEqual(hash, phone.ComputeHash());
        }
    }
}
