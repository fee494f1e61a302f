// Stand-in for a MongoDB server (none can be had here): a small replacement speaking the wire protocol the served driver uses, only the commands the contacts module sends.
using System.Collections.Generic;
using MongoDB.Bson;

namespace MongoWire
{
    /// <summary>The databases in memory: collections by "database.collection", and the users.</summary>
    public class Store
    {
        public readonly object Lock = new object();
        public readonly SortedDictionary<string, Collection> Collections = new SortedDictionary<string, Collection>(System.StringComparer.Ordinal);
        public readonly Dictionary<string, BsonDocument> Users = new Dictionary<string, BsonDocument>();

        public Collection Find(string database, string name)
        {
            Collection c;
            return Collections.TryGetValue(database + "." + name, out c) ? c : null;
        }

        public Collection GetOrCreate(string database, string name)
        {
            Collection c = Find(database, name);
            if (c == null) Collections[database + "." + name] = c = new Collection(name);
            return c;
        }
    }
}
