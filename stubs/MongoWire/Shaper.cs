// Stand-in for a MongoDB server (none can be had here): a small replacement speaking the wire protocol the served driver uses, only the commands the contacts module sends.
using System.Collections.Generic;
using System.Linq;
using MongoDB.Bson;

namespace MongoWire
{
    /// <summary>Sorting (by several keys, 1 or -1, a missing value first) and projecting (inclusion or exclusion of dotted fields).</summary>
    public static class Shaper
    {
        public static List<BsonDocument> Sort(IEnumerable<BsonDocument> documents, BsonDocument sort)
        {
            var list = documents.ToList();
            if (sort == null || sort.ElementCount == 0) return list;
            var keyed = list.Select((d, i) => new { d, i }).ToList();
            keyed.Sort((x, y) =>
            {
                foreach (BsonElement key in sort)
                {
                    BsonValue a = Updater.Get(x.d, key.Name) ?? BsonNull.Value, b = Updater.Get(y.d, key.Name) ?? BsonNull.Value;
                    int c = a.CompareTo(b);
                    if (c != 0) return key.Value.ToInt32() < 0 ? -c : c;
                }
                return x.i.CompareTo(y.i);
            });
            return keyed.Select(k => k.d).ToList();
        }

        public static BsonDocument Project(BsonDocument document, BsonDocument projection)
        {
            if (projection == null || projection.ElementCount == 0) return document;
            bool inclusion = projection.Any(e => e.Name != "_id" && e.Value.ToBoolean());
            if (!inclusion)
            {
                var copy = document.DeepClone().AsBsonDocument;
                foreach (BsonElement e in projection) if (!e.Value.ToBoolean()) Updater.Unset(copy, e.Name);
                return copy;
            }
            var result = new BsonDocument();
            if (!projection.Contains("_id") || projection["_id"].ToBoolean())
                if (document.Contains("_id")) result["_id"] = document["_id"];
            foreach (BsonElement e in projection)
            {
                if (e.Name == "_id" || !e.Value.ToBoolean()) continue;
                BsonValue v = Updater.Get(document, e.Name);
                if (v != null) Updater.Set(result, e.Name, v);
            }
            return result;
        }
    }
}
