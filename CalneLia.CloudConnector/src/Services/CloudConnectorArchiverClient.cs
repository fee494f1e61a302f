/*
 * Sends integration reports to the cloud connector by wrapping each one in an
 * IntegrationReportTransportHolder and publishing it through the ICloudConnectorClient.
 */
using CalneLia.Core.CloudConnector;
using CalneLia.Core.CloudConnector.Model.IntegrationReport;
using CalneLia.Core.Log;
using CalneLia.Core.Services;

using System;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace CalneLia.CloudConnector.Services
{
    public class CloudConnectorArchiverClient : IIntegrationReportAchiver
    {
        public CloudConnectorArchiverClient(ILogger logger, ICloudConnectorClient client)
        {
            Logger = logger;
            Client = client;
        }

        private ILogger Logger { get; }

        private ICloudConnectorClient Client { get; }

        /// <summary>
        /// Failures are logged and never rethrown, so callers cannot tell whether the report was
        /// archived. If the holder was built before the failure, its JSON is logged as well, which
        /// keeps the report content. If the holder constructor itself throws, only the application,
        /// company and batch are logged.
        /// </summary>
        public async Task ArchiveReportAsync(IIntegrationReport report, CancellationToken cancellationToken = default)
        {
            IntegrationReportTransportHolder holder = null;
            try
            {
                holder = new IntegrationReportTransportHolder(report);
                await Client.PublishReportAsync(holder, cancellationToken);
            }
            catch (Exception ex)
            {
                Logger?.Error($"Archive report failed : Application {report?.ApplicationName} - Company {report?.Company} - Batch {report?.BatchId}", ex);
                if (!(holder is null))
                    Logger?.Error(JsonConvert.SerializeObject(holder));
            }
        }
    }
}
