/*
 * Implements IHttpResponse with plain settable properties and methods that do nothing. Code that
 * needs a response object can run with it, but headers, bodies and redirects passed to it are
 * discarded and nothing is written anywhere.
 */
using System;
using System.IO;
using System.Net;
using HttpServer;

namespace CalneLia.Service.MongoDB
{
    public class FakeHttpResponse : IHttpResponse
    {
        /// <summary>
        /// Body and GzipBody are not created here; they stay null until a caller assigns a stream.
        /// </summary>
        public Stream Body { get; set; }
        public Stream GzipBody { get; set; }
        public string ProtocolVersion { get; set; }
        public bool Chunked { get; set; }
        public ConnectionType Connection { get; set; }
        public System.Text.Encoding Encoding { get; set; }
        public int KeepAlive { get; set; }
        public HttpStatusCode Status { get; set; }
        public string Reason { get; set; }
        public long ContentLength { get; set; }
        public string ContentType { get; set; }
        public string ContentEncoding { get; set; }
        public bool HeadersSent { get; set; }
        public bool Sent { get; set; }
        public ResponseCookies Cookies { get; set; }
        /// <summary>
        /// The header is dropped and not stored, so it cannot be read back later.
        /// </summary>
        public void AddHeader(string name, string value)
        {

            
        }

        /// <summary>
        /// Send, SendBody, SendHeaders and Redirect leave Sent and HeadersSent unchanged; a caller
        /// that checks those flags must set them itself.
        /// </summary>
        public void Send()
        {
            
        }

        public void SendBody(byte[] buffer, int offset, int count)
        {
            
        }

        public void SendBody(byte[] buffer)
        {
            
        }

        public void SendHeaders()
        {
            
        }

        public void Redirect(Uri uri)
        {
            
        }

        public void Redirect(string url)
        {
            
        }

        public bool Compress { get; set; }
    }
}
