// Stand-in for a MongoDB server, for the contacts module's (CalneLia.Service.MongoDB) local runs: the databases in memory (optionally kept in a folder) and the commands.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MongoDB.Bson;
using MongoDB.Bson.IO;
using MongoDB.Bson.Serialization;

namespace MongoServer
{
    public class CommandException : Exception
    {
        public readonly int Code;
        public readonly string CodeName;
        public CommandException(int code, string codeName, string message) : base(message) { Code = code; CodeName = codeName; }
    }

    public class Collection
    {
        public readonly List<BsonDocument> Documents = new List<BsonDocument>();
        public readonly List<BsonDocument> Indexes = new List<BsonDocument> { new BsonDocument { { "v", 2 }, { "key", new BsonDocument("_id", 1) }, { "name", "_id_" } } };
        public BsonDocument Options = new BsonDocument();
    }

    public class Server
    {
        const int MaxBatchBytes = 16 * 1024 * 1024 - 64 * 1024;
        readonly object sync = new object();
        readonly SortedDictionary<string, SortedDictionary<string, Collection>> databases = new SortedDictionary<string, SortedDictionary<string, Collection>>(StringComparer.Ordinal);
        readonly Dictionary<long, KeyValuePair<string, Queue<BsonDocument>>> cursors = new Dictionary<long, KeyValuePair<string, Queue<BsonDocument>>>();
        readonly HashSet<string> changed = new HashSet<string>();
        readonly string folder;
        long lastCursorId;

        public Server(string folder)
        {
            this.folder = folder;
            if (folder != null) Load();
        }

        public static BsonDocument Error(int code, string codeName, string message)
        {
            return new BsonDocument { { "ok", 0.0 }, { "errmsg", message }, { "code", code }, { "codeName", codeName } };
        }

        public BsonDocument Run(string db, BsonDocument command, int connectionId)
        {
            string name = command.GetElement(0).Name;
            // Only the command name and the fields each case reads are used, so general options
            // such as maxTimeMS, writeConcern, readConcern and session fields have no effect here,
            // whereas a real server enforces time limits and write concerns.
            if (Program.Verbose) Console.WriteLine(db + " " + command.ToJson(new JsonWriterSettings { MaxSerializationDepth = 100 }));
            else Console.WriteLine(db + "." + name + " " + (command[0].IsString ? command[0].AsString : ""));
            BsonDocument reply;
            try
            {
                lock (sync)
                {
                    reply = Execute(db, name, command, connectionId);
                    Save();
                }
            }
            catch (CommandException e) { reply = Error(e.Code, e.CodeName, e.Message); }
            catch (Exception e) { reply = Error(1, "InternalError", e.Message); }
            if (Program.Verbose || !reply.GetValue("ok", 1).ToBoolean()) Console.WriteLine("  -> " + Shorten(reply.ToJson()));
            return reply;
        }

        static string Shorten(string s) { return s.Length > 2000 ? s.Substring(0, 2000) + "..." : s; }

