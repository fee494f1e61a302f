// Stand-in for the maker's CalneLia.BusinessCloud.Common library: hands on to System.Net.Http.HttpClient.
using CalneLia.Core.Log;

namespace CalneLia.BusinessCloud.Common.HttpClient
{
    public static class SbcHttpClientFactory
    {
        public static System.Net.Http.HttpClient CreateDefaultSageBusinessCloudClient(ILogger logger)
        {
            return new System.Net.Http.HttpClient();
        }
    }
}
