// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using Newtonsoft.Json;
using CalneLia.Core.CloudConnector;
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport
{
    /// <summary>The integration report as it travels to the archive: its identifiers and its JSON.</summary>
    public class IntegrationReportTransportHolder
    {
        public IntegrationReportTransportHolder(IIntegrationReport report)
        {
            BatchId = report.BatchId;
            ApplicationName = report.ApplicationName;
            Company = report.Company;
            Status = report.Status.ToString();
            Report = report.ToJson();
        }

        [JsonProperty("batchId")]
        public Guid BatchId { get; set; }

        [JsonProperty("applicationName")]
        public string ApplicationName { get; set; }

        [JsonProperty("company")]
        public string Company { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("report")]
        public string Report { get; set; }
    }
}
