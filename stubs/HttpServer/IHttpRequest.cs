// Stand-in for the HttpServer web-server library: a small working replacement over System.Net.HttpListener, only the members the code calls.
using System;
using System.Collections.Specialized;
using System.IO;

namespace HttpServer
{
    public interface IHttpRequest
    {
        string Method { get; }
        Uri Uri { get; }
        NameValueCollection Headers { get; }
        Stream Body { get; }
    }
}
