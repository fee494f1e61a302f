// Stand-in for the HttpServer web-server library: a small working replacement over System.Net.HttpListener, only the members the code calls.
using System;
using System.Net;
using System.Text;
using HttpServer.Sessions;

namespace HttpServer.HttpModules
{
    /// <summary>A module of the server: Process answers the request and returns true when it handled it.</summary>
    public abstract class HttpModule
    {
        public abstract bool Process(IHttpRequest request, IHttpResponse response, IHttpSession session);

        protected virtual void Write(LogPrio prio, string message)
        {
            Console.Error.WriteLine(GetType().Name + " " + prio + ": " + message);
        }

        protected void Response(IHttpResponse response, HttpStatusCode status)
        {
            response.Status = status;
        }

        protected void Response(IHttpResponse response, HttpStatusCode status, string body)
        {
            Response(response, status, body, Encoding.UTF8, MimeType.TextPlain);
        }

        protected void Response(IHttpResponse response, HttpStatusCode status, string body, Encoding encoding, string mimeType)
        {
            Response(response, status, encoding.GetBytes(body ?? string.Empty), encoding, mimeType);
        }

        /// <summary>Sets the answer: its status, type and body (a body set before is replaced).</summary>
        protected void Response(IHttpResponse response, HttpStatusCode status, byte[] body, Encoding encoding, string mimeType)
        {
            response.Status = status;
            response.Encoding = encoding;
            response.ContentType = mimeType + "; charset=" + encoding.WebName;
            response.Body.SetLength(0);
            response.Body.Write(body, 0, body.Length);
        }
    }
}
