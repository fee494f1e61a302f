// Stand-in for the HttpServer web-server library: a small working replacement over System.Net.HttpListener, only the members the code calls.
namespace HttpServer.Sessions
{
    public interface IHttpSession : System.IDisposable
    {
        string Id { get; }
        object this[string name] { get; set; }
    }
}