        BsonDocument Execute(string db, string name, BsonDocument cmd, int connectionId)
        {
            switch (name)
            {
                case "hello":
                case "isMaster":
                case "ismaster":
                    return new BsonDocument
                    {
                        { name == "hello" ? "isWritablePrimary" : "ismaster", true }, { "helloOk", true },
                        { "maxBsonObjectSize", 16 * 1024 * 1024 }, { "maxMessageSizeBytes", 48000000 }, { "maxWriteBatchSize", 100000 },
                        { "localTime", DateTime.UtcNow }, { "logicalSessionTimeoutMinutes", 30 }, { "connectionId", connectionId },
                        { "minWireVersion", 0 }, { "maxWireVersion", 17 }, { "readOnly", false }, { "ok", 1.0 }
                    };
                case "buildInfo":
                case "buildinfo":
                    // The version is fixed at 6.0.0 here, whereas a real server reports its own
                    // build.
                    return new BsonDocument { { "version", "6.0.0" }, { "versionArray", new BsonArray { 6, 0, 0, 0 } }, { "maxBsonObjectSize", 16 * 1024 * 1024 }, { "ok", 1.0 } };
                case "ping":
                case "endSessions":
                    return Ok();
                case "getLastError":
                    return new BsonDocument { { "n", 0 }, { "err", BsonNull.Value }, { "ok", 1.0 } };
                case "find": return Find(db, cmd);
                case "getMore": return GetMore(cmd);
                case "killCursors": return KillCursors(cmd);
                case "insert": return Insert(db, cmd);
                case "update": return UpdateCommand(db, cmd);
                case "delete": return Delete(db, cmd);
                case "count":
                {
                    IEnumerable<BsonDocument> docs = Matching(db, cmd["count"].AsString, cmd.GetValue("query", BsonNull.Value));
                    if (cmd.Contains("skip")) docs = docs.Skip((int)cmd["skip"].ToInt64());
                    if (cmd.Contains("limit") && cmd["limit"].ToInt64() != 0) docs = docs.Take((int)Math.Abs(cmd["limit"].ToInt64()));
                    return new BsonDocument { { "n", docs.Count() }, { "ok", 1.0 } };
                }
                case "distinct":
                {
                    var values = new BsonArray();
                    foreach (BsonDocument d in Matching(db, cmd["distinct"].AsString, cmd.GetValue("query", BsonNull.Value)))
                        foreach (BsonValue v in Query.Resolve(d, cmd["key"].AsString))
                            foreach (BsonValue x in v.IsBsonArray ? v.AsBsonArray : new BsonArray { v })
                                if (!values.Any(y => Query.Equal(x, y))) values.Add(x);
                    return new BsonDocument { { "values", values }, { "ok", 1.0 } };
                }
                case "findAndModify":
                case "findandmodify": return FindAndModify(db, cmd, name);
                case "aggregate":
                {
                    if (!cmd["aggregate"].IsString) throw new CommandException(20, "IllegalOperation", "aggregate on a whole database is not supported");
                    string collection = cmd["aggregate"].AsString;
                    List<BsonDocument> docs = Aggregation.Run(Matching(db, collection, BsonNull.Value), cmd["pipeline"].AsBsonArray);
                    return CursorReply(db + "." + collection, docs, cmd.GetValue("cursor", new BsonDocument()).AsBsonDocument.GetValue("batchSize", BsonNull.Value), false, "firstBatch");
                }
                case "create":
                {
                    string collection = cmd["create"].AsString;
                    if (Get(db, collection) != null) throw new CommandException(48, "NamespaceExists", "Collection " + db + "." + collection + " already exists.");
                    Collection c = GetOrCreate(db, collection);
                    // Options such as a validator or a capped size are only stored and listed back
                    // here; nothing applies them, while a real server validates documents and caps
                    // the collection's size.
                    foreach (BsonElement e in cmd) if (e.Name != "create" && !e.Name.StartsWith("$") && e.Name != "lsid" && e.Name != "writeConcern") c.Options[e.Name] = e.Value;
                    return Ok();
                }
                case "drop":
                {
                    string collection = cmd["drop"].AsString;
                    Collection c = Get(db, collection);
                    if (c == null) throw new CommandException(26, "NamespaceNotFound", "ns not found");
                    databases[db].Remove(collection);
                    changed.Add(db + "." + collection);
                    return new BsonDocument { { "nIndexesWas", c.Indexes.Count }, { "ns", db + "." + collection }, { "ok", 1.0 } };
                }
                case "dropDatabase":
                    if (databases.ContainsKey(db)) { foreach (string c in databases[db].Keys) changed.Add(db + "." + c); databases.Remove(db); }
                    return new BsonDocument { { "dropped", db }, { "ok", 1.0 } };
                case "listCollections":
                {
                    var infos = new List<BsonDocument>();
                    SortedDictionary<string, Collection> collections;
                    if (databases.TryGetValue(db, out collections))
                        foreach (var c in collections)
                            infos.Add(cmd.GetValue("nameOnly", false).ToBoolean()
                                ? new BsonDocument { { "name", c.Key }, { "type", "collection" } }
                                : new BsonDocument { { "name", c.Key }, { "type", "collection" }, { "options", c.Value.Options }, { "info", new BsonDocument("readOnly", false) }, { "idIndex", c.Value.Indexes[0] } });
                    BsonValue filter = cmd.GetValue("filter", BsonNull.Value);
                    if (filter.IsBsonDocument) infos = infos.Where(i => Query.Matches(i, filter.AsBsonDocument)).ToList();
                    return CursorReply(db + ".$cmd.listCollections", infos, cmd.GetValue("cursor", new BsonDocument()).AsBsonDocument.GetValue("batchSize", BsonNull.Value), false, "firstBatch");
                }
                case "listDatabases":
                    return new BsonDocument
                    {
                        { "databases", new BsonArray(databases.Keys.Select(d => new BsonDocument { { "name", d }, { "sizeOnDisk", 0L }, { "empty", databases[d].Count == 0 } })) },
                        { "totalSize", 0L }, { "ok", 1.0 }
                    };
                case "createIndexes": return CreateIndexes(db, cmd);
                case "listIndexes":
                {
                    string collection = cmd["listIndexes"].AsString;
                    Collection c = Get(db, collection);
                    if (c == null) throw new CommandException(26, "NamespaceNotFound", "ns does not exist: " + db + "." + collection);
                    return CursorReply(db + "." + collection, c.Indexes.Select(i => i.DeepClone().AsBsonDocument).ToList(), cmd.GetValue("cursor", new BsonDocument()).AsBsonDocument.GetValue("batchSize", BsonNull.Value), false, "firstBatch");
                }
                case "dropIndexes":
                case "deleteIndexes": return DropIndexes(db, cmd, name);
                case "createUser":
                case "updateUser": return User(db, cmd, name);
                default:
                    // Commands without a case here, such as renameCollection or explain, fail with
                    // CommandNotFound, whereas a real server runs them.
                    throw new CommandException(59, "CommandNotFound", "no such command: '" + name + "'");
            }
        }

