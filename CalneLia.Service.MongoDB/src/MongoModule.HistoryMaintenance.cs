/*
 * Serves history lookups and maintenance operations for MongoDB-backed objects whose earlier
 * versions are nested inside each document under "_old", forming a chain from the newest version
 * down to the oldest. Most methods here walk that chain: a search over in-memory JSON objects, a
 * per-attribute value timeline and a date list for one object, a bulk rewrite of "personne"
 * references in Role documents plus deletions by URL, and a contact re-import that remaps shared
 * people to existing ids. The methods that reach the database directly open an upgradeable read
 * lock on MongoDbConnector.RegularLock, get the client through it and work in the "coala"
 * database. Results go back to callers as JSON strings or booleans.
 */
using System;
using HttpServer;
using HttpServer.HttpModules;
using System.Text;
using System.Linq;
using System.IO;
using System.Threading;
using MongoDB.Bson;
using System.Collections;
using MongoDB.Bson.IO;
using System.Collections.Generic;
using MongoDB.Driver;
using System.Text.RegularExpressions;
using System.Collections.Concurrent;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MongoDB.Bson.Serialization;
using CalneLia.Service.MongoDB.Extraction;
using MongoDB.Driver.Core.Connections;
using CalneLia.Kernel.Service.SData;
using CalneLia.Kernel.Service.SData.QueryNodes;
using CalneLia.Kernel.Core.Json;
using CalneLia.Kernel.Core.IO;
using MongoDB.Driver.GridFS;
using CalneLia.Service.Core.Mongo;
using LanvaFen.Tools;

namespace CalneLia.Service.MongoDB
{
    public partial class MongoModule : HttpModule
    {
        private string HistoryOptimizedRequestLocal(string collectionName, SDataQueryExpression query, bool pageable, int startIndex, int? count)
        {
            // The query must be a binary operation with an identifier on the left and a string
            // literal on the right; any other shape makes an "as" cast yield null and the member
            // access throw. The operator itself is never read, so every query is treated as
            // equality.
            String identifiant = ((query as SDataQueryBinaryOperation).Left as SDataQueryIdentifier).IdentifierName;
            String value = ((query as SDataQueryBinaryOperation).Right as SDataQueryLiteralString).Value;
            var list = new List<BsonDocument>();
            // Scans the evaluator's JSON objects and keeps those whose "nomClasse" equals the
            // requested collection name.
            foreach (JSONObject jO in (ArrayList)MongoDBEvaluatorInHttp.mongoDBEvaluatorInHttpClass._JsonObjects())
            {
                if (jO.Pairs.ContainsKey("nomClasse") && (jO.Pairs["nomClasse"] as JSONAbstract)._String == collectionName)
                {
                    BsonDocument bsonDocument = Json2Bson(jO) as BsonDocument;
                    var currentdoc = bsonDocument;

                    // A document matches if its newest version or any older version in the "_old"
                    // chain has the identifier equal to the value; the whole newest document is
                    // returned, not the matching version.
                    while (currentdoc != null)
                    {
                        BsonString identifiantv = null;
                        if (currentdoc.Contains(identifiant)){
                            identifiantv = currentdoc[identifiant] as BsonString;
                        }
                        if (identifiantv != null && identifiantv.AsString == value)
                        {
                            // Only the top-level _id is rewritten, so an ObjectId is serialized as
                            // its plain hexadecimal text rather than as an ObjectId wrapper.
                            BsonObjectId _ids = bsonDocument["_id"] as BsonObjectId;
                            if(_ids != null)
                            {
                                bsonDocument["_id"] = new BsonString(_ids.Value.ToString());
                            }
                            
                            list.Add(bsonDocument);
                            
                            // Stops at the first matching version, so each object is added at most
                            // once even when several of its versions match.
                            break;
                        }
                        currentdoc = currentdoc.Contains("_old") ? currentdoc["_old"] as BsonDocument : null; ;
                    }
                }
            }
            // startIndex is 1-based. For example, 12 results with startIndex 11 and count 5 give
            // $count min(5, 12 - 10) = 2, and Skip(10).Take(5) yields the same two resources. The
            // Max(startIndex - 1, 0) term keeps $count consistent with Skip, which treats a
            // negative argument as zero.
            if (pageable)
            {
                BsonDocument bsonDocumentp = new BsonDocument();
                bsonDocumentp["$startIndex"] = new BsonInt32(startIndex);
                // With no count, 10000 is the page size. For example, 25 results with startIndex 1
                // and no count give $count 25, $itemsPerPage 10000 and $totalResults 25.
                bsonDocumentp["$count"] = new BsonInt32(Math.Min(count ?? 10000, Math.Max(0, list.Count - Math.Max(startIndex - 1, 0))));
                bsonDocumentp["$itemsPerPage"] = new BsonInt32(count ?? 10000);
                bsonDocumentp["$totalResults"] = new BsonInt32(list.Count);
                var bsonresource = new BsonArray();
                foreach (var elem in list.Skip(startIndex-1).Take(count ?? 10000))
                {
                    bsonresource.Add(elem);
                }
                bsonDocumentp["$resources"] = bsonresource;
                return bsonDocumentp.ToJson();
            }
            // Without paging the result is a bare JSON array of every match.
            return list.ToJson();
        }

