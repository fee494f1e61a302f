// Stand-in for a MongoDB server (none can be had here): a small replacement speaking the wire protocol the served driver uses, only the commands the contacts module sends.
using System;
using System.Linq;
using MongoDB.Bson;

namespace MongoWire
{
    /// <summary>
    /// Applies an update to a document: a replacement (the _id kept), or the operators $set $unset $inc $mul $min
    /// $max $rename $push $addToSet $pull $pop $currentDate and, on an upsert's insert, $setOnInsert.
    /// </summary>
    public static class Updater
    {
        public static bool IsOperatorUpdate(BsonDocument update)
        {
            return update.ElementCount > 0 && update.GetElement(0).Name.StartsWith("$");
        }

        /// <summary>The updated document (a new one for a replacement, else the same one changed).</summary>
        public static BsonDocument Apply(BsonDocument document, BsonDocument update, bool inserting)
        {
            if (!IsOperatorUpdate(update))
            {
                var replaced = new BsonDocument();
                if (document.Contains("_id")) replaced["_id"] = document["_id"];
                foreach (BsonElement e in update) if (e.Name != "_id" || !replaced.Contains("_id")) replaced[e.Name] = e.Value;
                return replaced;
            }
            foreach (BsonElement op in update)
            {
                foreach (BsonElement field in op.Value.AsBsonDocument)
                {
                    string path = field.Name;
                    BsonValue argument = field.Value;
                    switch (op.Name)
                    {
                        case "$set": Set(document, path, argument); break;
                        case "$setOnInsert": if (inserting) Set(document, path, argument); break;
                        case "$unset": Unset(document, path); break;
                        case "$inc": Set(document, path, Add(Get(document, path) ?? 0, argument)); break;
                        case "$mul": Set(document, path, Multiply(Get(document, path) ?? 0, argument)); break;
                        case "$min": { var v = Get(document, path); if (v == null || argument.CompareTo(v) < 0) Set(document, path, argument); break; }
                        case "$max": { var v = Get(document, path); if (v == null || argument.CompareTo(v) > 0) Set(document, path, argument); break; }
                        case "$rename": { var v = Get(document, path); if (v != null) { Unset(document, path); Set(document, argument.AsString, v); } break; }
                        case "$currentDate": Set(document, path, new BsonDateTime(DateTime.UtcNow)); break;
                        case "$push":
                        case "$addToSet":
                            {
                                var array = Get(document, path) as BsonArray;
                                if (array == null) { array = new BsonArray(); Set(document, path, array); }
                                var each = argument is BsonDocument && argument.AsBsonDocument.Contains("$each") ? argument["$each"].AsBsonArray : new BsonArray { argument };
                                foreach (BsonValue item in each)
                                    if (op.Name == "$push" || !array.Any(a => a.CompareTo(item) == 0)) array.Add(item);
                                break;
                            }
                        case "$pull":
                            {
                                var array = Get(document, path) as BsonArray;
                                if (array == null) break;
                                foreach (BsonValue item in array.ToList())
                                {
                                    var condition = argument as BsonDocument;
                                    bool remove = condition == null ? item.CompareTo(argument) == 0
                                        : condition.ElementCount > 0 && condition.GetElement(0).Name.StartsWith("$") ? Matcher.Matches(new BsonDocument("v", item), new BsonDocument("v", condition))
                                        : item is BsonDocument && Matcher.Matches(item.AsBsonDocument, condition);
                                    if (remove) array.Remove(item);
                                }
                                break;
                            }
                        case "$pop":
                            {
                                var array = Get(document, path) as BsonArray;
                                if (array != null && array.Count > 0) array.RemoveAt(argument.ToInt32() < 0 ? 0 : array.Count - 1);
                                break;
                            }
                        default: throw new CommandException(9, "FailedToParse", "Unknown modifier: " + op.Name);
                    }
                }
            }
            return document;
        }

        private static BsonValue Add(BsonValue a, BsonValue b)
        {
            if (a.IsInt32 && b.IsInt32) return a.AsInt32 + b.AsInt32;
            if ((a.IsInt32 || a.IsInt64) && (b.IsInt32 || b.IsInt64)) return a.ToInt64() + b.ToInt64();
            return a.ToDouble() + b.ToDouble();
        }

        private static BsonValue Multiply(BsonValue a, BsonValue b)
        {
            if (a.IsInt32 && b.IsInt32) return a.AsInt32 * b.AsInt32;
            if ((a.IsInt32 || a.IsInt64) && (b.IsInt32 || b.IsInt64)) return a.ToInt64() * b.ToInt64();
            return a.ToDouble() * b.ToDouble();
        }

        public static BsonValue Get(BsonDocument document, string path)
        {
            BsonValue current = document;
            foreach (string part in path.Split('.'))
            {
                var d = current as BsonDocument;
                if (d != null) { if (!d.TryGetValue(part, out current)) return null; continue; }
                var a = current as BsonArray;
                int i;
                if (a != null && int.TryParse(part, out i) && i < a.Count) { current = a[i]; continue; }
                return null;
            }
            return current;
        }

        public static void Set(BsonDocument document, string path, BsonValue value)
        {
            string[] parts = path.Split('.');
            BsonValue current = document;
            for (int i = 0; i < parts.Length; i++)
            {
                bool last = i == parts.Length - 1;
                var d = current as BsonDocument;
                var a = current as BsonArray;
                int index;
                if (d != null)
                {
                    if (last) { d[parts[i]] = value; return; }
                    BsonValue next;
                    if (!d.TryGetValue(parts[i], out next) || !(next is BsonDocument || next is BsonArray)) d[parts[i]] = next = new BsonDocument();
                    current = next;
                }
                else if (a != null && int.TryParse(parts[i], out index))
                {
                    while (a.Count <= index) a.Add(BsonNull.Value);
                    if (last) { a[index] = value; return; }
                    if (!(a[index] is BsonDocument || a[index] is BsonArray)) a[index] = new BsonDocument();
                    current = a[index];
                }
                else throw new CommandException(28, "PathNotViable", "Cannot create field '" + parts[i] + "' in " + current.ToJson());
            }
        }

        public static void Unset(BsonDocument document, string path)
        {
            int dot = path.LastIndexOf('.');
            var parent = dot < 0 ? document : Get(document, path.Substring(0, dot)) as BsonDocument;
            if (parent != null) parent.Remove(path.Substring(dot + 1));
        }
    }
}