        static BsonDocument Ok() { return new BsonDocument("ok", 1.0); }

        // --- store ---

        Collection Get(string db, string collection)
        {
            SortedDictionary<string, Collection> d;
            Collection c;
            return databases.TryGetValue(db, out d) && d.TryGetValue(collection, out c) ? c : null;
        }

        Collection GetOrCreate(string db, string collection)
        {
            SortedDictionary<string, Collection> d;
            if (!databases.TryGetValue(db, out d)) databases[db] = d = new SortedDictionary<string, Collection>(StringComparer.Ordinal);
            Collection c;
            if (!d.TryGetValue(collection, out c)) d[collection] = c = new Collection();
            changed.Add(db + "." + collection);
            return c;
        }

        IEnumerable<BsonDocument> Matching(string db, string collection, BsonValue filter)
        {
            Collection c = Get(db, collection);
            if (c == null) return Enumerable.Empty<BsonDocument>();
            BsonDocument f = filter.IsBsonDocument ? filter.AsBsonDocument : null;
            return c.Documents.Where(d => Query.Matches(d, f)).ToList();
        }

        // Each changed collection is written to <folder>/<db>/<collection>.bson: a header with the indexes and options, then the documents.
        void Save()
        {
            if (folder == null) { changed.Clear(); return; }
            foreach (string ns in changed)
            {
                int dot = ns.IndexOf('.');
                string db = ns.Substring(0, dot), collection = ns.Substring(dot + 1);
                string path = Path.Combine(folder, db, collection + ".bson");
                Collection c = Get(db, collection);
                if (c == null) { if (File.Exists(path)) File.Delete(path); continue; }
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                using (var file = File.Create(path))
                {
                    byte[] header = new BsonDocument { { "indexes", new BsonArray(c.Indexes) }, { "options", c.Options } }.ToBson();
                    file.Write(header, 0, header.Length);
                    foreach (BsonDocument d in c.Documents) { byte[] b = d.ToBson(); file.Write(b, 0, b.Length); }
                }
            }
            changed.Clear();
        }

        void Load()
        {
            if (!Directory.Exists(folder)) return;
            foreach (string dbFolder in Directory.GetDirectories(folder))
                foreach (string path in Directory.GetFiles(dbFolder, "*.bson"))
                {
                    Collection c = GetOrCreate(Path.GetFileName(dbFolder), Path.GetFileNameWithoutExtension(path));
                    using (var file = File.OpenRead(path))
                    {
                        bool first = true;
                        while (file.Position < file.Length)
                        {
                            BsonDocument d;
                            using (var reader = new BsonBinaryReader(file, new BsonBinaryReaderSettings { MaxDocumentSize = int.MaxValue }))
                            {
                                d = BsonSerializer.Deserialize<BsonDocument>(reader);
                            }
                            if (first)
                            {
                                c.Indexes.Clear();
                                c.Indexes.AddRange(d["indexes"].AsBsonArray.Select(i => i.AsBsonDocument));
                                c.Options = d["options"].AsBsonDocument;
                                first = false;
                            }
                            else c.Documents.Add(d);
                        }
                    }
                }
            changed.Clear();
        }

