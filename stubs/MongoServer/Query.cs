// Stand-in for a MongoDB server, for the contacts module's (CalneLia.Service.MongoDB) local runs: BSON ordering, query filters, sort and projection.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using MongoDB.Bson;

namespace MongoServer
{
    public static class Query
    {
        // The server's order of BSON types for comparing and sorting.
        static int TypeOrder(BsonValue v)
        {
            switch (v.BsonType)
            {
                case BsonType.MinKey: return 1;
                case BsonType.Null: case BsonType.Undefined: return 2;
                case BsonType.Int32: case BsonType.Int64: case BsonType.Double: case BsonType.Decimal128: return 3;
                case BsonType.String: case BsonType.Symbol: return 4;
                case BsonType.Document: return 5;
                case BsonType.Array: return 6;
                case BsonType.Binary: return 7;
                case BsonType.ObjectId: return 8;
                case BsonType.Boolean: return 9;
                case BsonType.DateTime: return 10;
                case BsonType.Timestamp: return 11;
                case BsonType.RegularExpression: return 12;
                case BsonType.MaxKey: return 14;
                default: return 13;
            }
        }

        public static bool IsNumber(BsonValue v) { return TypeOrder(v) == 3; }

        public static int Compare(BsonValue a, BsonValue b)
        {
            int ta = TypeOrder(a), tb = TypeOrder(b);
            if (ta != tb) return ta.CompareTo(tb);
            switch (ta)
            {
                case 3:
                    if (a.BsonType == BsonType.Decimal128 || b.BsonType == BsonType.Decimal128) return a.ToDecimal().CompareTo(b.ToDecimal());
                    if (a.BsonType != BsonType.Double && b.BsonType != BsonType.Double) return a.ToInt64().CompareTo(b.ToInt64());
                    return a.ToDouble().CompareTo(b.ToDouble());
                case 4: return Math.Sign(string.CompareOrdinal(a.ToString(), b.ToString()));
                case 5:
                {
                    BsonDocument da = a.AsBsonDocument, db = b.AsBsonDocument;
                    for (int i = 0; i < Math.Min(da.ElementCount, db.ElementCount); i++)
                    {
                        BsonElement ea = da.GetElement(i), eb = db.GetElement(i);
                        int c = TypeOrder(ea.Value).CompareTo(TypeOrder(eb.Value));
                        if (c == 0) c = Math.Sign(string.CompareOrdinal(ea.Name, eb.Name));
                        if (c == 0) c = Compare(ea.Value, eb.Value);
                        if (c != 0) return c;
                    }
                    return da.ElementCount.CompareTo(db.ElementCount);
                }
                case 6:
                {
                    BsonArray aa = a.AsBsonArray, ab = b.AsBsonArray;
                    for (int i = 0; i < Math.Min(aa.Count, ab.Count); i++)
                    {
                        int c = Compare(aa[i], ab[i]);
                        if (c != 0) return c;
                    }
                    return aa.Count.CompareTo(ab.Count);
                }
                case 7:
                {
                    byte[] ba = a.AsBsonBinaryData.Bytes, bb = b.AsBsonBinaryData.Bytes;
                    if (ba.Length != bb.Length) return ba.Length.CompareTo(bb.Length);
                    int c = a.AsBsonBinaryData.SubType.CompareTo(b.AsBsonBinaryData.SubType);
                    for (int i = 0; c == 0 && i < ba.Length; i++) c = ba[i].CompareTo(bb[i]);
                    return c;
                }
                case 8: return a.AsObjectId.CompareTo(b.AsObjectId);
                case 9: return a.AsBoolean.CompareTo(b.AsBoolean);
                case 10: return a.AsBsonDateTime.MillisecondsSinceEpoch.CompareTo(b.AsBsonDateTime.MillisecondsSinceEpoch);
                case 11: return a.AsBsonTimestamp.Value.CompareTo(b.AsBsonTimestamp.Value);
                case 12:
                {
                    int c = string.CompareOrdinal(a.AsBsonRegularExpression.Pattern, b.AsBsonRegularExpression.Pattern);
                    return c != 0 ? Math.Sign(c) : Math.Sign(string.CompareOrdinal(a.AsBsonRegularExpression.Options, b.AsBsonRegularExpression.Options));
                }
                case 13: return Math.Sign(string.CompareOrdinal(a.ToString(), b.ToString()));
                default: return 0;
            }
        }

