using System;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;

namespace CalneLia.MireVan.Protocols
{
    /// <summary>
    /// Serves the main window page's files for a custom URI scheme ("scheme:path"): each file is
    /// read from the MireVan folder beside the assembly, else from the assembly's embedded
    /// resources (namespace.MireVan.path with '/' as '.').
    /// </summary>
    public abstract class SageProtocol
    {
        private readonly Assembly assembly;
        private readonly string namespaceName;

        protected SageProtocol(string scheme, Assembly assembly, string namespaceName)
        {
            Name = scheme + ":";
            this.assembly = assembly;
            this.namespaceName = namespaceName;
        }

        /// <summary>The scheme with its colon, which the requested URIs start with.</summary>
        public string Name { get; }

        /// <summary>The path the URI asks for, without the scheme, slashes at its ends, query or fragment.</summary>
        public string GetPath(string uri)
        {
            var path = uri.StartsWith(Name, StringComparison.OrdinalIgnoreCase) ? uri.Substring(Name.Length) : uri;
            var end = path.IndexOfAny(new[] { '?', '#' });
            if (end >= 0)
            {
                path = path.Substring(0, end);
            }
            return Uri.UnescapeDataString(path).Trim('/');
        }

        public Task<Stream> GetStream(string uri)
        {
            var path = GetPath(uri);
            var file = Path.Combine(Path.GetDirectoryName(assembly.Location) ?? "", "MireVan", path.Replace('/', Path.DirectorySeparatorChar));
            if (File.Exists(file))
            {
                return Task.FromResult<Stream>(File.OpenRead(file));
            }
            return Task.FromResult(assembly.GetManifestResourceStream(namespaceName + ".MireVan." + path.Replace('/', '.')));
        }

        public string GetContentType(string uri)
        {
            switch (Path.GetExtension(GetPath(uri)).ToLowerInvariant())
            {
                case ".html": case ".htm": return "text/html";
                case ".js": return "application/javascript";
                case ".css": return "text/css";
                case ".json": return "application/json";
                case ".png": return "image/png";
                case ".jpg": case ".jpeg": return "image/jpeg";
                case ".gif": return "image/gif";
                case ".svg": return "image/svg+xml";
                case ".woff": return "font/woff";
                case ".woff2": return "font/woff2";
                default: return "application/octet-stream";
            }
        }
    }
}
