// Stand-in for the maker's CalneLia.BusinessCloud.Common library: status, headers and body of a proxy call.
using System.Collections.Generic;

namespace CalneLia.BusinessCloud.Common.NSwag
{
    public class ProxyResponse<TResult> : ProxyResponse
    {
        public ProxyResponse(int statusCode, IReadOnlyDictionary<string, IEnumerable<string>> headers, TResult result)
            : base(statusCode, headers)
        {
            Result = result;
        }

        public TResult Result { get; }
    }
}
