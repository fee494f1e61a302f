// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using CalneLia.Core.Log;
using Newtonsoft.Json.Linq;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport
{
    /// <summary>The report of an injection: the application, company and batch, and what the injector did.</summary>
    public class PayloadInjectorReport : IIntegrationReport
    {
        private readonly ILogger logger;

        public PayloadInjectorReport(ILogger logger)
        {
            this.logger = logger;
        }

        public Guid BatchId { get; set; }
        public string ApplicationName { get; set; }
        public string Company { get; set; }
        public IntegrationStatus Status { get; set; } = IntegrationStatus.Success;
        public IBusinessIntegrationReport BusinessReport { get; set; }

        public string UnexpectedError() => null;

        public string ToJson()
        {
            var accounting = BusinessReport as Accounting.AccountingBusinessIntegrationReport;
            return new JObject
            {
                ["batchId"] = BatchId,
                ["applicationName"] = ApplicationName,
                ["company"] = Company,
                ["status"] = Status.ToString(),
                ["report"] = accounting?.ToString(true, ApplicationName, logger)
            }.ToString();
        }
    }
}
