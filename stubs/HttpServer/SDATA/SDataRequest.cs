// Stand-in for the HttpServer web-server library: a small working replacement over System.Net.HttpListener, only the members the code calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using CalneLia.Kernel.Service.SData;

namespace HttpServer.SDATA
{
    /// <summary>
    /// An SData request read from the URL: path segments (a segment "name('id')" is the part "name()" with
    /// Ids["name"] = "id"), the query parameters (where, orderBy, startIndex, count, include, format, date) and the body.
    /// </summary>
    public class SDataRequest
    {
        public string Method { get; private set; }
        public List<string> Parts { get; } = new List<string>();
        public Dictionary<string, string> Ids { get; } = new Dictionary<string, string>();
        public Dictionary<string, string> Parameters { get; } = new Dictionary<string, string>();
        public byte[] BodyBytes { get; private set; }
        public string Body { get { return Encoding.UTF8.GetString(BodyBytes); } }
        public SDataQueryExpression WhereExpression { get; private set; }
        public List<SDataSort> OrderBy { get; } = new List<SDataSort>();
        public int StartIndex { get; private set; } = 1;
        public int Count { get; private set; } = 100;
        public List<string> Includes { get; } = new List<string>();
        public SDataFormat Format { get; private set; } = SDataFormat.Json;
        public DateTime Date { get; private set; } = DateTime.MaxValue;

        public SDataRequest(IHttpRequest request)
        {
            Method = request.Method;
            foreach (string segment in request.Uri.AbsolutePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string part = Uri.UnescapeDataString(segment);
                int open = part.IndexOf('(');
                if (open > 0 && part.EndsWith(")"))
                {
                    string name = part.Substring(0, open);
                    Ids[name] = part.Substring(open + 1, part.Length - open - 2).Trim('\'');
                    part = name + "()";
                }
                Parts.Add(part);
            }
            var query = HttpUtility.ParseQueryString(request.Uri.Query);
            foreach (string key in query.AllKeys.Where(k => k != null)) Parameters[key] = query[key];
            using (var body = new MemoryStream())
            {
                if (request.Body != null) request.Body.CopyTo(body);
                BodyBytes = body.ToArray();
            }
            string value;
            if (Parameters.TryGetValue("where", out value) && value.Trim().Length > 0) WhereExpression = new SDataQueryParser().ParseText(value);
            if (Parameters.TryGetValue("orderBy", out value))
                foreach (string key in value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] words = key.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    OrderBy.Add(new SDataSort { FieldName = words[0], Order = words.Length > 1 && words[1].ToLowerInvariant() == "desc" ? SDataSortOrder.Descending : SDataSortOrder.Ascending });
                }
            int number;
            if (Parameters.TryGetValue("startIndex", out value) && int.TryParse(value, out number)) StartIndex = number;
            if (Parameters.TryGetValue("count", out value) && int.TryParse(value, out number)) Count = number;
            if (Parameters.TryGetValue("include", out value)) Includes.AddRange(value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
            if (Parameters.TryGetValue("format", out value))
            {
                SDataFormat format;
                if (Enum.TryParse(value, true, out format)) Format = format;
            }
            if (Parameters.TryGetValue("date", out value)) Date = DateTime.Parse(value, CultureInfo.InvariantCulture);
        }

        /// <summary>True when the path has as many parts as the pattern and each matches ("*" matches any part).</summary>
        public bool IsLike(params string[] pattern)
        {
            if (Parts.Count != pattern.Length) return false;
            for (int i = 0; i < pattern.Length; i++)
                if (pattern[i] != "*" && !string.Equals(pattern[i], Parts[i], StringComparison.OrdinalIgnoreCase)) return false;
            return true;
        }

        public bool StartsLike(string first)
        {
            return Parts.Count > 0 && string.Equals(Parts[0], first, StringComparison.OrdinalIgnoreCase);
        }
    }
}
