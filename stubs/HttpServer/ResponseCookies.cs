// Stand-in for the HttpServer web-server library: a small working replacement over System.Net.HttpListener, only the members the code calls.
namespace HttpServer
{
    public class ResponseCookies : System.Collections.Generic.Dictionary<string, string> { }
}
