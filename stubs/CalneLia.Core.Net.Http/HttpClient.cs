// Stand-in for the maker's CalneLia.Core.Net.Http library: only the members this project calls.
namespace CalneLia.Core.Net.Http
{
    /// <summary>The suite's HTTP client: a System.Net.Http client given a logger.</summary>
    public class HttpClient : System.Net.Http.HttpClient
    {
        public HttpClient()
        {
        }

        public HttpClient(CalneLia.Core.Log.ILogger logger)
        {
        }

        /// <summary>Whether a 401 answer is raised as an authorization exception (kept; nothing reads it here).</summary>
        public bool ThrowAuthorizationException { get; set; }
    }
}
