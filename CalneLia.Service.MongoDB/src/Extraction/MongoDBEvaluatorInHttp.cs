/*
 * Serves the contacts read from the extraction files when queries run without a database. It keeps
 * a lazily built, lock-guarded cache of JSON objects keyed by their "/mongo/{nomClasse}/{_id}"
 * URL, with a separate patch map laid over it. _JsonObjects merges the two on every read. The
 * _Find_ overloads filter that merged list by URL prefix or by an SData where expression. _Delete_
 * and _BigPost_ change only the patches, never the files or the cached list. Matches walks the
 * where tree recursively, using Value to read dotted fields and literals and Compare to order them
 * numerically or as ordinal strings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.Core.Json;
using CalneLia.Kernel.Service.SData;
using CalneLia.Kernel.Service.SData.QueryNodes;
using HttpServer.SDATA;

namespace CalneLia.Service.MongoDB.Extraction
{
    /// <summary>
    /// The contacts of the extraction mode (no MongoDB connection): the JSON objects of the extraction files
    /// (*.js, each a JSON array, read in name order, a later object replacing an earlier one of the same
    /// "/mongo/{nomClasse}/{_id}"), of the site's local\contacts folder, with the local changes (patches) over them.
    /// </summary>
    public class MongoDBEvaluatorInHttp
    {
        /// <summary>
        /// Shared instance, so callers going through it see the same cache and patches.
        /// </summary>
        public static readonly MongoDBEvaluatorInHttp mongoDBEvaluatorInHttpClass = new MongoDBEvaluatorInHttp();

        private readonly object locker = new object();
        /// <summary>
        /// Null until the first read loads the files; it holds the file objects only, and patches
        /// are never merged into it.
        /// </summary>
        private CoalaCollection jsonObjects;
        /// <summary>
        /// Maps a URL to its replacing object; a null value marks the URL deleted, hiding the file
        /// object without adding anything.
        /// </summary>
        private readonly Dictionary<string, JSONObject> patchs = new Dictionary<string, JSONObject>();

        private static string Folder
        {
            get { return ConfigurerCoala.configurerCoalaClass._RepertoireSite() + "\\local\\contacts"; }
        }

        /// <summary>
        /// Builds the key that links file objects and patches; null when either field is missing,
        /// and such objects are skipped while loading.
        /// </summary>
        private static string UrlOf(JSONObject o)
        {
            var classe = o.Pairs["nomClasse"] as JSONAbstract;
            var id = o.Pairs["_id"] as JSONAbstract;
            return classe == null || id == null ? null : "/mongo/" + classe._String + "/" + id._String;
        }

        /// <summary>The objects, read again after a reset.</summary>
        public CoalaCollection _JsonObjects()
        {
            lock (locker)
            {
                if (jsonObjects == null)
                {
                    var byUrl = new Dictionary<string, JSONObject>();
                    var order = new List<string>();
                    if (Directory.Exists(Folder))
                    {
                        // Ordinal name order decides which file wins: "Personne.js" sorts before
                        // "Personne_123.js" because '.' is below '_', so a full extraction is read
                        // before the differential files laid over it.
                        foreach (string file in Directory.GetFiles(Folder, "*.js").OrderBy(f => f, StringComparer.Ordinal))
                        {
                            var array = new JSONReader { _Stream = new CoalaReadStream(File.ReadAllText(file)) }.Parse() as JSONArray;
                            // A file that does not parse to an array is skipped rather than
                            // failing the whole load.
                            if (array == null) continue;
                            foreach (JSONObject o in array._Array.OfType<JSONObject>())
                            {
                                string url = UrlOf(o);
                                if (url == null) continue;
                                // The first occurrence fixes the position in the list and the last
                                // one fixes the content: A, then B, then A' yields A' at A's
                                // place, followed by B.
                                if (!byUrl.ContainsKey(url)) order.Add(url);
                                byUrl[url] = o;
                            }
                        }
                    }
                    jsonObjects = new CoalaCollection();
                    foreach (string url in order) jsonObjects.Add(byUrl[url]);
                }
                // Built afresh on each call under the lock: a patched URL drops its file object,
                // and each non-null patch is appended after the file objects.
                var result = new CoalaCollection();
                foreach (JSONObject o in jsonObjects)
                {
                    string url = UrlOf(o);
                    if (!patchs.ContainsKey(url)) result.Add(o);
                }
                foreach (var patch in patchs) if (patch.Value != null) result.Add(patch.Value);
                return result;
            }
        }

        /// <summary>Sets the objects; null makes the next read load the files again.</summary>
        public void _JsonObjects_(CoalaCollection objects)
        {
            lock (locker) jsonObjects = objects;
        }

        public void EmptyPatchs()
        {
            lock (locker) patchs.Clear();
        }

        public JSONObject _FindOne_(string url)
        {
            return _JsonObjects().OfType<JSONObject>().FirstOrDefault(o => UrlOf(o) == url);
        }

        /// <summary>"/mongo/{collection}/{id}": the object or null; "/mongo/{collection}": the array of its objects.</summary>
        public JSONAbstract _Find_(string url)
        {
            // RemoveEmptyEntries makes "/mongo/Personne/x" three parts and "/mongo/Personne" two;
            // any other count gives an empty array.
            var parts = url.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 3) return _FindOne_(url);
            var array = new JSONArray();
            // The added slash keeps "/mongo/Role" from also matching objects of a collection such
            // as "/mongo/Roles".
            if (parts.Length == 2) array._Array.AddRange(_JsonObjects().OfType<JSONObject>().Where(o => UrlOf(o).StartsWith(url + "/")).ToList());
            return array;
        }

        /// <summary>The objects of the request's collection that its where expression keeps.</summary>
        public JSONAbstract _Find_(SDataRequest request)
        {
            // Parts[1] is taken as the collection name; fewer than two parts yields null, not an
            // empty array.
            if (request.Parts.Count < 2) return null;
            var array = new JSONArray();
            string prefix = "/mongo/" + request.Parts[1] + "/";
            array._Array.AddRange(_JsonObjects().OfType<JSONObject>()
                .Where(o => UrlOf(o).StartsWith(prefix) && (request.WhereExpression == null || Matches(request.WhereExpression, o))).ToList());
            return array;
        }

        public void _Delete_(string url)
        {
            lock (locker) patchs[url] = null;
        }

        /// <summary>Each pair of the object is "/mongo/{collection}/{id}" with the object to store there.</summary>
        public void _BigPost_(JSONObject posted)
        {
            // A value that is not a JSONObject is stored as null, which hides that URL just as
            // _Delete_ does.
            lock (locker)
                foreach (DictionaryEntry pair in posted.Pairs) patchs[(string)pair.Key] = pair.Value as JSONObject;
        }

        /// <summary>
        /// Reads an operand. A dotted identifier walks nested objects ("personne.nom"), and a
        /// missing step or JSON null gives null. Numbers and booleans keep their type so Compare
        /// can order them, and anything else becomes its string.
        /// </summary>
        private static object Value(SDataQueryExpression e, JSONObject o)
        {
            var id = e as SDataQueryIdentifier;
            if (id != null)
            {
                JSONAbstract v = o;
                foreach (string name in id.IdentifierName.Split('.'))
                    v = v is JSONObject ? ((JSONObject)v).Pairs[name] as JSONAbstract : null;
                if (v == null || v is JSONNull) return null;
                if (v is JSONNumber) return v._Number;
                if (v is JSONBoolean) return v.BoolValue;
                return v._String;
            }
            var s = e as SDataQueryLiteralString;
            if (s != null) return s.Value;
            var l = e as SDataQueryLiteral;
            if (l != null) return l.Value;
            throw new NotSupportedException("A value is expected");
        }

        /// <summary>
        /// When either side is a double, both are parsed as numbers, so 10 sorts above 9.
        /// Otherwise, or when a parse fails, ordinal string order applies, where "10" sorts before
        /// "9".
        /// </summary>
        private static int Compare(object a, object b)
        {
            if (a is double || b is double)
            {
                double x, y;
                if (double.TryParse(Convert.ToString(a, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out x)
                    && double.TryParse(Convert.ToString(b, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out y))
                    return x.CompareTo(y);
            }
            return string.CompareOrdinal(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture));
        }

        private static bool Matches(SDataQueryExpression e, JSONObject o)
        {
            var not = e as SDataQueryNot;
            if (not != null) return !Matches(not.Operand, o);
            var op = (SDataQueryBinaryOperation)e;
            switch (op.Operator)
            {
                case "and": return Matches(op.Left, o) && Matches(op.Right, o);
                case "or": return Matches(op.Left, o) || Matches(op.Right, o);
                // "in" holds when the left value compares equal to any item of the list.
                case "in": return ((SDataQueryList)op.Right).Items.Any(i => Compare(Value(op.Left, o), Value(i, o)) == 0);
                case "like":
                    string text = Convert.ToString(Value(op.Left, o), CultureInfo.InvariantCulture);
                    // "like" turns the pattern into a regular expression and matches it
                    // case-insensitively; a null left value never matches.
                    return text != null && Regex.IsMatch(text, MongoQueryBuilder<object>.ConvertLikeToRegEx((string)Value(op.Right, o)), RegexOptions.IgnoreCase);
            }
            object left = Value(op.Left, o), right = Value(op.Right, o);
            // With a null side, only eq and ne can hold: eq when both are null, ne when exactly
            // one is. lt, gt and the other operators give false.
            if (left == null || right == null)
                return op.Operator == "eq" ? left == right : op.Operator == "ne" && left != right;
            int c = Compare(left, right);
            switch (op.Operator)
            {
                case "eq": return c == 0;
                case "ne": return c != 0;
                case "lt": return c < 0;
                case "le": return c <= 0;
                case "gt": return c > 0;
                case "ge": return c >= 0;
            }
            throw new NotSupportedException("Unknown operator " + op.Operator);
        }
    }
}
