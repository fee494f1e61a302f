/*
 * Handles special maintenance and bulk requests against the Mongo database "coala" and the
 * in-process site model. Incoming JSON is parsed either into BSON for the database path or into
 * the kernel's own JSON types for the local path. Patches and multi-posts are dispatched by the
 * key shape "mongo/{class}/{id}". Queries arrive as SData text or as raw map/reduce or aggregate
 * stages and come back as JSON text. Database reads go through an upgradeable read lock on
 * MongoDbConnector.RegularLock, while work on the site model is serialised with named MutexHelper
 * locks.
 */
using System.Collections.Generic;
using System.Threading;
using HttpServer;
using HttpServer.HttpModules;
using HttpServer.SDATA;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;
using MongoDB.Driver;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.Core.Json;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Dossier;
using CalneLia.Kernel.Model.Site;
using CalneLia.Kernel.Service;
using CalneLia.Kernel.Service.SData;
using CalneLia.Service.Core;
using CalneLia.Service.Core.Mongo;
using CalneLia.Service.Core.Server;
using LanvaFen.Tools;

namespace CalneLia.Service.MongoDB
{
    public partial class MongoModule : HttpModule
    {
        /// <summary>
        /// Runs the contacts maintenance pass, collects its report in a StringBuilder and saves
        /// that report as a timestamped text file.
        /// </summary>
        public void MaintenanceContactsVSCoala()
        {
            LogWriter.Info("MaintenanceContactsVSCoala starting");
            CheckMongoConnection();
            var bilan = new System.Text.StringBuilder();
            bilan.AppendLine("Maintenance Contacts Vs Coala - Suppression des rôles non connus de Coala");
            // The builder already holds the report title; the maintenance step appends its own
            // lines to it.
            MaintenanceContactsVsCoala(bilan);
            var now = System.DateTime.Now;
            // Date and time parts are appended without zero padding, so month 3 and day 5
            // contribute "35" to the file name. The file goes under local\contacts in the site
            // directory.
            System.IO.File.WriteAllText(
                System.IO.Path.Combine(
                    ConfigurerCoala.configurerCoalaClass._RepertoireSite(),
                    $@"local\contacts\maintenanceContactsVsCoala_{now.Year}{now.Month}{now.Day}{now.Hour}{now.Minute}.txt"
                    ), bilan.ToString());
            LogWriter.Info("MaintenanceContactsVSCoala completed");
        }

        /// <summary>
        /// Checks whether an object still passes the "{attName}_MODIF" rule at a given date. Parse
        /// failure returns IsOK false with a format message, and no rule is run.
        /// </summary>
        private CheckResult CheckObjectIntegrity(string collection, string attName, string json, System.DateTime date)
        {
            var reader = new JSONReader { _Stream = new CoalaReadStream(json) };
            JSONObject obj = null;
            try
            {
                obj = reader.Parse() as JSONObject;
            }
            catch
            {
                return new CheckResult { IsOK = false, Error = "Format des données incorrect" };
            }
            // Default history date, class name and class are filled in only when missing, so the
            // model object can be built from partial JSON.
            if (!obj.Pairs.ContainsKey("_historyDate"))
                obj.Pairs["_historyDate"] = new JSONString("01/01/1901");
            if (!obj.Pairs.ContainsKey("nomClasse"))
                obj.Pairs["nomClasse"] = new JSONString(collection);
            if (!obj.Pairs.ContainsKey("classe"))
                obj.Pairs["classe"] = new JSONString(collection);

            // DateTime.MaxValue means "no date" and is mapped to a fixed far-future day. Any other
            // date keeps only its day, month and year, so the time of day is dropped.
            var dt = date == System.DateTime.MaxValue
                ? CoalaDateTime.FromDayMonthYear(1, 1, 2100)
                : CoalaDateTime.FromDayMonthYear(date.Day, date.Month, date.Year);
            ObjetSData current = new ObjetSData();
            var ok = false;
            var error = "";
            JSONObject newObject = null;
            // The model object, the shared static ObjetGOO.FlotDialogue and the rule run are used
            // under the "_MODIF" named lock, so concurrent checks do not mix their messages.
            MutexHelper.Lock("_MODIF");
            try
            {
                current.UpdateFromJSONObject_(obj);
                var stream = new CoalaWriteStream();
                // Redirects the model's dialogue output into a fresh stream, so messages written
                // by the rule can be returned as the Error text.
                ObjetGOO.FlotDialogue = stream;
                // The rule name is built from the attribute, e.g. attName "siret" runs the boolean
                // rubric "siret_MODIF".
                ok = current.ExecuterRubriqueBoolenneDeNom_au_($"{attName}_MODIF", dt);
                if (ok)
                {
                    newObject = current.ToJson() as JSONObject;
                }
                // The captured messages are kept even on success, so an OK result can still carry
                // warning text.
                error = stream.Contents();
                ObjetGOO.FlotDialogue = null;
            }
            catch
            {
                // Any exception during loading or rule execution counts as a failed check, with
                // Error left as whatever text was captured before it (empty if none).
                ok = false;
            }
            finally
            {
                MutexHelper.Unlock("_MODIF");
            }

            if (ok)
                return new CheckResult { IsOK = true, Error = error, Attribute = attName, NewObject = newObject };
            // A failed check returns JSONNull instead of null as NewObject, so callers can
            // serialise the result unchanged.
            return new CheckResult { IsOK = false, Error = error, Attribute = attName, NewObject = new JSONNull() };
        }

