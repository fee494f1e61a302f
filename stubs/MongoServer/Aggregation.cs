// Stand-in for a MongoDB server, for the contacts module's (CalneLia.Service.MongoDB) local runs: the aggregation stages and expressions the module and the driver send.
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Bson;

namespace MongoServer
{
    public static class Aggregation
    {
        public static List<BsonDocument> Run(IEnumerable<BsonDocument> input, BsonArray pipeline)
        {
            List<BsonDocument> docs = input.ToList();
            foreach (BsonValue stageValue in pipeline)
            {
                BsonDocument stage = stageValue.AsBsonDocument;
                if (stage.ElementCount != 1) throw new CommandException(40323, "Location40323", "A pipeline stage specification object must contain exactly one field.");
                BsonElement s = stage.GetElement(0);
                switch (s.Name)
                {
                    case "$match": docs = docs.Where(d => Query.Matches(d, s.Value.AsBsonDocument)).ToList(); break;
                    case "$sort": docs = Query.Sort(docs, s.Value.AsBsonDocument); break;
                    // A negative $skip or a $limit of zero or below is accepted here (Skip then
                    // returns every document, Take none), whereas the server rejects both.
                    case "$skip": docs = docs.Skip((int)s.Value.ToInt64()).ToList(); break;
                    case "$limit": docs = docs.Take((int)s.Value.ToInt64()).ToList(); break;
                    case "$project": docs = docs.Select(d => Query.Project(d, s.Value.AsBsonDocument)).ToList(); break;
                    case "$addFields":
                    case "$set":
                        docs = docs.Select(d =>
                        {
                            BsonDocument r = d.DeepClone().AsBsonDocument;
                            foreach (BsonElement f in s.Value.AsBsonDocument) Update.SetPath(r, f.Name, Evaluate(d, f.Value));
                            return r;
                        }).ToList();
                        break;
                    case "$unset":
                        docs = docs.Select(d =>
                        {
                            BsonDocument r = d.DeepClone().AsBsonDocument;
                            foreach (BsonValue f in s.Value.IsBsonArray ? s.Value.AsBsonArray : new BsonArray { s.Value }) Update.UnsetPath(r, f.AsString);
                            return r;
                        }).ToList();
                        break;
                    case "$unwind": docs = Unwind(docs, s.Value); break;
                    case "$group": docs = Group(docs, s.Value.AsBsonDocument); break;
                    // On empty input this stub still outputs one document with a count of 0; the
                    // server's $count stage outputs no document then.
                    case "$count": docs = new List<BsonDocument> { new BsonDocument(s.Value.AsString, docs.Count) }; break;
                    default: throw new CommandException(40324, "Location40324", "Unrecognized pipeline stage name: '" + s.Name + "'");
                }
            }
            return docs;
        }

        static List<BsonDocument> Unwind(List<BsonDocument> docs, BsonValue spec)
        {
            string path = (spec.IsBsonDocument ? spec["path"].AsString : spec.AsString).Substring(1);
            // Only path and preserveNullAndEmptyArrays are read; includeArrayIndex, which the
            // server honours, is ignored in this stub.
            bool keepEmpty = spec.IsBsonDocument && spec.AsBsonDocument.GetValue("preserveNullAndEmptyArrays", false).ToBoolean();
            var result = new List<BsonDocument>();
            foreach (BsonDocument d in docs)
            {
                BsonValue v = Update.GetPath(d, path);
                if (v != null && v.IsBsonArray && v.AsBsonArray.Count > 0)
                {
                    foreach (BsonValue item in v.AsBsonArray)
                    {
                        BsonDocument copy = d.DeepClone().AsBsonDocument;
                        Update.SetPath(copy, path, item);
                        result.Add(copy);
                    }
                }
                else if (v != null && !v.IsBsonArray && !v.IsBsonNull) result.Add(d);
                else if (keepEmpty) result.Add(d);
            }
            return result;
        }

        static List<BsonDocument> Group(List<BsonDocument> docs, BsonDocument spec)
        {
            if (!spec.Contains("_id")) throw new CommandException(15955, "Location15955", "a group specification must include an _id");
            var groups = new List<KeyValuePair<BsonValue, List<BsonDocument>>>();
            foreach (BsonDocument d in docs)
            {
                BsonValue key = Evaluate(d, spec["_id"]);
                int i = groups.FindIndex(g => Query.Equal(g.Key, key));
                if (i < 0) groups.Add(new KeyValuePair<BsonValue, List<BsonDocument>>(key, new List<BsonDocument> { d }));
                else groups[i].Value.Add(d);
            }
            var result = new List<BsonDocument>();
            foreach (var g in groups)
            {
                var output = new BsonDocument("_id", g.Key);
                foreach (BsonElement field in spec)
                {
                    if (field.Name == "_id") continue;
                    // Only the first accumulator in the field's object is used and any others are
                    // ignored, whereas the server rejects a field naming more than one.
                    BsonElement acc = field.Value.AsBsonDocument.GetElement(0);
                    output[field.Name] = Accumulate(acc.Name, acc.Value, g.Value);
                }
                result.Add(output);
            }
            return result;
        }

