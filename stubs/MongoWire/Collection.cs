// Stand-in for a MongoDB server (none can be had here): a small replacement speaking the wire protocol the served driver uses, only the commands the contacts module sends.
using System.Collections.Generic;
using MongoDB.Bson;

namespace MongoWire
{
    /// <summary>A collection: its documents in insertion order and its index descriptions.</summary>
    public class Collection
    {
        public string Name { get; }
        public readonly List<BsonDocument> Documents = new List<BsonDocument>();
        public readonly List<BsonDocument> Indexes = new List<BsonDocument> { new BsonDocument { { "v", 2 }, { "key", new BsonDocument("_id", 1) }, { "name", "_id_" } } };

        public Collection(string name)
        {
            Name = name;
        }
    }
}