        /// <summary>
        /// Applies a patch given as a flat JSON array of action/payload pairs, e.g. ["POST", {...},
        /// "DELETE", "guid"]. Parse failure ignores the whole patch.
        /// </summary>
        private void ProcessMongoPatch(string json)
        {
            var converter = new JsonToBsonConverter();
            BsonArray arr;
            try
            {
                arr = converter.Parse(json) as BsonArray;
            }
            catch (System.Exception)
            {
                return;
            }
            var count = arr.Count;
            // Pairs are read two by two; with 5 elements i runs 0 and 1, so a trailing unpaired
            // element is ignored.
            for (var i = 0; i < count/2; i++)
            {
                // Actions other than POST and DELETE, or non-string actions, skip their pair.
                var action = arr[2*i] as BsonString;
                if (action != null && action.AsString == "POST")
                {
                    var obj = arr[2*i + 1] as BsonDocument;
                    ProcessMongoMultiPost(obj);
                }
                else if (action != null && action.AsString == "DELETE")
                {
                    // A DELETE payload must be a string id; other payload types are skipped.
                    var obj = arr[2*i + 1] as BsonString;
                    if (obj != null)
                    {
                        DeleteMongoObject(obj.AsString, true);
                    }
                }
            }
        }

        /// <summary>
        /// Runs an SData query text against the "Role" collection. A parse failure or a query build
        /// error both yield the empty list "[]".
        /// </summary>
        private string ProcessMongoBigRequest(string txt, SDataRequest req)
        {
            bool error;
            string result;
            var sData = new SDataQueryParser();
            SDataQueryExpression query;
            try
            {
                query = sData.ParseText(txt);
            }
            catch
            {
                result = "[]";
                return result;
            }
            var mongoQuery = MongoQueryBuilder<BsonDocument>.BuildMongoRequest(query, out error);
            if (error)
                result = "[]";
            else
            {
                List<string> filters = null;
                // The optional "filters" parameter is comma-separated with empty entries dropped,
                // so "a,,b" becomes ["a","b"].
                if (req.Parameters.ContainsKey("filters"))
                {
                    filters = new List<string>();
                    filters.AddRange(req.Parameters["filters"].Split(new char[] {','},
                        System.StringSplitOptions.RemoveEmptyEntries));
                }
                // Resources are left out only when the parameter is exactly "true"; any other
                // value keeps them.
                var withoutResources = req.Parameters.ContainsKey("withoutResources") &&
                                       req.Parameters["withoutResources"] == "true";
                result = this.GetMongoList("Role", mongoQuery, req.OrderBy, req.Date,
                    req.StartIndex, null, false, req.Includes, req.Format, filters, withoutResources);
            }
            return result;
        }