        // --- cursors ---

        BsonDocument CursorReply(string ns, List<BsonDocument> docs, BsonValue batchSize, bool singleBatch, string batchName)
        {
            var queue = new Queue<BsonDocument>(docs);
            BsonArray batch = TakeBatch(queue, batchSize.IsBsonNull ? 101 : batchSize.ToInt32());
            long id = 0;
            if (queue.Count > 0 && !singleBatch)
            {
                id = ++lastCursorId;
                // A cursor stays here until it is exhausted or killed; a real server also closes
                // idle cursors after a timeout, ten minutes by default, which never happens in
                // this stub.
                cursors[id] = new KeyValuePair<string, Queue<BsonDocument>>(ns, queue);
            }
            return new BsonDocument { { "cursor", new BsonDocument { { batchName, batch }, { "id", id }, { "ns", ns } } }, { "ok", 1.0 } };
        }

        static BsonArray TakeBatch(Queue<BsonDocument> queue, int batchSize)
        {
            var batch = new BsonArray();
            long bytes = 0;
            while (queue.Count > 0 && (batchSize <= 0 || batch.Count < batchSize))
            {
                int size = queue.Peek().ToBson().Length;
                if (batch.Count > 0 && bytes + size > MaxBatchBytes) break;
                bytes += size;
                batch.Add(queue.Dequeue());
            }
            return batch;
        }

        BsonDocument GetMore(BsonDocument cmd)
        {
            long id = cmd["getMore"].ToInt64();
            KeyValuePair<string, Queue<BsonDocument>> cursor;
            if (!cursors.TryGetValue(id, out cursor)) throw new CommandException(43, "CursorNotFound", "cursor id " + id + " not found");
            // The collection field of getMore is not read here, so a cursor is continued whatever
            // namespace the command names, while a real server rejects a getMore whose namespace
            // differs from the cursor's.
            BsonArray batch = TakeBatch(cursor.Value, cmd.GetValue("batchSize", 0).ToInt32());
            if (cursor.Value.Count == 0) { cursors.Remove(id); id = 0; }
            return new BsonDocument { { "cursor", new BsonDocument { { "nextBatch", batch }, { "id", id }, { "ns", cursor.Key } } }, { "ok", 1.0 } };
        }

        BsonDocument KillCursors(BsonDocument cmd)
        {
            var killed = new BsonArray();
            var notFound = new BsonArray();
            foreach (BsonValue id in cmd["cursors"].AsBsonArray)
                (cursors.Remove(id.ToInt64()) ? killed : notFound).Add(id);
            return new BsonDocument { { "cursorsKilled", killed }, { "cursorsNotFound", notFound }, { "cursorsAlive", new BsonArray() }, { "cursorsUnknown", new BsonArray() }, { "ok", 1.0 } };
        }

        // --- reads ---

        BsonDocument Find(string db, BsonDocument cmd)
        {
            string collection = cmd["find"].AsString;
            IEnumerable<BsonDocument> docs = Query.Sort(Matching(db, collection, cmd.GetValue("filter", BsonNull.Value)), cmd.GetValue("sort", BsonNull.Value) as BsonDocument);
            if (cmd.Contains("skip")) docs = docs.Skip((int)cmd["skip"].ToInt64());
            long limit = cmd.GetValue("limit", 0).ToInt64();
            if (limit != 0) docs = docs.Take((int)Math.Abs(limit));
            BsonDocument projection = cmd.GetValue("projection", BsonNull.Value) as BsonDocument;
            List<BsonDocument> result = docs.Select(d => Query.Project(d, projection)).ToList();
            return CursorReply(db + "." + collection, result, cmd.GetValue("batchSize", BsonNull.Value), limit < 0 || cmd.GetValue("singleBatch", false).ToBoolean(), "firstBatch");
        }

        // --- writes ---

