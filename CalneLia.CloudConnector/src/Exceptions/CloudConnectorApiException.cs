/*
 * Exception for a failed cloud connector API call, keeping the HTTP response so callers can read
 * its status code.
 */
using System;
using System.Net;
using System.Net.Http;

namespace CalneLia.CloudConnector.Exceptions
{
    public class CloudConnectorApiException : Exception
    {
        public CloudConnectorApiException(string message, HttpResponseMessage response) : base (message)
        {
            Response = response;
        }

        public HttpResponseMessage Response { get; set; }
        public HttpStatusCode StatusCode
        {
            get => Response.StatusCode;
        }
    }
}
