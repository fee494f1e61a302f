// Stand-in for a MongoDB server (none can be had here): a small replacement speaking the wire protocol the served driver uses, only the commands the contacts module sends.
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Bson;

namespace MongoWire
{
    /// <summary>
    /// The commands answered: hello/isMaster, ping, buildInfo, endSessions, killCursors, listDatabases,
    /// listCollections, create, drop, dropDatabase, createIndexes, listIndexes, dropIndexes, insert, find, getMore,
    /// count, distinct, aggregate, update, delete, findAndModify, createUser, updateUser, dropUser. Any other
    /// command (mapReduce among them) gets the server's "no such command" error.
    /// </summary>
    public class Commands
    {
        private readonly Store store;
        private int connections;

        public Commands(Store store)
        {
            this.store = store;
        }

        public BsonDocument Run(BsonDocument command, string database)
        {
            string name = command.GetElement(0).Name;
            try
            {
                lock (store.Lock)
                {
                    BsonDocument result = Dispatch(name, command, database);
                    result["ok"] = 1.0;
                    return result;
                }
            }
            catch (CommandException e)
            {
                return new BsonDocument { { "ok", 0.0 }, { "errmsg", e.Message }, { "code", e.Code }, { "codeName", e.CodeName } };
            }
            catch (Exception e) when (e is InvalidCastException || e is KeyNotFoundException || e is FormatException || e is ArgumentException)
            {
                return new BsonDocument { { "ok", 0.0 }, { "errmsg", e.Message }, { "code", 2 }, { "codeName", "BadValue" } };
            }
        }

        private Collection Existing(string database, BsonDocument command)
        {
            return store.Find(database, command[0].AsString);
        }

        private static BsonDocument Cursor(string ns, IEnumerable<BsonDocument> documents)
        {
            return new BsonDocument("cursor", new BsonDocument { { "firstBatch", new BsonArray(documents) }, { "id", 0L }, { "ns", ns } });
        }

        private static List<BsonDocument> Select(Collection collection, BsonValue filter)
        {
            if (collection == null) return new List<BsonDocument>();
            BsonDocument query = filter as BsonDocument ?? new BsonDocument();
            return collection.Documents.Where(d => Matcher.Matches(d, query)).ToList();
        }

