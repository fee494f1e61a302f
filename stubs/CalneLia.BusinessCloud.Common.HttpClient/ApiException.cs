// Stand-in for the maker's CalneLia.BusinessCloud.Common library: an error answer of a cloud service.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CalneLia.BusinessCloud.Common.HttpClient
{
    /// <summary>
    /// Carries the status, body and headers of the answer. The service's error code is read from
    /// the body: {"code": "422-17-21", "message": "...", "details": [{"code": "...", "message": "..."}]}.
    /// </summary>
    public class ApiException : Exception
    {
        public ApiException(string message, int statusCode, string response, IReadOnlyDictionary<string, IEnumerable<string>> headers, Exception innerException)
            : base(message + "\n\nStatus: " + statusCode + "\nResponse: \n" + response, innerException)
        {
            StatusCode = statusCode;
            Response = response;
            Headers = headers;

            var error = ParseBody(response);
            SbcErrorCode = (string)error?["code"];
            SbcErrorCodeDescription = (string)error?["message"];
            SbcErrorCodeDetails = (error?["details"] as JArray)?.OfType<JObject>()
                .Select(d => new ApiErrorDetail { Code = (string)d["code"], Message = (string)d["message"] })
                .ToArray();
        }

        public int StatusCode { get; }

        public string Response { get; }

        public IReadOnlyDictionary<string, IEnumerable<string>> Headers { get; }

        /// <summary>The service's error code, e.g. "422-17-21"; null when the body has none.</summary>
        public string SbcErrorCode { get; }

        public string SbcErrorCodeDescription { get; set; }

        /// <summary>Per-field errors of the answer; null when the body has none.</summary>
        public IReadOnlyCollection<ApiErrorDetail> SbcErrorCodeDetails { get; }

        private static JObject ParseBody(string response)
        {
            try
            {
                return string.IsNullOrWhiteSpace(response) ? null : JToken.Parse(response) as JObject;
            }
            catch (Newtonsoft.Json.JsonException)
            {
                return null;
            }
        }
    }
}
