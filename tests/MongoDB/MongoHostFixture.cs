using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Linq;
using System.Text;
using Xunit;

namespace Tests.MongoDB
{
    /// <summary>
    /// Runs the example host (CalneLia.Service.MongoDB/host) on a free port of 127.0.0.1, in a site folder of its
    /// own, its module pointed at a MongoDB server on 127.0.0.1 that is not there (short server selection).
    /// </summary>
    public class MongoHostFixture : IDisposable
    {
        private static readonly string Root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(MongoHostFixture).Assembly.Location), "..", "..", "..", ".."));
        private readonly Process host;
        private readonly Process mongo;
        public string Site { get; }
        public string BaseUrl { get; }
        private readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(60) };

        public MongoHostFixture() : this(false) { }

        /// <param name="withMongo">Whether the local MongoDB server replacement (stubs/MongoServer) runs for the host.</param>
        /// <param name="settings">When given, the host runs from a copy of its folder in the site, with these lines as its site.settings.</param>
        protected internal MongoHostFixture(bool withMongo, string settings = null)
        {
            Site = Path.Combine(Path.GetTempPath(), "mongohost-" + Guid.NewGuid().ToString("N"));
            // A site holds local/contacts, where the routes write their logs (the code's local\contacts under MONO_IOMAP=all).
            Directory.CreateDirectory(Path.Combine(Site, "local", "contacts"));
            int mongoPort = FreePort();
            if (withMongo) mongo = Run(Path.Combine("stubs", "MongoServer", "bin", "Debug", "net48", "MongoServer.exe"), mongoPort.ToString(), "MongoServer listening");
            int port = FreePort();
            BaseUrl = "http://127.0.0.1:" + port;
            string exe = Path.Combine("CalneLia.Service.MongoDB", "host", "bin", "Debug", "net48", "CalneLia.Service.MongoDB.Host.exe");
            if (settings != null)
            {
                string copy = Directory.CreateDirectory(Path.Combine(Site, "host")).FullName;
                foreach (string file in Directory.GetFiles(Path.GetDirectoryName(Path.Combine(Root, exe)))) File.Copy(file, Path.Combine(copy, Path.GetFileName(file)));
                File.WriteAllText(Path.Combine(copy, "site.settings"), settings);
                exe = Path.Combine(copy, Path.GetFileName(exe));
            }
            host = Run(exe,
                port + " mongodb://127.0.0.1:" + mongoPort + "/?serverSelectionTimeoutMS=2000", "Listening");
        }

        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private Process Run(string exe, string arguments, string ready)
        {
            exe = Path.Combine(Root, exe);
            if (!File.Exists(exe))
            {
                // Built with the solution; built here when the solution does not list the project.
                string project = Directory.GetFiles(Path.GetFullPath(Path.Combine(Path.GetDirectoryName(exe), "..", "..", "..")), "*.csproj").Single();
                using (var build = Process.Start(new ProcessStartInfo("dotnet", "build \"" + project + "\" -nologo -v:q") { UseShellExecute = false, RedirectStandardOutput = true }))
                {
                    build.StandardOutput.ReadToEnd();
                    build.WaitForExit();
                }
            }
            var process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments)
            {
                WorkingDirectory = Site,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            process.ErrorDataReceived += (s, e) => { };
            process.BeginErrorReadLine();
            var line = process.StandardOutput.ReadLineAsync();
            if (!line.Wait(TimeSpan.FromSeconds(60)) || line.Result == null || !line.Result.StartsWith(ready))
                throw new InvalidOperationException("Did not start: " + exe);
            return process;
        }

        public HttpResponseMessage Send(string method, string path, string body = null)
        {
            return Send(method, path, body == null ? null : Encoding.UTF8.GetBytes(body));
        }

        public HttpResponseMessage Send(string method, string path, byte[] body)
        {
            var request = new HttpRequestMessage(new HttpMethod(method), BaseUrl + path);
            request.Content = new ByteArrayContent(body ?? new byte[0]);
            return client.SendAsync(request).Result;
        }

        public string Text(string method, string path, string body = null)
        {
            HttpResponseMessage response = Send(method, path, body);
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return response.Content.ReadAsStringAsync().Result;
        }

        /// <summary>The log a route wrote under the site's local\contacts (a file so named where MONO_IOMAP does not map it).</summary>
        public string LogOf(string prefix)
        {
            return File.ReadAllText(Directory.GetFiles(Site, "*", SearchOption.AllDirectories)
                .Single(f => f.Substring(Site.Length + 1).Replace('/', '\\').StartsWith("local\\contacts\\" + prefix)));
        }

        public void Dispose()
        {
            foreach (Process p in new[] { host, mongo })
            {
                if (p == null) continue;
                if (!p.HasExited) p.Kill();
                p.Dispose();
            }
            Directory.Delete(Site, true);
        }
    }
}