        /// <summary>
        /// Same flow as ProcessMongoBigRequest, but queries the "Personne" collection and always
        /// keeps resources.
        /// </summary>
        private string GetDossiersDepuisGuids(string txt, SDataRequest req)
        {
            bool error;
            string result;
            var sData = new SDataQueryParser();
            SDataQueryExpression query;
            try
            {
                query = sData.ParseText(txt);
            }
            catch
            {
                result = "[]";
                return result;
            }
            var mongoQuery = MongoQueryBuilder<BsonDocument>.BuildMongoRequest(query, out error);
            if (error)
                result = "[]";
            else
            {
                List<string> filters = null;
                if (req.Parameters.ContainsKey("filters"))
                {
                    filters = new List<string>();
                    filters.AddRange(req.Parameters["filters"].Split(new char[] {','},
                        System.StringSplitOptions.RemoveEmptyEntries));
                }
                result = this.GetMongoList("Personne", mongoQuery, req.OrderBy,
                    req.Date, req.StartIndex, null, false, req.Includes, req.Format, filters, false);
            }
            return result;
        }

        /// <summary>
        /// Entry point for multi-posts. In extraction mode the JSON updates objects locally through
        /// the kernel JSON types; otherwise it is converted to BSON and written to Mongo.
        /// </summary>
        private void ProcessMongoMultiPost(string json)
        {
            if (ModeExtraction)
            {
                var reader = new JSONReader { _Stream = new CoalaReadStream(json) };
                JSONObject obj = null;
                try
                {
                    obj = reader.Parse() as JSONObject;
                }
                catch (System.Exception e)
                {
                    // Local parse errors are logged and the post is dropped; on the BSON path
                    // below they are dropped without logging.
                    Write(LogPrio.Error, e.Message + System.Environment.NewLine + e.StackTrace);
                }
                if (obj == null)
                    return;
                ProcessMongoMultiPostLocal(obj);
            }
            else
            {
                var converter = new JsonToBsonConverter();
                BsonDocument doc;
                try
                {
                    doc = converter.Parse(json) as BsonDocument;
                }
                catch (System.Exception)
                {
                    return;
                }
                ProcessMongoMultiPost(doc);
            }
        }

        /// <summary>
        /// Each top-level key names a target as "mongo/{class}/{id}" and its value is the object to
        /// create.
        /// </summary>
        private void ProcessMongoMultiPost(BsonDocument doc)
        {
            if (doc != null)
            {
                foreach (var element in doc)
                {
                    var key = element.Name;
                    // Empty tokens are removed, so "/mongo/Role/abc" and "mongo/Role/abc" both
                    // give ["mongo","Role","abc"]. Keys with any other token count are skipped.
                    var tokens = key?.Split(new[] { '/' }, System.StringSplitOptions.RemoveEmptyEntries);
                    if (tokens != null && tokens.Length == 3 && tokens[0] == "mongo")
                    {
                        var fullClassName = tokens[1];
                        var id = tokens[2];
                        var obj = element.Value as BsonDocument;
                        // Adjusts the object before it is stored.
                        RepairObject(obj);
                        CreateMongoObject(fullClassName, id, obj);
                    }
                }
            }
        }

        /// <summary>
        /// For current (no "_old" field) Role documents of type "Associe", the history date is
        /// overwritten with a fixed early value. AsString throws if "classe" or "type" is not a
        /// string.
        /// </summary>
        private void RepairObject(BsonDocument doc)
        {
            if (!doc.Contains("_old") && doc.Contains("classe") && doc.Contains("type"))
            {
                var classe = doc["classe"].AsString;
                var type = doc["type"].AsString;
                if (classe == "Role" && type == "Associe")
                {
                    doc["_historyDate"] = "01/01/1970";
                }
            }
        }

        /// <summary>
        /// Local counterpart of ProcessMongoMultiPost, using the same key format but updating
        /// through UpdateMongoObjectLocal with JSONObject values.
        /// </summary>
        private void ProcessMongoMultiPostLocal(JSONObject doc)
        {
            if (doc != null)
            {
                foreach (System.Collections.DictionaryEntry element in doc.Pairs)
                {
                    var key = element.Key as string;
                    var tokens = key?.Split(new[] { '/' }, System.StringSplitOptions.RemoveEmptyEntries);
                    if (tokens != null && tokens.Length == 3 && tokens[0] == "mongo")
                    {
                        var fullClassName = tokens[1];
                        var id = tokens[2];
                        var obj = element.Value as JSONObject;
                        UpdateMongoObjectLocal(fullClassName, id, obj);
                    }
                }
            }
        }

