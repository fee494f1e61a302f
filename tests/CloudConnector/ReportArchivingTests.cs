using System;
using CalneLia.CloudConnector.IoC;
using CalneLia.Core.CloudConnector.Model.IntegrationReport;
using CalneLia.Core.Log;
using CalneLia.Core.Services;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests.CloudConnector
{
    public class ReportArchivingTests
    {
        private class Credentials : IAppCredentialResolver
        {
            public AppCredential Resolve() => new AppCredential { UserName = "cabinet", UserPassword = "secret" };
        }

        private class FileLogger : Log4NetLogger, ILogger<CalneLia.CloudConnector.IoC.CloudConnector>
        {
            public FileLogger() : base("FileLogger", System.IO.Path.GetTempFileName()) { }
        }

        [Fact]
        public void ArchivesAnIntegrationReportThroughTheRegisteredArchiver()
        {
            using (var server = new TestServer(r => r.Method + " " + r.Path == "POST /sdata/cloudconnector/imports/report/$publish" ? new TestServer.Reply() : null))
            {
                var provider = new ServiceCollection()
                    .AddSingleton<ILogger<CalneLia.CloudConnector.IoC.CloudConnector>, FileLogger>()
                    .AddSingleton<IAppCredentialResolver, Credentials>()
                    .AddCloudConnectorServices(server.Url + "/sdata/cloudconnector")
                    .BuildServiceProvider();
                var batch = Guid.NewGuid();

                provider.GetRequiredService<IIntegrationReportAchiver>()
                    .ArchiveReportAsync(new Report { BatchId = batch, ApplicationName = "Compta Import", Company = "DOS1", Injected = "3 écritures" }).GetAwaiter().GetResult();

                var request = server.WaitFor(r => r.Path.EndsWith("/$publish"));
                Assert.Equal("Basic " + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("cabinet:secret")), request.Headers["Authorization"]);
                var holder = JObject.Parse(request.Body);
                Assert.Equal(batch, (Guid)holder["batchId"]);
                Assert.Equal("DOS1", (string)holder["company"]);
                Assert.Equal("3 écritures", (string)JObject.Parse((string)holder["report"])["injected"]);
            }
        }
    }
}
