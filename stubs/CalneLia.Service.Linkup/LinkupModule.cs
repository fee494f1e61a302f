// Stand-in for the maker's CalneLia.Service.Linkup library: only the members this project calls.
using HttpServer;
using HttpServer.HttpModules;
using HttpServer.Sessions;

namespace CalneLia.Service.Linkup
{
    /// <summary>The LinkUp module of the HTTP server: it answers no route itself.</summary>
    public class LinkupModule : HttpModule
    {
        public LinkUpManager Manager { get; } = new LinkUpManager();
        public override bool Process(IHttpRequest request, IHttpResponse response, IHttpSession session) { return false; }
    }
}
