/*
 * Resolves the integration report archiver from the running program's dependency container. It
 * checks that archiving a report publishes it with the signed-in collaborator's Basic credentials,
 * and with the report's batch id and company in the JSON body.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using CalneLia.Core.CloudConnector.Model.IntegrationReport;
using CalneLia.Core.Services;
using CalneLia.Kernel.Model.Site;
using CalneLia.MireVan.IoC;
using Newtonsoft.Json.Linq;
using Tests.MireVan;
using Xunit;

namespace Tests.CloudConnector
{
    /// <summary>
    /// xUnit runs the tests of one collection one at a time, so the shared started program is never
    /// used by two of them at once.
    /// </summary>
    [Collection("WinForms")]
    public class ReportArchivingTests
    {
        /// <summary>The program's container archives a report, signed in as the collaborator signed in to the program.</summary>
        [Fact]
        public void ArchivesAnIntegrationReportThroughTheProgramsContainer()
        {
            var program = StartedProgram.Instance;
            var batch = Guid.NewGuid();

            var archiver = DependencyManager.GetRequiredService<IIntegrationReportAchiver>();

            // Off the windows' thread: the archiver resumes on the context it started on.
            Task.Run(() => archiver.ArchiveReportAsync(new PayloadInjectorReport(null) { BatchId = batch, ApplicationName = "Compta Import", Company = "DOS1" })).Wait();

            // The publish request is taken as the last request the program's Erm recorded.
            var request = program.Erm.Requests.Last();
            var signedIn = SiteCoala.siteCoalaClass._CollaborateurConnecte();
            Assert.Equal("POST /sdata/cloudconnector/imports/report/$publish", request.Method + " " + request.Url);
            Assert.Equal("Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(signedIn.Nom + ":" + signedIn.MotDePasse())), request.Headers["Authorization"]);
            var holder = JObject.Parse(request.Body);
            Assert.Equal(batch, (Guid)holder["batchId"]);
            Assert.Equal("DOS1", (string)holder["company"]);
        }
    }
}
