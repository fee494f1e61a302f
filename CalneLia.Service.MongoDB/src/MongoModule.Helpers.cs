/*
 * Holds the MongoModule helpers that work on the "coala" database. Each helper that reaches the
 * database opens an upgradeable read lock on MongoDbConnector.RegularLock, takes the regular
 * client from it, and does its reads and any writes before releasing it. GetMongoListCore is the
 * paged, sorted list reader that then resolves include references and trims attributes.
 * MaintenanceExtract writes the JSON array files that the extraction-mode reader lays over each
 * other. The rest convert ids and JSON, count person references, store photos through the document
 * store module, and report or repair data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using HttpServer;
using HttpServer.HttpModules;
using HttpServer.SDATA;
using MongoDB.Bson;
using MongoDB.Driver;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Json;
using CalneLia.Kernel.Service.SData;
using CalneLia.Service.Core.Mongo;
using CalneLia.Service.Ged;
using LanvaFen.Tools;

namespace CalneLia.Service.MongoDB
{
    /// <summary>The module's members its other pieces call: list reading, conversions, maintenance and photo helpers.</summary>
    public partial class MongoModule : HttpModule
    {
        private static string ExtractId(string guid)
        {
            return JsonToBsonConverter.ExtractId(guid);
        }

        private static BsonValue Json2Bson(JSONAbstract json)
        {
            // Goes through the printed JSON text, so the result is whatever JsonToBsonConverter
            // parses from it; null in gives null out.
            return json == null ? null : new JsonToBsonConverter().Parse(json.PrintString());
        }

        /// <summary>
        /// The documents of the collection that the filter keeps (all for null), sorted, from the 1-based start
        /// index, at most count of them, read at the date, with the include references replaced by their documents
        /// and, when attributes are given, only those attributes; null when the collection does not exist.
        /// </summary>
        private List<BsonDocument> GetMongoListCore(string collectionName, FilterDefinition<BsonDocument> query, List<SDataSort> sorts, DateTime date, int startIndex, int? count, List<string> includes, List<string> attributes = null)
        {
            List<BsonDocument> documents;
            // The cursor is read to a list while the lock is held. Converting _id, flattening,
            // includes and attribute selection then run on those in-memory documents after the
            // lock is released.
            using (var readLock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
            {
                var client = Server.MongoDbServer.Connector.GetRegularClient(readLock);
                // A missing collection returns null, which callers can tell apart from an empty
                // list.
                if (!CheckCollection(client.GetDatabase("coala"), collectionName).Result)
                {
                    return null;
                }
                // A null filter becomes the empty document, which keeps every document.
                var result = client.GetDatabase("coala").GetCollection<BsonDocument>(collectionName).Find(query ?? new BsonDocument());
                if (sorts != null && sorts.Count > 0)
                {
                    // Sorts are combined in list order, so the first sort is the primary key.
                    result = result.Sort(Builders<BsonDocument>.Sort.Combine(sorts.Select(s => s.Order == SDataSortOrder.Ascending
                        ? Builders<BsonDocument>.Sort.Ascending(s.FieldName) : Builders<BsonDocument>.Sort.Descending(s.FieldName))));
                }
                // startIndex is 1-based: 1 or less skips nothing, and 3 skips two documents to
                // start at the third.
                if (startIndex > 1)
                {
                    result = result.Skip(startIndex - 1);
                }
                if (count != null)
                {
                    result = result.Limit(count.Value);
                }
                documents = result.ToList();
            }

            var list = new List<BsonDocument>();
            foreach (var document in documents)
            {
                if (document["_id"].IsObjectId)
                {
                    document["_id"] = new BsonString(document["_id"].AsObjectId.ToString());
                }
                // DateTime.MaxValue keeps the document as stored; any other date passes it through
                // FlattenDocument with that date.
                BsonDocument obj = date == DateTime.MaxValue ? document : FlattenDocument(document, date);
                if (includes != null)
                {
                    foreach (var include in includes)
                    {
                        // Only a string field is resolved, through GetMongoObject at the same
                        // date; when nothing is found, the reference string stays.
                        if (obj.Contains(include) && obj[include].IsString)
                        {
                            var included = GetMongoObject(obj[include].AsString, date);
                            if (included != null)
                            {
                                obj[include] = included;
                            }
                        }
                    }
                }
                if (attributes != null && attributes.Count > 0)
                {
                    var kept = new BsonDocument();
                    foreach (var attribute in attributes)
                    {
                        // A dotted attribute ("personne.siret") keeps that field of the included document.
                        string[] path = attribute.Split('.');
                        // Walks the path. A missing step or a non-document value on the way gives
                        // null, and the attribute is left out. So "personne.siret" is dropped when
                        // the personne include was not resolved and is still a string.
                        BsonValue value = obj;
                        foreach (var name in path)
                        {
                            value = value is BsonDocument && ((BsonDocument)value).Contains(name) ? ((BsonDocument)value)[name] : null;
                        }
                        if (value == null)
                        {
                            continue;
                        }
                        // Rebuilds the same nesting in the kept document: "personne.siret" gives {
                        // personne: { siret: value } }, and a later "personne.nom" is added to
                        // that same inner document.
                        BsonDocument target = kept;
                        for (int i = 0; i < path.Length - 1; i++)
                        {
                            if (!target.Contains(path[i]))
                            {
                                target[path[i]] = new BsonDocument();
                            }
                            target = target[path[i]].AsBsonDocument;
                        }
                        target[path[path.Length - 1]] = value;
                    }
                    obj = kept;
                }
                list.Add(obj);
            }
            return list;
        }

        /// <summary>For each Personne id, the number of Role documents whose "personne" refers to it.</summary>
        private Dictionary<string, int> nbReferencesSurPersonne()
        {
            var references = new Dictionary<string, int>();
            using (var readLock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
            {
                var client = Server.MongoDbServer.Connector.GetRegularClient(readLock);
                // Only string references are counted; a Role whose personne field is missing or of
                // another type is skipped.
                var filter = Builders<BsonDocument>.Filter.Type("personne", BsonType.String);
                foreach (var role in client.GetDatabase("coala").GetCollection<BsonDocument>("Role").Find(filter).ToEnumerable())
                {
                    // The id is the last path segment of the reference passed through ExtractId:
                    // "/mongo/Personne/abc" counts under ExtractId("abc").
                    string id = ExtractId(role["personne"].AsString.Split('/').Last());
                    int n;
                    // TryGetValue leaves n at 0 for a new id, so the first reference stores 1.
                    references.TryGetValue(id, out n);
                    references[id] = n + 1;
                }
            }
            return references;
        }

        /// <summary>
        /// Writes the extraction files that the extraction mode reads (site local\contacts, see
        /// Extraction.MongoDBEvaluatorInHttp): one JSON array a collection, Personne and Role. The full run writes
        /// "{collection}.js" with every document; the differential run writes "{collection}_{timestamp}.js" with the
        /// documents changed since the previous run (their _timestamp), which the reader lays over the full file.
        /// </summary>
        private void MaintenanceExtract(StringBuilder log, bool differentiel)
        {
            string folder = ConfigurerCoala.configurerCoalaClass._RepertoireSite() + "\\local\\contacts";
            Directory.CreateDirectory(folder);
            string stampFile = Path.Combine(folder, "extract.timestamp");
            // Without a stamp file, or in the full run, previous is double.MinValue, so a first
            // differential run writes every document whose _timestamp is a number.
            double previous = differentiel && File.Exists(stampFile) ? CoalaDouble.Parse(File.ReadAllText(stampFile).Trim()) : double.MinValue;
            // Milliseconds since DateTime.MinValue in local time. It is taken before the reads,
            // names the differential files, and becomes the next run's previous value.
            double now = (DateTime.Now - DateTime.MinValue).TotalMilliseconds;
            using (var readLock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
            {
                var client = Server.MongoDbServer.Connector.GetRegularClient(readLock);
                foreach (var collectionName in new[] { "Personne", "Role" })
                {
                    var filter = differentiel ? Builders<BsonDocument>.Filter.Gt("_timestamp", previous) : Builders<BsonDocument>.Filter.Empty;
                    var array = new BsonArray();
                    foreach (var document in client.GetDatabase("coala").GetCollection<BsonDocument>(collectionName).Find(filter).ToEnumerable())
                    {
                        // The string _id and the added nomClasse give the reader the two plain
                        // fields it builds "/mongo/{nomClasse}/{_id}" from; an ObjectId would be
                        // written as an {"$oid": ...} object in extended JSON.
                        if (document["_id"].IsObjectId)
                        {
                            document["_id"] = new BsonString(document["_id"].AsObjectId.ToString());
                        }
                        if (!document.Contains("nomClasse"))
                        {
                            document["nomClasse"] = collectionName;
                        }
                        array.Add(document);
                    }
                    // The timestamp is written without decimals. While the numbers have the same
                    // digit count, the reader's ordinal name order puts later differential files
                    // after earlier ones, and all of them after "{collection}.js".
                    string file = Path.Combine(folder, differentiel ? collectionName + "_" + now.ToString("0", System.Globalization.CultureInfo.InvariantCulture) + ".js" : collectionName + ".js");
                    // A differential run with no changes writes no file, though the log line still
                    // names one; the full run always rewrites its file, even when it is empty.
                    if (!differentiel || array.Count > 0)
                    {
                        File.WriteAllText(file, array.ToJson(new global::MongoDB.Bson.IO.JsonWriterSettings { OutputMode = global::MongoDB.Bson.IO.JsonOutputMode.RelaxedExtendedJson }));
                    }
                    log.AppendLine(collectionName + " : " + array.Count + " document(s) -> " + Path.GetFileName(file));
                }
            }
            // The round-trip "R" format keeps the exact double, so the next differential run's Gt
            // filter starts from this same value.
            File.WriteAllText(stampFile, now.ToString("R", System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>Keeps a dated copy of the contacts file about to be reintegrated, in the site's local\contacts folder.</summary>
        private void StockerFichierJson(string cheminJson)
        {
            string folder = ConfigurerCoala.configurerCoalaClass._RepertoireSite() + "\\local\\contacts";
            Directory.CreateDirectory(folder);
            // The copy is named {name}_{yyyyMMddHHmmss}{extension} and overwrites a copy made in
            // the same second.
            File.Copy(cheminJson, Path.Combine(folder, Path.GetFileNameWithoutExtension(cheminJson) + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + Path.GetExtension(cheminJson)), true);
        }

        /// <summary>The server's document store module, null when it has none.</summary>
        private GedModule GetGedModule()
        {
            return Server.FindModule("GedModule") as GedModule;
        }

        /// <summary>
        /// Stores the request's body, an image, as the photo of the Personne of the URL: converted to JPEG,
        /// saved in the document store as Photos/{id}.jpg, and named in the person's "photo".
        /// </summary>
        private CodeErreurGed PostPhoto(SDataRequest sdata)
        {
            // The checks run in order: document store module, parsable ObjectId, existing
            // Personne, non-empty body, then image conversion. The first one that fails decides
            // the error code, and nothing is written.
            GedModule gedModule = GetGedModule();
            if (gedModule == null)
            {
                return CodeErreurGed.PasDeModuleGed;
            }
            string id = ExtractId(sdata.Ids["Personne"]);
            ObjectId objectId;
            if (!ObjectId.TryParse(id, out objectId))
            {
                return CodeErreurGed.PasDePersonneCorrespondante;
            }
            var filter = Builders<BsonDocument>.Filter.Eq("_id", objectId);
            using (var readLock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
            {
                var personnes = Server.MongoDbServer.Connector.GetRegularClient(readLock).GetDatabase("coala").GetCollection<BsonDocument>("Personne");
                BsonDocument personne = personnes.Find(filter).FirstOrDefault();
                if (personne == null)
                {
                    return CodeErreurGed.PasDePersonneCorrespondante;
                }
                if (sdata.BodyBytes == null || sdata.BodyBytes.Length == 0)
                {
                    return CodeErreurGed.PasDeFichierAUploader;
                }
                byte[] jpeg;
                try
                {
                    // Any format Image.FromStream reads is re-encoded as JPEG; an unreadable body
                    // is logged and reported as a conversion error.
                    using (var image = Image.FromStream(new MemoryStream(sdata.BodyBytes)))
                    using (var output = new MemoryStream())
                    {
                        image.Save(output, ImageFormat.Jpeg);
                        jpeg = output.ToArray();
                    }
                }
                catch (Exception e)
                {
                    Write(LogPrio.Error, e.Message + Environment.NewLine + e.StackTrace);
                    return CodeErreurGed.ErreurDeConvertion;
                }
                // The file is named after the person's id, so each upload for that person goes to
                // the same Photos/{id}.jpg path, and "photo" holds only the file name.
                string name = id + ".jpg";
                gedModule.UploadFile("Photos/" + name, jpeg);
                personne["photo"] = name;
                // The whole document is written back with ReplaceOne after UpdateTimeStamp, still
                // inside the lock taken for the read.
                UpdateTimeStamp(personne);
                personnes.ReplaceOne(filter, personne);
            }
            return CodeErreurGed.OK;
        }

        /// <summary>Reports the global contacts that share a sharedId (doubles), one line each.</summary>
        private StringBuilder TestDoublon(StringBuilder sb)
        {
            using (var readLock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
            {
                var client = Server.MongoDbServer.Connector.GetRegularClient(readLock);
                var filter = Builders<BsonDocument>.Filter.Eq("estGlobal", true) & Builders<BsonDocument>.Filter.Exists("sharedId");
                // sharedId values are grouped by their string form; only groups of two or more are
                // reported, listing the _id of each member.
                var groups = client.GetDatabase("coala").GetCollection<BsonDocument>("Personne").Find(filter).ToEnumerable()
                    .GroupBy(p => p["sharedId"].ToString()).Where(g => g.Count() > 1);
                foreach (var group in groups)
                {
                    sb.AppendLine("Doublon sharedId " + group.Key + " : " + string.Join(", ", group.Select(p => p["_id"].ToString())));
                }
            }
            // Returns the builder it was given, with the report lines appended.
            return sb;
        }

        /// <summary>The description of a class from its stored documents: each attribute with the BSON types it takes.</summary>
        private string GenererDescriptionClasse(string nomClasse)
        {
            var attributes = new SortedDictionary<string, SortedSet<string>>(StringComparer.Ordinal);
            using (var readLock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
            {
                var client = Server.MongoDbServer.Connector.GetRegularClient(readLock);
                foreach (var document in client.GetDatabase("coala").GetCollection<BsonDocument>(nomClasse).Find(Builders<BsonDocument>.Filter.Empty).ToEnumerable())
                {
                    foreach (var element in document)
                    {
                        // Skips the history and other fields starting with "_", but keeps _id.
                        // Because && binds tighter than ||, the test reads "_old, or an underscore
                        // name other than _id".
                        if (element.Name == "_old" || element.Name.StartsWith("_") && element.Name != "_id")
                        {
                            continue;
                        }
                        SortedSet<string> types;
                        if (!attributes.TryGetValue(element.Name, out types))
                        {
                            attributes[element.Name] = types = new SortedSet<string>(StringComparer.Ordinal);
                        }
                        // Each document adds the type its value has there. So a field stored as
                        // Int32 in one document and as String in another gets ["Int32", "String"],
                        // in ordinal order.
                        types.Add(element.Value.BsonType.ToString());
                    }
                }
            }
            var properties = new BsonDocument();
            foreach (var attribute in attributes)
            {
                properties[attribute.Key] = new BsonDocument("types", new BsonArray(attribute.Value));
            }
            // The result is JSON text shaped as { nomClasse, attributs: { name: { types: [...] } }
            // }.
            return new BsonDocument { { "nomClasse", nomClasse }, { "attributs", properties } }.ToJson();
        }

        /// <summary>
        /// Cuts the history of each Personne at its first bad link: an "_old" version with no "_historyDate", or one
        /// that is no date, or that is not older than the version above it. The versions from there on are dropped.
        /// </summary>
        private void GarbageCollectPersonnesWithBadHistory()
        {
            using (var readLock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
            {
                var personnes = Server.MongoDbServer.Connector.GetRegularClient(readLock).GetDatabase("coala").GetCollection<BsonDocument>("Personne");
                int repaired = 0;
                // The matching persons are read into a list before any ReplaceOne runs.
                foreach (var personne in personnes.Find(Builders<BsonDocument>.Filter.Exists("_old")).ToList())
                {
                    BsonDocument version = personne;
                    // Dates must strictly decrease going down the chain; int.MaxValue lets the
                    // first _old pass with any real date.
                    int above = int.MaxValue;
                    bool cut = false;
                    while (version.Contains("_old"))
                    {
                        var old = version["_old"] as BsonDocument;
                        // A non-document _old, or a missing or non-string _historyDate, gives 0,
                        // which counts as bad; so does a value AsDateGOO turns into 0.
                        int date = old != null && old.Contains("_historyDate") && old["_historyDate"].IsString ? old["_historyDate"].AsString.AsDateGOO() : 0;
                        if (date == 0 || date >= above)
                        {
                            // Removing _old here drops the bad version and every one below it.
                            // With dates 20, 15, 18, the first two pass; 18 is not below 15, so
                            // the version dated 15 loses its _old. The change is made in place in
                            // the nested documents of personne, which is then written whole.
                            version.Remove("_old");
                            cut = true;
                            break;
                        }
                        above = date;
                        version = old;
                    }
                    if (cut)
                    {
                        personnes.ReplaceOne(Builders<BsonDocument>.Filter.Eq("_id", personne["_id"]), personne);
                        repaired++;
                    }
                }
                Write(LogPrio.Info, "GarbageCollectPersonnesWithBadHistory : Personnes corrigées : " + repaired);
            }
        }
    }
}
