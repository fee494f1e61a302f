/*
 * Holds connection settings as plain settable properties: endpoints, credentials, a root directory
 * and a batch-waiting limit, with no validation here.
 */
using CalneLia.Core.Services;

namespace CalneLia.CloudConnector.Services
{
    public class CloudConnectorConfig : ICloudConnectorConfig
    {
        public string EndPoint { get; set; }

        public string UserName { get; set; }

        public string UserPassword { get; set; }

        public string RootDirectory { get; set; }

        public string AzureEndPoint { get; set; }

        public int MaxWaitingBatches { get; set; }
    }
}