        private BsonDocument Dispatch(string name, BsonDocument command, string database)
        {
            string ns = database + "." + command[0];
            switch (name)
            {
                case "hello":
                case "isMaster":
                case "ismaster":
                    return new BsonDocument
                    {
                        { "helloOk", true }, { "ismaster", true }, { "isWritablePrimary", true },
                        { "maxBsonObjectSize", 16 * 1024 * 1024 }, { "maxMessageSizeBytes", 48000000 }, { "maxWriteBatchSize", 100000 },
                        { "localTime", DateTime.UtcNow }, { "logicalSessionTimeoutMinutes", 30 }, { "connectionId", ++connections },
                        { "minWireVersion", 0 }, { "maxWireVersion", 13 }, { "readOnly", false },
                    };
                case "ping":
                case "endSessions":
                    return new BsonDocument();
                case "buildInfo":
                case "buildinfo":
                    return new BsonDocument { { "version", "5.0.0" }, { "versionArray", new BsonArray { 5, 0, 0, 0 } } };
                case "killCursors":
                    return new BsonDocument { { "cursorsKilled", command["cursors"] }, { "cursorsNotFound", new BsonArray() }, { "cursorsAlive", new BsonArray() }, { "cursorsUnknown", new BsonArray() } };
                case "getMore":
                    throw new CommandException(43, "CursorNotFound", "cursor id " + command[0] + " not found");
                case "listDatabases":
                    return new BsonDocument("databases", new BsonArray(store.Collections.Keys.Select(k => k.Substring(0, k.IndexOf('.'))).Distinct()
                        .Select(d => new BsonDocument { { "name", d }, { "sizeOnDisk", 0 }, { "empty", false } })));
                case "listCollections":
                    {
                        var infos = store.Collections.Where(c => c.Key.StartsWith(database + ".")).Select(c => new BsonDocument
                        {
                            { "name", c.Value.Name }, { "type", "collection" }, { "options", new BsonDocument() },
                            { "info", new BsonDocument("readOnly", false) }, { "idIndex", c.Value.Indexes[0] },
                        });
                        return Cursor(database + ".$cmd.listCollections", infos.Where(i => Matcher.Matches(i, command.GetValue("filter", new BsonDocument()).AsBsonDocument)));
                    }
                case "create":
                    if (Existing(database, command) != null) throw new CommandException(48, "NamespaceExists", "Collection already exists. NS: " + ns);
                    store.GetOrCreate(database, command[0].AsString);
                    return new BsonDocument();
                case "drop":
                    if (!store.Collections.Remove(ns)) throw new CommandException(26, "NamespaceNotFound", "ns not found");
                    return new BsonDocument { { "ns", ns }, { "nIndexesWas", 1 } };
                case "dropDatabase":
                    foreach (string key in store.Collections.Keys.Where(k => k.StartsWith(database + ".")).ToList()) store.Collections.Remove(key);
                    return new BsonDocument("dropped", database);
                case "createIndexes":
                    {
                        bool created = Existing(database, command) == null;
                        Collection c = store.GetOrCreate(database, command[0].AsString);
                        int before = c.Indexes.Count;
                        foreach (BsonDocument index in command["indexes"].AsBsonArray.Select(i => i.AsBsonDocument))
                            if (!c.Indexes.Any(i => i["name"] == index["name"])) c.Indexes.Add(new BsonDocument("v", 2).Merge(index));
                        return new BsonDocument { { "createdCollectionAutomatically", created }, { "numIndexesBefore", before }, { "numIndexesAfter", c.Indexes.Count } };
                    }
                case "listIndexes":
                    {
                        Collection c = Existing(database, command);
                        if (c == null) throw new CommandException(26, "NamespaceNotFound", "ns does not exist: " + ns);
                        return Cursor(ns, c.Indexes);
                    }
                case "dropIndexes":
                    {
                        Collection c = Existing(database, command);
                        if (c == null) throw new CommandException(26, "NamespaceNotFound", "ns not found " + ns);
                        int was = c.Indexes.Count;
                        c.Indexes.RemoveAll(i => i["name"] != "_id_" && (command["index"] == "*" || i["name"] == command["index"] || i["key"] == command["index"]));
                        return new BsonDocument("nIndexesWas", was);
                    }
                case "insert":
                    {
                        Collection c = store.GetOrCreate(database, command[0].AsString);
                        int n = 0;
                        var errors = new BsonArray();
                        var documents = command["documents"].AsBsonArray;
                        for (int i = 0; i < documents.Count; i++)
                        {
                            BsonDocument d = documents[i].AsBsonDocument;
                            if (!d.Contains("_id")) d.InsertAt(0, new BsonElement("_id", ObjectId.GenerateNewId()));
                            if (c.Documents.Any(x => x["_id"].CompareTo(d["_id"]) == 0))
                            {
                                errors.Add(new BsonDocument { { "index", i }, { "code", 11000 }, { "errmsg", "E11000 duplicate key error collection: " + ns + " index: _id_ dup key: { _id: " + d["_id"].ToJson() + " }" } });
                                if (command.GetValue("ordered", true).ToBoolean()) break;
                                continue;
                            }
                            c.Documents.Add(d);
                            n++;
                        }
                        var result = new BsonDocument("n", n);
                        if (errors.Count > 0) result["writeErrors"] = errors;
                        return result;
                    }
                case "find":
                    {
                        List<BsonDocument> found = Shaper.Sort(Select(Existing(database, command), command.GetValue("filter", null)), command.GetValue("sort", null) as BsonDocument);
                        IEnumerable<BsonDocument> page = found.Skip(command.GetValue("skip", 0).ToInt32());
                        int limit = Math.Abs(command.GetValue("limit", 0).ToInt32());
                        if (limit > 0) page = page.Take(limit);
                        var projection = command.GetValue("projection", null) as BsonDocument;
                        return Cursor(ns, page.Select(d => Shaper.Project(d, projection)));
                    }
                case "count":
                    {
                        IEnumerable<BsonDocument> found = Select(Existing(database, command), command.GetValue("query", null)).Skip(command.GetValue("skip", 0).ToInt32());
                        int limit = Math.Abs(command.GetValue("limit", 0).ToInt32());
                        if (limit > 0) found = found.Take(limit);
                        return new BsonDocument("n", found.Count());
                    }
                case "distinct":
                    {
                        var values = new BsonArray();
                        foreach (BsonDocument d in Select(Existing(database, command), command.GetValue("query", null)))
                            foreach (BsonValue v in Matcher.Values(d, command["key"].AsString).SelectMany(v => v is BsonArray ? v.AsBsonArray.ToList() : new List<BsonValue> { v }))
                                if (!values.Any(x => x.CompareTo(v) == 0)) values.Add(v);
                        return new BsonDocument("values", values);
                    }
                case "aggregate":
                    {
                        Collection c = Existing(database, command);
                        return Cursor(ns, Aggregator.Run(c == null ? new List<BsonDocument>() : c.Documents, command["pipeline"].AsBsonArray));
                    }
                case "update":
                    {
                        Collection c = store.GetOrCreate(database, command[0].AsString);
                        int n = 0, modified = 0;
                        var upserted = new BsonArray();
                        var updates = command["updates"].AsBsonArray;
                        for (int i = 0; i < updates.Count; i++)
                        {
                            BsonDocument u = updates[i].AsBsonDocument;
                            if (u["u"] is BsonArray) throw new CommandException(2, "BadValue", "update pipelines are not supported");
                            List<BsonDocument> targets = Select(c, u["q"]);
                            if (!u.GetValue("multi", false).ToBoolean()) targets = targets.Take(1).ToList();
                            foreach (BsonDocument target in targets)
                            {
                                BsonDocument before = target.DeepClone().AsBsonDocument;
                                BsonDocument after = Updater.Apply(target, u["u"].AsBsonDocument, false);
                                c.Documents[c.Documents.IndexOf(target)] = after;
                                n++;
                                if (!before.Equals(after)) modified++;
                            }
                            if (targets.Count == 0 && u.GetValue("upsert", false).ToBoolean())
                            {
                                BsonDocument inserted = Upsert(c, u["q"].AsBsonDocument, u["u"].AsBsonDocument);
                                upserted.Add(new BsonDocument { { "index", i }, { "_id", inserted["_id"] } });
                                n++;
                            }
                        }
                        var result = new BsonDocument { { "n", n }, { "nModified", modified } };
                        if (upserted.Count > 0) result["upserted"] = upserted;
                        return result;
                    }
                case "delete":
                    {
                        Collection c = Existing(database, command);
                        int n = 0;
                        foreach (BsonDocument d in command["deletes"].AsBsonArray.Select(x => x.AsBsonDocument))
                        {
                            List<BsonDocument> targets = Select(c, d["q"]);
                            if (d.GetValue("limit", 0).ToInt32() == 1) targets = targets.Take(1).ToList();
                            foreach (BsonDocument target in targets) c.Documents.Remove(target);
                            n += targets.Count;
                        }
                        return new BsonDocument("n", n);
                    }
                case "findAndModify":
                case "findandmodify":
                    {
                        Collection c = store.GetOrCreate(database, command[0].AsString);
                        BsonDocument target = Shaper.Sort(Select(c, command.GetValue("query", null)), command.GetValue("sort", null) as BsonDocument).FirstOrDefault();
                        var fields = command.GetValue("fields", null) as BsonDocument;
                        var last = new BsonDocument { { "n", target == null ? 0 : 1 } };
                        BsonValue value = BsonNull.Value;
                        if (command.GetValue("remove", false).ToBoolean())
                        {
                            if (target != null) { c.Documents.Remove(target); value = Shaper.Project(target, fields); }
                        }
                        else if (target != null)
                        {
                            BsonDocument before = target.DeepClone().AsBsonDocument;
                            BsonDocument after = Updater.Apply(target, command["update"].AsBsonDocument, false);
                            c.Documents[c.Documents.IndexOf(target)] = after;
                            last["updatedExisting"] = true;
                            value = Shaper.Project(command.GetValue("new", false).ToBoolean() ? after : before, fields);
                        }
                        else if (command.GetValue("upsert", false).ToBoolean())
                        {
                            BsonDocument inserted = Upsert(c, command.GetValue("query", new BsonDocument()).AsBsonDocument, command["update"].AsBsonDocument);
                            last["n"] = 1;
                            last["updatedExisting"] = false;
                            last["upserted"] = inserted["_id"];
                            if (command.GetValue("new", false).ToBoolean()) value = Shaper.Project(inserted, fields);
                        }
                        return new BsonDocument { { "lastErrorObject", last }, { "value", value } };
                    }
                case "createUser":
                    if (store.Users.ContainsKey(command[0].AsString)) throw new CommandException(51003, "Location51003", "User \"" + command[0] + "@" + database + "\" already exists");
                    store.Users[command[0].AsString] = new BsonDocument { { "user", command[0] }, { "db", database }, { "roles", command.GetValue("roles", new BsonArray()) } };
                    return new BsonDocument();
                case "updateUser":
                    if (!store.Users.ContainsKey(command[0].AsString)) throw new CommandException(11, "UserNotFound", "Could not find user \"" + command[0] + "\" for db \"" + database + "\"");
                    return new BsonDocument();
                case "dropUser":
                    if (!store.Users.Remove(command[0].AsString)) throw new CommandException(11, "UserNotFound", "Could not find user \"" + command[0] + "\" for db \"" + database + "\"");
                    return new BsonDocument();
            }
            throw new CommandException(59, "CommandNotFound", "no such command: '" + name + "'");
        }

        /// <summary>Inserts the document an upsert makes: the query's equalities, then the update (with $setOnInsert).</summary>
        private static BsonDocument Upsert(Collection c, BsonDocument query, BsonDocument update)
        {
            var document = new BsonDocument();
            foreach (BsonElement e in query)
            {
                if (e.Name.StartsWith("$")) continue;
                var condition = e.Value as BsonDocument;
                if (condition != null && condition.ElementCount > 0 && condition.GetElement(0).Name.StartsWith("$"))
                {
                    if (condition.Contains("$eq")) Updater.Set(document, e.Name, condition["$eq"]);
                }
                else if (!(e.Value is BsonRegularExpression)) Updater.Set(document, e.Name, e.Value);
            }
            document = Updater.Apply(document, update, true);
            if (!document.Contains("_id")) document.InsertAt(0, new BsonElement("_id", ObjectId.GenerateNewId()));
            c.Documents.Add(document);
            return document;
        }
    }
}
