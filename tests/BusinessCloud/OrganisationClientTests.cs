/*
 * Exercises the organisation client against a local HTTP server. Each test builds the client
 * through its dependency-injection registration, pointed at the server's base URL. It then calls
 * one or two client methods and checks both the request the server recorded and the object the
 * client mapped from the canned JSON reply. The last test checks how failures surface: an error
 * status and an unmappable reply both leave the task as an InvalidOperationException. Each test
 * ends by disposing its service provider, and the using statement disposes its server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CalneLia.BusinessCloud.Common.HttpClient;
using CalneLia.BusinessCloud.Organisation;
using CalneLia.BusinessCloud.Organisation.Enums;
using CalneLia.BusinessCloud.Organisation.IoC;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Tests.BusinessCloud
{
    public class OrganisationClientTests
    {
        /// <summary>
        /// One business id is shared by every test in the class and fixed for the run, so the URLs
        /// asserted below are built from the same value the client sends.
        /// </summary>
        private static readonly Guid Business = Guid.NewGuid();

        /// <summary>
        /// Builds a service provider with the organisation client registered against the server's
        /// base URL and resolves the client from it. The provider goes back through the out
        /// parameter so the caller can dispose it once its asserts are done.
        /// </summary>
        private static IOrganisationClient Client(LocalServer server, out ServiceProvider services)
        {
            services = LocalServer.Services(s => s.AddOrganisationClient(server.BaseUrl));
            return services.GetRequiredService<IOrganisationClient>();
        }

        [Fact]
        public void GetUserById_ReturnsTheUserWithItsCloudIdAuth()
        {
            var userId = Guid.NewGuid();
            // The reply carries two auth records and only the second has the CloudId provider
            // type, so the principal id asserted below shows GetCloudIdAuth picks by provider
            // type, not by position. No updatedAt is sent, so UpdatedAt must map to null.
            using var server = new LocalServer(r => LocalServer.Ok(new
            {
                id = userId, email = "a.martin@cabinet.fr", firstName = "Anne", lastName = "Martin",
                createdAt = "2024-01-02T10:00:00+00:00",
                userAuths = new object[]
                {
                    new { userId, providerType = "Other", principalId = "x" },
                    new { userId, providerType = "CloudId", principalId = "auth0|abc" }
                }
            }));
            var client = Client(server, out var services);

            // Result blocks on the task, so the single recorded request and the mapped user are
            // both in place before the asserts run.
            var user = client.GetUserByIdAsync(userId, CancellationToken.None).Result;

            Assert.Equal($"/v1/users/{userId}", server.Requests.Single().Url);
            Assert.Equal("Bearer " + LocalServer.Token, server.Requests.Single().Headers["Authorization"]);
            Assert.Equal("a.martin@cabinet.fr", user.Email);
            Assert.Equal("auth0|abc", user.GetCloudIdAuth().PrincipalId);
            Assert.Null(user.UpdatedAt);
            services.Dispose();
        }

        [Fact]
        public void GetBusinessProductInstances_SendsThePage_AndMapsInstancesAndLicences()
        {
            var tenant = Guid.NewGuid();
            // Paging comes back in response headers while the body is only the array of instances:
            // an X-Total-Pages of 2 is what the page's TotalPages must report.
            using var server = new LocalServer(r => new LocalServer.Answer
            {
                Json = new[]
                {
                    new
                    {
                        // Status and product type are sent as strings and must map onto the
                        // ProductInstanceStatus and ProductType enums.
                        id = Guid.NewGuid(), businessId = Business, tenantId = tenant, productCode = "eureka", productType = "Client", status = "Active",
                        productLicenses = new[] { new { id = Guid.NewGuid(), productLicenseType = "sage_active_starter_client_edition", expires = "2030-01-01T00:00:00+00:00" } }
                    }
                },
                Headers = { ["X-Page"] = "1", ["X-Total-Pages"] = "2" }
            });
            var client = Client(server, out var services);

            var page = client.GetBusinessProductInstancesByBusinessIdAsync(Business, CancellationToken.None, page: 1, pageSize: 500).Result;

            // The paging arguments go out as query parameters named page and page-items: page 1
            // with 500 items gives ?page=1&page-items=500.
            Assert.Equal($"/v2/businesses/{Business}/product-instances?page=1&page-items=500", server.Requests.Single().Url);
            var instance = page.Items.Single();
            Assert.Equal(ProductInstanceStatus.Active, instance.Status);
            Assert.Equal(ProductType.Client, instance.ProductType);
            Assert.Equal(tenant, instance.TenantId);
            Assert.Equal("sage_active_starter_client_edition", instance.ProductLicenses.Single().ProductLicenseType);
            Assert.Equal(2, page.TotalPages);
            services.Dispose();
        }

        [Fact]
        public void GetBusinessAndMainAddress_ReadTheBusinessEndpoints()
        {
            // One handler serves both calls: a URL ending in /addresses/main gets the address
            // body, and every other URL gets the business body.
            using var server = new LocalServer(r => r.Url.EndsWith("/addresses/main")
                ? LocalServer.Ok(new { id = Guid.NewGuid(), addressLine1 = "12 rue de la Paix", city = "Paris", postalCode = "75002", countryCode = "FR" })
                : LocalServer.Ok(new { id = Business, name = "Cabinet Martin" }));
            var client = Client(server, out var services);

            // An empty list is passed as the first argument; the test checks only the request path
            // and the mapped name.
            var business = client.GetBusinessByBusinessIdAsync(new List<string>(), Business, CancellationToken.None).Result;
            var address = client.GetMainBusinessAddressAsync(Business, CancellationToken.None).Result;

            // Requests[0] is the business call because the two calls above run one after the
            // other, each blocking on its result.
            Assert.Equal($"/v1/businesses/{Business}", server.Requests[0].Url);
            Assert.Equal("Cabinet Martin", business.Name);
            Assert.Equal("75002", address.PostalCode);
            services.Dispose();
        }

        [Fact]
        public void Failures_ComeAsInvalidOperationWithTheServiceError()
        {
            // Product-instance URLs get an instance with only id and status and no productType;
            // every other URL gets a 403 whose body holds an error code.
            using var server = new LocalServer(r => r.Url.Contains("product-instances")
                ? LocalServer.Ok(new[] { new { id = Guid.NewGuid(), status = "Active" } })
                : LocalServer.Ok(new { code = "403-1-1" }, 403));
            var client = Client(server, out var services);

            // Wait wraps the task's failure in an AggregateException, so the client's own
            // exception is its InnerException.
            var forbidden = Assert.Throws<AggregateException>(() => client.GetMainBusinessAddressAsync(Business, CancellationToken.None).Wait());
            // An instance without a product type is refused rather than mapped.
            var noType = Assert.Throws<AggregateException>(() => client.GetBusinessProductInstancesByBusinessIdAsync(Business, CancellationToken.None).Wait());

            // A 403 comes out as an InvalidOperationException whose inner ApiException keeps the
            // HTTP status code.
            var invalid = Assert.IsType<InvalidOperationException>(forbidden.InnerException);
            Assert.Equal(403, Assert.IsType<ApiException>(invalid.InnerException).StatusCode);
            // The missing product type surfaces as a NullReferenceException inside the same
            // InvalidOperationException type.
            Assert.IsType<NullReferenceException>(Assert.IsType<InvalidOperationException>(noType.InnerException).InnerException);
            services.Dispose();
        }
    }
}
