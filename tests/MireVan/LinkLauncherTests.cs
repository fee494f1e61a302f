/*
 * Starts SmartClient.exe under mono as a child process with a single link argument, and returns
 * everything it printed, read as UTF-8 because the expected messages contain accented letters. One
 * test opens an HTTP listener on a free loopback port and writes the session file naming that
 * port, then checks that the launcher posts a ui-command carrying the link's tenant, client, auth0
 * and user id. The other test checks the exact message printed for a wakeup link that names no
 * business.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using CalneLia.MireVan.Services.Sfa;
using Xunit;

namespace Tests.MireVan
{
    /// <summary>The link launcher (SmartClient.exe) started on a link, as the link scheme starts it.</summary>
    public class LinkLauncherTests
    {
        private static string Launcher(string link)
        {
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SmartClient.exe");
            // The executable path and the link are each quoted, so a path with spaces reaches mono
            // and the program as single arguments.
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" \"" + link + "\"") { UseShellExecute = false, RedirectStandardOutput = true, StandardOutputEncoding = Encoding.UTF8 };
            using (var launcher = Process.Start(start))
            {
                // Reading all output before WaitForExit keeps the child from blocking on a full
                // output pipe while the parent waits for it to exit.
                var output = launcher.StandardOutput.ReadToEnd();
                launcher.WaitForExit();
                return output;
            }
        }

        [Fact]
        public void ALinkForTheRunningProgramSendsItsCommandToTheProgramsPort()
        {
            var auth0 = "auth0|" + Guid.NewGuid().ToString("N");
            // Port 0 lets the system pick a free port; the probe is stopped so the HttpListener
            // can bind that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add($"http://127.0.0.1:{port}/");
                listener.Start();
                // this process stands for the running program: its session file, as the program writes it
                new SfaSessionFile { HttpPort = port }.StoreProcessInfo(auth0);
                // GetContext blocks until one request arrives, so it runs on a pool thread while
                // the launcher runs; the result is the request path and body joined by a space.
                var received = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    var body = new StreamReader(context.Request.InputStream).ReadToEnd();
                    var path = context.Request.Url.AbsolutePath;
                    context.Response.StatusCode = 200;
                    context.Response.Close();
                    return path + " " + body;
                });

                // The auth0 value contains '|', so it is escaped for the query string. Traced:
                // tenant/T-1 gives TenantId T-1, clients/C-9 gives ClientId C-9, and userID=42
                // arrives as the string "42".
                var output = Launcher("sagege://tenant/T-1/clients/C-9/open?auth0=" + Uri.EscapeDataString(auth0) + "&userID=42");
                Assert.StartsWith("La requête a été traitée avec succès.", output);
                // Result waits for the listener task, so the test only goes on once the request
                // has been received.
                var request = received.Result;
                Assert.StartsWith("/ui-command ", request);
                Assert.Contains("\"TenantId\":\"T-1\",\"ClientId\":\"C-9\",\"Auth0\":\"" + auth0 + "\",\"UserId\":\"42\"", request);
                Assert.Contains("OpenCompanyCommand", request);
            }
        }

        [Fact]
        public void AWakeUpLinkWithoutItsBusinessShowsTheLaunchersMessage()
        {
            // Here auth0%7C is the escaped 'auth0|'; the link names a tenant but no business, and
            // the launcher prints its message instead.
            var output = Launcher("sagege://wakeup?auth0=auth0%7C" + Guid.NewGuid().ToString("N") + "&userID=7&tenantId=T-2");
            Assert.Equal("Impossible de lancer le programme.\n\nAucune société Client Management n'est spécifiée.\n", output);
        }
    }
}
