// Stand-in for a MongoDB server, for the contacts module's (CalneLia.Service.MongoDB) local runs: update operators, replacement and upsert.
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Bson;

namespace MongoServer
{
    public static class Update
    {
        public static bool IsOperatorUpdate(BsonDocument update)
        {
            return update.ElementCount > 0 && update.GetElement(0).Name.StartsWith("$");
        }

        /// <summary>The document after the update (a copy); the _id may not change.</summary>
        public static BsonDocument Apply(BsonDocument original, BsonDocument update, bool inserting)
        {
            BsonDocument result;
            if (!IsOperatorUpdate(update))
            {
                foreach (BsonElement e in update)
                    if (e.Name.StartsWith("$")) throw new CommandException(2, "BadValue", "a replacement document may not hold the operator " + e.Name);
                result = update.DeepClone().AsBsonDocument;
                BsonValue id;
                if (original.TryGetValue("_id", out id) && !result.Contains("_id")) result.InsertAt(0, new BsonElement("_id", id));
            }
            else
            {
                result = original.DeepClone().AsBsonDocument;
                // Operators are applied one after another on the same copy, so an update whose
                // operators name the same or overlapping paths (say $set and $inc on one field)
                // takes both effects in turn; MongoDB rejects such an update with a
                // ConflictingUpdateOperators error.
                foreach (BsonElement op in update)
                {
                    if (!op.Value.IsBsonDocument) throw new CommandException(9, "FailedToParse", "Modifiers operate on fields but we found type " + op.Value.BsonType + " instead");
                    foreach (BsonElement field in op.Value.AsBsonDocument) ApplyOperator(result, op.Name, field.Name, field.Value, inserting);
                }
            }
            BsonValue before, after;
            bool hadId = original.TryGetValue("_id", out before), hasId = result.TryGetValue("_id", out after);
            if (hadId && (!hasId || !Query.Equal(before, after)))
                throw new CommandException(66, "ImmutableField", "Performing an update on the path '_id' would modify the immutable field '_id'");
            return result;
        }

        static void ApplyOperator(BsonDocument doc, string op, string path, BsonValue arg, bool inserting)
        {
            BsonValue current = GetPath(doc, path);
            switch (op)
            {
                case "$set": SetPath(doc, path, arg.DeepClone()); break;
                case "$setOnInsert": if (inserting) SetPath(doc, path, arg.DeepClone()); break;
                case "$unset": UnsetPath(doc, path); break;
                case "$inc":
                    if (!Query.IsNumber(arg)) throw new CommandException(14, "TypeMismatch", "Cannot increment with non-numeric argument: {" + path + ": " + arg + "}");
                    if (current == null) SetPath(doc, path, arg);
                    else if (!Query.IsNumber(current)) throw new CommandException(14, "TypeMismatch", "Cannot apply $inc to a value of non-numeric type. {_id: " + doc.GetValue("_id", BsonNull.Value) + "} has the field '" + path + "' of non-numeric type " + current.BsonType);
                    else SetPath(doc, path, Add(current, arg));
                    break;
                case "$push":
                case "$addToSet":
                {
                    // Only $each is read from the argument: $slice, $sort and $position beside it
                    // are ignored here, whereas MongoDB applies them for $push.
                    BsonArray items = arg.IsBsonDocument && arg.AsBsonDocument.Contains("$each") ? arg["$each"].AsBsonArray : new BsonArray { arg };
                    if (current != null && !current.IsBsonArray)
                        throw new CommandException(2, "BadValue", "The field '" + path + "' must be an array but is of type " + current.BsonType + " in document {_id: " + doc.GetValue("_id", BsonNull.Value) + "}");
                    BsonArray array = current == null ? new BsonArray() : current.AsBsonArray;
                    foreach (BsonValue item in items)
                        if (op == "$push" || !array.Any(x => Query.Equal(x, item))) array.Add(item.DeepClone());
                    if (current == null) SetPath(doc, path, array);
                    break;
                }
                case "$pull":
                    if (current == null) break;
                    if (!current.IsBsonArray) throw new CommandException(2, "BadValue", "Cannot apply $pull to a non-array value");
                    foreach (BsonValue x in current.AsBsonArray.ToList())
                        if (PullMatches(x, arg)) current.AsBsonArray.Remove(x);
                    break;
                // Any other operator, such as $min, $max, $mul, $rename, $pop, $pullAll or
                // $currentDate, ends here with an error, though MongoDB supports them.
                default:
                    throw new CommandException(9, "FailedToParse", "Unknown modifier: " + op + ". Expected a valid update modifier or pipeline-style update specified as an array");
            }
        }

