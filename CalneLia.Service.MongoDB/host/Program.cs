using System;
using System.Configuration;
using System.Net;
using System.Threading;
using CalneLia.Service.Core.Server;
using CalneLia.Service.Ged;

namespace CalneLia.Service.MongoDB.Host
{
    /// <summary>
    /// Starts the HTTP server with the contacts module (and the document store module its photos use) on
    /// 127.0.0.1, on the port given as first argument or else the "Port" setting, until the process is stopped.
    /// A second argument, when given, is the MongoDB connection string used instead of the setting's.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = int.Parse(args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["Port"]);
            var server = new CoalaHttpServer();
            if (args.Length > 1) server.MongoDbServer.Config.ConnectionString = args[1];
            server.Add(new GedModule());
            server.Add(new MongoModule(server) { LogWriter = server.LogWriter });
            server.Start(IPAddress.Loopback, port);
            Console.WriteLine("Listening on http://127.0.0.1:" + port + "/");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
