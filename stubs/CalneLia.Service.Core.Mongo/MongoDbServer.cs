// Stand-in for the maker's CalneLia.Service.Core library: only the members this project calls.
namespace CalneLia.Service.Core.Mongo
{
    /// <summary>The MongoDB server the HTTP server works with: its configuration and connector.</summary>
    public class MongoDbServer
    {
        public MongoDbConfig Config { get; private set; }
        public MongoDbConnector Connector { get; private set; }

        public MongoDbServer(MongoDbConfig config)
        {
            Config = config;
            Connector = new MongoDbConnector(config);
        }
    }
}