        public static bool Equal(BsonValue a, BsonValue b) { return TypeOrder(a) == TypeOrder(b) && Compare(a, b) == 0; }

        /// <summary>The values a dotted path reaches in a document, going through arrays (an index, or each subdocument).</summary>
        public static List<BsonValue> Resolve(BsonValue root, string path)
        {
            var found = new List<BsonValue>();
            Resolve(root, path.Split('.'), 0, found);
            return found;
        }

        static void Resolve(BsonValue current, string[] parts, int i, List<BsonValue> found)
        {
            if (i == parts.Length) { found.Add(current); return; }
            if (current.IsBsonDocument)
            {
                BsonValue next;
                if (current.AsBsonDocument.TryGetValue(parts[i], out next)) Resolve(next, parts, i + 1, found);
            }
            else if (current.IsBsonArray)
            {
                BsonArray array = current.AsBsonArray;
                int index;
                // A numeric part on an array only indexes it here; the server also tries that part
                // as a field name inside each element subdocument.
                if (int.TryParse(parts[i], out index) && index >= 0)
                {
                    if (index < array.Count) Resolve(array[index], parts, i + 1, found);
                }
                else foreach (BsonValue element in array) if (element.IsBsonDocument) Resolve(element, parts, i, found);
            }
        }

        // --- filters ---

        public static bool Matches(BsonDocument doc, BsonDocument filter)
        {
            if (filter == null) return true;
            foreach (BsonElement e in filter)
            {
                switch (e.Name)
                {
                    case "$and": if (!e.Value.AsBsonArray.All(f => Matches(doc, f.AsBsonDocument))) return false; break;
                    case "$or": if (!e.Value.AsBsonArray.Any(f => Matches(doc, f.AsBsonDocument))) return false; break;
                    case "$nor": if (e.Value.AsBsonArray.Any(f => Matches(doc, f.AsBsonDocument))) return false; break;
                    case "$comment": break;
                    default:
                        // Top-level $expr, $text and $where, which the server accepts, throw here
                        // as unknown operators.
                        if (e.Name.StartsWith("$")) throw new CommandException(2, "BadValue", "unknown top level operator: " + e.Name);
                        if (!MatchesCondition(Resolve(doc, e.Name), e.Value)) return false;
                        break;
                }
            }
            return true;
        }

        static bool IsOperatorDocument(BsonValue v)
        {
            return v.IsBsonDocument && v.AsBsonDocument.ElementCount > 0 && v.AsBsonDocument.GetElement(0).Name.StartsWith("$");
        }

        /// <summary>A field's condition: a value to equal, a regular expression, or a document of operators.</summary>
        public static bool MatchesCondition(List<BsonValue> values, BsonValue condition)
        {
            if (condition.IsBsonRegularExpression) return AnyScalar(values, v => RegexMatches(v, condition.AsBsonRegularExpression));
            if (!IsOperatorDocument(condition)) return MatchesEqual(values, condition);
            BsonDocument ops = condition.AsBsonDocument;
            foreach (BsonElement op in ops)
                if (!MatchesOperator(values, op.Name, op.Value, ops)) return false;
            return true;
        }

        // True when a value, or one element of an array value, passes the test.
        static bool AnyScalar(List<BsonValue> values, Func<BsonValue, bool> test)
        {
            foreach (BsonValue v in values)
            {
                if (test(v)) return true;
                if (v.IsBsonArray && v.AsBsonArray.Any(test)) return true;
            }
            return false;
        }

        static bool MatchesEqual(List<BsonValue> values, BsonValue wanted)
        {
            if (wanted.IsBsonNull) return values.Count == 0 || AnyScalar(values, v => v.IsBsonNull || v.BsonType == BsonType.Undefined);
            return AnyScalar(values, v => Equal(v, wanted));
        }

        static bool RegexMatches(BsonValue v, BsonRegularExpression re)
        {
            if (v.BsonType != BsonType.String && v.BsonType != BsonType.Symbol) return false;
            return MakeRegex(re.Pattern, re.Options).IsMatch(v.ToString());
        }

        public static Regex MakeRegex(string pattern, string options)
        {
            var o = RegexOptions.CultureInvariant;
            // Option letters other than i, m, s and x are skipped silently, whereas the server
            // rejects an unknown regex flag; the pattern also runs under .NET syntax rather than
            // the server's PCRE.
            foreach (char c in options ?? "")
            {
                if (c == 'i') o |= RegexOptions.IgnoreCase;
                else if (c == 'm') o |= RegexOptions.Multiline;
                else if (c == 's') o |= RegexOptions.Singleline;
                else if (c == 'x') o |= RegexOptions.IgnorePatternWhitespace;
            }
            return new Regex(pattern, o);
        }

