// Stand-in for the maker's CalneLia.Service.Core library: only the members this project calls.
using CalneLia.Service.Core.Mongo;
using HttpServer.HttpModules;

namespace CalneLia.Service.Core.Server
{
    /// <summary>The maker's local HTTP server as its modules see it.</summary>
    public interface ICoalaHttpServer
    {
        MongoDbServer MongoDbServer { get; }
        HttpModule FindModule(string name);
        void LogInformation(string message);
    }
}
