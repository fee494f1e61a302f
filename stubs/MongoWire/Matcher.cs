// Stand-in for a MongoDB server (none can be had here): a small replacement speaking the wire protocol the served driver uses, only the commands the contacts module sends.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using MongoDB.Bson;

namespace MongoWire
{
    /// <summary>
    /// Whether a document matches a query: $and $or $nor, and on a field (dotted paths, arrays matching by any
    /// element) a value or the operators $eq $ne $gt $gte $lt $lte $in $nin $exists $regex $options $not $type
    /// $size $all $elemMatch.
    /// </summary>
    public static class Matcher
    {
        public static bool Matches(BsonDocument document, BsonDocument query)
        {
            foreach (BsonElement e in query)
            {
                switch (e.Name)
                {
                    case "$and": if (!e.Value.AsBsonArray.All(q => Matches(document, q.AsBsonDocument))) return false; break;
                    case "$or": if (!e.Value.AsBsonArray.Any(q => Matches(document, q.AsBsonDocument))) return false; break;
                    case "$nor": if (e.Value.AsBsonArray.Any(q => Matches(document, q.AsBsonDocument))) return false; break;
                    case "$comment": break;
                    default:
                        if (e.Name.StartsWith("$")) throw new CommandException(2, "BadValue", "unknown top level operator: " + e.Name);
                        if (!MatchesField(document, e.Name, e.Value)) return false;
                        break;
                }
            }
            return true;
        }

        /// <summary>The values at a dotted path; through an array, the values at the rest of the path in each element.</summary>
        public static List<BsonValue> Values(BsonValue value, string path)
        {
            var found = new List<BsonValue>();
            Collect(value, path.Split('.'), 0, found);
            return found;
        }

        private static void Collect(BsonValue value, string[] parts, int index, List<BsonValue> found)
        {
            if (index == parts.Length) { found.Add(value); return; }
            var document = value as BsonDocument;
            if (document != null)
            {
                BsonValue next;
                if (document.TryGetValue(parts[index], out next)) Collect(next, parts, index + 1, found);
                return;
            }
            var array = value as BsonArray;
            if (array == null) return;
            int position;
            if (int.TryParse(parts[index], out position))
            {
                if (position < array.Count) Collect(array[position], parts, index + 1, found);
                return;
            }
            foreach (BsonValue item in array) if (item is BsonDocument) Collect(item, parts, index, found);
        }

        private static bool IsOperatorDocument(BsonValue condition)
        {
            var d = condition as BsonDocument;
            return d != null && d.ElementCount > 0 && d.GetElement(0).Name.StartsWith("$");
        }

        private static bool MatchesField(BsonDocument document, string path, BsonValue condition)
        {
            List<BsonValue> values = Values(document, path);
            if (!IsOperatorDocument(condition)) return Equal(values, condition);
            BsonDocument operators = condition.AsBsonDocument;
            foreach (BsonElement op in operators)
            {
                if (op.Name == "$options") continue;
                if (!MatchesOperator(values, op.Name, op.Value, operators)) return false;
            }
            return true;
        }

        /// <summary>The candidates of a comparison: each value, and the elements of each array value.</summary>
        private static IEnumerable<BsonValue> Candidates(List<BsonValue> values)
        {
            foreach (BsonValue v in values)
            {
                yield return v;
                if (v is BsonArray) foreach (BsonValue item in v.AsBsonArray) yield return item;
            }
        }

        private static bool Equal(List<BsonValue> values, BsonValue wanted)
        {
            if (wanted is BsonRegularExpression) return Candidates(values).Any(v => v.IsString && Regex((BsonRegularExpression)wanted).IsMatch(v.AsString));
            if (wanted.IsBsonNull && values.Count == 0) return true;
            return Candidates(values).Any(v => Compare(v, wanted) == 0);
        }

        public static int Compare(BsonValue a, BsonValue b)
        {
            return a.CompareTo(b);
        }

        private static bool SameClass(BsonValue a, BsonValue b)
        {
            return a.IsNumeric && b.IsNumeric || a.BsonType == b.BsonType;
        }

        private static Regex Regex(BsonRegularExpression r)
        {
            var options = RegexOptions.None;
            if (r.Options.Contains("i")) options |= RegexOptions.IgnoreCase;
            if (r.Options.Contains("m")) options |= RegexOptions.Multiline;
            if (r.Options.Contains("s")) options |= RegexOptions.Singleline;
            if (r.Options.Contains("x")) options |= RegexOptions.IgnorePatternWhitespace;
            return new Regex(r.Pattern, options);
        }

        private static readonly Dictionary<string, BsonType> TypeNames = new Dictionary<string, BsonType>
        {
            { "double", BsonType.Double }, { "string", BsonType.String }, { "object", BsonType.Document }, { "array", BsonType.Array },
            { "binData", BsonType.Binary }, { "objectId", BsonType.ObjectId }, { "bool", BsonType.Boolean }, { "date", BsonType.DateTime },
            { "null", BsonType.Null }, { "regex", BsonType.RegularExpression }, { "int", BsonType.Int32 }, { "timestamp", BsonType.Timestamp },
            { "long", BsonType.Int64 }, { "decimal", BsonType.Decimal128 },
        };

        private static bool HasType(BsonValue v, BsonValue type)
        {
            if (type.IsString && type.AsString == "number") return v.IsNumeric;
            BsonType wanted = type.IsString ? TypeNames[type.AsString] : (BsonType)type.ToInt32();
            return v.BsonType == wanted;
        }

        private static bool MatchesOperator(List<BsonValue> values, string op, BsonValue argument, BsonDocument operators)
        {
            switch (op)
            {
                case "$eq": return Equal(values, argument);
                case "$ne": return !Equal(values, argument);
                case "$gt": return Candidates(values).Any(v => SameClass(v, argument) && Compare(v, argument) > 0);
                case "$gte": return Candidates(values).Any(v => SameClass(v, argument) && Compare(v, argument) >= 0);
                case "$lt": return Candidates(values).Any(v => SameClass(v, argument) && Compare(v, argument) < 0);
                case "$lte": return Candidates(values).Any(v => SameClass(v, argument) && Compare(v, argument) <= 0);
                case "$in": return argument.AsBsonArray.Any(a => Equal(values, a));
                case "$nin": return !argument.AsBsonArray.Any(a => Equal(values, a));
                case "$exists": return (values.Count > 0) == argument.ToBoolean();
                case "$type": return Candidates(values).Any(v => argument is BsonArray ? argument.AsBsonArray.Any(t => HasType(v, t)) : HasType(v, argument));
                case "$size": return values.Any(v => v is BsonArray && v.AsBsonArray.Count == argument.ToInt32());
                case "$all": return argument.AsBsonArray.All(a => Equal(values, a));
                case "$elemMatch":
                    return values.Any(v => v is BsonArray && v.AsBsonArray.Any(item => IsOperatorDocument(argument)
                        ? MatchesField(new BsonDocument("v", item), "v", argument)
                        : item is BsonDocument && Matches(item.AsBsonDocument, argument.AsBsonDocument)));
                case "$regex":
                    var pattern = argument as BsonRegularExpression ?? new BsonRegularExpression(argument.AsString, operators.GetValue("$options", "").AsString);
                    return Equal(values, pattern);
                case "$not":
                    return IsOperatorDocument(argument)
                        ? !argument.AsBsonDocument.All(e => MatchesOperator(values, e.Name, e.Value, argument.AsBsonDocument))
                        : !Equal(values, argument);
            }
            throw new CommandException(2, "BadValue", "unknown operator: " + op);
        }
    }
}