        /// <summary>
        /// Runs a map/reduce on a "coala" collection and returns the results as a JSON array. It
        /// returns null on error or when there are no results.
        /// </summary>
        private string ExecuteMapReduce(string collection, string mapFunction, string reduceFunction, string targetClass)
        {
            List<BsonDocument> mapred = null;
            using (var m = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
            {
                var client = Server.MongoDbServer.Connector.GetRegularClient(m);
                var db = client.GetDatabase("coala");
                var col = db.GetCollection<BsonDocument>(collection);
                if (col == null)
                    return null;
                try
                {
                    // Errors from the server are logged and leave mapred null, which makes the
                    // method return null after the lock is released.
                    mapred = col.MapReduce<BsonDocument>(mapFunction, reduceFunction, cancellationToken: System.Threading.CancellationToken.None).ToList();
                }
                catch (System.Exception e)
                {
                    Write(LogPrio.Error, e.Message + System.Environment.NewLine + e.StackTrace);
                }
            }

            if (mapred == null)
                return null;

            if (mapred.Count > 0)
            {
                var name = new BsonString(targetClass);
                foreach (var document in mapred)
                {
                    // Each result document is tagged with the requested class name, so consumers
                    // see the map/reduce output as objects of targetClass.
                    document["nomClasse"] = name;
                }
                return mapred.ToJson();
            }
            return null;
        }

        /// <summary>
        /// Runs a match stage followed by a group stage, both given as JSON text. Like
        /// ExecuteMapReduce, it returns null on error or on an empty result.
        /// </summary>
        private string ExecuteAggregate(string collection, string matchFunction, string groupFunction)
        {
            List<BsonDocument> mapred = null;
            using (var m = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
            {
                var client = Server.MongoDbServer.Connector.GetRegularClient(m);
                var db = client.GetDatabase("coala");
                var col = db.GetCollection<BsonDocument>(collection);
                if (col == null)
                    return null;
                try
                {
                    mapred = col.Aggregate().Match(matchFunction).Group(groupFunction).ToList();
                }
                catch (System.Exception e)
                {
                    Write(LogPrio.Error, e.Message + System.Environment.NewLine + e.StackTrace);
                }
            }

            if (mapred == null)
                return null;
            if (mapred.Count > 0)
            {
                return mapred.ToJson();
            }
            return null;
        }

        /// <summary>
        /// Returns the roles of a dossier as a JSON array. The argument is resolved to an
        /// establishment id first through "Personne", then through the site model.
        /// </summary>
        private string GetRoles(string codeOuGuidDossier, List<string> includes, SDataQueryExpression filter, System.DateTime date)
        {
            string idEtablissement = null;
            // A Personne document matches when its guidDossierOuEtablissement equals the argument;
            // only the first match is read.
            var guidFilter = Builders<BsonDocument>.Filter.Eq("guidDossierOuEtablissement", codeOuGuidDossier);
            using (var m = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
            {
                foreach (BsonDocument document in Server.MongoDbServer.Connector.GetRegularClient(m).GetDatabase("coala")
                    .GetCollection<BsonDocument>("Personne")
                    .Find<BsonDocument>(guidFilter).ToEnumerable())
                {
                    idEtablissement = ((document["guidDossierOuEtablissement"] as BsonString).ToString());
                    break;
                }
            }
            if (idEtablissement == null)
            {
                DossierPermanent permanent = null;
                // CHARGEMENT is switched off while the site model resolves the dossier and
                // restored to true on each exit path after that, including the not-found return.
                ModelGlobalContext.CHARGEMENT = false;
                MutexHelper.Lock("GetRoles");
                try
                {
                    // The site model looks the dossier up by name, so this fallback handles codes
                    // that are not stored as guids in Personne.
                    var dossier = SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(codeOuGuidDossier);
                    if (dossier == null)
                    {
                        ModelGlobalContext.CHARGEMENT = true;
                        return null;
                    }
                    permanent = dossier.DossierPermanent;
                }
                catch (System.Exception e)
                {
                    Write(LogPrio.Error, e.Message + System.Environment.NewLine + e.StackTrace);
                }
                finally
                {
                    MutexHelper.Unlock("GetRoles");
                }
                ModelGlobalContext.CHARGEMENT = true;
                if (permanent == null)
                {
                    return null;
                }
                // The permanent dossier's "sGuid" value becomes the establishment id; a missing or
                // non-string value returns null.
                idEtablissement = permanent.Valeurs["sGuid"] as string;
                if (idEtablissement == null)
                    return null;
            }
            var rolesFilter = Builders<BsonDocument>.Filter.Eq("idEtablissement", idEtablissement);
            if (filter != null)
            {
                bool error;
                // The SData filter is ANDed with the establishment filter, so it can only narrow
                // the roles returned.
                rolesFilter &= MongoQueryBuilder<BsonDocument>.BuildMongoRequest(filter, out error);
            }
            var list = new List<BsonDocument>();
            using (var m = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
            {
                foreach (BsonDocument document in Server.MongoDbServer.Connector.GetRegularClient(m).GetDatabase("coala")
                    .GetCollection<BsonDocument>("Role")
                    .Find<BsonDocument>(rolesFilter).ToEnumerable())
                {
                    // The ObjectId is replaced by its string form, so the JSON output carries a
                    // plain id string.
                    document["_id"] = new BsonString((document["_id"] as BsonObjectId).Value.ToString());
                    // Each listed field holding a string guid is replaced by the referenced object
                    // read at the same date. A lookup returning null leaves the guid as it is.
                    foreach (var include in includes)
                    {
                        if (document.Contains(include) && document[include] is BsonString)
                        {
                            string guid = document[include].AsString;
                            if (guid != null)
                            {
                                var included = GetMongoObject(guid, date);
                                if (included != null)
                                {
                                    document[include] = included;
                                }
                            }
                        }
                    }
                    // With no date (MaxValue) the full document is returned; otherwise it is
                    // flattened to its state at that date.
                    if (date == System.DateTime.MaxValue)
                        list.Add(document);
                    else
                        list.Add(FlattenDocument(document, date));
                }
            }
            return list.ToJson();
        }

        /// <summary>
        /// Takes a JSON array of dossier codes or guids and returns an object keyed by each of
        /// them, e.g. ["A","B"] gives { "A" : [...], "B" : [...] }.
        /// </summary>
        private string GetRolesMultiDossiers(string tabJsonCodesOuGuidDossiers, List<string> includes, SDataQueryExpression filter, System.DateTime date)
        {
            var reader = new JSONReader { _Stream = new CoalaReadStream(tabJsonCodesOuGuidDossiers) };
            JSONArray arr = null;
            var result = new System.Text.StringBuilder();
            try
            {
                arr = reader.Parse() as JSONArray;
            }
            catch (System.Exception)
            {
                // A parse failure returns an empty string, while valid JSON that is not an array
                // returns an empty object "{}".
                return "";
            }

            if (arr == null)
                return "{}";

            try
            {
                var first = false;
                result.Append("{ ");
                for (var i = 0; i < arr._Array.Count; i++)
                {
                    var guid = arr._Array[i];
                    if (guid is JSONString)
                    {
                        // The JSON string element is written with its quotes, so they are trimmed
                        // for lookup and kept when the element is used as a key.
                        var roles = GetRoles(guid.ToString().Trim('"'), includes, filter, date);
                        // Dossiers for which GetRoles returns null are left out. An empty role
                        // list "[]" is still included.
                        if (!string.IsNullOrEmpty(roles))
                        {
                            // Despite its name, this flag records that at least one entry was
                            // written.
                            first = true;
                            result.Append(guid);
                            result.Append(" : ");
                            result.Append(roles);
                            result.Append(", ");
                        }
                    }
                }

                if (first)
                {
                    // Removes the trailing ", " after the last entry. With no entries the result
                    // is "{  }".
                    result.Remove(result.Length - 2, 2);
                }
                result.Append(" }");
                return result.ToString();
            }
            catch (System.Exception)
            {
                return "";
            }
        }
    }
}
