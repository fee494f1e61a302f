// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
namespace CalneLia.Core.Net.Http
{
    /// <summary>HTTP clients signed in with the given credential (basic authentication).</summary>
    public static class PriremexHttpClientFactory
    {
        public static System.Net.Http.HttpClient GetAuthenticatedPriremexHttpClient(string userName, string userPassword)
        {
            var client = new System.Net.Http.HttpClient();
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic",
                Convert.ToBase64String(Encoding.UTF8.GetBytes($"{userName}:{userPassword}")));
            return client;
        }
    }
}
