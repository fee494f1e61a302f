/*
 * Implements object creation, merging and person search for the Mongo-backed HTTP module, each
 * with two paths: one works on the "coala" database and the other on in-memory JSON objects when
 * ModeExtraction is set. Database calls run inside a CoalaUpgradeableReadLock scope on
 * MongoDbConnector.RegularLock, from which the client is obtained. Merging of object values goes
 * through ObjetLangageGOO instances guarded by the named "BsonDocumentAtLocal" mutex. Person
 * autocomplete gathers matches in field-priority passes, sharing sets of already-taken entries and
 * global references across passes so that each person is returned at most once and a global record
 * is dropped once a local record pointing to it has matched.
 */
using HttpServer;
using HttpServer.HttpModules;
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.GridFS;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Json;
using CalneLia.Kernel.Database.Sos;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Service.SData;
using CalneLia.Kernel.Service.SData.QueryNodes;
using CalneLia.Service.Core;
using CalneLia.Service.Core.Mongo;
using CalneLia.Service.MongoDB.Extraction;
using LanvaFen.Tools;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace CalneLia.Service.MongoDB
{
    public partial class MongoModule : HttpModule
    {
        /// <summary>
        /// Met à jour un objet JSON avec les valeurs d'un autre objet JSON.
        /// </summary>
        private JSONObject BsonDocumentAtLocal(JSONObject obj, JSONObject newValues, int date, bool propagation, HashSet<string> fields)
        {
            // Both JSON inputs are loaded into fresh objects under the named mutex. A load failure
            // is only logged, so merging then proceeds from whatever the object holds.
            ObjetLangageGOO objGoo = ObjetLangageGOO.objetLangageGOOClass._NewWith_(null) as ObjetLangageGOO;
            MutexHelper.Lock("BsonDocumentAtLocal");
            try
            {
                objGoo.UpdateFromJSONObject_(obj);
            }
            catch (Exception ex)
            {
                Write(LogPrio.Error, ex.Message + Environment.NewLine + ex.StackTrace);
            }
            finally
            {
                MutexHelper.Unlock("BsonDocumentAtLocal");
            }

            ObjetLangageGOO objGooValues = ObjetLangageGOO.objetLangageGOOClass._NewWith_(null) as ObjetLangageGOO;
            MutexHelper.Lock("BsonDocumentAtLocal");
            try
            {
                objGooValues.UpdateFromJSONObject_(newValues);
            }
            catch (Exception ex)
            {
                Write(LogPrio.Error, ex.Message + Environment.NewLine + ex.StackTrace);
            }
            finally
            {
                MutexHelper.Unlock("BsonDocumentAtLocal");
            }
            // The class of the target object, not of the new values, decides which keys are known.
            // A key that the class cannot resolve is skipped.
            GroupeDeClasses classe = objGoo._Classe();
            // A document whose "type" is "Associe" marks its "personne" key for special dating
            // further down.
            bool isWebPersonne = objGooValues.Valeurs.ContainsKey("type") && objGooValues.Valeurs["type"] as string == "Associe";
            foreach (DictionaryEntry pair in objGooValues.Valeurs)
            {
                string key = pair.Key as string;
                // Underscore-prefixed keys and the class-name keys are metadata, not class
                // variables, so they are never copied.
                if (key.StartsWith("_") || key == "nomClasse" || key == "classe") continue;
                Tiroir variable = null;
                MutexHelper.Lock("BsonDocumentAtLocal");
                try
                {
                    variable = classe.TrouverVariableDeNom_(key);
                }
                catch (Exception ex)
                {
                    Write(LogPrio.Error, ex.Message + Environment.NewLine + ex.StackTrace);
                }
                MutexHelper.Unlock("BsonDocumentAtLocal");
                if (variable == null) continue;
                // Historised variables are read and written at the given date. Others read at -1
                // and write at int.MinValue, which places the value before any dated entry.
                int writeDate = variable.GetEstHistorique() == 1 ? date : -1;
                int readingDate = variable.GetEstHistorique() == 1 ? date : int.MinValue;

                int type = variable.Type;

                // A null fields set copies every resolvable key. Otherwise only the listed keys
                // are copied.
                if (fields == null || fields.Contains(key))
                {
                    object oldValue;
                    // The type code chooses the accessor. These codes read a long, the next list
                    // reads a double, and every other type reads an id.
                    if (type == -30005 || type == -30008 || type == -30022
                        || type == -30032 || type == -30033)
                    {
                        oldValue = objGooValues.GetValueLongFor_date_(key, writeDate);
                    } 
                    else if (type == -30021 || type == -30006 || type == -30023 || type == -30024
                        || type == -30025) 
                    {
                        oldValue = objGooValues.GetValueDoubleFor_date_(key, writeDate);
                    }
                    else
                    {
                        oldValue = objGooValues.GetValueIdFor_date_(key, writeDate);
                    }
                    // For the "Associe" case, "personne" is written at date 1 instead of
                    // readingDate. The propagation flag is passed through unchanged.
                    if (isWebPersonne && key == "personne")
                        objGoo.SetValueFor_withId_type_date_noFuture_touch_(key, oldValue, type, 1, propagation, false);
                    else
                        objGoo.SetValueFor_withId_type_date_noFuture_touch_(key, oldValue, type, readingDate, propagation, false);
                }
            }

            // Stays null if serialisation throws, so callers can receive null.
            JSONObject result = null;
            MutexHelper.Lock("BsonDocumentAtLocal");
            try
            {
                result = objGoo.ToJson() as JSONObject;
            }
            catch(Exception ex)
            {
                Write(LogPrio.Error, ex.Message + Environment.NewLine + ex.StackTrace);
            }
            finally
            {
                MutexHelper.Unlock("BsonDocumentAtLocal");
            }
            return result;                                  
        }

        /// <summary>
        /// Stores a document as a full replacement. The existing object is deleted first, and the
        /// insert happens only when that deletion reports success. A null document does nothing.
        /// </summary>
        private void CreateMongoObject(string collectionName, string objectId, BsonDocument doc)
        {
            if (doc != null)
            {
                // ObjectId.Parse throws on a string that is not a valid object id, before any lock
                // is taken.
                doc["_id"] = ObjectId.Parse(objectId);
                using (var mutexScope = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
                {
                    MongoClient client = Server.MongoDbServer.Connector.GetRegularClient(mutexScope);
                    if (DeleteMongoObject(collectionName, objectId, false))
                    {
                        // The timestamp is set just before the insert, so it reflects the write
                        // time and not the caller's copy.
                        UpdateTimeStamp(doc);
                        client.GetDatabase("coala").GetCollection<BsonDocument>(collectionName).InsertOne(doc);
                    }
                }
            }
        }

        /// <summary>
        /// Parses JSON text into a document and stores it through the document overload. In
        /// extraction mode the text goes to the local update path instead, and no parsing happens
        /// here.
        /// </summary>
        private void CreateMongoObject(string collectionName, string objectId, string json)
        {
            if (ModeExtraction)
            {
                UpdateMongoObjectLocal(collectionName, objectId, json);
            }
            else
            {
                using (var mutexScope = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
                {
                    MongoClient client = Server.MongoDbServer.Connector.GetRegularClient(mutexScope);
                    // CheckCollection is awaited synchronously through Result, and a missing
                    // collection is created before the insert.
                    if (!CheckCollection(client.GetDatabase("coala"), collectionName).Result)
                    {
                        client.GetDatabase("coala").CreateCollection(collectionName);
                    }
                    JsonToBsonConverter conv = new JsonToBsonConverter();
                    BsonDocument doc;
                    try
                    {
                        doc = conv.Parse(json) as BsonDocument;
                    }
                    catch (Exception)
                    {
                        // Unparseable JSON is reported on the console only and nothing is stored.
                        Console.WriteLine("json non valide");
                        return;
                    }
                    // The "_fields" entry is removed before storage, so it is never persisted.
                    if (doc.Contains("_fields")) doc.Remove("_fields");
                    CreateMongoObject(collectionName, objectId, doc);
                }
            }
        }

        /// <summary>
        /// Finds documents where the field named on the left of the query equals the string literal
        /// on the right, in the current version or in any earlier version. The query must be a
        /// binary operation with an identifier on the left and a string literal on the right; the
        /// operator itself is not inspected.
        /// </summary>
        private string HistoryOptimizedRequest(string collectionName, SDataQueryExpression query, bool pageable, int startIndex, int? count)
        {
            if (ModeExtraction)
            {
                return HistoryOptimizedRequestLocal(collectionName, query, pageable, startIndex, count);
            }
            else
            {
                var result = new List<BsonDocument>();
                using (var mutexScope = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
                {
                    var client = Server.MongoDbServer.Connector.GetRegularClient(mutexScope);
                    // A missing collection gives null, not an empty array.
                    if (!CheckCollection(client.GetDatabase("coala"), collectionName).Result)
                        return null;

                    string searchedField = (((query as SDataQueryBinaryOperation).Left) as SDataQueryIdentifier).IdentifierName;
                    string value = ((query as SDataQueryBinaryOperation).Right as SDataQueryLiteralString).Value;
                    // Every document in the collection is scanned on the client side, and no
                    // server filter is applied.
                    foreach (var doc in client.GetDatabase("coala").GetCollection<BsonDocument>(collectionName).Find(new BsonDocument()).ToCursor().ToEnumerable())
                    {
                        BsonDocument currentDoc = doc;
                        // Each document's history is walked through nested "_old" documents until
                        // a version matches or the chain ends. The match compares exact,
                        // case-sensitive strings.
                        while (currentDoc != null)
                        {
                            BsonString name = null;
                            if (currentDoc.Contains(searchedField))
                                name = currentDoc[searchedField] as BsonString;
                            if (name != null && name.AsString == value)
                            {
                                // The top-level document is returned even when only an older
                                // version matched, with its ObjectId turned into a string.
                                var id = (doc["_id"] as BsonObjectId);
                                if (id != null)
                                    doc["_id"] = new BsonString(id.Value.ToString());
                                result.Add(doc);
                                break;
                            }
                            else if (currentDoc.Contains("_old"))
                            {
                                currentDoc = currentDoc["_old"] as BsonDocument;
                                continue;
                            }
                            else
                            {
                                currentDoc = null;
                                continue;
                            }
                        }
                    }
                }
                // Paging here is 1-based: startIndex 1 is the first result. A missing count means
                // 10000. For example, 25 results with startIndex 21 and count 10 skip 20 items and
                // give $count = min(10, 25-20) = 5 and $totalResults = 25.
                if (pageable)
                {
                    BsonDocument pagination = new BsonDocument();
                    pagination["$startIndex"] = new BsonInt32(startIndex);
                    pagination["$count"] = new BsonInt32(Math.Min(count ?? 10000, Math.Max(0, result.Count - Math.Max(startIndex - 1, 0))));
                    pagination["$itemsPerPage"] = new BsonInt32(count ?? 10000);
                    pagination["$totalResults"] = new BsonInt32(result.Count);
                    BsonArray alledocs = new BsonArray();
                    foreach (var doc in result.Skip(startIndex - 1).Take(count ?? 10000))
                    {
                        alledocs.Add(doc);
                    }
                    pagination["$resources"] = alledocs;
                    return pagination.ToJson();
                }
                else
                {
                    return result.ToJson();
                }
            }
        }

        /// <summary>
        /// Collects up to total person documents matching q, sorted with certified contacts first.
        /// Each id is added to dejaPris, and the refGlobal of every fetched document is recorded,
        /// whether or not it is kept.
        /// </summary>
        private void FillAutoComplete(FilterDefinition<BsonDocument> q, int totalToSearch, int total, HashSet<string> dejaPris, List<BsonDocument> l, HashSet<string> globalAFiltrer, int date, int nbExclu = 0)
        {
            int nbExcluPlusSup = 0;
            using (var mutexScope = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
            {
                var client = Server.MongoDbServer.Connector.GetRegularClient(mutexScope);
                var toFilter = client.GetDatabase("coala").GetCollection<BsonDocument>("Personne").Find(q).Limit(totalToSearch);
                toFilter.Limit(totalToSearch);
                toFilter.Sort(Builders<BsonDocument>.Sort.Descending("contactCertifie"));
                foreach (BsonDocument document in toFilter.ToList())
                {
                    // _id is replaced by its string form so that it can be compared with the ids
                    // in dejaPris.
                    string myId = (document["_id"] as BsonObjectId).ToString();
                    document["_id"] = myId;
                    if (document.Contains("refGlobal"))
                    {
                        globalAFiltrer.Add(document["refGlobal"].AsString);
                    }
                    // Already-taken ids and documents failing CheckDate both count as excluded for
                    // this pass.
                    if (!dejaPris.Contains(myId) && CheckDate(document, date))
                    {
                        dejaPris.Add(myId);
                        l.Add(document);
                    }
                    else nbExcluPlusSup++;
                }
            }
            // Stops when enough documents are collected, or when this pass excluded as many as the
            // previous one.
            if (l.Count == total || nbExclu == nbExcluPlusSup)
                return;
            // Each pass re-reads from the start with a larger limit, so documents kept earlier
            // count as excluded again. For example, with total 10 a first pass of 10 that keeps 7
            // (3 excluded) asks for 10+10-7 = 13 next.
            FillAutoComplete(q, total + totalToSearch - l.Count, total, dejaPris, l, globalAFiltrer, date, nbExcluPlusSup);
        }

        /// <summary>
        /// Person autocomplete over the in-memory objects. It returns a JSON array page using a
        /// 0-based startIndex, unlike the 1-based paging of HistoryOptimizedRequest.
        /// </summary>
        private string AutoCompleteModeExtraction(string partialFullName, string rolesPredefinis, int startIndex, int count, DateTime dateInterrogation)
        {
            CoalaCollection collec = MongoDBEvaluatorInHttp.mongoDBEvaluatorInHttpClass._JsonObjects();
            List<JSONObject> mesPersonnes = new List<JSONObject>();
            List<JSONObject> resultatRecherche = new List<JSONObject>();
            int date;
            // DateTime.MaxValue stands for no date and maps to 1 January 2100. Any other date
            // keeps only its day, month and year.
            if (dateInterrogation == DateTime.MaxValue)
            {
                date = CoalaDateTime.FromDayMonthYear(1, 1, 2100);
            }
            else
            {
                date = CoalaDateTime.FromDayMonthYear(dateInterrogation.Day, dateInterrogation.Month, dateInterrogation.Year);
            }
            // The search text is escaped, so it matches as a literal case-insensitive substring.
            Regex reg = new Regex(Regex.Escape(partialFullName), RegexOptions.IgnoreCase);
            //Distinction de différent type et prioriser les principaux
            foreach (JSONObject item in collec)
            {
                JSONString obj = ((JSONObject)item).Pairs["nomClasse"] as JSONString;
                if (obj != null && ((JSONString)obj)._String == "Personne")
                {
                    mesPersonnes.Add(item);
                }
            }
            // Only the first non-empty role in the pipe-separated list is used.
            string[] splitRole = rolesPredefinis.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            string roleprincipal = splitRole.Length == 0 ? "" : splitRole[0];

            Regex regRole = null;
            if (roleprincipal != "")
            {
                // Stored role lists must have pipes on both sides of each role. For example,
                // "|Agent|" matches the principal role "Agent".
                regRole = new Regex(@"\|" + Regex.Escape(roleprincipal) + @"\|");
            }
            HashSet<string> globalAFiltrer = new HashSet<string>();
            HashSet<JSONObject> dejaPris = new HashSet<JSONObject>();
            // Field order sets result order: all fullName matches come before city matches, and so
            // on. Within each field, the pass without globals runs first, so a global record
            // pointing to a local match is filtered out later.
            foreach (string searchfield in new string[] { "fullName", "ville", "adresse1", "codeCaisse", "codePostal" })
            {
                FindPersonne(mesPersonnes, searchfield, reg, regRole, true, resultatRecherche, globalAFiltrer, dejaPris, date);
                FindPersonne(mesPersonnes, searchfield, reg, regRole, false, resultatRecherche, globalAFiltrer, dejaPris, date);
            }
            // A start at or beyond the number of results returns an empty array rather than an
            // error.
            if (resultatRecherche.Count <= startIndex)
            {
                return "[]";
            }
            IEnumerable<JSONObject> resultat = resultatRecherche.Skip(startIndex).Take(count);
            JSONArray array = new JSONArray();
            foreach (JSONObject item in resultat)
            {
                ((ArrayList)array._Array).Add(item);
            }
            return array.PrintString();
        }
        /// <summary>
        /// Adds to the results the persons whose searchField matches the regex and, when a role
        /// regex is given, whose role list matches it. Entries already taken or failing CheckDate
        /// are ignored.
        /// </summary>
        private void FindPersonne(List<JSONObject> personnes, string searchField, Regex regex,
            Regex critereExclusif, bool pasDeGlobal, List<JSONObject> resultatRecherche, HashSet<string> globalAFiltrer, HashSet<JSONObject> dejaPris, int date)
        {
            foreach (JSONObject item in personnes)
            {
                if (!dejaPris.Contains(item) && CheckDate(item, date))
                {
                    JSONString valueSearch = ((JSONObject)item).Pairs[searchField] as JSONString;
                    JSONBoolean estGlobaleRaw = ((JSONObject)item).Pairs["estGlobal"] as JSONBoolean;
                    JSONString idRaw = ((JSONObject)item).Pairs["_id"] as JSONString;
                    JSONString refRaw = ((JSONObject)item).Pairs["refGlobal"] as JSONString;
                    JSONString roleRaw = ((JSONObject)item).Pairs["rolesPredefinis"] as JSONString;
                    string id = idRaw == null ? null : idRaw._String;
                    string refGlobal = refRaw == null ? null : refRaw._String;
                    // A missing estGlobal counts as false, and missing roles count as an empty
                    // string, which can never satisfy a role regex.
                    bool estGlobale = estGlobaleRaw != null && estGlobaleRaw.BoolValue;
                    string roles = roleRaw == null ? "" : roleRaw._String;
                    if (valueSearch != null)
                    {
                        string fullName = valueSearch._String;
                        if (regex.IsMatch(fullName))
                        {
                            // In the first pass all global persons are skipped. In the second pass
                            // a global person is skipped only if a local match has already
                            // recorded the path "/mongo/Personne/" plus its id.
                            if (estGlobale && (globalAFiltrer.Contains("/mongo/Personne/" + id) || pasDeGlobal)) continue;
                            // References are recorded only in the first pass, even when the role
                            // test then rejects the person.
                            if (pasDeGlobal && !String.IsNullOrEmpty(refGlobal)) globalAFiltrer.Add(refGlobal);
                            if (critereExclusif == null || critereExclusif.IsMatch(roles))
                            {
                                // Marking the person taken keeps later fields and passes from
                                // adding it again.
                                dejaPris.Add(item);
                                resultatRecherche.Add(item);
                            }
                        }
                    }
                }
            }
        }
    }
}