        // $pull removes the elements equal to the value, or matching its condition (operators, or a query on subdocuments).
        static bool PullMatches(BsonValue element, BsonValue condition)
        {
            if (condition.IsBsonDocument && condition.AsBsonDocument.ElementCount > 0)
            {
                if (condition.AsBsonDocument.GetElement(0).Name.StartsWith("$"))
                    return Query.MatchesCondition(new List<BsonValue> { element }, condition);
                return element.IsBsonDocument && Query.Matches(element.AsBsonDocument, condition.AsBsonDocument);
            }
            if (condition.IsBsonRegularExpression) return Query.MatchesCondition(new List<BsonValue> { element }, condition);
            return Query.Equal(element, condition);
        }

        static BsonValue Add(BsonValue a, BsonValue b)
        {
            if (a.BsonType == BsonType.Decimal128 || b.BsonType == BsonType.Decimal128) return new BsonDecimal128(a.ToDecimal() + b.ToDecimal());
            if (a.BsonType == BsonType.Double || b.BsonType == BsonType.Double) return new BsonDouble(a.ToDouble() + b.ToDouble());
            long sum = a.ToInt64() + b.ToInt64();
            if (a.BsonType == BsonType.Int32 && b.BsonType == BsonType.Int32 && sum >= int.MinValue && sum <= int.MaxValue) return new BsonInt32((int)sum);
            return new BsonInt64(sum);
        }

        /// <summary>The value at a dotted path (no array spreading), or null when missing.</summary>
        public static BsonValue GetPath(BsonDocument doc, string path)
        {
            BsonValue current = doc;
            foreach (string part in path.Split('.'))
            {
                int index;
                if (current.IsBsonDocument)
                {
                    if (!current.AsBsonDocument.TryGetValue(part, out current)) return null;
                }
                else if (current.IsBsonArray && int.TryParse(part, out index) && index >= 0 && index < current.AsBsonArray.Count) current = current.AsBsonArray[index];
                else return null;
            }
            return current;
        }

        /// <summary>Sets a dotted path, creating the subdocuments on the way.</summary>
        public static void SetPath(BsonDocument doc, string path, BsonValue value)
        {
            // Positional parts such as $ or $[] are not resolved: on an array they fail the index
            // parse and reach the PathNotViable error, where MongoDB updates the matched or all
            // elements.
            string[] parts = path.Split('.');
            BsonValue current = doc;
            for (int i = 0; i < parts.Length; i++)
            {
                bool last = i == parts.Length - 1;
                int index;
                if (current.IsBsonDocument)
                {
                    BsonDocument d = current.AsBsonDocument;
                    if (last) { d[parts[i]] = value; return; }
                    BsonValue next;
                    // A null met along the path is replaced by a new subdocument here; MongoDB
                    // instead refuses the update with a PathNotViable error ("Cannot create field
                    // ... in element {a: null}").
                    if (!d.TryGetValue(parts[i], out next) || next.IsBsonNull) { next = new BsonDocument(); d[parts[i]] = next; }
                    current = next;
                }
                else if (current.IsBsonArray && int.TryParse(parts[i], out index) && index >= 0)
                {
                    BsonArray a = current.AsBsonArray;
                    while (a.Count <= index) a.Add(BsonNull.Value);
                    if (last) { a[index] = value; return; }
                    if (a[index].IsBsonNull) a[index] = new BsonDocument();
                    current = a[index];
                }
                else throw new CommandException(28, "PathNotViable", "Cannot create field '" + parts[i] + "' in element {" + parts[i - 1] + ": " + current + "}");
            }
        }

        public static void UnsetPath(BsonDocument doc, string path)
        {
            int dot = path.LastIndexOf('.');
            BsonValue parent = dot < 0 ? doc : GetPath(doc, path.Substring(0, dot));
            string name = path.Substring(dot + 1);
            int index;
            if (parent == null) return;
            if (parent.IsBsonDocument) parent.AsBsonDocument.Remove(name);
            else if (parent.IsBsonArray && int.TryParse(name, out index) && index >= 0 && index < parent.AsBsonArray.Count) parent.AsBsonArray[index] = BsonNull.Value;
        }

        /// <summary>An upsert's new document starts from the filter's equalities (field: value, $eq, within $and).</summary>
        public static BsonDocument SeedFromFilter(BsonDocument filter)
        {
            var seed = new BsonDocument();
            AddEqualities(seed, filter);
            return seed;
        }

        static void AddEqualities(BsonDocument seed, BsonDocument filter)
        {
            if (filter == null) return;
            foreach (BsonElement e in filter)
            {
                if (e.Name == "$and") { foreach (BsonValue f in e.Value.AsBsonArray) AddEqualities(seed, f.AsBsonDocument); continue; }
                if (e.Name.StartsWith("$")) continue;
                if (e.Value.IsBsonDocument && e.Value.AsBsonDocument.ElementCount > 0 && e.Value.AsBsonDocument.GetElement(0).Name.StartsWith("$"))
                {
                    BsonValue eq;
                    if (e.Value.AsBsonDocument.TryGetValue("$eq", out eq)) SetPath(seed, e.Name, eq.DeepClone());
                }
                else if (!e.Value.IsBsonRegularExpression) SetPath(seed, e.Name, e.Value.DeepClone());
            }
        }
    }
}
