/*
 * Checks ConnectProductToClientAsync against LocalServer: the request it sends, its answer on
 * success and on a service error, and its argument check. Each test builds its own server and
 * service provider, so the recorded requests and logged errors belong to that test alone.
 */
using System;
using System.Linq;
using System.Threading;
using CalneLia.BusinessCloud.ClientManagement;
using CalneLia.BusinessCloud.ClientManagement.IoC;
using CalneLia.BusinessCloud.ClientManagement.Requests;
using CalneLia.BusinessCloud.Common.IoC;
using CalneLia.Core.Log;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests.BusinessCloud
{
    public class ClientManagementClientTests
    {
        private static readonly Guid Tenant = Guid.NewGuid();
        private static readonly Guid Client = Guid.NewGuid();

        [Fact]
        public void ConnectProductToClient_PostsTheLaunchUrl_AndAnswersTrue()
        {
            // The answer is 204 with no body, which the client reports as true.
            using var server = new LocalServer(r => new LocalServer.Answer { Status = 204 });
            using var services = LocalServer.Services(s => s.AddClientManagementClient(server.BaseUrl));
            var client = services.GetRequiredService<IClientManagementClient>();

            var connected = client.ConnectProductToClientAsync(Tenant, Client,
                new ConnectProductToClientRequest { ProductCode = "eureka", LaunchUrl = "https://app.example/x" }, CancellationToken.None).Result;

            Assert.True(connected);
            var sent = server.Requests.Single();
            Assert.Equal("POST", sent.Method);
            Assert.Equal($"/v1/tenant/{Tenant}/clients/{Client}/products/eureka/connect", sent.Url);
            // The token is the one held by the provider's SettingsTokenResolver, sent as a bearer
            // token.
            Assert.Equal("Bearer " + LocalServer.Token, sent.Headers["Authorization"]);
            Assert.False(string.IsNullOrEmpty(sent.Headers["X-Idempotency-Key"]));
            // The body uses camelCase names, so LaunchUrl is sent as launchUrl.
            Assert.Equal("https://app.example/x", (string)JObject.Parse(sent.Body)["launchUrl"]);
        }

        [Fact]
        public void ConnectProductToClient_OnServiceError_LogsAndAnswersFalse()
        {
            // The handler sends a 400 error body with a code and a message.
            using var server = new LocalServer(r => LocalServer.Ok(new { code = "400-14-6", message = "Bad" }, 400));
            using var services = LocalServer.Services(s => s.AddClientManagementClient(server.BaseUrl));
            var client = services.GetRequiredService<IClientManagementClient>();

            var connected = client.ConnectProductToClientAsync(Tenant, Client,
                new ConnectProductToClientRequest { ProductCode = "eureka" }, CancellationToken.None).Result;

            Assert.False(connected);
            // Without a launch URL, the body sent is the JSON literal null.
            Assert.Equal("null", server.Requests.Single().Body);
            // ILogger<> is registered as a singleton, so this is the same instance the client
            // logged through.
            var logger = (RecordingLogger<SageBusinessCloud>)services.GetRequiredService<ILogger<SageBusinessCloud>>();
            Assert.StartsWith("ConnectProductToClientAsync: Bad request.", logger.Errors.Single());
        }

        [Fact]
        public void ConnectProductToClient_WithoutProductCode_ThrowsBeforeAnyRequest()
        {
            using var server = new LocalServer(r => new LocalServer.Answer { Status = 204 });
            using var services = LocalServer.Services(s => s.AddClientManagementClient(server.BaseUrl));
            var client = services.GetRequiredService<IClientManagementClient>();

            // Wait wraps the exception from the call in an AggregateException; a blank product
            // code is rejected the same way as a null one.
            var error = Assert.Throws<AggregateException>(() => client.ConnectProductToClientAsync(Tenant, Client,
                new ConnectProductToClientRequest { ProductCode = " " }, CancellationToken.None).Wait());

            Assert.IsType<ArgumentNullException>(error.InnerException);
            // The check happens before any HTTP request is made.
            Assert.Empty(server.Requests);
        }
    }
}
