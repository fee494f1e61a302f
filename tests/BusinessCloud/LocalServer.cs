/*
 * Runs a local HTTP listener for the client tests and builds their service provider. The
 * constructor picks a free loopback port, starts listening and runs Loop in the background. Loop
 * takes one request at a time, records it in Requests, asks Handler for an Answer and writes it
 * back. Services registers RecordingLogger for every ILogger<T> and a token resolver holding
 * Token, then lets the test add its client. Dispose stops the listener, which ends Loop.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using CalneLia.BusinessCloud.Common;
using CalneLia.Core.Log;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;

namespace Tests.BusinessCloud
{
    /// <summary>
    /// HTTP server on 127.0.0.1 (free port) that records each request and answers from a handler.
    /// </summary>
    internal sealed class LocalServer : IDisposable
    {
        /// <summary>
        /// One recorded request, with the body already read as UTF-8 text.
        /// </summary>
        internal sealed class Request
        {
            public string Method;
            public string RawUrl;
            public NameValueCollection Headers;
            public string Body;

            /// <summary>
            /// Percent escapes are decoded, so "%24expand" reads as "$expand" and "%2C" as ",".
            /// </summary>
            public string Url => Uri.UnescapeDataString(RawUrl);
        }

        /// <summary>
        /// What the handler returns: a status, an optional JSON body and headers.
        /// </summary>
        internal sealed class Answer
        {
            public int Status = 200;
            public object Json;
            /// <summary>
            /// Starts as an empty dictionary, so Loop can copy headers without a null check.
            /// </summary>
            public Dictionary<string, string> Headers = new Dictionary<string, string>();
        }

        private readonly HttpListener listener = new HttpListener();

        public LocalServer(Func<Request, Answer> handler)
        {
            Handler = handler;
            // Port 0 lets the system pick a free port; the probe is stopped so HttpListener can
            // take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // HttpListener prefixes must end with a slash.
            BaseUrl = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(BaseUrl);
            listener.Start();
            // Loop runs in the background for the server's lifetime; the constructor does not wait
            // for it.
            Task.Run(Loop);
        }

        public string BaseUrl { get; }

        /// <summary>Answers the requests; a test of a server started once gives its own answers.</summary>
        public Func<Request, Answer> Handler { get; set; }

        public List<Request> Requests { get; } = new List<Request>();

        /// <summary>
        /// Builds an answer with a JSON body, with status 200 unless another is given.
        /// </summary>
        public static Answer Ok(object json, int status = 200) => new Answer { Status = status, Json = json };

        private async Task Loop()
        {
            // Requests are handled one at a time: the next is taken only after this response is
            // closed.
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync().ConfigureAwait(false);
                }
                catch (Exception)
                {
                    // GetContextAsync fails once Dispose stops the listener, which ends the loop.
                    return;
                }

                var request = new Request
                {
                    Method = context.Request.HttpMethod,
                    RawUrl = context.Request.RawUrl,
                    Headers = context.Request.Headers,
                    Body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd()
                };
                // Locked because the loop runs on a different thread from the test.
                lock (Requests)
                {
                    Requests.Add(request);
                }

                // The request is already recorded when the handler runs.
                var answer = Handler(request);
                context.Response.StatusCode = answer.Status;
                foreach (var header in answer.Headers)
                {
                    context.Response.Headers[header.Key] = header.Value;
                }
                // Without Json no body is written, which gives the 204 answers an empty body.
                if (answer.Json != null)
                {
                    // Serialized with default settings, so anonymous-object names such as code and
                    // message go out as written.
                    var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer.Json));
                    context.Response.ContentType = "application/json";
                    // The length is set before the bytes are written.
                    context.Response.ContentLength64 = bytes.Length;
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                }
                // Closing sends the response and ends this context.
                context.Response.Close();
            }
        }

        /// <summary>
        /// The services as the program joins them (logging, token resolver), plus the client
        /// registration under test.
        /// </summary>
        public static ServiceProvider Services(Func<IServiceCollection, IServiceCollection> addClient)
        {
            // ILogger<> is an open generic singleton, so each T has one RecordingLogger, which a
            // test can resolve and cast to read what the client logged.
            return addClient(new ServiceCollection()
                    .AddSingleton(typeof(ILogger<>), typeof(RecordingLogger<>))
                    .AddSingleton<ITokenResolver>(new SettingsTokenResolver(Token)))
                .BuildServiceProvider();
        }

        /// <summary>
        /// The Authorization header carries "Bearer " followed by this value.
        /// </summary>
        public const string Token = "token-from-settings";

        public void Dispose()
        {
            // Stop makes the pending GetContextAsync fail, so Loop returns.
            listener.Stop();
            listener.Close();
        }
    }

    /// <summary>Keeps the messages logged, for the tests to read.</summary>
    internal sealed class RecordingLogger<T> : ILogger<T>
    {
        /// <summary>
        /// Only the Error overloads add here, and each keeps the message alone; the other levels
        /// are dropped.
        /// </summary>
        public List<string> Errors { get; } = new List<string>();

        public void Debug(string message, Exception exception = null) { }

        public void Info(string message, Exception exception = null) { }

        public void Warn(string message, Exception exception = null) { }

        public void Error(string message, Exception exception = null) => Errors.Add(message);

        public void Debug(string message, Func<object> data) { }

        public void Debug(string message, Action data) { }

        public void Debug(string message, Exception exception, Func<object> data) { }

        public void Info(string message, Func<object> data) { }

        public void Error(string message, Action data) => Errors.Add(message);

        public void Error(string message, Func<object> data) => Errors.Add(message);

        public void Error(string message, Exception exception, Func<object> data) => Errors.Add(message);
    }
}