        static bool MatchesOperator(List<BsonValue> values, string op, BsonValue arg, BsonDocument ops)
        {
            switch (op)
            {
                case "$eq": return MatchesEqual(values, arg);
                case "$ne": return !MatchesEqual(values, arg);
                case "$gt": return AnyScalar(values, v => TypeOrder(v) == TypeOrder(arg) && Compare(v, arg) > 0);
                case "$gte": return AnyScalar(values, v => TypeOrder(v) == TypeOrder(arg) && Compare(v, arg) >= 0) || (arg.IsBsonNull && MatchesEqual(values, arg));
                case "$lt": return AnyScalar(values, v => TypeOrder(v) == TypeOrder(arg) && Compare(v, arg) < 0);
                case "$lte": return AnyScalar(values, v => TypeOrder(v) == TypeOrder(arg) && Compare(v, arg) <= 0) || (arg.IsBsonNull && MatchesEqual(values, arg));
                case "$in": return InList(values, arg);
                case "$nin": return !InList(values, arg);
                case "$exists": return (values.Count > 0) == arg.ToBoolean();
                case "$regex":
                {
                    BsonValue options;
                    var re = arg.IsBsonRegularExpression ? arg.AsBsonRegularExpression
                        : new BsonRegularExpression(arg.AsString, ops.TryGetValue("$options", out options) ? options.AsString : "");
                    return AnyScalar(values, v => RegexMatches(v, re));
                }
                case "$options": return true;
                case "$not":
                    if (arg.IsBsonRegularExpression) return !AnyScalar(values, v => RegexMatches(v, arg.AsBsonRegularExpression));
                    // A plain value under $not is taken as an equality test here; the server
                    // requires a regular expression or an operator document and errors otherwise.
                    return !MatchesCondition(values, arg);
                case "$elemMatch":
                    return values.Any(v => v.IsBsonArray && v.AsBsonArray.Any(e =>
                        IsOperatorDocument(arg) ? MatchesCondition(new List<BsonValue> { e }, arg)
                                                : e.IsBsonDocument && Matches(e.AsBsonDocument, arg.AsBsonDocument)));
                case "$size": return values.Any(v => v.IsBsonArray && v.AsBsonArray.Count == arg.ToInt32());
                // An empty $all array matches every document here, since All over no items is
                // true, while the server matches no document.
                case "$all": return arg.AsBsonArray.All(item => item.IsBsonRegularExpression ? AnyScalar(values, v => RegexMatches(v, item.AsBsonRegularExpression)) : MatchesEqual(values, item));
                // Operators such as $type, $mod and the $bits family, which the server supports,
                // throw here.
                default: throw new CommandException(2, "BadValue", "unknown operator: " + op);
            }
        }

        static bool InList(List<BsonValue> values, BsonValue list)
        {
            if (!list.IsBsonArray) throw new CommandException(2, "BadValue", "$in needs an array");
            foreach (BsonValue item in list.AsBsonArray)
            {
                if (item.IsBsonRegularExpression ? AnyScalar(values, v => RegexMatches(v, item.AsBsonRegularExpression)) : MatchesEqual(values, item)) return true;
            }
            return false;
        }

        // --- sort ---

        public static List<BsonDocument> Sort(IEnumerable<BsonDocument> docs, BsonDocument sort)
        {
            if (sort == null || sort.ElementCount == 0) return docs.ToList();
            return docs.OrderBy(d => d, Comparer<BsonDocument>.Create((x, y) =>
            {
                foreach (BsonElement key in sort)
                {
                    // Any key value but a negative number sorts ascending here, a $meta document
                    // included; the server accepts only 1, -1 or $meta and rejects the rest.
                    bool ascending = !(key.Value.IsNumeric && key.Value.ToDouble() < 0);
                    int c = Compare(SortValue(x, key.Name, ascending), SortValue(y, key.Name, ascending));
                    if (c != 0) return ascending ? c : -c;
                }
                return 0;
            })).ToList();
        }

