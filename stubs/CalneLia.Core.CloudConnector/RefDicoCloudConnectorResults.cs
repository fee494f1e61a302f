// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using System.Collections.Generic;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting;
namespace CalneLia.Core.CloudConnector
{
    /// <summary>Counters of the cloud connector integrations, one set per company, kept for the session.</summary>
    public class RefDicoCloudConnectorResults
    {
        private static readonly RefDicoCloudConnectorResults Instance = new RefDicoCloudConnectorResults();
        private readonly Dictionary<Guid, CloudConnectorResults> results = new Dictionary<Guid, CloudConnectorResults>();

        public static RefDicoCloudConnectorResults GetDicoCloudConnectorResults() => Instance;

        public CloudConnectorResults GetOneCloudConnectorResults(Guid companyId)
        {
            lock (results)
            {
                if (!results.TryGetValue(companyId, out var r))
                {
                    results[companyId] = r = new CloudConnectorResults();
                }
                return r;
            }
        }
    }
}
