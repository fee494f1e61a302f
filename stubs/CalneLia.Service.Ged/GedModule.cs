// Stand-in for the maker's CalneLia.Service.Ged library (the document-store module of the HTTP server): only the members this project calls.
using System;
using System.Collections.Generic;
using HttpServer;
using HttpServer.HttpModules;
using HttpServer.Sessions;
using MongoDB.Bson;
using MongoDB.Driver.GridFS;
using Newtonsoft.Json.Linq;

namespace CalneLia.Service.Ged
{
    /// <summary>The document store module: files by path, kept in memory by this stand-in; it answers no route itself.</summary>
    public class GedModule : HttpModule
    {
        private readonly Dictionary<string, byte[]> contents = new Dictionary<string, byte[]>();
        private readonly Dictionary<string, GridFSFileInfo> infos = new Dictionary<string, GridFSFileInfo>();

        public Dictionary<string, string> MimeTypes { get; } = new Dictionary<string, string>();

        public override bool Process(IHttpRequest request, IHttpResponse response, IHttpSession session) { return false; }

        public void AddDefaultMimeTypes()
        {
            MimeTypes["jpg"] = "image/jpeg";
            MimeTypes["png"] = "image/png";
            MimeTypes["gif"] = "image/gif";
            MimeTypes["pdf"] = "application/pdf";
        }

        public void UploadFile(string path, byte[] content)
        {
            lock (contents)
            {
                contents[path] = content;
                infos[path] = new GridFSFileInfo
                {
                    Filename = path,
                    Length = content.Length,
                    UploadDateTime = DateTime.Now,
                    Metadata = new BsonDocument { { "is_dir", false }, { "timestamp", (DateTime.Now - DateTime.MinValue).TotalMilliseconds } }
                };
            }
        }

        public GridFSFileInfo SearchFile(string path)
        {
            lock (contents) { GridFSFileInfo info; return infos.TryGetValue(path, out info) ? info : null; }
        }

        public byte[] DownloadFile(string path)
        {
            lock (contents) { byte[] c; return contents.TryGetValue(path, out c) ? c : null; }
        }

        public JToken GetFileInfo(GridFSFileInfo info)
        {
            string extension = System.IO.Path.GetExtension(info.Filename).TrimStart('.').ToLowerInvariant();
            string mime;
            return new JObject
            {
                ["name"] = info.Filename,
                ["size"] = info.Length,
                ["mime-type"] = MimeTypes.TryGetValue(extension, out mime) ? mime : "application/octet-stream",
                ["timestamp"] = info.Metadata["timestamp"].ToDouble()
            };
        }
    }
}
