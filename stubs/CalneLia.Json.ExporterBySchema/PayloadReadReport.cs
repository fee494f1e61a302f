// Stand-in for the maker's CalneLia.Json.ExporterBySchema library: only the members this project calls.
using System;
using CalneLia.Core.CloudConnector;
using CalneLia.Core.CloudConnector.Model.IntegrationReport;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CalneLia.Json.ExporterBySchema
{
    /// <summary>The integration report of an injected payload: what was read, or why nothing was.</summary>
    public class PayloadReadReport : IIntegrationReport
    {
        public Guid BatchId { get; set; }
        public string ApplicationName { get; set; }
        public string Company { get; set; }
        public string Context { get; set; }
        public JToken Read { get; set; }
        public string Error { get; set; }
        public IntegrationStatus Status => Error == null ? IntegrationStatus.Success : IntegrationStatus.Error;
        public IBusinessIntegrationReport BusinessReport => null;

        public string UnexpectedError()
        {
            return Error == null ? null : new JObject { ["batchId"] = BatchId, ["message"] = Error }.ToString(Formatting.None);
        }

        public string ToJson()
        {
            return new JObject
            {
                ["batchId"] = BatchId,
                ["applicationName"] = ApplicationName,
                ["company"] = Company,
                ["context"] = Context,
                ["status"] = Status.ToString(),
                ["read"] = Read,
                ["error"] = Error
            }.ToString(Formatting.None);
        }
    }
}