        static BsonDocument WithIdFirst(BsonDocument doc)
        {
            BsonValue id;
            if (!doc.TryGetValue("_id", out id)) { doc.InsertAt(0, new BsonElement("_id", ObjectId.GenerateNewId())); return doc; }
            if (doc.GetElement(0).Name == "_id") return doc;
            doc.Remove("_id");
            doc.InsertAt(0, new BsonElement("_id", id));
            return doc;
        }

        static void CheckDuplicate(string ns, Collection c, BsonDocument doc, BsonDocument except)
        {
            BsonValue id = doc["_id"];
            if (c.Documents.Any(d => d != except && Query.Equal(d["_id"], id)))
                throw new CommandException(11000, "DuplicateKey", "E11000 duplicate key error collection: " + ns + " index: _id_ dup key: { _id: " + id.ToJson() + " }");
        }

        static BsonDocument WriteReply(int n, BsonArray writeErrors)
        {
            var reply = new BsonDocument("n", n);
            if (writeErrors.Count > 0) reply["writeErrors"] = writeErrors;
            reply["ok"] = 1.0;
            return reply;
        }

        static BsonDocument WriteError(int index, CommandException e)
        {
            return new BsonDocument { { "index", index }, { "code", e.Code }, { "errmsg", e.Message } };
        }

        BsonDocument Insert(string db, BsonDocument cmd)
        {
            string collection = cmd["insert"].AsString;
            Collection c = GetOrCreate(db, collection);
            bool ordered = cmd.GetValue("ordered", true).ToBoolean();
            var errors = new BsonArray();
            int n = 0;
            BsonArray documents = cmd["documents"].AsBsonArray;
            for (int i = 0; i < documents.Count; i++)
            {
                try
                {
                    BsonDocument doc = WithIdFirst(documents[i].AsBsonDocument);
                    CheckDuplicate(db + "." + collection, c, doc, null);
                    c.Documents.Add(doc);
                    n++;
                }
                catch (CommandException e)
                {
                    errors.Add(WriteError(i, e));
                    if (ordered) break;
                }
            }
            return WriteReply(n, errors);
        }

        BsonDocument UpdateCommand(string db, BsonDocument cmd)
        {
            string collection = cmd["update"].AsString;
            bool ordered = cmd.GetValue("ordered", true).ToBoolean();
            var errors = new BsonArray();
            var upserted = new BsonArray();
            int n = 0, modified = 0;
            BsonArray updates = cmd["updates"].AsBsonArray;
            for (int i = 0; i < updates.Count; i++)
            {
                BsonDocument u = updates[i].AsBsonDocument;
                try
                {
                    // Pipeline-style updates are rejected with BadValue here, although a real
                    // server accepts them; arrayFilters, collation and hint are not read either.
                    if (u["u"].IsBsonArray) throw new CommandException(2, "BadValue", "pipeline-style updates are not supported");
                    BsonDocument filter = u.GetValue("q", new BsonDocument()).AsBsonDocument, update = u["u"].AsBsonDocument;
                    bool multi = u.GetValue("multi", false).ToBoolean();
                    if (multi && !Update.IsOperatorUpdate(update)) throw new CommandException(9, "FailedToParse", "multi update is not supported for replacement-style update");
                    Collection c = Get(db, collection);
                    List<BsonDocument> targets = c == null ? new List<BsonDocument>() : c.Documents.Where(d => Query.Matches(d, filter)).ToList();
                    if (!multi) targets = targets.Take(1).ToList();
                    if (targets.Count == 0 && u.GetValue("upsert", false).ToBoolean())
                    {
                        c = GetOrCreate(db, collection);
                        BsonDocument seed = Update.IsOperatorUpdate(update) ? Update.SeedFromFilter(filter) : new BsonDocument();
                        BsonDocument doc = Update.Apply(seed, update, true);
                        if (!doc.Contains("_id") && !Update.IsOperatorUpdate(update))
                        {
                            BsonValue id = Update.GetPath(Update.SeedFromFilter(filter), "_id");
                            if (id != null) doc.InsertAt(0, new BsonElement("_id", id));
                        }
                        doc = WithIdFirst(doc);
                        CheckDuplicate(db + "." + collection, c, doc, null);
                        c.Documents.Add(doc);
                        upserted.Add(new BsonDocument { { "index", i }, { "_id", doc["_id"] } });
                        n++;
                        continue;
                    }
                    foreach (BsonDocument target in targets)
                    {
                        BsonDocument doc = Update.Apply(target, update, false);
                        n++;
                        if (Query.Compare(doc, target) == 0 && doc.Names.SequenceEqual(target.Names)) continue;
                        c.Documents[c.Documents.IndexOf(target)] = WithIdFirst(doc);
                        changed.Add(db + "." + collection);
                        modified++;
                    }
                }
                catch (CommandException e)
                {
                    errors.Add(WriteError(i, e));
                    if (ordered) break;
                }
            }
            BsonDocument reply = WriteReply(n, errors);
            reply.InsertAt(1, new BsonElement("nModified", modified));
            if (upserted.Count > 0) reply.InsertAt(2, new BsonElement("upserted", upserted));
            return reply;
        }