        static BsonValue Accumulate(string op, BsonValue expression, List<BsonDocument> docs)
        {
            List<BsonValue> values = docs.Select(d => Evaluate(d, expression)).ToList();
            switch (op)
            {
                case "$sum":
                {
                    BsonValue total = new BsonInt32(0);
                    foreach (BsonValue v in values) if (Query.IsNumber(v)) total = Sum(total, v);
                    return total;
                }
                case "$count": return new BsonInt32(docs.Count);
                case "$avg":
                {
                    List<BsonValue> numbers = values.Where(Query.IsNumber).ToList();
                    return numbers.Count == 0 ? (BsonValue)BsonNull.Value : new BsonDouble(numbers.Average(v => v.ToDouble()));
                }
                case "$min":
                case "$max":
                {
                    List<BsonValue> present = values.Where(v => !v.IsBsonNull).ToList();
                    if (present.Count == 0) return BsonNull.Value;
                    BsonValue best = present[0];
                    foreach (BsonValue v in present) if (op == "$min" ? Query.Compare(v, best) < 0 : Query.Compare(v, best) > 0) best = v;
                    return best;
                }
                case "$first": return values.Count > 0 ? values[0] : BsonNull.Value;
                case "$last": return values.Count > 0 ? values[values.Count - 1] : BsonNull.Value;
                case "$push": return new BsonArray(values);
                case "$addToSet":
                {
                    var set = new BsonArray();
                    foreach (BsonValue v in values) if (!set.Any(x => Query.Equal(x, v))) set.Add(v);
                    return set;
                }
                default: throw new CommandException(15952, "Location15952", "unknown group operator '" + op + "'");
            }
        }

        static BsonValue Sum(BsonValue a, BsonValue b)
        {
            if (a.BsonType == BsonType.Double || b.BsonType == BsonType.Double) return new BsonDouble(a.ToDouble() + b.ToDouble());
            if (a.BsonType == BsonType.Decimal128 || b.BsonType == BsonType.Decimal128) return new BsonDecimal128(a.ToDecimal() + b.ToDecimal());
            // The long addition is unchecked, so a total past Int64 wraps around here; the server
            // switches such a total to a double.
            long sum = a.ToInt64() + b.ToInt64();
            return sum >= int.MinValue && sum <= int.MaxValue && a.BsonType == BsonType.Int32 && b.BsonType == BsonType.Int32 ? (BsonValue)new BsonInt32((int)sum) : new BsonInt64(sum);
        }

        /// <summary>An expression: "$path" is a field's value, a document or array holds expressions, anything else is itself.</summary>
        public static BsonValue Evaluate(BsonDocument doc, BsonValue expression)
        {
            // A "$$" string such as $$ROOT is not resolved and is returned as the text itself; the
            // server replaces it with the variable's value.
            if (expression.IsString && expression.AsString.StartsWith("$") && !expression.AsString.StartsWith("$$"))
                return Update.GetPath(doc, expression.AsString.Substring(1)) ?? BsonNull.Value;
            if (expression.IsBsonArray) return new BsonArray(expression.AsBsonArray.Select(e => Evaluate(doc, e)));
            if (expression.IsBsonDocument)
            {
                BsonDocument d = expression.AsBsonDocument;
                if (d.ElementCount == 1 && d.GetElement(0).Name.StartsWith("$"))
                {
                    BsonElement op = d.GetElement(0);
                    if (op.Name == "$literal") return op.Value;
                    List<BsonValue> args = (op.Value.IsBsonArray ? op.Value.AsBsonArray : new BsonArray { op.Value }).Select(a => Evaluate(doc, a)).ToList();
                    switch (op.Name)
                    {
                        case "$concat": return args.Any(a => a.IsBsonNull) ? (BsonValue)BsonNull.Value : string.Concat(args.Select(a => a.AsString));
                        case "$toLower": return args[0].IsBsonNull ? "" : args[0].ToString().ToLowerInvariant();
                        case "$toUpper": return args[0].IsBsonNull ? "" : args[0].ToString().ToUpperInvariant();
                        case "$size": return args[0].AsBsonArray.Count;
                        case "$ifNull": return args.FirstOrDefault(a => !a.IsBsonNull) ?? BsonNull.Value;
                        default: throw new CommandException(168, "InvalidPipelineOperator", "Unrecognized expression '" + op.Name + "'");
                    }
                }
                var result = new BsonDocument();
                foreach (BsonElement e in d) result[e.Name] = Evaluate(doc, e.Value);
                return result;
            }
            return expression;
        }
    }
}
