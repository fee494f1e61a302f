// Stand-in for the maker's CalneLia.BusinessCloud.Common library: status and headers of a proxy call.
using System.Collections.Generic;

namespace CalneLia.BusinessCloud.Common.NSwag
{
    public class ProxyResponse
    {
        public ProxyResponse(int statusCode, IReadOnlyDictionary<string, IEnumerable<string>> headers)
        {
            StatusCode = statusCode;
            Headers = headers;
        }

        public int StatusCode { get; }

        public IReadOnlyDictionary<string, IEnumerable<string>> Headers { get; }
    }
}
