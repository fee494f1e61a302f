/*
 * Exception for a failed cloud connector Azure API call, optionally keeping the HTTP response
 * behind it.
 */
using System;
using System.Net;
using System.Net.Http;

namespace CalneLia.CloudConnector.Exceptions
{
    public class CloudConnectorAzureApiException : Exception
    {
        public CloudConnectorAzureApiException(string message, HttpResponseMessage response) : base(message)
        {
            Response = response;
        }

        /// <summary>
        /// No response is stored here, so Response stays null; read StatusCode only when Response
        /// is set.
        /// </summary>
        public CloudConnectorAzureApiException(string message) : base(message)
        {
        }

        public HttpResponseMessage Response { get; set; }
        public HttpStatusCode StatusCode
        {
            get => Response.StatusCode;
        }
    }
}