        BsonDocument Delete(string db, BsonDocument cmd)
        {
            string collection = cmd["delete"].AsString;
            Collection c = Get(db, collection);
            var errors = new BsonArray();
            int n = 0;
            BsonArray deletes = cmd["deletes"].AsBsonArray;
            for (int i = 0; i < deletes.Count && c != null; i++)
            {
                BsonDocument d = deletes[i].AsBsonDocument;
                try
                {
                    BsonDocument filter = d.GetValue("q", new BsonDocument()).AsBsonDocument;
                    List<BsonDocument> targets = c.Documents.Where(x => Query.Matches(x, filter)).ToList();
                    if (d.GetValue("limit", 0).ToInt32() == 1) targets = targets.Take(1).ToList();
                    foreach (BsonDocument t in targets) c.Documents.Remove(t);
                    n += targets.Count;
                    if (targets.Count > 0) changed.Add(db + "." + collection);
                }
                catch (CommandException e)
                {
                    errors.Add(WriteError(i, e));
                    if (cmd.GetValue("ordered", true).ToBoolean()) break;
                }
            }
            return WriteReply(n, errors);
        }

        BsonDocument FindAndModify(string db, BsonDocument cmd, string name)
        {
            string collection = cmd[name].AsString;
            BsonDocument filter = cmd.GetValue("query", new BsonDocument()).AsBsonDocument;
            Collection c = Get(db, collection);
            BsonDocument target = c == null ? null : Query.Sort(c.Documents.Where(d => Query.Matches(d, filter)), cmd.GetValue("sort", BsonNull.Value) as BsonDocument).FirstOrDefault();
            BsonDocument fields = cmd.GetValue("fields", BsonNull.Value) as BsonDocument;
            var lastError = new BsonDocument();
            BsonValue value = BsonNull.Value;
            if (cmd.GetValue("remove", false).ToBoolean())
            {
                if (target != null) { c.Documents.Remove(target); changed.Add(db + "." + collection); value = Query.Project(target, fields); }
                lastError["n"] = target == null ? 0 : 1;
            }
            else
            {
                // An update pipeline is rejected as FailedToParse here, while a real server
                // accepts it; arrayFilters and collation are not read.
                if (!cmd.Contains("update") || cmd["update"].IsBsonArray) throw new CommandException(9, "FailedToParse", "Either an update or remove=true must be specified");
                BsonDocument update = cmd["update"].AsBsonDocument;
                bool returnNew = cmd.GetValue("new", false).ToBoolean();
                if (target != null)
                {
                    BsonDocument doc = WithIdFirst(Update.Apply(target, update, false));
                    c.Documents[c.Documents.IndexOf(target)] = doc;
                    changed.Add(db + "." + collection);
                    lastError.Add("n", 1).Add("updatedExisting", true);
                    value = Query.Project(returnNew ? doc : target, fields);
                }
                else if (cmd.GetValue("upsert", false).ToBoolean())
                {
                    c = GetOrCreate(db, collection);
                    BsonDocument seed = Update.IsOperatorUpdate(update) ? Update.SeedFromFilter(filter) : new BsonDocument();
                    BsonDocument doc = Update.Apply(seed, update, true);
                    if (!doc.Contains("_id") && Update.GetPath(Update.SeedFromFilter(filter), "_id") != null) doc.InsertAt(0, new BsonElement("_id", Update.GetPath(Update.SeedFromFilter(filter), "_id")));
                    doc = WithIdFirst(doc);
                    CheckDuplicate(db + "." + collection, c, doc, null);
                    c.Documents.Add(doc);
                    lastError.Add("n", 1).Add("updatedExisting", false).Add("upserted", doc["_id"]);
                    if (returnNew) value = Query.Project(doc, fields);
                }
                else lastError.Add("n", 0).Add("updatedExisting", false);
            }
            return new BsonDocument { { "lastErrorObject", lastError }, { "value", value }, { "ok", 1.0 } };
        }

