using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;

namespace Tests.MongoDB
{
    /// <summary>
    /// Runs the example host (013_CalneLiaServiceMongoDB/host) on a free port of 127.0.0.1, in a site folder of its
    /// own; its settings point the module at a MongoDB server on 127.0.0.1 that is not there, with a short timeout.
    /// </summary>
    public sealed class MongoHostFixture : IDisposable
    {
        private readonly Process host;
        public string Site { get; }
        public string BaseUrl { get; }
        private readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(60) };

        public MongoHostFixture()
        {
            string root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(MongoHostFixture).Assembly.Location), "..", "..", "..", ".."));
            string exe = Path.Combine(root, "013_CalneLiaServiceMongoDB", "host", "bin", "Debug", "net48", "CalneLia.Service.MongoDB.Host.exe");
            Site = Path.Combine(Path.GetTempPath(), "mongohost-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Site);
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            BaseUrl = "http://127.0.0.1:" + port;
            host = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port)
            {
                WorkingDirectory = Site,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            host.ErrorDataReceived += (s, e) => { };
            host.BeginErrorReadLine();
            var line = host.StandardOutput.ReadLineAsync();
            if (!line.Wait(TimeSpan.FromSeconds(60)) || line.Result == null || !line.Result.StartsWith("Listening"))
                throw new InvalidOperationException("The host did not start: " + exe);
        }

        public HttpResponseMessage Send(string method, string path, string body = null)
        {
            var request = new HttpRequestMessage(new HttpMethod(method), BaseUrl + path);
            if (body != null) request.Content = new StringContent(body, Encoding.UTF8);
            return client.SendAsync(request).Result;
        }

        public void Dispose()
        {
            if (!host.HasExited) host.Kill();
            host.Dispose();
            Directory.Delete(Site, true);
        }
    }
}
