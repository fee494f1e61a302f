// Stand-in for the maker's CalneLia.Service.Core library: only the members this project calls.
using System.Configuration;
using CalneLia.Service.Core.Mongo;

namespace CalneLia.Service.Core.Server
{
    /// <summary>
    /// The maker's local HTTP server: the HttpServer library's server with its MongoDB server and log. The MongoDB
    /// connection string is read from the settings file (appSettings "MongoDbConnectionString").
    /// </summary>
    public class CoalaHttpServer : HttpServer.Server, ICoalaHttpServer
    {
        public MongoDbServer MongoDbServer { get; private set; }
        public CoalaHttpServerLogWriter LogWriter { get; } = new CoalaHttpServerLogWriter();

        public CoalaHttpServer()
        {
            var config = new MongoDbConfig();
            string connectionString = ConfigurationManager.AppSettings["MongoDbConnectionString"];
            if (!string.IsNullOrEmpty(connectionString)) config.ConnectionString = connectionString;
            MongoDbServer = new MongoDbServer(config);
        }

        public void LogInformation(string message) { LogWriter.LogInformation(message); }
    }
}
