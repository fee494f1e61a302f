// Stand-in for a MongoDB server (none can be had here): a small replacement speaking the wire protocol the served driver uses, only the commands the contacts module sends.
using System.Collections.Generic;
using System.Linq;
using MongoDB.Bson;

namespace MongoWire
{
    /// <summary>
    /// Runs an aggregation pipeline: $match $group (accumulators $sum $avg $min $max $first $last $push $addToSet)
    /// $sort $skip $limit $project $count $unwind.
    /// </summary>
    public static class Aggregator
    {
        public static List<BsonDocument> Run(IEnumerable<BsonDocument> input, BsonArray pipeline)
        {
            List<BsonDocument> documents = input.Select(d => d.DeepClone().AsBsonDocument).ToList();
            foreach (BsonDocument stage in pipeline.Select(s => s.AsBsonDocument))
            {
                BsonElement s = stage.GetElement(0);
                switch (s.Name)
                {
                    case "$match": documents = documents.Where(d => Matcher.Matches(d, s.Value.AsBsonDocument)).ToList(); break;
                    case "$sort": documents = Shaper.Sort(documents, s.Value.AsBsonDocument); break;
                    case "$skip": documents = documents.Skip(s.Value.ToInt32()).ToList(); break;
                    case "$limit": documents = documents.Take(s.Value.ToInt32()).ToList(); break;
                    case "$project": documents = documents.Select(d => Shaper.Project(d, s.Value.AsBsonDocument)).ToList(); break;
                    case "$count": documents = new List<BsonDocument> { new BsonDocument(s.Value.AsString, documents.Count) }; break;
                    case "$unwind":
                        {
                            string path = (s.Value is BsonDocument ? s.Value["path"].AsString : s.Value.AsString).Substring(1);
                            documents = documents.SelectMany(d =>
                            {
                                var array = Updater.Get(d, path) as BsonArray;
                                if (array == null) return Enumerable.Empty<BsonDocument>();
                                return array.Select(item => { var copy = d.DeepClone().AsBsonDocument; Updater.Set(copy, path, item); return copy; });
                            }).ToList();
                            break;
                        }
                    case "$group": documents = Group(documents, s.Value.AsBsonDocument); break;
                    default: throw new CommandException(40324, "Location40324", "Unrecognized pipeline stage name: '" + s.Name + "'");
                }
            }
            return documents;
        }

        /// <summary>The value of an expression on a document: "$path", a document of expressions, or a constant.</summary>
        public static BsonValue Evaluate(BsonDocument document, BsonValue expression)
        {
            if (expression.IsString && expression.AsString.StartsWith("$")) return Updater.Get(document, expression.AsString.Substring(1)) ?? BsonNull.Value;
            var d = expression as BsonDocument;
            if (d != null)
            {
                var result = new BsonDocument();
                foreach (BsonElement e in d) result[e.Name] = Evaluate(document, e.Value);
                return result;
            }
            return expression;
        }

        private static List<BsonDocument> Group(List<BsonDocument> documents, BsonDocument group)
        {
            var groups = new List<KeyValuePair<BsonValue, List<BsonDocument>>>();
            foreach (BsonDocument d in documents)
            {
                BsonValue key = Evaluate(d, group["_id"]);
                int index = groups.FindIndex(g => g.Key.CompareTo(key) == 0);
                if (index < 0) groups.Add(new KeyValuePair<BsonValue, List<BsonDocument>>(key, new List<BsonDocument> { d }));
                else groups[index].Value.Add(d);
            }
            var result = new List<BsonDocument>();
            foreach (var g in groups)
            {
                var output = new BsonDocument("_id", g.Key);
                foreach (BsonElement field in group)
                {
                    if (field.Name == "_id") continue;
                    BsonElement accumulator = field.Value.AsBsonDocument.GetElement(0);
                    List<BsonValue> values = g.Value.Select(d => Evaluate(d, accumulator.Value)).ToList();
                    List<BsonValue> numbers = values.Where(v => v.IsNumeric).ToList();
                    switch (accumulator.Name)
                    {
                        case "$sum":
                            output[field.Name] = numbers.All(v => v.IsInt32) && numbers.Sum(v => (long)v.AsInt32) <= int.MaxValue
                                ? (BsonValue)numbers.Sum(v => v.AsInt32) : numbers.All(v => v.IsInt32 || v.IsInt64) ? (BsonValue)numbers.Sum(v => v.ToInt64()) : numbers.Sum(v => v.ToDouble());
                            break;
                        case "$avg": output[field.Name] = numbers.Count == 0 ? (BsonValue)BsonNull.Value : numbers.Average(v => v.ToDouble()); break;
                        case "$min": output[field.Name] = values.Where(v => !v.IsBsonNull).OrderBy(v => v).FirstOrDefault() ?? BsonNull.Value; break;
                        case "$max": output[field.Name] = values.Where(v => !v.IsBsonNull).OrderByDescending(v => v).FirstOrDefault() ?? BsonNull.Value; break;
                        case "$first": output[field.Name] = values.First(); break;
                        case "$last": output[field.Name] = values.Last(); break;
                        case "$push": output[field.Name] = new BsonArray(values); break;
                        case "$addToSet":
                            var set = new BsonArray();
                            foreach (BsonValue v in values) if (!set.Any(x => x.CompareTo(v) == 0)) set.Add(v);
                            output[field.Name] = set;
                            break;
                        default: throw new CommandException(15952, "Location15952", "unknown group operator '" + accumulator.Name + "'");
                    }
                }
                result.Add(output);
            }
            return result;
        }
    }
}