        // --- indexes (kept and listed; only _id is enforced) ---

        BsonDocument CreateIndexes(string db, BsonDocument cmd)
        {
            string collection = cmd["createIndexes"].AsString;
            bool created = Get(db, collection) == null;
            Collection c = GetOrCreate(db, collection);
            int before = c.Indexes.Count;
            foreach (BsonValue spec in cmd["indexes"].AsBsonArray)
            {
                BsonDocument s = spec.AsBsonDocument;
                BsonDocument same = c.Indexes.FirstOrDefault(i => Query.Equal(i["key"], s["key"]));
                if (same != null)
                {
                    if (same["name"] != s["name"]) throw new CommandException(85, "IndexOptionsConflict", "Index already exists with a different name: " + same["name"].AsString);
                    continue;
                }
                if (c.Indexes.Any(i => i["name"] == s["name"])) throw new CommandException(86, "IndexKeySpecsConflict", "An existing index has the same name as the requested index: " + s["name"].AsString);
                var index = new BsonDocument("v", 2);
                index.AddRange(s);
                c.Indexes.Add(index);
            }
            var reply = new BsonDocument { { "numIndexesBefore", before }, { "numIndexesAfter", c.Indexes.Count } };
            if (before == c.Indexes.Count) reply["note"] = "all indexes already exist";
            else reply["createdCollectionAutomatically"] = created;
            reply["ok"] = 1.0;
            return reply;
        }

        BsonDocument DropIndexes(string db, BsonDocument cmd, string name)
        {
            string collection = cmd[name].AsString;
            Collection c = Get(db, collection);
            if (c == null) throw new CommandException(26, "NamespaceNotFound", "ns not found " + db + "." + collection);
            int was = c.Indexes.Count;
            BsonValue which = cmd["index"];
            if (which == "*") c.Indexes.RemoveRange(1, c.Indexes.Count - 1);
            else
            {
                BsonDocument index = c.Indexes.FirstOrDefault(i => which.IsString ? i["name"] == which : Query.Equal(i["key"], which));
                if (index == null) throw new CommandException(27, "IndexNotFound", "index not found with name [" + which + "]");
                if (index["name"] == "_id_") throw new CommandException(72, "InvalidOptions", "cannot drop _id index");
                c.Indexes.Remove(index);
            }
            changed.Add(db + "." + collection);
            return new BsonDocument { { "nIndexesWas", was }, { "ok", 1.0 } };
        }

        // --- users: kept in <db>.system.users with their roles; the password is not kept (no authentication here) ---

        BsonDocument User(string db, BsonDocument cmd, string name)
        {
            string user = cmd[name].AsString;
            string id = db + "." + user;
            // Users are kept in each database's own system.users here, whereas a real server keeps
            // every user in admin.system.users.
            Collection users = GetOrCreate(db, "system.users");
            BsonDocument existing = users.Documents.FirstOrDefault(d => d["_id"] == id);
            if (name == "createUser")
            {
                if (existing != null) throw new CommandException(51003, "Location51003", "User \"" + user + "@" + db + "\" already exists");
                users.Documents.Add(new BsonDocument { { "_id", id }, { "user", user }, { "db", db }, { "roles", Roles(db, cmd.GetValue("roles", new BsonArray())) } });
            }
            else
            {
                if (existing == null) throw new CommandException(11, "UserNotFound", "Could not find user \"" + user + "\" for db \"" + db + "\"");
                if (cmd.Contains("roles")) existing["roles"] = Roles(db, cmd["roles"]);
            }
            return Ok();
        }

        static BsonArray Roles(string db, BsonValue roles)
        {
            // Role names are not checked against defined roles here, while a real server rejects a
            // role that does not exist.
            return new BsonArray(roles.AsBsonArray.Select(r => r.IsString ? new BsonDocument { { "role", r.AsString }, { "db", db } } : r));
        }
    }
}
