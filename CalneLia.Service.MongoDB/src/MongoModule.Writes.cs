/*
 * Deletes, replaces, updates and merges records in the MongoDB database "coala" by collection name
 * and ObjectId text, usually under an upgradeable read lock on MongoDbConnector.RegularLock that
 * also yields the driver client. When ModeExtraction is set, delete and merge instead hand the
 * path "/mongo/{collection}/{id}" to MongoDBEvaluatorInHttp, and a merge is posted back through
 * UpdateMongoObjectLocal. A server-side merge parses the incoming JSON, chooses the fields to
 * keep, stamps "_historyDate" and logs changes to one admin flag on Role records. It then combines
 * stored and incoming values in BsonDocumentAt and replaces the record by deleting it through
 * DeleteMongoObject and inserting the merged document. A delete may first write a summary record
 * to "Cemetary".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using HttpServer;
using HttpServer.HttpModules;
using HttpServer.Sessions;
using MongoDB.Driver;
using CalneLia.Service.Core;
using CalneLia.Service.Linkup;
using LanvaFen.Tools;
using CalneLia.Service.Core.Mongo;
using System.Threading;
using MongoDB.Bson;
using MongoDB.Bson.IO;
using CalneLia.Exceptions;
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Service.MongoDB.Extraction;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.Core.Json;
using CalneLia.Kernel.Database.Sos;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Site;
using MongoDB.Driver.GridFS;
using CalneLia.Service.Core.OleDb;

namespace CalneLia.Service.MongoDB
{
    public partial class MongoModule : HttpModule
    {
        /// <summary>
        /// Returns false only when an exception is caught in server mode. It returns true in
        /// extraction mode, when the collection check fails, when no record has the id, and after a
        /// successful delete. With auCimetiere set, a summary entry is written before the delete.
        /// </summary>
        private bool DeleteMongoObject(string collectionName, string objectId, bool auCimetiere)
        {
            // The local delete is reported as done without checking what the evaluator did.
            if (ModeExtraction)
            {
                DeleteMongoObjectLocal(collectionName, objectId);
                return true;
            }

            using (var @lock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
            {
                var regularClient = Server.MongoDbServer.Connector.GetRegularClient(@lock);
                // CheckCollection is awaited synchronously through Result. A missing collection is
                // treated as nothing to delete, so the method returns true.
                var checkCollection = CheckCollection(regularClient.GetDatabase("coala"), collectionName).Result;
                if(!checkCollection)
                    return true;
                
                // ObjectId.Parse runs before the try, so an id that is not a valid ObjectId throws
                // to the caller instead of returning false.
                var filter = Builders<BsonDocument>.Filter.Eq("_id", ObjectId.Parse(objectId));

                try
                {
                    // The record is read first so its fields can be copied into the cemetery
                    // entry. If it is absent, nothing is written and the method returns true.
                    var bson = regularClient.GetDatabase("coala").GetCollection<BsonDocument>(collectionName)
                        .Find(filter).FirstOrDefault();

                    if (bson != null)
                    {
                        if (auCimetiere)
                        {
                            // The cemetery entry is written only when
                            // DatabaseManager.ConnectionStringWithoutPassword is non-empty.
                            // Otherwise the record is deleted with no trace.
                            if (!string.IsNullOrEmpty(DatabaseManager.ConnectionStringWithoutPassword))
                            {
                                // The entry keeps the id text and collection name. Role records
                                // add personne, type and idEstablissement, and Personne records
                                // add idEE, but only for fields the stored record has.
                                BsonDocument cimetiere = new BsonDocument();

                                cimetiere["id"] = new BsonString(objectId);
                                cimetiere["nomClasse"] = new BsonString(collectionName);

                                if (collectionName == "Role")
                                {
                                    if (bson.Contains("personne"))
                                        cimetiere["personne"] = bson["personne"];
                                    if (bson.Contains("type"))
                                        cimetiere["type"] = bson["type"];
                                    if (bson.Contains("idEtablissement"))
                                        cimetiere["idEtablissement"] = bson["idEtablissement"];
                                }
                                if (collectionName == "Personne")
                                {
                                    if (bson.Contains("idEE"))
                                        cimetiere["idEE"] = bson["idEE"];
                                }

                                UpdateTimeStamp(cimetiere);

                                // The entry is inserted before the delete. If the delete then
                                // fails, the entry remains and the method still returns false.
                                regularClient.GetDatabase("coala").GetCollection<BsonDocument>("Cemetary").InsertOne(cimetiere);
                            }
                        }

                        // A null result means nothing matched the filter at delete time. It
                        // becomes a MongoException, which the catch below logs before returning
                        // false.
                        var result = regularClient.GetDatabase("coala").GetCollection<BsonDocument>(collectionName)
                            .FindOneAndDelete(filter);
                        if (result == null)
                        {
                            throw new MongoException(string.Concat("Enregistrement mongo non supprimé pour ", filter.ToJson()));
                        }
                    }
                }
                catch (Exception exception)
                {
                    // Every failure in the try, including the cemetery insert, ends here as a log
                    // entry and a false result.
                    Write(LogPrio.Error, exception.Message + Environment.NewLine + exception.StackTrace);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Deletes through the in-process evaluator, addressing the record by its
        /// "/mongo/{collection}/{id}" path.
        /// </summary>
        private void DeleteMongoObjectLocal(string collectionName, string objectId)
        {
            MongoDBEvaluatorInHttp.mongoDBEvaluatorInHttpClass._Delete_("/mongo/" + collectionName + "/" + objectId);
        }
        
        /// <summary>
        /// Writes the given fields onto an existing record with $set. This path has no
        /// ModeExtraction branch. A missing collection is created first, but a missing record is
        /// not: the update matches nothing and nothing is written.
        /// </summary>
        private void UpdateMongoObject(string collectionName, string objectId, string json)
        {
            using (var @lock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
            {
                var regularClient = Server.MongoDbServer.Connector.GetRegularClient(@lock);

                var checkCollection = CheckCollection(regularClient.GetDatabase("coala"), collectionName).Result;
                if(!checkCollection)
                    regularClient.GetDatabase("coala").CreateCollection(collectionName);

                var converter = new JsonToBsonConverter();
                BsonDocument bsonDocument;

                try
                {
                    // A failed parse is caught and the method returns after printing a message.
                    // JSON that parses but is not an object yields null through the cast, and the
                    // update is skipped silently.
                    bsonDocument = converter.Parse(json) as BsonDocument;
                }
                catch (Exception)
                {
                    Console.WriteLine("json non valide");
                    return;
                }

                // _id is removed because MongoDB rejects a $set that changes a document's _id. The
                // target is chosen by the objectId argument alone.
                bsonDocument?.Remove("_id");

                if (bsonDocument != null)
                {
                    UpdateTimeStamp(bsonDocument);

                    var filter = Builders<BsonDocument>.Filter.Eq("_id", ObjectId.Parse(objectId));

                    var update = new BsonDocument();
                    // $set replaces only the top-level fields present in the incoming JSON and
                    // leaves every other stored field unchanged.
                    update.Add("$set", bsonDocument);

                    regularClient.GetDatabase("coala").GetCollection<BsonDocument>(collectionName)
                        .FindOneAndUpdate(filter, update);
                }
            }
        }

        /// <summary>
        /// The local counterpart parses with the kernel JSONReader. A parse failure prints a
        /// message and writes nothing.
        /// </summary>
        private void UpdateMongoObjectLocal(string collectionName, string objectId, string json)
        {
            JSONReader reader = new JSONReader();
            reader._Stream = new CoalaReadStream(json);
            JSONObject bsonDocument = null;
            try
            {
                bsonDocument = reader.Parse() as JSONObject;
            }
            catch
            {
                Console.WriteLine("json non valide");
                return;
            }

            UpdateMongoObjectLocal(collectionName, objectId, bsonDocument);
        }

        /// <summary>
        /// The document is wrapped in a one-pair object keyed by the record path, which is the form
        /// _BigPost_ receives. A null document, from a failed parse or from JSON that is not an
        /// object, stops here.
        /// </summary>
        private void UpdateMongoObjectLocal(string collectionName, string objectId, JSONObject doc)
        {
            if (doc == null)
            {
                Console.WriteLine("json non valide");
                return;
            }

            JSONObject json = new JSONObject();
            json.Pairs["/mongo/" + collectionName + "/" + objectId] = doc;

            MongoDBEvaluatorInHttp.mongoDBEvaluatorInHttpClass._BigPost_(json);
        }

        /// <summary>
        /// Returns null both when the field is missing and when it holds another BSON type. For
        /// example, a "type" stored as a number reads as null.
        /// </summary>
        private string GetFieldStringBsonDocument(BsonDocument doc, string attribute)
        {
            if (doc.Contains(attribute) && doc[attribute].BsonType == BsonType.String)
                return doc[attribute].AsString;

            return null;
        }

        /// <summary>
        /// Same rule for booleans: null for missing or non-boolean. Callers below treat null as
        /// false.
        /// </summary>
        private bool? GetFieldBoolBsonDocument(BsonDocument doc, string attribute)
        {
            if (doc.Contains(attribute) && doc[attribute].BsonType == BsonType.Boolean)
                return doc[attribute].AsBoolean;

            return null;
        }

        /// <summary>
        /// Returns the Nom of the Collaborateur stored under "__authtag" in the session. Any other
        /// value, or an exception, gives null, and the exception is also written to the event log.
        /// </summary>
        private string GetUserCodeFromSession(IHttpSession session)
        {
            string codeUserCurrent = null;
            try
            {
                object tempUser = session["__authtag"];

                if (tempUser is Collaborateur)
                {
                    return ((tempUser as Collaborateur).Nom);
                }               
            }
            catch (Exception exception)
            {
                LogEvent("Erreur recherche collaborateur " + exception.Message + "\r\n" + exception.StackTrace,
                    System.Diagnostics.EventLogEntryType.Error);
                codeUserCurrent = null;
            }
            return codeUserCurrent;
        }

        /// <summary>
        /// Acts only on Role documents whose type equals collaboratorType and that carry _id. It
        /// compares the incoming estAdministrateurCabinetReference with the stored one and writes a
        /// contacts log entry only when the truth value changes. Every error is caught and written
        /// to the event log, so the merge continues.
        /// </summary>
        private void LogModificationOnAttributeAdminCabinetReference(string codeUserCurrent, string collectionName, BsonDocument doc, MongoClient regularClient)
        {
            const string attributName = "estAdministrateurCabinetReference";

            try
            {
                if (collectionName == "Role" && GetFieldStringBsonDocument(doc, "type") == collaboratorType && doc.Contains("_id"))
                {
                    bool? estAdminCabinetRef = GetFieldBoolBsonDocument(doc, attributName);
                    bool? estAdminCabinetRefCurrent = null;

                    // AsObjectId throws when _id is stored as a string. The exception is caught
                    // below, and no log entry is written.
                    var filter = Builders<BsonDocument>.Filter.Eq("_id", doc["_id"].AsObjectId);
                    var bson = regularClient.GetDatabase("coala").GetCollection<BsonDocument>(collectionName)
                        .Find(filter).FirstOrDefault();
                    if (bson != null)
                    {
                        estAdminCabinetRefCurrent = GetFieldBoolBsonDocument(bson, attributName);
                        // If both the stored and incoming flags are missing or not boolean, there
                        // is nothing to compare.
                        if (estAdminCabinetRefCurrent != null || estAdminCabinetRef != null)
                        {                            
                            string refCollaborateurValue = GetFieldStringBsonDocument(bson, "personne");
                            if(!string.IsNullOrWhiteSpace(refCollaborateurValue))
                            {
                                // The stored personne field holds a path such as
                                // "/mongo/Personne/{id}". The prefix is stripped so that only the
                                // ObjectId text is parsed.
                                var filterPersonne = Builders<BsonDocument>.Filter.Eq("_id", ObjectId.Parse(refCollaborateurValue.Replace("/mongo/Personne/","")));
                                var personne = regularClient.GetDatabase("coala").GetCollection<BsonDocument>("Personne")
                                    .Find(filterPersonne).FirstOrDefault();
                                if(personne != null)
                                {
                                    string changeString = string.Empty;
                                    // Null counts as false. Stored null and incoming true gives
                                    // "True"; stored true and incoming missing gives "False".
                                    // Equal truth values leave changeString empty, so nothing is
                                    // logged.
                                    if(!estAdminCabinetRefCurrent.GetValueOrDefault(false) && estAdminCabinetRef.GetValueOrDefault(false))
                                    {
                                        changeString = estAdminCabinetRef.GetValueOrDefault(false).ToString();
                                    }
                                    else if(estAdminCabinetRefCurrent.GetValueOrDefault(false) && !estAdminCabinetRef.GetValueOrDefault(false))
                                    {
                                        changeString = estAdminCabinetRef.GetValueOrDefault(false).ToString();
                                    }
                                    
                                    if(!string.IsNullOrWhiteSpace(changeString))
                                    {
                                        string firstName = GetFieldStringBsonDocument(personne, "firstName");
                                        string lastName = GetFieldStringBsonDocument(personne, "lastName");
                                        string email = GetFieldStringBsonDocument(personne, "email");
                                        // Missing name parts are null strings, which concatenate
                                        // as empty. A person with no email gives "last / first /
                                        // ".
                                        string name = lastName + " / " + firstName + " / " + email;
                                        string collaborateurCode = GetFieldStringBsonDocument(personne, "codeCollaborateur");
                                        string codeEE = GetFieldStringBsonDocument(personne, "idEE");
                                        // codeUserCurrent is passed as given and may be null when
                                        // the session had no Collaborateur.
                                        SiteCoala.siteCoalaClass._LeSite().ContactsService.WriteLogAdminCabinetReferenceLog(codeUserCurrent, "MongoModule.LogModificationOnAttributeAdminCabinetReference{}", collaborateurCode, name, codeEE, attributName + " ==> " + changeString);
                                    }
                                }
                            }
                        }
                    }                    
                }
            }
            catch (Exception exception)
            {
                LogEvent("Erreur recherche modification valeur attribut " + attributName + ". " + exception.Message + "\r\n" + exception.StackTrace,
                    System.Diagnostics.EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Merges incoming JSON into an existing record and replaces it. The record is not created
        /// when absent. The date selects which historical values are read and written, and
        /// propagation is passed through to each attribute write in BsonDocumentAt.
        /// </summary>
        private void MergeMongoObject(string codeUserCurrent, string collectionName, string objectId, string json, int date, bool propagation, HashSet<string> fields)
        {
            if (ModeExtraction)
            {
                MergeMongoObjectLocal(collectionName, objectId, json, date, propagation, fields);
                return;
            }

            using (var @lock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
            {
                var regularClient = Server.MongoDbServer.Connector.GetRegularClient(@lock);

                // As in UpdateMongoObject, a missing collection is created, but the merge still
                // needs an existing record to do anything.
                var checkCollection = CheckCollection(regularClient.GetDatabase("coala"), collectionName).Result;
                if(!checkCollection)
                    regularClient.GetDatabase("coala").CreateCollection(collectionName);
                    
                var converter = new JsonToBsonConverter();
                BsonDocument bsonDocument;

                try
                {
                    // Non-object JSON yields null and skips the merge without a message. Parse
                    // exceptions print one.
                    bsonDocument = converter.Parse(json) as BsonDocument;
                }
                catch (Exception)
                {
                    Console.WriteLine("json non valide");
                    return;
                }
                
                if (bsonDocument != null)
                {
                    HashSet<string> fieldsToSave;
                    if (bsonDocument.Contains("_fields"))
                    {
                        // "_fields" is a comma list, and empty entries are dropped: "nom,,prenom"
                        // gives {nom, prenom}. It is removed so that it is not treated as a value.
                        fieldsToSave = new HashSet<string>(bsonDocument["_fields"].AsString.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries));
                        bsonDocument.Remove("_fields");
                    }
                    else
                    {
                        // fields may be null. BsonDocumentAt then merges every attribute present
                        // in the incoming values.
                        fieldsToSave = fields;
                    }

                    // The date is stored as formatted text under "_historyDate". BsonDocumentAt
                    // skips keys starting with "_", so this value is not copied into the merged
                    // record.
                    bsonDocument["_historyDate"] = CoalaDateTime.PrintJourMoisAnnee(date);

                    // Both class fields are set only when neither is present. If the JSON supplies
                    // just one of them, it is left alone.
                    if (!bsonDocument.Contains("nomClasse") && !bsonDocument.Contains("classe"))
                    {
                        bsonDocument["nomClasse"] = collectionName;
                        bsonDocument["classe"] = collectionName;
                    }

                    // The flag check reads the stored record itself, before the merge changes it,
                    // so it sees the old value.
                    LogModificationOnAttributeAdminCabinetReference(codeUserCurrent, collectionName, bsonDocument, regularClient);

                    var filter = Builders<BsonDocument>.Filter.Eq("_id", ObjectId.Parse(objectId));

                    var bson = regularClient.GetDatabase("coala").GetCollection<BsonDocument>(collectionName)
                        .Find(filter).FirstOrDefault();
                    if (bson != null)
                    {
                        bsonDocument = BsonDocumentAt(bson, bsonDocument, date, propagation, fieldsToSave);
                        // The record is replaced by a delete followed by an insert, with no
                        // cemetery entry. If the delete reports failure, the merged document is
                        // not inserted. The merged document keeps the stored _id, so the record
                        // keeps its id.
                        if (DeleteMongoObject(collectionName, objectId, false))
                        {
                            UpdateTimeStamp(bsonDocument);
                            regularClient.GetDatabase("coala").GetCollection<BsonDocument>(collectionName)
                                .InsertOne(bsonDocument);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Local merge. It mirrors the server path but does not default nomClasse or classe, does
        /// not run the admin-flag logging, and posts the result through UpdateMongoObjectLocal
        /// instead of deleting and inserting.
        /// </summary>
        private void MergeMongoObjectLocal(string collectionName, string objectId, string json, int date, bool propagation, HashSet<string> fields)
        {
            JSONReader reader = new JSONReader();
            reader._Stream = new CoalaReadStream(json);
            JSONObject jsonobj = null;

            try
            {
                // Parse exceptions are only logged. The null check below then ends the merge.
                jsonobj = reader.Parse() as JSONObject;
            }
            catch (Exception exception)
            {
                Write(LogPrio.Error, exception.Message + Environment.NewLine + exception.StackTrace);
            }

            if (jsonobj == null)
            {
                Console.WriteLine("json non valide");
                return;
            }

            HashSet<string> fieldsToSave;
            if (jsonobj.Pairs.Contains("_fields"))
            {
                fieldsToSave = new HashSet<string>((jsonobj.Pairs["_fields"] as JSONString)._String.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries));
                jsonobj.Pairs.Remove("_fields");
            }
            else
            {
                fieldsToSave = fields;
            }

            jsonobj.Pairs["_historyDate"] = new JSONString(CoalaDateTime.PrintJourMoisAnnee(date));

            // The stored record is fetched by path. A missing record, or one that is not an
            // object, leaves nothing to merge.
            JSONObject doc = MongoDBEvaluatorInHttp.mongoDBEvaluatorInHttpClass._Find_("/mongo/" + collectionName + "/" + objectId) as JSONObject;

            if (doc != null)
            {
                jsonobj = BsonDocumentAtLocal(doc, jsonobj, date, propagation, fieldsToSave);
                UpdateMongoObjectLocal(collectionName, objectId, jsonobj);
            }
        }

        /// <summary>
        /// Builds a merged record from the stored document obj and the incoming newValues. Both are
        /// converted through their JSON text into ObjetLangageGOO objects. Each selected attribute
        /// found as a typed variable in the stored object's class group is read from the incoming
        /// object and written into the stored one, and the result is returned as BSON. obj and
        /// newValues are changed in place by the _id conversion.
        /// </summary>
        private BsonDocument BsonDocumentAt(BsonDocument obj, BsonDocument newValues, int date, bool propagation, HashSet<string> fields)
        {
            // ObjectId ids become strings before the documents pass through JSON into
            // ObjetLangageGOO. The conversion is reversed on the result.
            BsonObjectId oid = obj["_id"] as BsonObjectId;
            if (oid != null)
            {
                obj["_id"] = new BsonString(oid.Value.ToString());
            }

            if (newValues.Contains("_id"))
            {
                oid = newValues["_id"] as BsonObjectId;
                if (oid != null)
                {
                    newValues["_id"] = new BsonString(oid.Value.ToString());
                }
            }

            ObjetLangageGOO objGoo = ObjetLangageGOO.objetLangageGOOClass._NewWith_(null) as ObjetLangageGOO;

            JSONReader reader = new JSONReader();
            // The JSON text is parsed before the mutex is taken, so only the object update below
            // runs under it.
            reader._Stream = new CoalaReadStream(obj.ToJson());
            JSONObject jsonobj = reader.Parse() as JSONObject;

            // Building the objects from JSON and looking up attributes run under a named
            // process-wide mutex. A failure to load the stored record stops the merge; a failure on
            // the incoming values is only logged, so that object may be left partly filled.
            MutexHelper.Lock("BsonDocumentAt");
            try
            {
                objGoo.UpdateFromJSONObject_(jsonobj);
            }
            catch (Exception exception)
            {
                Write(LogPrio.Error, exception.Message + Environment.NewLine + exception.StackTrace);
                MutexHelper.Unlock("BsonDocumentAt");
                throw;
            }
            MutexHelper.Unlock("BsonDocumentAt");

            ObjetLangageGOO objGooValues = ObjetLangageGOO.objetLangageGOOClass._NewWith_(null) as ObjetLangageGOO;

            reader._Stream = new CoalaReadStream(newValues.ToJson());
            jsonobj = reader.Parse() as JSONObject;

            MutexHelper.Lock("BsonDocumentAt");
            try
            {
                objGooValues.UpdateFromJSONObject_(jsonobj);
            }
            catch (Exception exception)
            {
                Write(LogPrio.Error, exception.Message + Environment.NewLine + exception.StackTrace);
            }
            MutexHelper.Unlock("BsonDocumentAt");

            // The stored object's class group decides which attribute names are known and what
            // type code each has.
            GroupeDeClasses groupeDeClasses = objGoo._Classe();
            // An incoming type of "Associe" makes the personne attribute be written with 1 in the
            // type/date argument instead of the computed value.
            bool isPersonneAssociee = objGooValues.Valeurs.ContainsKey("type") && objGooValues.Valeurs["type"] as string == "Associe";
            List<string> attributs;
            // With a field set, its names are processed even when they are absent from the
            // incoming values. Without one, every key of the incoming values is processed.
            if (fields != null)
                attributs = fields.ToList();
            else
            {
                attributs = new List<string>();
                foreach (DictionaryEntry kvp in objGooValues.Valeurs)
                {
                    attributs.Add(kvp.Key as string);
                }
            }
            foreach (string key in attributs)
            {
                // Internal keys such as _id and _historyDate, and the two class-name keys, are
                // never copied.
                if (!key.StartsWith("_") && key != "nomClasse" && key != "classe")
                {
                    Tiroir tiroir = null;
                    MutexHelper.Lock("BsonDocumentAt");
                    try
                    {
                        // A failed lookup is logged and leaves tiroir null, so that key is skipped
                        // without stopping the loop.
                        tiroir = groupeDeClasses.TrouverVariableDeNom_(key);
                    }
                    catch (Exception exception)
                    {
                        Write(LogPrio.Error, exception.Message + Environment.NewLine + exception.StackTrace);
                    }
                    MutexHelper.Unlock("BsonDocumentAt");

                    // Only subclasses of Tiroir are merged, and a plain Tiroir instance is
                    // skipped.
                    if (tiroir != null && tiroir.GetType() != typeof(Tiroir))
                    {
                        // For a historical variable, date is both the read date and the write
                        // argument: with date 45000 the value is read at 45000 and written with
                        // 45000. Otherwise it is read with -1 and written with int.MinValue.
                        int dateValueFor = tiroir.GetEstHistorique() == 1 ? date : -1;
                        int type = tiroir.GetEstHistorique() == 1 ? date : int.MinValue;

                        int tiroirType = tiroir.Type;
                        if (fields == null || fields.Contains(key))
                        {
                            object value;
                            // The first list of type codes reads the value as a long, the second
                            // as a double, and any other code through the id getter.
                            if (tiroirType == -30005 || tiroirType == -30008 ||
                                tiroirType == -30022 || tiroirType == -30032 ||
                                tiroirType == -30033)
                                value = objGooValues.GetValueLongFor_date_(key, dateValueFor);
                            else if (tiroirType == -30021 || tiroirType == -30006 ||
                                     tiroirType == -30023 || tiroirType == -30024 ||
                                     tiroirType == -30025)
                                value = objGooValues.GetValueDoubleFor_date_(key, dateValueFor);
                            else
                                value = objGooValues.GetValueIdFor_date_(key, dateValueFor);
                            if (isPersonneAssociee && key == "personne")
                            {
                                objGoo.SetValueFor_withId_type_date_noFuture_touch_(key, value, tiroirType, 1, propagation, false);
                            }
                            else
                            {
                                objGoo.SetValueFor_withId_type_date_noFuture_touch_(key, value, tiroirType, type, propagation, false);
                            }
                        }
                    }
                }
            }
            // The merged object is serialized to JSON text and parsed back into a BsonDocument.
            BsonDocument docMerge = BsonDocument.Parse(objGoo.ToJson().ToString());

            // The string id set at the start becomes an ObjectId again, so the document inserted
            // by MergeMongoObject keeps the stored record's id type.
            docMerge["_id"] = new BsonObjectId((docMerge["_id"] as BsonString).AsString);

            return docMerge;
        }
    }
}