        /// <summary>
        /// Empties the collection by deleting all its documents but leaves the collection itself;
        /// when CheckCollection reports it missing, nothing is done. .Result blocks the calling
        /// thread until the check finishes.
        /// </summary>
        private void RemoveCollection(string collectionName)
        {
            using (CoalaUpgradeableReadLock coalaReadLock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
            {
                var client = Server.MongoDbServer.Connector.GetRegularClient(coalaReadLock);

                var collection = client.GetDatabase("coala").GetCollection<BsonDocument>(collectionName);
                if (!this.CheckCollection(client.GetDatabase("coala"), collectionName).Result)
                    return;
                collection.DeleteMany(new BsonDocument());
            }
        }

        /// <summary>
        /// Builds the timeline of one attribute: for each version it records the history date and
        /// the attribute's text, or null when the attribute is absent or BSON null. Returns "[]"
        /// when the object is not found or no version carries a _historyDate.
        /// </summary>
        private string InspectHistorical(string collectionName, string objectId, string attr)
        {
            BsonDocument bsonDocument = this.GetMongoObject(collectionName, objectId, DateTime.MaxValue);
            if(bsonDocument == null)
            {
                return "[]";
            }
            List<string> dates = new List<string>();
            List<string> values = new List<string>();
            var currentdoc = bsonDocument;

            while (currentdoc != null)
            {
                if(currentdoc.Contains("_historyDate")) {
                    var _historyDate = currentdoc["_historyDate"] as BsonString;
                    dates.Add(_historyDate.Value);
                }
                if (currentdoc.Contains(attr))
                {
                    if(currentdoc[attr] is BsonNull)
                    {
                        values.Add(null);
                    }
                    else
                    {
                        // Non-null values are compared later as strings, so two versions holding
                        // equal text count as the same value.
                        values.Add(currentdoc[attr].ToString());
                    }
                }
                else
                {
                    values.Add(null);
                }
                currentdoc = currentdoc.Contains("_old") ? currentdoc["_old"] as BsonDocument : null; ;
            }
            if(dates.Count == 0)
            {
                return "[]";
            }
            // The chain is walked newest first, so reversing puts the oldest version first.
            dates.Reverse();
            values.Reverse();
            // A baseline entry dated "01/01/1901" with a null value is prepended unless the oldest
            // version already has exactly that date string, so the timeline starts from "no
            // value".
            if (dates[0] != "01/01/1901")
            {
                dates.Insert(0, "01/01/1901");
                values.Insert(0, null);
            }
            if(dates.Count > 1)
            {
                // Walking backwards drops each entry whose value equals the one before it, leaving
                // only the changes, and removal never shifts an index still to be visited. For
                // example, values [null, "A", "A", "B"] with dates [1901, d1, d2, d3] become
                // [null, "A", "B"] with [1901, d1, d3].
                for(var index = dates.Count - 1; index >= 1; index--)
                {
                    if(values[index] == values[index-1])
                    {
                        values.RemoveAt(index);
                        dates.RemoveAt(index);
                    }
                }
            }
            
            var jsonArray = new JSONArray();
            for (int index = 0; index < dates.Count; index++) 
            {
                var date = dates[index];
                var value = values[index];
                var jObj = new JSONObject();
                jObj.Pairs["date"] = new JSONString(date);
                jObj.Pairs["value"] = new JSONString(value);
                jsonArray._Array.Add(jObj);
            }
            return jsonArray.ToString();
        }

        /// <summary>
        /// Lists the _historyDate of every version, newest first; unlike InspectHistorical it adds
        /// no baseline date and removes no duplicates. Returns "[]" when the object is missing or
        /// has no dated version.
        /// </summary>
        private string GetHistoryDates(string collectionName, string objectId)
        {
            BsonDocument bsonDocument = this.GetMongoObject(collectionName, objectId, DateTime.MaxValue);
            if (bsonDocument == null)
            {
                return "[]";
            }
            List<string> dates = new List<string>();
            var currentdoc = bsonDocument;
            while (currentdoc != null)
            {
                if (currentdoc.Contains("_historyDate"))
                {
                    var _historyDate = currentdoc["_historyDate"] as BsonString;
                    dates.Add(_historyDate.Value);
                }
                currentdoc = currentdoc.Contains("_old") ? currentdoc["_old"] as BsonDocument : null; ;
            }
            if (dates.Count == 0)
            {
                return "[]";
            }

            var jsonArray = new JSONArray();
            for (int index = 0; index < dates.Count; index++)
            {
                var date = dates[index];
                jsonArray._Array.Add(new JSONString(date));
            }
            return jsonArray.ToString();
        }

        /// <summary>
        /// Expects {"ToBeReplaced": [{"old": ..., "new": ...}], "ToBeRemoved":
        /// ["/mongo/Collection/id", ...]}. Both arrays must be present: a missing one makes the "as
        /// JArray" cast null, the foreach throws, and the inner catch answers "invalid json". A
        /// repeated "old" key keeps the last "new" value.
        /// </summary>
        private string MongoMaintenance(string jsonOperations)
        {
            var json = new JObject();
            try {
                // Any exception that reaches the outer catch, including one thrown here, yields
                // status "KO" with the exception message.
                CheckMongoConnection();
                Dictionary<String, String> toBeReplaced = new Dictionary<string, string>();
                List<String> toBeRemoved = new List<string>();
                try
                {
                    var parsed = Newtonsoft.Json.JsonConvert.DeserializeObject<JObject>(jsonOperations);
                    foreach(JObject o in (parsed["ToBeReplaced"] as JArray))
                    {
                        string _old = ((JValue)o["old"]).Value<string>();
                        string _new = ((JValue)o["new"]).Value<string>();
                        toBeReplaced[_old] = _new;
                    }
                    foreach (JToken o in (parsed["ToBeRemoved"] as JArray))
                    {
                        toBeRemoved.Add(((JValue)o).Value<string>());
                    }

                }
                catch
                {
                    json["status"] = "KO";
                    json["error"] = "invalid json";
                    return json.ToString();
                }
                int nbReplace = 0;
                int nbDelete = 0;
                if (toBeReplaced.Count > 0)
                {
                    // Changed Role documents are gathered during the scan and written only after
                    // the scan has finished.
                    List<BsonDocument> docs = new List<BsonDocument>();
                    using (CoalaUpgradeableReadLock coalaReadLock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
                    {
                        IMongoClient mongoDBClient = Server.MongoDbServer.Connector.GetRegularClient(coalaReadLock);
                        foreach (BsonDocument bsonDocument in mongoDBClient.GetDatabase("coala").GetCollection<BsonDocument>("Role").Find(new BsonDocument()).ToEnumerable())
                        {
                            bool change = false;
                            var currentdoc = bsonDocument;
                            // Every version in the "_old" chain is rewritten in place, so the
                            // history also points to the new person.
                            while (currentdoc != null)
                            {
                                if (currentdoc.Contains("personne"))
                                {
                                    BsonString personne = (currentdoc["personne"] as BsonString);
                                    // Each stored value is looked up once, so mappings do not
                                    // chain: with A→B and B→C, a reference to A becomes B, not C.
                                    if(personne != null && toBeReplaced.ContainsKey(personne.AsString)){
                                        currentdoc["personne"] = new BsonString(toBeReplaced[personne.AsString]);
                                        change = true;
                                    }
                                }
                                currentdoc = currentdoc.Contains("_old") ? currentdoc["_old"] as BsonDocument : null; ;
                            }
                            if (change)
                            {
                                docs.Add(bsonDocument);
                            }

                        }
                        foreach (var doc in docs)
                        {
                            try {
                                UpdateTimeStamp(doc);
                                // AsObjectId throws when _id is not an ObjectId; the per-document
                                // catch logs it and the document is not counted.
                                FilterDefinition<BsonDocument> idFilter = Builders<BsonDocument>.Filter.Eq("_id", doc["_id"].AsObjectId);
                                // The whole document, including its rewritten _old chain, is
                                // replaced in a single operation; if it fails, the previous
                                // version stays in place and only the log records it.
                                mongoDBClient.GetDatabase("coala").GetCollection<BsonDocument>("Role").ReplaceOne(idFilter, doc);
                                // Counts replace calls that returned without throwing, not
                                // documents the server reports as modified.
                                nbReplace++;
                            }
                            catch (Exception ex)
                            {
                                this.Write(LogPrio.Error, ex.Message + Environment.NewLine + ex.StackTrace);
                            }
                        }
                    }
                    
                }
                if(toBeRemoved.Count > 0)
                {
                    // For example, "/mongo/Role/abc" gives collection "Role" and id "abc";
                    // ObjectId.Parse then throws on "abc", and the error is logged. URLs that do
                    // not match are skipped without being counted.
                    Regex regex = new Regex(@"^/mongo/([^/]+)/(.*)$");
                    using (CoalaUpgradeableReadLock coalaReadLock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
                    {
                        IMongoClient mongoDBClient = Server.MongoDbServer.Connector.GetRegularClient(coalaReadLock);
                        foreach (var url in toBeRemoved)
                        {   
                            var match = regex.Match(url);
                            if(!match.Success)
                            {
                                continue;
                            }
                            var collection = match.Groups[1].Value;
                            var id = match.Groups[2].Value;
                            if (!this.CheckCollection(mongoDBClient.GetDatabase("coala"), collection).Result)
                            {
                                continue; // collection inexistente
                            }
                            try
                            {
                                FilterDefinition<BsonDocument> idFilter = Builders<BsonDocument>.Filter.Eq("_id", ObjectId.Parse(id));
                                mongoDBClient.GetDatabase("coala").GetCollection<BsonDocument>(collection).DeleteOne(idFilter);
                                // The DeleteOne result is not checked, so an id that matched no
                                // document still increases the count.
                                nbDelete++;
                            }
                            catch (Exception ex)
                            {
                                this.Write(LogPrio.Error, ex.Message + Environment.NewLine + ex.StackTrace);
                            }
                        }
                    }
                        
                }
                json["status"] = "OK";
                json["replaceCount"] = nbReplace;
                json["delteCount"] = nbDelete;
                return json.ToString();
            }
            catch (Exception e)
            {
                json["status"] = "KO";
                json["error"] = e.Message;
                return json.ToString();
            }
        }

        /// <summary>
        /// Rebuilds accented letters from text in which each UTF-8 byte of a two-byte character
        /// became a separate char. A char with code 195 starts a pair, and the next char's code
        /// selects the letter in the switch; any other code becomes "?". A trailing lone 195 is
        /// dropped, and chars outside a pair are copied unchanged.
        /// </summary>
        private string RepairBadEncoding(string s)
        {
            var stringBuilder = new StringBuilder();
            var sr = new StringReader(s);

            var byte1 = 0;
            // StringReader.Read returns a char code, or -1 at the end of the string.
            while((byte1 = sr.Read()) != - 1)
            {
                char c1 = (char) byte1;
                if(c1 == (char)195)
                {
                    var byte2 = sr.Read();
                    if (byte2 == -1)
                    {
                        break;
                    }
                    switch(byte2)
                    {
                        case 162: //â
                            stringBuilder.Append("â");
                            break;
                        case 169: //é 
                            stringBuilder.Append("é");
                            break;
                        case 168: //è
                            stringBuilder.Append("è");
                            break;
                        case 160: //à 
                            stringBuilder.Append("à");
                            break;
                        case 185: //ù
                            stringBuilder.Append("ù");
                            break;
                        case 170: //ê
                            stringBuilder.Append("ê");
                            break;
                        case 174: //î
                            stringBuilder.Append("î");
                            break;
                        case 180: //ô
                            stringBuilder.Append("ô");
                            break;
                        case 187: //û
                            stringBuilder.Append("û");
                            break;
                        case 164: //ä
                            stringBuilder.Append("ä");
                            break;
                        case 171: // ë
                            stringBuilder.Append("ë");
                            break;
                        case 175: //ï
                            stringBuilder.Append("ï");
                            break;
                        case 182: //ö
                            stringBuilder.Append("ö");
                            break;
                        case 188: //ü
                            stringBuilder.Append("ü");
                            break;
                        case 191: //ÿ
                            stringBuilder.Append("ÿ");
                            break;
                        default:
                            stringBuilder.Append("?");
                            break;
                    }
                }
                else
                {
                    stringBuilder.Append(c1);
                }
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Returns false in extraction mode, when parsing fails (logged), or when the parsed value
        /// does not convert to a BSON array; database exceptions inside the lock are not caught
        /// here and leave the method. The first pass maps imported people to existing ones, and the
        /// second inserts documents using that map.
        /// </summary>
        private bool ReImportContacts(string json)
        {
            if (ModeExtraction) return false;
            this.CheckMongoConnection();
            var jsonReader = new JSONReader();
            jsonReader._Stream = new CoalaReadStream(json);
            JSONArray jsonObjects = null;
            try
            {
                jsonObjects = jsonReader.Parse() as JSONArray;
            }
            catch(Exception ex)
            {
                this.Write(LogPrio.Error, ex.Message + Environment.NewLine + ex.StackTrace);
            }
            if (jsonObjects == null)
            {
                return false;
            }
            BsonArray bsonDocuments = Json2Bson(jsonObjects) as BsonArray;
            if (bsonDocuments == null)
            {
                return false;
            }

            var converterTable = new Dictionary<string, string>();
            using (CoalaUpgradeableReadLock coalaReadLock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
            {
                IMongoClient mongoDBClient = Server.MongoDbServer.Connector.GetRegularClient(coalaReadLock);
                // avec les contact sociaux, il faut changer les id
                foreach (BsonDocument bsonDocument in bsonDocuments)
                {
                    if (bsonDocument.Contains("nomClasse") && (bsonDocument["nomClasse"] as BsonString).Value == "Personne")
                    {
                        if (bsonDocument.Contains("estUnContactSocial") && bsonDocument["estUnContactSocial"].AsBoolean
                            && bsonDocument.Contains("estGlobal") && bsonDocument["estGlobal"].AsBoolean)
                        {
                            // A global social Personne document is expected to carry "sharedId";
                            // BsonDocument's indexer throws when the field is missing.
                            FilterDefinition<BsonDocument> sharedIdFilter = Builders<BsonDocument>.Filter.Eq("sharedId", bsonDocument["sharedId"]);

                            // When several stored people share the sharedId, the first one
                            // returned is used.
                            var existingPersonne = mongoDBClient.GetDatabase("coala").GetCollection<BsonDocument>("Personne").Find(sharedIdFilter).FirstOrDefault<BsonDocument>();
                            if (existingPersonne != null)
                            {
                                // on a retrouve la personne par son sharedId
                                converterTable["/mongo/Personne/" + (bsonDocument["_id"] as BsonString).Value] =
                                    "/mongo/Personne/" + (existingPersonne["_id"] as BsonObjectId).Value.ToString();
                            }
                        }
                    }
                }
                // on importe les elements non partages en remplacant les id des contacts sociaux
                foreach (BsonDocument bsonDocument in bsonDocuments)
                {
                    if (bsonDocument.Contains("nomClasse"))
                    {
                        // The string _id becomes an ObjectId before the class filters run, so
                        // every imported document with "nomClasse" needs a valid 24-character
                        // hexadecimal _id or construction throws.
                        bsonDocument["_id"] = new BsonObjectId((bsonDocument["_id"] as BsonString).Value);
                        var collectionName = (bsonDocument["nomClasse"] as BsonString).Value;
                        if(collectionName == "RoleLibelle" || collectionName == "CategorieRole")
                        {
                            continue;
                        }
                        // Skips only documents that are global and either a social contact or a
                        // social role. For example, estUnContactSocial true with estGlobal false
                        // is imported, while both true is skipped and the existing person stands
                        // in through converterTable.
                        if ((!(bsonDocument.Contains("estUnContactSocial") && bsonDocument["estUnContactSocial"].AsBoolean) &&
                            !(bsonDocument.Contains("estUnRoleSocial") && bsonDocument["estUnRoleSocial"].AsBoolean))
                            || !(bsonDocument.Contains("estGlobal") && bsonDocument["estGlobal"].AsBoolean))
                        {
                            if (collectionName == "Role") {
                                var currentdoc = bsonDocument;
                                while (currentdoc != null)
                                {
                                    if (currentdoc.Contains("personne"))
                                    {
                                        if (currentdoc["personne"] is BsonString)
                                        {
                                            // remplacer l'id de la personne par le nouvel id
                                            string key = (currentdoc["personne"] as BsonString).Value;

                                            // Keys have the form "/mongo/Personne/<id>", so only
                                            // "personne" values written as such URLs are remapped,
                                            // in every version of the chain.
                                            if (converterTable.ContainsKey(key))
                                            {
                                                currentdoc["personne"] = new BsonString(converterTable[key]);
                                            }
                                        }
                                    }
                                    currentdoc = currentdoc.Contains("_old") ? currentdoc["_old"] as BsonDocument : null; ;
                                }
                            }
                            FilterDefinition<BsonDocument> idFilter = Builders<BsonDocument>.Filter.Eq("_id", bsonDocument["_id"].AsObjectId);

                            // Import is insert-only: a document whose _id already exists in its
                            // collection is left as stored and not updated.
                            var element = mongoDBClient.GetDatabase("coala").GetCollection<BsonDocument>(collectionName).Find(idFilter).FirstOrDefault<BsonDocument>();
                            if (element == null)
                            {
                                UpdateTimeStamp(bsonDocument);
                                mongoDBClient.GetDatabase("coala").GetCollection<BsonDocument>(collectionName).InsertOne(bsonDocument);
                            }

                        }   
                    }
                }

            }

            // Also returns true when no document was inserted.
            return true;

        }
    }
}
