// Stand-in for the HttpServer web-server library: a small working replacement over System.Net.HttpListener, only the members the code calls.
using System.IO;
using System.Net;

namespace HttpServer
{
    public interface IHttpResponse
    {
        Stream Body { get; set; }
        HttpStatusCode Status { get; set; }
        string ContentType { get; set; }
        System.Text.Encoding Encoding { get; set; }
        bool Compress { get; set; }
        void AddHeader(string name, string value);
    }
}
