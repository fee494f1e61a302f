// Stand-in for the maker's CalneLia.BusinessCloud.Common library: an error answer with its typed body.
using System;
using System.Collections.Generic;

namespace CalneLia.BusinessCloud.Common.HttpClient
{
    public class ApiException<TResult> : ApiException
    {
        public ApiException(string message, int statusCode, string response, IReadOnlyDictionary<string, IEnumerable<string>> headers, TResult result, Exception innerException)
            : base(message, statusCode, response, headers, innerException)
        {
            Result = result;
        }

        public TResult Result { get; }
    }
}
