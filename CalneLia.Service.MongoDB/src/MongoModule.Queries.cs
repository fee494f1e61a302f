/*
 * Reads the "coala" MongoDB database for this HTTP module and renders the results. Normal reads go
 * to the server under the regular upgradeable read lock. In extraction mode they go to the local
 * MongoDBEvaluatorInHttp, and CheckMongoConnection runs first so that the contacts folder watcher
 * exists. Single-document reads turn the ObjectId _id into a string and can rebuild an older state
 * through FlattenDocument. They can also replace "include" fields that hold three-segment paths
 * with the documents those paths name. List reads add 1-based paging, sorting and field filtering,
 * then return an SData-style paging envelope, a plain JSON array or ';'-separated CSV; the file
 * also bulk-imports JSON files and splits delete paths.
 */
using HttpServer;
using HttpServer.HttpModules;
using MongoDB.Bson;
using MongoDB.Bson.IO;
using MongoDB.Driver;
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.Core.Json;
using CalneLia.Kernel.Service.SData;
using CalneLia.Service.Core;
using CalneLia.Service.Core.Mongo;
using CalneLia.Service.MongoDB.Extraction;
using LanvaFen.Tools;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace CalneLia.Service.MongoDB
{
    public partial class MongoModule : HttpModule
    {
        #region private methods
        /// <summary>
        /// Bulk-loads each .json file of the folder into the coala database, and does nothing when
        /// the folder is missing. Each file must hold a JSON object whose "list" member is an array
        /// of documents.
        /// </summary>
        private void ImportJsonFiles(string path)
        {
            var directory = new DirectoryInfo(path);
            if (directory.Exists)
            {
                // The lock is held for the whole import, and the client is obtained through it.
                using (var readLock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
                {
                    var client = Server.MongoDbServer.Connector.GetRegularClient(readLock);
                    foreach (var file in directory.GetFiles())
                    {
                        if (file.FullName.EndsWith(".json", StringComparison.CurrentCultureIgnoreCase))
                        {
                            // The collection name is the file name up to its first dot, with the
                            // first letter upper-cased and the rest lower-cased:
                            // "CONTACTS.backup.json" gives "Contacts".
                            var name = file.Name.Substring(0, file.Name.IndexOf('.'));
                            name = name.ToUpper().Substring(0, 1) + name.ToLower().Substring(1);
                            var textDoc = BsonDocument.Parse(File.ReadAllText(file.FullName));
                            var array = textDoc["list"] as BsonArray;
                            // InsertMany appends to what the collection already holds; nothing is
                            // cleared first.
                            client.GetDatabase("coala").GetCollection<BsonDocument>(name).InsertMany(array.ToList().Cast<BsonDocument>());
                        }
                    }
                }
            }
        }
        #endregion
        #region public methods

        /// <summary>
        /// In extraction mode, starts watching the local contacts folder.
        /// </summary>
        public void CheckMongoConnection()
        {
            // Outside extraction mode this does nothing. Once extractionWatcher is set, later
            // calls skip the setup, so the watcher is created at most once.
            if (ModeExtraction)
            {
                if (extractionWatcher == null)
                {
                    try
                    {
                        // The watched folder is local\contacts under the site directory, and it is
                        // created first when missing.
                        string path = ConfigurerCoala.configurerCoalaClass._RepertoireSite() + "\\local\\contacts";
                        if (!CoalaFilename.DirectoryExists(path, false))
                            Directory.CreateDirectory(path);
                        extractionWatcher = new FileSystemWatcher(path);
                        // Created, Renamed and Changed all go to one handler, so a new, renamed or
                        // rewritten file triggers the same processing.
                        extractionWatcher.Created += extractionWatcher_Created;
                        extractionWatcher.Renamed += extractionWatcher_Created;
                        extractionWatcher.Changed += extractionWatcher_Created;
                        extractionWatcher.EnableRaisingEvents = true;

                    }
                    catch (Exception e)
                    {
                        // Failures are logged and swallowed; if the watcher was not assigned yet,
                        // the next call tries again.
                        Write(LogPrio.Error, e.Message + Environment.NewLine  + e.StackTrace);
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Accepts only paths of exactly three non-empty segments and reads the second as the
        /// collection and the third as the id: "/mongo/Contacts/&lt;id&gt;" gives collection
        /// "Contacts". Any other shape returns null. It calls the overload without includes, so
        /// joins made through it go one level deep.
        /// </summary>
        private BsonDocument GetMongoObject(string uri, DateTime date)
        {
            var parts = uri.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length != 3)
            {
                return null;
            }
            else
            {
                return GetMongoObject(parts[1], parts[2], date);
            }

        }

        /// <summary>
        /// Read Document from Mongo DataBase 
        /// </summary>
        /// <param name="collectionName">
        /// Mongo collection from which this document is read
        /// </param>
        /// <param name="objectId">
        /// Document Id
        /// </param>
        /// <param name="date">
        /// Date for historical version of the document
        /// </param>
        /// <param name="includes">
        /// list of joint fields
        /// </param>
        /// <returns>
        /// requested Document
        /// </returns>
        private BsonDocument GetMongoObject(string collectionName, string objectId, DateTime date, List<string> includes)
        {
            // In extraction mode the local evaluator answers and includes are not resolved.
            if (ModeExtraction)
            {
                return GetMongoObjectLocal(collectionName, objectId, date);
            }
            BsonDocument bson;
            using (var readLock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
            {
                var client = Server.MongoDbServer.Connector.GetRegularClient(readLock);
                // An unknown collection yields null rather than an error; .Result blocks on the
                // asynchronous check while the lock is held.
                if (!CheckCollection(client.GetDatabase("coala"), collectionName).Result)
                {
                    return null;
                }

                // Ids must be 24 characters long, the length of an ObjectId hex string; any other
                // length returns null before parsing.
                if (objectId.Length != 24)
                {
                    return null;
                }
                var filter = Builders<BsonDocument>.Filter.Eq("_id", ObjectId.Parse(ExtractId(objectId)));
                bson = client.GetDatabase("coala").GetCollection<BsonDocument>(collectionName).Find(filter).FirstOrDefault();
            }
            if (bson == null)
            {
                return null;
            }
            // update Id
            bson["_id"] = new BsonString((bson["_id"] as BsonObjectId).Value.ToString());

            // use history
            BsonDocument data = (date == DateTime.MaxValue) ? bson : FlattenDocument(bson, date);

            // join 
            if (includes != null && includes.Count > 0)
            {
                // Each include names a field whose string value is a three-segment path. When that
                // path resolves, the field is replaced by the referenced document read at the same
                // date; otherwise the string stays.
                foreach (var www in includes)
                {
                    if (data.Contains(www) && data[www] is BsonString)
                    {
                        var url = data[www].AsString;
                        if (url != null)
                        {
                            var d = GetMongoObject(url, date);
                            if (d != null)
                            {
                                data[www] = d;
                            }
                        }
                    }
                }
            }

            return data;
        }
        /// <summary>
        /// Same read as the overload above, without joins: the stored ObjectId _id becomes its
        /// string form.
        /// </summary>
        private BsonDocument GetMongoObject(string collectionName, string objectId, DateTime date)
        {
            if (ModeExtraction)
            {
                return GetMongoObjectLocal(collectionName, objectId, date);
            }

            BsonDocument bson;
            using (var readLock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
            {
                var client = Server.MongoDbServer.Connector.GetRegularClient(readLock);
                if (!CheckCollection(client.GetDatabase("coala"), collectionName).Result)
                {
                    return null;
                }

                if (objectId.Length != 24)
                {
                    return null;
                }
                var filter = Builders<BsonDocument>.Filter.Eq("_id", ObjectId.Parse(ExtractId(objectId)));
                bson = client.GetDatabase("coala").GetCollection<BsonDocument>(collectionName).Find(filter).FirstOrDefault();
            }
            if (bson == null)
            {
                return null;
            }
            // update Id
            bson["_id"] = new BsonString((bson["_id"] as BsonObjectId).Value.ToString());

            // DateTime.MaxValue means the current document, returned as stored; any other date
            // selects the historical state.
            return (date == DateTime.MaxValue) ? bson : FlattenDocument(bson, date);
        }
        /// <summary>
        /// Extraction-mode read: it makes sure the watcher exists, then asks the local evaluator
        /// for "/mongo/collection/id". A result that does not convert to a BsonDocument gives null.
        /// </summary>
        private BsonDocument GetMongoObjectLocal(string collectionName, string objectId, DateTime date)
        {
            CheckMongoConnection();
            JSONObject result = MongoDBEvaluatorInHttp.mongoDBEvaluatorInHttpClass._FindOne_("/mongo/" + collectionName + "/" + objectId);
            var bson = Json2Bson(result) as BsonDocument;
            if (bson == null)
                return null;
            return date == DateTime.MaxValue ? bson : FlattenDocument(bson, date);
        }

        /// <summary>
        /// Rebuilds a document as it stood on a given day. Older values sit in layers nested under
        /// "_old", and "_historyDate" dates each layer. Layers are merged from newest to oldest, so
        /// older values overwrite newer ones, and a BsonNull in an older layer removes that field.
        /// </summary>
        private BsonDocument FlattenDocument(BsonDocument document, DateTime date)
        {
            // The requested day and each _historyDate are both turned into ints so they can be
            // compared; the time of day is dropped.
            int version = CoalaDateTime.FromDayMonthYear(date.Day, date.Month, date.Year);
            int lastVersion = int.MaxValue;
            var resultDoc = new BsonDocument();
            BsonDocument doc = document;
            // The walk stops after applying the first layer whose _historyDate is at or before the
            // requested day, or when the chain ends. A layer without _historyDate keeps the
            // previous bound, so the walk goes on past it. Example: top dated 20 with _old dated
            // 10, requested 15: top is copied, 20 > 15 so _old is overlaid, then 10 stops the
            // walk.
            for (; lastVersion > version && doc != null; doc = doc.Contains("_old") ? doc["_old"].AsBsonDocument : null)
            {
                foreach (var element in doc)
                {
                    if (element.Name != "_old" && element.Name != "_historyDate")
                    {
                        if (element.Value is BsonNull)
                        {
                            if (resultDoc.Contains(element.Name))
                                resultDoc.Remove(element.Name);
                        }
                        else
                            resultDoc[element.Name] = element.Value;
                    }
                }
                lastVersion = doc.Contains("_historyDate") ? doc["_historyDate"].AsString.AsDateGOO() : lastVersion;
            }
            // The chain ended while its oldest dated layer was still after the requested day, so
            // only _id, classe and nomClasse are returned. A document with no _historyDate
            // anywhere keeps lastVersion at int.MaxValue and comes back fully merged.
            if (lastVersion != int.MaxValue && lastVersion > version)
            {
                BsonDocument resDoc = new BsonDocument();
                resDoc["_id"] = resultDoc["_id"];
                resDoc["classe"] = resultDoc["classe"];
                resDoc["nomClasse"] = resultDoc["nomClasse"];
                return resDoc;
            }

            return resultDoc;
        }



        /// <summary>
        /// Runs a list query on the server and renders it. startIndex is 1-based and count caps the
        /// page. includes join referenced documents, filters keep only the listed fields, and
        /// withoutResources empties $resources in the envelope. An unknown collection returns null.
        /// </summary>
        private string GetMongoList(string collectionName, FilterDefinition<BsonDocument> query, List<SDataSort> sorts, DateTime date, int startIndex, int? count, bool pageable, List<string> includes, SDataFormat format, List<string> filters, bool withoutResources)
        {
            // Only the Uid collection gets its timestamps updated, and only on the plain JSON path
            // below.
            var isUid = collectionName == "Uid";
            IFindFluent<BsonDocument, BsonDocument> result;
            int totalResults;
            using (var readLock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
            {
                var client = Server.MongoDbServer.Connector.GetRegularClient(readLock);
                if (!CheckCollection(client.GetDatabase("coala"), collectionName).Result)
                {
                    return null;
                }
                if (query == null)
                {
                    result = client.GetDatabase("coala").GetCollection<BsonDocument>(collectionName).Find(new BsonDocument());
                    // totalResults counts every match of the filter before skip and limit, so it
                    // sizes the full result for paging.
                    totalResults = (int)result.Count();
                }
                else
                {
                    result = client.GetDatabase("coala").GetCollection<BsonDocument>(collectionName).Find(query);
                    totalResults = (int)result.Count();
                }
            }

            // A startIndex of 1 or less starts at the first match; 11 skips 10.
            if (startIndex > 1)
            {
                result = result.Skip(startIndex - 1);
            }

            if (count != null)
            {
                result = result.Limit(count.GetValueOrDefault());
            }
            // The driver sends sort, skip and limit in one find and applies the sort before
            // skipping, so adding the sort after Skip and Limit still pages the sorted result. The
            // first SDataSort is the primary key.
            if (sorts.Count > 0)
            {
                List<SortDefinition<BsonDocument>> sort = new List<SortDefinition<BsonDocument>>();
                foreach (var d in sorts)
                {

                    if (d.Order == SDataSortOrder.Ascending)
                    {
                        sort.Add(Builders<BsonDocument>.Sort.Ascending(d.FieldName));
                    }
                    else
                    {
                        sort.Add(Builders<BsonDocument>.Sort.Descending(d.FieldName));
                    }
                }
                result = result.Sort(Builders<BsonDocument>.Sort.Combine(sort));
            }

            var resResult = new List<BsonDocument>();

            var useFilters = filters != null && filters.Count > 0;
            var useIncludes = includes != null && includes.Count > 0;

            // ToList runs the query. Each document then gets a string _id, history flattening,
            // joins and field filtering, in that order, so filters can keep joined fields.
            foreach (var document in result.ToList())
            {


                // update Id
                document["_id"] = new BsonString((document["_id"] as BsonObjectId).Value.ToString());
                BsonDocument obj = date == DateTime.MaxValue ? document : FlattenDocument(document, date);

                // join 
                if (useIncludes)
                {

                    foreach (var www in includes)
                    {
                        if (obj.Contains(www) && obj[www] is BsonString)
                        {
                            var url = obj[www].AsString;
                            if (url != null)
                            {
                                var d = GetMongoObject(url, date);
                                if (d != null)
                                {
                                    obj[www] = d;
                                }
                            }
                        }
                    }
                }

                if (useFilters)
                {
                    // Filter to keep some fields
                    var newObj = new BsonDocument();
                    // Kept fields follow the order of the filter list; names absent from the
                    // document are left out rather than added as null.
                    foreach (var fc in filters)
                    {
                        if (obj.Contains(fc))
                        {
                            newObj[fc] = obj[fc];
                        }
                    }

                    obj = newObj;

                }
                resResult.Add(obj);
            }

            // page
            if (pageable)
            {
                var jsonPaging = new BsonDocument();
                jsonPaging["$startIndex"] = new BsonInt32(startIndex);
                // With no count the page size defaults to 100. For example, totalResults 250 and
                // startIndex 201 give Math.Min(100, 50) = 50.
                jsonPaging["$count"] = new BsonInt32(Math.Min(count.GetValueOrDefault(100), Math.Max(0, (int)(totalResults - Math.Max(startIndex - 1, 0)))));
                // $itemsPerPage reports the requested page size even when fewer items remain.
                jsonPaging["$itemsPerPage"] = new BsonInt32(count.GetValueOrDefault(100));
                jsonPaging["$totalResults"] = new BsonInt32(totalResults);
                var resBson = new BsonArray();

                // With withoutResources set, only the counters are sent, with an empty $resources
                // array.
                if (!withoutResources)
                {
                    // add master resources
                    foreach (var elem in resResult)
                    {
                        resBson.Add(elem);
                    }
                }


                jsonPaging["$resources"] = resBson;
                // CSV takes precedence over the envelope and ignores withoutResources; its columns
                // are the filter fields.
                if (format == SDataFormat.CSV)
                {
                    return ConvertToCsv(resResult, filters);
                }
                else
                {
                    return jsonPaging.ToJson();
                }
            }

            
            if (format == SDataFormat.CSV)
            {
                return ConvertToCsv(resResult, filters);
            }
            else
            {
                // NextCoala : Trick to force uid entityList to update lastAccessTimestamp
                if (isUid)
                {
                    foreach (var bsonDocument in resResult)
                    {
                        UpdateTimeStamp(bsonDocument);
                    }
                }

                return resResult.ToJson();
            }


        }

        /// <summary>
        /// Writes a header of the column names joined by ';', then one line per document. Each cell
        /// is the value's BSON JSON, so strings keep their quotes and embedded documents appear as
        /// JSON; missing fields leave an empty cell. With no columns the result is empty, and no
        /// line break follows the last row.
        /// </summary>
        private string ConvertToCsv(List<BsonDocument> result, List<string> includes)
        {
            var str = new StringBuilder();
            if (includes == null || includes.Count == 0)
            {
                return "";
            }
            string delimiter = ";";
            bool first = true;

            // Header
            foreach (var elem in includes)
            {
                if (first)
                {
                    first = false;
                }
                else
                {
                    str.Append(delimiter);
                }
                str.Append(elem);
            }

            foreach (var resOne in result)
            {
                bool first2 = true;
                str.AppendLine();
                foreach (var elem in includes)
                {
                    if (first2)
                    {
                        first2 = false;
                    }
                    else
                    {
                        str.Append(delimiter);
                    }
                    str.Append(resOne.Contains(elem) ? resOne[elem].ToJson() : "");
                }
            }

            return str.ToString();
        }


        /// <summary>
        /// Extraction-mode counterpart of GetMongoList: the local evaluator answers the SData
        /// request, and sorting and paging happen here in memory. Includes, filters and CSV are not
        /// applied. An answer that is not an array gives "[]", even when pageable.
        /// </summary>
        private string GetMongoListLocal(HttpServer.SDATA.SDataRequest request, DateTime date, int startIndex, int? count, bool pageable)
        {
            CheckMongoConnection();
            JSONArray jsonArray = MongoDBEvaluatorInHttp.mongoDBEvaluatorInHttpClass._Find_(request) as JSONArray;
            int nbElmnt;
            if (jsonArray == null)
                return "[]";
            // nbElmnt is the full match count, taken before paging; it feeds $totalResults and
            // $count.
            nbElmnt = jsonArray._Array.Count;
            // Sort keys are applied from last to first, and each pass re-sorts the whole array.
            // With a stable sort, the first OrderBy key therefore ends up primary and later keys
            // break ties.
            for (int i = request.OrderBy.Count - 1; i >= 0; i--)
            {
                var sort = request.OrderBy[i];
                CoalaCollection.MergeSortComparer(jsonArray._Array, new CoalaComparer(delegate (object o1, object o2)
                {
                    var json1 = o1 as JSONObject;
                    var json2 = o2 as JSONObject;
                    // Entries that are not objects come before objects.
                    if (json1 == null && json2 == null)
                    {
                        return 0;
                    }
                    else if (json1 == null)
                    {
                        return -1;
                    }
                    else if (json2 == null)
                    {
                        return 1;
                    }
                    // Objects whose field is absent or JSON null compare equal to each other and
                    // come before any object with a value. These early returns are not inverted
                    // for Descending, so such objects stay first in both orders.
                    if (!json1.Pairs.ContainsKey(sort.FieldName) || json1.Pairs[sort.FieldName] is JSONNull)
                    {
                        if (!json2.Pairs.ContainsKey(sort.FieldName) || json2.Pairs[sort.FieldName] is JSONNull)
                        {
                            return 0;
                        }
                    }
                    if (!json1.Pairs.ContainsKey(sort.FieldName) || json1.Pairs[sort.FieldName] is JSONNull)
                    {
                        return -1;
                    }
                    else if (!json2.Pairs.ContainsKey(sort.FieldName) || json2.Pairs[sort.FieldName] is JSONNull)
                    {
                        return 1;
                    }
                    var sortValue1 = json1.Pairs[sort.FieldName] as JSONAbstract;
                    var sortValue2 = json2.Pairs[sort.FieldName] as JSONAbstract;
                    int comparaison = 0;
                    // Strings compare ignoring case; values of different types, or of types other
                    // than string, number and boolean, count as equal.
                    if (sortValue1 is JSONString && sortValue2 is JSONString)
                    {
                        comparaison = String.Compare(sortValue1._String, sortValue2._String, true);
                    }
                    else if (sortValue1 is JSONNumber && sortValue2 is JSONNumber)
                    {
                        comparaison = sortValue1._Number.CompareTo(sortValue2._Number);
                    }
                    else if (sortValue1 is JSONBoolean && sortValue2 is JSONBoolean)
                    {
                        comparaison = sortValue1.BoolValue.CompareTo(sortValue2.BoolValue);
                    }
                    if (sort.Order == SDataSortOrder.Descending)
                    {
                        comparaison = -comparaison;
                    }
                    return comparaison;
                }));
            }
            // Keeps positions startIndex through nbElmnt; a startIndex of 1 or less, or one past
            // nbElmnt, leaves the array whole.
            if (startIndex > 1 && startIndex <= nbElmnt)
            {
                JSONArray tmpArray = new JSONArray();
                tmpArray._Array.AddAll_(jsonArray._Array.CopyFrom_to_(startIndex, nbElmnt));
                jsonArray = tmpArray;
            }
            // Trims the array to its first count entries only when more than count remain.
            if (count != null && count < jsonArray._Array.Count)
            {
                JSONArray tmpArray = new JSONArray();
                tmpArray._Array.AddAll_(jsonArray._Array.CopyFrom_to_(1, count.GetValueOrDefault()));
                jsonArray = tmpArray;
            }
            var jsonReponse = new List<BsonDocument>();
            // Each entry is cast to JSONObject and converted to BSON, then flattened when a date
            // other than DateTime.MaxValue is given.
            foreach (JSONObject jso in jsonArray._Array)
            {
                BsonDocument obj = Json2Bson(jso) as BsonDocument;
                if (date == DateTime.MaxValue)
                {
                    jsonReponse.Add(obj);
                }
                else
                {
                    jsonReponse.Add(FlattenDocument(obj, date));
                }
            }
            if (pageable)
            {

                var jsonPaging = new BsonDocument();
                jsonPaging["$startIndex"] = new BsonInt32(startIndex);
                // Same formula as in GetMongoList: with nbElmnt 30, startIndex 21 and no count,
                // $count is Math.Min(100, 10) = 10.
                jsonPaging["$count"] = new BsonInt32(Math.Min(count.GetValueOrDefault(100), Math.Max(0, (int)(nbElmnt - Math.Max(startIndex - 1, 0)))));
                jsonPaging["$itemsPerPage"] = new BsonInt32(count.GetValueOrDefault(100));
                jsonPaging["$totalResults"] = new BsonInt32(nbElmnt);
                var resResult = new BsonArray();

                foreach (var element in jsonReponse)
                {
                    resResult.Add(element);
                }

                jsonPaging["$resources"] = resResult;
                return jsonPaging.ToJson();
            }
            else
            {               

                return jsonReponse.ToJson();
            }

        }


        /// <summary>
        /// Splits "/collection/id" at its first two slashes: "/Contacts/abc" gives collection
        /// "Contacts" and id "abc", and any further slashes stay in the id. Unlike
        /// GetMongoObject(uri), the path has no leading "mongo" segment. A path that does not start
        /// with '/' or has no second '/' is ignored.
        /// </summary>
        private void DeleteMongoObject(string uri, bool auCimetiere)
        {
            Match m = Regex.Match(uri, @"^/([^/]*)/(.*)$", RegexOptions.None);
            if (m.Success)
            {
                string collectionName = m.Groups[1].Value;
                string objectId = m.Groups[2].Value;
                DeleteMongoObject(collectionName, objectId, auCimetiere);
            }
        }



    }
}