        // Missing sorts as null; an array sorts by its smallest element going up, its largest going down.
        static BsonValue SortValue(BsonDocument doc, string path, bool ascending)
        {
            var found = new List<BsonValue>();
            foreach (BsonValue v in Resolve(doc, path))
            {
                // An empty array is kept as one array value, so it sorts with arrays after strings
                // and documents; the server sorts an empty array below null.
                if (v.IsBsonArray && v.AsBsonArray.Count > 0) found.AddRange(v.AsBsonArray);
                else found.Add(v);
            }
            if (found.Count == 0) return BsonNull.Value;
            BsonValue best = found[0];
            foreach (BsonValue v in found)
                if (ascending ? Compare(v, best) < 0 : Compare(v, best) > 0) best = v;
            return best;
        }

        // --- projection ---

        /// <summary>Keeps (1) or drops (0) the projection's paths; _id stays unless it is set to 0.
        /// Other values are expressions (aggregation's $project), worked out on the document.</summary>
        public static BsonDocument Project(BsonDocument doc, BsonDocument projection)
        {
            if (projection == null || projection.ElementCount == 0) return doc;
            // A projection mixing inclusions and exclusions of fields other than _id becomes an
            // inclusion here and its exclusions are dropped, whereas the server rejects such a
            // mix.
            bool inclusion = projection.Any(e => e.Name != "_id" && !(IsFlag(e.Value) && !e.Value.ToBoolean()));
            var tree = new BsonDocument();
            foreach (BsonElement e in projection)
                if (e.Name != "_id" && IsFlag(e.Value) && e.Value.ToBoolean() == inclusion) AddPath(tree, e.Name);
            BsonDocument result;
            if (inclusion)
            {
                result = Include(doc, tree);
                BsonValue idFlag;
                bool keepId = !projection.TryGetValue("_id", out idFlag) || !IsFlag(idFlag) || idFlag.ToBoolean();
                if (keepId && doc.Contains("_id") && !result.Contains("_id")) result.InsertAt(0, new BsonElement("_id", doc["_id"]));
                foreach (BsonElement e in projection)
                    if (!IsFlag(e.Value)) Update.SetPath(result, e.Name, Aggregation.Evaluate(doc, e.Value));
            }
            else
            {
                result = doc.DeepClone().AsBsonDocument;
                Exclude(result, tree);
                BsonValue idFlag;
                if (projection.TryGetValue("_id", out idFlag) && IsFlag(idFlag) && !idFlag.ToBoolean()) result.Remove("_id");
            }
            return result;
        }

        static bool IsFlag(BsonValue v) { return v.IsNumeric || v.IsBoolean; }

        static void AddPath(BsonDocument tree, string path)
        {
            string[] parts = path.Split('.');
            for (int i = 0; i < parts.Length - 1; i++)
            {
                if (!tree.Contains(parts[i]) || !tree[parts[i]].IsBsonDocument) tree[parts[i]] = new BsonDocument();
                tree = tree[parts[i]].AsBsonDocument;
            }
            tree[parts[parts.Length - 1]] = true;
        }

        static BsonDocument Include(BsonDocument doc, BsonDocument tree)
        {
            var result = new BsonDocument();
            foreach (BsonElement e in doc)
            {
                BsonValue node;
                if (!tree.TryGetValue(e.Name, out node)) continue;
                if (!node.IsBsonDocument) result.Add(e.Name, e.Value.DeepClone());
                else if (e.Value.IsBsonDocument) result.Add(e.Name, Include(e.Value.AsBsonDocument, node.AsBsonDocument));
                else if (e.Value.IsBsonArray)
                    result.Add(e.Name, new BsonArray(e.Value.AsBsonArray.Where(x => x.IsBsonDocument).Select(x => (BsonValue)Include(x.AsBsonDocument, node.AsBsonDocument))));
            }
            return result;
        }

        static void Exclude(BsonDocument doc, BsonDocument tree)
        {
            foreach (BsonElement node in tree)
            {
                BsonValue value;
                if (!doc.TryGetValue(node.Name, out value)) continue;
                if (!node.Value.IsBsonDocument) doc.Remove(node.Name);
                else if (value.IsBsonDocument) Exclude(value.AsBsonDocument, node.Value.AsBsonDocument);
                else if (value.IsBsonArray)
                    foreach (BsonValue x in value.AsBsonArray) if (x.IsBsonDocument) Exclude(x.AsBsonDocument, node.Value.AsBsonDocument);
            }
        }
    }
}
