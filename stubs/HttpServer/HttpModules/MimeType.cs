// Stand-in for the HttpServer web-server library: a small working replacement over System.Net.HttpListener, only the members the code calls.
namespace HttpServer.HttpModules
{
    public static class MimeType
    {
        public const string Json = "application/json";
        public const string TextPlain = "text/plain";
        public const string ApplicationAny = "application/octet-stream";
    }
}
