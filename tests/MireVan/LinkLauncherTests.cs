using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using SmartClient.GeSfa;
using Xunit;

namespace Tests.MireVan
{
    public class LinkLauncherTests
    {
        [Fact]
        public void ALinkIsParsedAndItsCommandIsSentToTheRunningProgram()
        {
            var query = new GeSfaQuery("calnelia-ge://", "calnelia-ge://tenant/T-1/clients/C-9/open?auth0=auth0%7Cabc&userID=42");
            Assert.Equal("T-1", query.TenantId);
            Assert.Equal("C-9", query.ClientId);
            Assert.Equal("auth0|abc", query.Auth0);
            Assert.Equal("42", query.OrgUserId);
            Assert.False(query.IsWakeUpAction);

            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add($"http://127.0.0.1:{port}/");
                listener.Start();
                var received = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    var body = new StreamReader(context.Request.InputStream).ReadToEnd();
                    var path = context.Request.Url.AbsolutePath;
                    context.Response.StatusCode = 200;
                    context.Response.Close();
                    return path + " " + body;
                });

                Assert.Equal("ok", new ProgramDriver().SendCommand(port, query).Result);
                var request = received.Result;
                Assert.StartsWith("/ui-command ", request);
                Assert.Contains("\"ClientId\":\"C-9\"", request);
                Assert.Contains("OpenCompanyCommand", request);
            }
        }

        [Fact]
        public void AWakeUpLinkCarriesItsTenantAndBusinessInTheQuery()
        {
            var query = new GeSfaQuery("calnelia-ge://", "calnelia-ge://wakeup?auth0=a&userID=7&tenantId=T-2&businessId=B-3");
            Assert.True(query.IsWakeUpAction);
            Assert.Equal("T-2", query.TenantId);
            Assert.Equal("B-3", query.BusinessId);
        }
    }
}
