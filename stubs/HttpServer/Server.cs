// Stand-in for the HttpServer web-server library: a small working replacement over System.Net.HttpListener, only the members the code calls.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Threading;
using HttpServer.HttpModules;
using HttpServer.Sessions;

namespace HttpServer
{
    /// <summary>The web server: hands every request to its modules in the order they were added.</summary>
    public class Server
    {
        private readonly List<HttpModule> modules = new List<HttpModule>();
        private System.Net.HttpListener listener;
        private Thread thread;

        public void Add(HttpModule module)
        {
            modules.Add(module);
        }

        public HttpModule FindModule(string name)
        {
            return modules.Find(m => m.GetType().Name == name);
        }

        public void Start(IPAddress address, int port)
        {
            listener = new System.Net.HttpListener();
            listener.Prefixes.Add("http://" + address + ":" + port + "/");
            listener.Start();
            thread = new Thread(Listen) { IsBackground = true };
            thread.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var request = new Request(context.Request);
            var response = new Response();
            try
            {
                bool handled = false;
                foreach (HttpModule module in modules)
                {
                    // Every module gets a null session here, unlike the HttpServer library, which
                    // passes each module the request's session; a module that reads session values
                    // must allow for null.
                    if (module.Process(request, response, null)) { handled = true; break; }
                }
                if (!handled) response.Status = HttpStatusCode.NotFound;
            }
            catch (Exception e)
            {
                response.Body.SetLength(0);
                response.Status = HttpStatusCode.InternalServerError;
                byte[] error = Encoding.UTF8.GetBytes(e.ToString());
                response.Body.Write(error, 0, error.Length);
            }
            try
            {
                HttpListenerResponse output = context.Response;
                output.StatusCode = (int)response.Status;
                foreach (var header in response.Headers) output.AddHeader(header.Key, header.Value);
                if (response.ContentType != null) output.ContentType = response.ContentType;
                byte[] body = ((MemoryStream)response.Body).ToArray();
                if (response.Compress)
                {
                    var zipped = new MemoryStream();
                    using (var gzip = new GZipStream(zipped, CompressionMode.Compress)) gzip.Write(body, 0, body.Length);
                    body = zipped.ToArray();
                    output.AddHeader("Content-Encoding", "gzip");
                }
                output.ContentLength64 = body.Length;
                output.OutputStream.Write(body, 0, body.Length);
                output.Close();
            }
            catch (Exception) { }
        }

        private class Request : IHttpRequest
        {
            private readonly HttpListenerRequest request;
            public Request(HttpListenerRequest request) { this.request = request; }
            public string Method { get { return request.HttpMethod; } }
            public Uri Uri { get { return request.Url; } }
            public NameValueCollection Headers { get { return request.Headers; } }
            public Stream Body { get { return request.InputStream; } }
        }

        private class Response : IHttpResponse
        {
            public readonly Dictionary<string, string> Headers = new Dictionary<string, string>();
            public Stream Body { get; set; } = new MemoryStream();
            public HttpStatusCode Status { get; set; } = HttpStatusCode.OK;
            public string ContentType { get; set; }
            public Encoding Encoding { get; set; } = Encoding.UTF8;
            public bool Compress { get; set; }
            public void AddHeader(string name, string value) { Headers[name] = value; }
        }
    }
}
