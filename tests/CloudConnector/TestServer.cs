/*
 * Serves HTTP for tests on a loopback port. A background thread takes each request, records it,
 * and answers with whatever the route function returns. Tests read the recorded requests through
 * Requests or WaitFor while that thread keeps adding to the same list, so every access to the list
 * holds its lock. Dispose closes the listener, which ends the serving thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Tests.CloudConnector
{
    /// <summary>An HTTP server on 127.0.0.1 (free port) answering from a route function and keeping every request.</summary>
    internal sealed class TestServer : IDisposable
    {
        internal class Request
        {
            public string Method, Path, Body;
            public WebHeaderCollection Headers;
            public override string ToString() => Method + " " + Path;
        }

        internal class Reply
        {
            public int Status = 200;
            public string Body = "";
            public string ContentType = "application/json";
            public Dictionary<string, string> Headers = new Dictionary<string, string>();
        }

        private readonly HttpListener listener = new HttpListener();
        private readonly Func<Request, Reply> route;
        private readonly List<Request> requests = new List<Request>();

        public TestServer(Func<Request, Reply> route)
        {
            this.route = route;
            // A TcpListener bound to port 0 is given a free port by the system; the port is read
            // and released before HttpListener takes it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = $"http://127.0.0.1:{port}";
            listener.Prefixes.Add(Url + "/");
            listener.Start();
            // As a background thread it does not keep the test process alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Url { get; }

        /// <summary>
        /// Returns a copy taken under the lock, so callers can enumerate it while the server thread
        /// adds requests.
        /// </summary>
        public List<Request> Requests { get { lock (requests) return requests.ToList(); } }

        /// <summary>The first request matching, waiting up to 10 s for it (some uploads run on worker threads).</summary>
        public Request WaitFor(Func<Request, bool> match)
        {
            // 100 tries with a 100 ms pause give the 10 s limit.
            for (int i = 0; i < 100; i++)
            {
                var found = Requests.FirstOrDefault(match);
                if (found != null) return found;
                Thread.Sleep(100);
            }
            // The failure message lists every request received as method and path, showing what
            // arrived instead.
            throw new Xunit.Sdk.XunitException("request not received; got: " + string.Join(", ", Requests));
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                // GetContext throws once Dispose has closed the listener, and returning then ends
                // the thread.
                try { context = listener.GetContext(); } catch { return; }
                // Path is the unescaped raw URL including any query, so routes compare against
                // readable text such as ('…') keys.
                var request = new Request
                {
                    Method = context.Request.HttpMethod,
                    Path = Uri.UnescapeDataString(context.Request.RawUrl),
                    Headers = (WebHeaderCollection)context.Request.Headers,
                    Body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd()
                };
                // The request is recorded before routing, so it appears in Requests even when the
                // route throws or finds nothing.
                lock (requests) requests.Add(request);
                Reply reply;
                // A null reply becomes 404, and a route that throws yields 500 with the exception
                // text as the body.
                try { reply = route(request) ?? new Reply { Status = 404, Body = "not found" }; }
                catch (Exception e) { reply = new Reply { Status = 500, Body = e.ToString() }; }
                var response = context.Response;
                response.StatusCode = reply.Status;
                response.ContentType = reply.ContentType;
                foreach (var h in reply.Headers) response.AddHeader(h.Key, h.Value);
                var bytes = Encoding.UTF8.GetBytes(reply.Body);
                // A 204 reply is sent without a body.
                if (reply.Status != 204) response.OutputStream.Write(bytes, 0, bytes.Length);
                response.Close();
            }
        }

        public void Dispose() => listener.Close();
    }
}
