/*
 * Routes each HTTP request to a MongoDB-backed contact operation by testing the HTTP method and
 * the shape of the SData URL in a fixed order, and returns true once a branch has written a
 * response. The branches fall into three groups. Maintenance and migration jobs run under a
 * `$service` segment and write a log file to the site's `local\contacts` folder. Generic query and
 * CRUD routes are reached only when the path starts with `mongo` or `mongoExport`. Other top-level
 * routes cover multi-post, patch, big requests, map-reduce, aggregate, contacts, roles and OGA.
 * Most branches call CheckMongoConnection before any database access, and ModeExtraction turns
 * several routes into local or 501 replies.
 */
using System;
using System.Net;
using System.IO;
using System.Text;
using System.Reflection;
using System.Collections.Generic;
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.GridFS;
using HttpServer;
using HttpServer.HttpModules;
using HttpServer.Sessions;
using HttpServer.SDATA;
using LanvaFen.Tools;
using CalneLia.Exceptions;
using CalneLia.Kernel.Database.Sos;
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.Core.Json;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Site;
using CalneLia.Kernel.Service.SData;
using CalneLia.Service.Core;
using CalneLia.Service.Core.Mongo;
using CalneLia.Service.Ged;

namespace CalneLia.Service.MongoDB
{
	public partial class MongoModule : HttpModule
    {
        public override bool Process(IHttpRequest request, IHttpResponse response, IHttpSession session)
		{
			// Parses the request once into an SData view (parts, ids, parameters, body, body
			// bytes, date, format, where and order expressions) that every branch below reads;
			// both sdata.Method and request.Method are used for method tests.
			SDataRequest sdata = new SDataRequest(request);

            if (request.Method == "GET" && sdata.IsLike("sdata", "coala", "restoreDossier()"))
            {
                // The id segment of restoreDossier() holds the folder path.
                string path = sdata.Ids["restoreDossier"];
                // The path arrives with '|' where it has backslashes, so "a|b|c" becomes "a\b\c"
                // before ReintegrerContacts reads it.
                path = path.Replace('|', '\\');
                string qesult = ReintegrerContacts(path);
                Response(response, HttpStatusCode.OK, qesult, Encoding.UTF8, HttpServer.HttpModules.MimeType.Json);
                return true;
            }
            // The body carries the list of guids; a null result from GetDossiersDepuisGuids is
            // answered with 404 and an empty plain-text body.
            if (request.Method == "POST" && sdata.IsLike("mongo","getDossiersDepuisGuids"))
            {
                CheckMongoConnection();
                
                string res = GetDossiersDepuisGuids(sdata.Body, sdata);
                if (res == null)
                {
                    Response(response, HttpStatusCode.NotFound, "", Encoding.UTF8, HttpServer.HttpModules.MimeType.TextPlain);
                }
                else
                {
                    // LastTimeStamp is formatted with the current culture, which may use a comma
                    // as the decimal separator, so "1234,5" is sent as "1234.5" in the ETag.
                    response.AddHeader("ETag", LastTimeStamp.ToString().Replace(',', '.'));
                    // With format Any the text is encoded in code page 1252 and sent as
                    // ApplicationAny; any other format gets UTF-8 JSON. The list and big-request
                    // routes below follow the same rule.
                    if (sdata.Format == SDataFormat.Any)
                    {
                        Response(response, HttpStatusCode.OK, res, Encoding.GetEncoding(1252), HttpServer.HttpModules.MimeType.ApplicationAny);
                    }
                    else
                    {
                        Response(response, HttpStatusCode.OK, res, Encoding.UTF8, HttpServer.HttpModules.MimeType.Json);
                    }
                }
                return true;
            }
            if (request.Method == "GET" && sdata.IsLike("mongo", "$service", "getCompanies()"))
            {
                CheckMongoConnection();
                
                // The id segment of getCompanies() is the user code.
                string codeUtilisateur = sdata.Ids["getCompanies"];
                // '£' stands in for a backslash in the user code, so "A£b" is passed to
                // GetCompanies as "A\b".
                string qesult = GetCompanies(codeUtilisateur.Replace('£', '\\'));
                Response(response, HttpStatusCode.OK, qesult, Encoding.UTF8, HttpServer.HttpModules.MimeType.Json);
                return true;
            }
            if (request.Method == "POST" && sdata.IsLike("mongo", "$service", "maintenanceSociale"))
            {
                CheckMongoConnection();
                // Each maintenance job fills this log, saves it to a file and, for some routes,
                // returns it as the response body.
                StringBuilder log = new StringBuilder();
                log.AppendLine("Maintenance Sociale");

                MaintenanceSocial(log);

                DateTime now = DateTime.Now;
                // The file name appends year, month, day, hour and minute without zero padding, so
                // month 3, day 5, hour 9, minute 7 add "3597" after the year. WriteAllText
                // replaces any file of the same name and throws if the local\contacts folder under
                // the site directory is missing. Because this branch has no catch, such an
                // exception leaves Process.
                File.WriteAllText(Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireSite(), "local\\contacts\\maintenanceSociale_" + now.Year + now.Month + now.Day + now.Hour + now.Minute + ".txt"), log.ToString());
                Response(response, HttpStatusCode.OK, "", Encoding.UTF8, HttpServer.HttpModules.MimeType.Json);
                return true;
            }
            if (request.Method == "POST" && sdata.IsLike("mongo", "$service", "maintenanceContactsVides"))
            {
                CheckMongoConnection();
                StringBuilder log = new StringBuilder();
                log.AppendLine("Maintenance Contacts Vides - Suppression des personnes vides et des roles sans reference");

                // Removes empty persons and roles without references, as the log header states.
                MaintenanceContactsVides(log);

                DateTime now = DateTime.Now;
                File.WriteAllText(Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireSite(), "local\\contacts\\maintenanceContactsVides_" + now.Year + now.Month + now.Day + now.Hour + now.Minute + ".txt"), log.ToString());
                Response(response, HttpStatusCode.OK, "", Encoding.UTF8, HttpServer.HttpModules.MimeType.Json);
                return true;
            }
            if (request.Method == "POST" && sdata.IsLike("mongo", "$service", "maintenanceStat"))
            {
                CheckMongoConnection();
                StringBuilder log = new StringBuilder();
                log.AppendLine("Maintenance Stats");

                MaintenanceStats(log);

                DateTime now = DateTime.Now;
                File.WriteAllText(Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireSite(), "local\\contacts\\stats_" + now.Year + now.Month + now.Day + now.Hour + now.Minute + ".txt"), log.ToString());
                // Unlike the two jobs above, this one returns the accumulated log as the response
                // body.
                Response(response, HttpStatusCode.OK, log.ToString(), Encoding.UTF8, HttpServer.HttpModules.MimeType.Json);
                return true;
            }
            if (sdata.Method == "POST" && sdata.IsLike("mongo", "$service", "contactsPartiellementVerifies"))
            {
                CheckMongoConnection();
                StringBuilder log = new StringBuilder();
                log.AppendLine("Vérification des contacts vérifiés");

                // Checks contacts that are partially verified; the closing "Fin vérification" line
                // is added only after the check returns.
                MongoContactsPartiellementVerifies(log);

                log.AppendLine("Fin vérification");
                DateTime now = DateTime.Now;
                File.WriteAllText(Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireSite(), "local\\contacts\\verif_" + now.Year + now.Month + now.Day + now.Hour + now.Minute + ".txt"), log.ToString());
                Response(response, HttpStatusCode.OK, log.ToString(), Encoding.UTF8, HttpServer.HttpModules.MimeType.Json);
                return true;
            }
            if (request.Method == "POST" && sdata.IsLike("mongo", "$service", "maintenanceExtractAll"))
            {
                CheckMongoConnection();
                StringBuilder log = new StringBuilder();
                log.AppendLine("Maintenance Génération des fichiers js");

                // With false, every generated js file is rebuilt; the diff route below calls the
                // same method with true.
                MaintenanceExtract(log, false);

                DateTime now = DateTime.Now;
                File.WriteAllText(Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireSite(), "local\\contacts\\maintenanceExtractAll_" + now.Year + now.Month + now.Day + now.Hour + now.Minute + ".txt"), log.ToString());
                Response(response, HttpStatusCode.OK, log.ToString(), Encoding.UTF8, HttpServer.HttpModules.MimeType.Json);
                return true;
            }
            if (request.Method == "POST" && sdata.IsLike("mongo", "$service", "maintenanceExtractDiff"))
            {
                // From here on each job is wrapped in a try block, and any exception is answered
                // with 500 and its stack trace as the body.
                try
                {
                    CheckMongoConnection();
                    StringBuilder log = new StringBuilder();
                    log.AppendLine("Maintenance Génération des fichiers js en différentiel");

                    MaintenanceExtract(log, true);

                    DateTime now = DateTime.Now;
                    File.WriteAllText(Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireSite(), "local\\contacts\\maintenanceExtractDiff_" + now.Year + now.Month + now.Day + now.Hour + now.Minute + ".txt"), log.ToString());
                    Response(response, HttpStatusCode.OK, log.ToString(), Encoding.UTF8, HttpServer.HttpModules.MimeType.Json);
                    return true;
                }
                catch (Exception e)
                {
                    Response(response, HttpStatusCode.InternalServerError, e.StackTrace);
                    return true;
                }
            }
            else if (request.Method == "POST" && sdata.IsLike("mongo", "$service", "migrationSIE"))
            {
                try
                {
                    CheckMongoConnection();

                    StringBuilder log = new StringBuilder();
                    // The per-person reference counts are computed before any migration step and
                    // given only to the recette migration, which runs before the centres
                    // migration.
                    Dictionary<string, int> bilan = nbReferencesSurPersonne();
                    log.AppendLine("Migration des Recettes des impôts en SIE");
                    MigrationRecetteVersSIE(log, bilan);
                    log.AppendLine("Migration des Centres des impôts en SIE");
                    MigrationCentresVersSIE(log);

                    DateTime now = DateTime.Now;
                    File.WriteAllText(Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireSite(), "local\\contacts\\migrationsSIE_" + now.Year + now.Month + now.Day + now.Hour + now.Minute + ".txt"), log.ToString());
                    Response(response, HttpStatusCode.OK, "");
                    return true;
                }
                catch (Exception e)
                {
                    Response(response, HttpStatusCode.InternalServerError, e.StackTrace);
                    return true;
                }
            }
            else if (request.Method == "POST" && sdata.IsLike("mongo", "$service", "migrationDedoublonnerRoles"))
            {
                try
                {
                    CheckMongoConnection();

                    StringBuilder log = new StringBuilder();
                    nbReferencesSurPersonne();
                    log.AppendLine("Dedoublonner les personnes dont le role est multiple");
                    // Splits persons whose role is multiple; the log is saved under the
                    // migrationsRoles_ prefix.
                    MigrationDedboulonnerRoles(log);

                    DateTime now = DateTime.Now;
                    File.WriteAllText(Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireSite(), "local\\contacts\\migrationsRoles_" + now.Year + now.Month + now.Day + now.Hour + now.Minute + ".txt"), log.ToString());
                    Response(response, HttpStatusCode.OK, "");
                    return true;
                }
                catch (Exception e)
                {
                    Response(response, HttpStatusCode.InternalServerError, e.StackTrace);
                    return true;
                }
            }
            else if (request.Method == "POST" && sdata.IsLike("mongo", "$service", "fusion"))
            {
                try
                {
                    // Merging is refused with 501 in extraction mode, before any connection check
                    // or body parsing.
                    if (ModeExtraction)
                    {
                        Response(response, HttpStatusCode.NotImplemented);
                        return true;
                    }
            
                    CheckMongoConnection();
                    var converter = new JsonToBsonConverter();
                    BsonDocument parametre = null;
                    try
                    {
                        // A body that is not valid JSON returns 400. A body that parses to
                        // something other than a document leaves parametre null, so the Contains
                        // call below throws and the outer catch answers with 500.
                        parametre = converter.Parse(sdata.Body) as BsonDocument;
                    
                    }
                    catch
                    {
                        Response(response, HttpStatusCode.BadRequest, "{}", Encoding.UTF8, HttpServer.HttpModules.MimeType.Json);
                        return true; ;
                    }
                    // Both idRef (the reference contact) and ids (the contacts to merge into it)
                    // must be present, or the request is rejected with 400.
                    if (!parametre.Contains("idRef") || !parametre.Contains("ids"))
                    {
                        Response(response, HttpStatusCode.BadRequest, "{}", Encoding.UTF8, HttpServer.HttpModules.MimeType.Json);
                        return true;
                    }
                    StringBuilder log = new StringBuilder();
                    string codeRef = parametre["idRef"].AsString;
                    BsonArray liste = parametre["ids"].AsBsonArray;
                    log.AppendLine("Fusion des contacts " + parametre["ids"] + " avec contact référence " + codeRef);
                    
                    // typeRole is not checked above; the BsonDocument indexer throws
                    // KeyNotFoundException when it is missing, which ends in the outer 500 reply.
                    string role = parametre["typeRole"].AsString;
                    // The string returned by FusionnerContacts becomes the body of the 200
                    // response, and the log is saved under the fusion_ prefix.
                    string result = FusionnerContacts(log, codeRef, liste, role);

                    DateTime now = DateTime.Now;
                    File.WriteAllText(Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireSite(), "local\\contacts\\fusion_" + now.Year + now.Month + now.Day + now.Hour + now.Minute + ".txt"), log.ToString());
                    Response(response, HttpStatusCode.OK, result);
                    return true;
                }
                catch (Exception e)
                {
                    Response(response, HttpStatusCode.InternalServerError, e.StackTrace);
                    return true;
                }
            }
            else
			if (sdata.StartsLike("mongo") || sdata.StartsLike("mongoExport"))
			{
                
                CheckMongoConnection();

				if (sdata.Method == "GET" && sdata.IsLike("mongo", "autoComplete"))
				{
                    // Missing name or role parameters become empty strings; paging (start index,
                    // count) and the SData date are passed through as given.
                    string name = sdata.Parameters.ContainsKey("name") ? sdata.Parameters["name"] : "";
                    string role = sdata.Parameters.ContainsKey("role") ? sdata.Parameters["role"] : "";
                    string result = AutoComplete(name, role, sdata.StartIndex, sdata.Count, sdata.Date);
                    Response(response, HttpStatusCode.OK, result, Encoding.UTF8, HttpServer.HttpModules.MimeType.Json);
                    return true;
				}
                if (sdata.Method == "POST" && sdata.IsLike("mongo", "maintenance"))
                {
            		// The maintenance request is described by the body, and the string returned by
            		// MongoMaintenance is sent back as JSON.
            		string qesult = MongoMaintenance(sdata.Body);
            		Response(response, HttpStatusCode.OK, qesult, Encoding.UTF8, HttpServer.HttpModules.MimeType.Json);
                    return true;
                }
				if (request.Method == "POST" && sdata.IsLike("mongo", "$service", "synchronizeToLinkup"))
				{
					string result = "";
					// Synchronisation runs only when the site's rights management reports the
					// "LinkUp" application as bought. Otherwise the reply is still 200, with the
					// message as body; a completed synchronisation returns an empty body.
					SessionApplicationCoala session2 = SiteCoala.siteCoalaClass._LeSite().GestionDesDroits;
					if (session2.AAcheteAppli_("LinkUp") == true)
					{
						SynchronizeToLinkup();
					}
					else
					{
						result = "Clé 'LinkUp' non présente.";
					}
					Response(response, HttpStatusCode.OK, result);
                    return true;
                }
				if (sdata.Method == "POST" || sdata.Method == "PUT")
				{
					// Photo upload accepts both POST and PUT. Each known CodeErreurGed failure
					// maps to 403 with its own message, and any other code counts as success and
					// returns 200 "Ok".
					if (sdata.IsLike("mongo", "Personne()", "Photo"))
					{
						CodeErreurGed codeErreurGed = PostPhoto(sdata);
						if (codeErreurGed == CodeErreurGed.PasDeModuleGed)
						{
							Response(response, HttpStatusCode.Forbidden, "Pas de module Ges");
							return true;
						}
						if (codeErreurGed == CodeErreurGed.PasDePersonneCorrespondante)
						{
							Response(response, HttpStatusCode.Forbidden, "Pas de personne correspondante");
							return true;
						}
						if (codeErreurGed == CodeErreurGed.PasDeFichierAUploader)
						{
							Response(response, HttpStatusCode.Forbidden, "Pas de fichier à uploader");
							return true;
						}
						else if (codeErreurGed == CodeErreurGed.ErreurDeConvertion)
						{
							Response(response, HttpStatusCode.Forbidden, "Erreur de conversion");
							return true;
						}
						else
						{
							Response(response, HttpStatusCode.OK, "Ok");
                            return true;
						}
					}
				}
				if (sdata.Method == "GET" && sdata.IsLike("mongo", "Personne()", "Photo"))
				{
					// No photo is served offline, and a missing GED module also gives 404, checked
					// before the person lookup.
					if (ModeExtraction)
					{
						Response(response, HttpStatusCode.NotFound, "Pas de photo en déconnecté");
						return true;
					}

					GedModule gedModule = GetGedModule();
					if (gedModule == null)
					{
						Response(response, HttpStatusCode.NotFound, "Pas de module Ged");
						return true;
					}

					string code = sdata.Ids["Personne"];
					// ObjectId.Parse throws FormatException when the id is not a valid ObjectId,
					// and nothing in this branch catches it.
					FilterDefinition<BsonDocument> filter = Builders<BsonDocument>.Filter.Eq("_id", ObjectId.Parse(code));

					var doc = default(BsonDocument);
					// The regular client is obtained through an upgradeable read lock on
					// MongoDbConnector.RegularLock and used only while the lock is held; the lock
					// is released when the using block ends.
					using (var read = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
					{
                        doc = Server.MongoDbServer.Connector.GetRegularClient(read).GetDatabase("coala").GetCollection<BsonDocument>("Personne").Find(filter).FirstOrDefault();
					}
					if (doc == null)
					{
						Response(response, HttpStatusCode.NotFound, "Pas de personne correspondante");
						return true;
					}

					string path = "Photos";
					// A person without a "photo" field gets the default profile image embedded in
					// this assembly's resources. If reading it fails, the stack trace is sent with
					// 500 and false is returned.
					if (!doc.Contains("photo"))
					{
						try
						{
							Stream st = Assembly.GetExecutingAssembly().GetManifestResourceStream("CalneLia.Service.MongoDB.Resources.profile.png");
							BinaryReader b = new BinaryReader(st);
							byte[] bytes = b.ReadBytes((int)st.Length);
							b.Close();
							Response(response, HttpStatusCode.OK, bytes, Encoding.UTF8, "image/png");
                            return true;
						}
						catch (Exception e)
						{
							Response(response, HttpStatusCode.InternalServerError, e.StackTrace);
							return false;
						}
					}
					// The stored photo name is looked up under the "Photos" folder of the GED
					// module, so "x.jpg" becomes "Photos/x.jpg".
					path += "/" + doc["photo"].AsString;
					response.AddHeader("Cache-Control", "no-cache");
					GridFSFileInfo info = gedModule.SearchFile(path);
					// The file is served as image/jpeg only if it exists and its "is_dir" metadata
					// is false; otherwise the reply is 404 with no body.
					if (info != null && !info.Metadata["is_dir"].AsBoolean)
					{
						byte[] content = gedModule.DownloadFile(path);
						Response(response, HttpStatusCode.OK, content, Encoding.UTF8, "image/jpeg");
					}
					else
					{
						Response(response, HttpStatusCode.NotFound);
					}
                    return true;
				}
                if (sdata.Method == "POST" && sdata.IsLike("mongo", "maintenance", "historiquesLongs()"))
                {
                    // The collection comes from the historiquesLongs() id and falls back to "Role"
                    // when empty.
                    string coll = sdata.Ids["historiquesLongs"];
                    if (string.IsNullOrEmpty(coll))
                        coll = "Role";

                    // Each returned document is reloaded as an ES object so its historical values
                    // can be cleaned, and every object changed here is saved by one commit at the
                    // end.
                    List<BsonDocument> docs = GetProfondsReferencesId(coll);
                    var db = DataBaseEs.dataBaseEsClass._LaDataBase();
                    List<string> res = new List<string>();
                    bool doCommit = false;
                    foreach (BsonDocument doc in docs)
                    {
                        if(doc.Contains("_id"))
                        {
                            // Only documents with an _id are processed; the URL
                            // "/mongo/<collection>/<id>" both identifies the object to load and is
                            // reported back to the caller.
                            string _id = doc["_id"].ToString();

                            string url = "/mongo/" + coll + "/" + _id;
                            res.Add(url);
                            // The _id is replaced by its string form before serialising, so the
                            // JSON holds the id as a plain string, and Remove followed by Add
                            // moves it to the end of the document.
                            doc.Remove("_id");
                            doc.Add("_id", _id);
                            var str = doc.ToJson();
                            var json = new JSONReader(){ _Stream = str.ReadStreamOn()}.Parse();
                            // The parsed JSON is handed in as preloaded content, with false for
                            // both the read-only and the error-if-missing flags named in the call.
                            var o = DataBaseEs.dataBaseEsClass._LaDataBase().RootObjectUrl_readOnly_errorIfDoesNotExists_preloadedJson_(url, false, false, json);
                            var v = (o as ObjetSData).Valeurs;
                            foreach (string s in v.Keys)
                            {
                                var ass = v.AssociationAt(s);
                                if (ass != null && ass.EstHistorique())
                                { 
                                    Historique h = (Historique)ass.Value;

                                    // Dates with a null or empty value are collected first and
                                    // removed afterwards, so h.Dates() is not changed while it is
                                    // being enumerated.
                                    var toDelete = new List<int>();
                                    foreach (int y in h.Dates())
                                    {
                                        if (h.ValeurDate_(y) == null || string.IsNullOrEmpty(h.ValeurDate_(y).ToString()))
                                        {
                                            toDelete.Add(y);
                                        }
                                    }

                                    foreach (int i in toDelete)
                                    {
                                        // The index is looked up again for each date because
                                        // earlier removals shift the positions. Only an index
                                        // above 0 is removed, so the first date is kept even when
                                        // empty, and a date that is not found (-1) is skipped.
                                        var index = h.Dates().IndexOf_(i);
                                        if (index > 0)
                                            h.SupprimerDateDIndice_(index);
                                    }
                                    h.Compacter();
                                }
                            }
                            // Marking both the object and its cluster as touched is what makes
                            // CommitAndDiscard write them; doCommit records that at least one
                            // document was handled.
                            o.SetTouch_(true);
                            o.Cluster.Touched = true;
                            doCommit = true;
                        }
                    }

                    if (db != null && doCommit)
                    {
                        db.CommitAndDiscard();
                    }

                    // The reply lists the processed URLs as JSON, or is 404 when
                    // GetProfondsReferencesId found no documents.
                    if (docs.Count > 0)
                    {
                        Response(response, HttpStatusCode.OK, res.ToJson(), Encoding.UTF8, HttpServer.HttpModules.MimeType.Json);
                    }
                    else
                    {
                        Response(response, HttpStatusCode.NotFound, string.Empty, Encoding.UTF8, HttpServer.HttpModules.MimeType.TextPlain);
                    }
                    return true;
                }
                // Parts[1] is the collection and Parts[2] the object code; the document is fetched
                // at the SData date with the requested includes, and a missing document returns
                // 404 with "{}".
                if (sdata.Method == "GET" && sdata.IsLike("mongo", "*", "*"))
                {
                    
                    string type = sdata.Parts[1];
                    string code = sdata.Parts[2];
                    BsonDocument doc = GetMongoObject(type, code, sdata.Date, sdata.Includes);
                    if (doc == null)
                    {
                        Response(response, HttpStatusCode.NotFound, "{}", Encoding.UTF8, HttpServer.HttpModules.MimeType.Json);
                    }
                    else
                    {
                        Response(response, HttpStatusCode.OK, doc.ToJson(), Encoding.UTF8, HttpServer.HttpModules.MimeType.Json);
                    }
                    return true;
                }
				if (sdata.Method == "GET" && sdata.IsLike("mongo", "*", "*", "values()"))
				{
					string type = sdata.Parts[1];
					string code = sdata.Parts[2];
					// The values() id is the starting point passed to InspectHistorical.
					string begin = sdata.Ids["values"];
					string result = InspectHistorical(type, code, begin);
					Response(response, HttpStatusCode.OK, result, Encoding.UTF8, HttpServer.HttpModules.MimeType.Json);
                    return true;
				}
                if (sdata.Method == "GET" && sdata.IsLike("mongo", "*", "*", "historyDates"))
                {
                    string type = sdata.Parts[1];
                    string code = sdata.Parts[2];
                    string result = GetHistoryDates(type, code);
                    Response(response, HttpStatusCode.OK, result, Encoding.UTF8, HttpServer.HttpModules.MimeType.Json);
                    return true;
                }

                // List query on a collection. A count that is absent or not an integer stays null;
                // pageable is on only for the exact string "true".
                if (sdata.Method == "GET" && sdata.IsLike("mongo", "*"))
				{
					string type = sdata.Parts[1];
					string result;

					int? count = null;
					int count2;
					if (sdata.Parameters.ContainsKey("count") && Int32.TryParse(sdata.Parameters["count"], out count2))
					{
						count = count2;
					}
					bool pageables = sdata.Parameters.ContainsKey("pageable") && sdata.Parameters["pageable"] == "true";

					// The presence of forAllTime alone, whatever its value, selects the
					// history-optimised query; extraction mode reads the local data; otherwise the
					// where expression is turned into a Mongo filter.
					if (sdata.Parameters.ContainsKey("forAllTime"))
					{
						result = HistoryOptimizedRequest(type, sdata.WhereExpression, pageables, sdata.StartIndex, count);
					}
					else if (ModeExtraction)
					{
						result = GetMongoListLocal(sdata, sdata.Date, sdata.StartIndex, count, pageables);
					}
					else
					{
						bool withoutResult;
						FilterDefinition<BsonDocument> filter = MongoQueryBuilder<BsonDocument>.BuildMongoRequest(sdata.WhereExpression, out withoutResult);
						// When the where expression cannot yield any result, "[]" is returned
						// without querying the database.
						if (withoutResult)
						{
							result = "[]";
						}
						else
						{
							List<string> attributes = null;
							// filters is a comma-separated list of attributes to return, with
							// empty entries dropped, so "a,,b" gives ["a","b"].
							if (sdata.Parameters.ContainsKey("filters"))
							{
								attributes = new List<string>();
								attributes.AddRange(sdata.Parameters["filters"].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
							}
							bool withoutResources = sdata.Parameters.ContainsKey("withoutResources") && sdata.Parameters["withoutResources"] == "true";

							result = GetMongoList(type, filter, sdata.OrderBy, sdata.Date, sdata.StartIndex, count, pageables, sdata.Includes, sdata.Format, attributes, withoutResources);
						}
					}
		         
					if (result == null)
					{
						Response(response, HttpStatusCode.NotFound, "", Encoding.UTF8, HttpServer.HttpModules.MimeType.TextPlain);
					}
					else
					{
						response.AddHeader("ETag", LastTimeStamp.ToString().Replace( ',', '.'));
						if (sdata.Format == SDataFormat.Any)
						{
							Response(response, HttpStatusCode.OK, result, Encoding.GetEncoding(1252), HttpServer.HttpModules.MimeType.ApplicationAny);
						}
						else
						{
							Response(response, HttpStatusCode.OK, result, Encoding.UTF8, HttpServer.HttpModules.MimeType.Json);
						}
					}
		         
					return true;
				}

				if (sdata.Method == "DELETE" && sdata.IsLike("mongo", "*"))
				{
					string type = sdata.Parts[1];
					// Without a where clause, or with one that yields no result, nothing is
					// deleted and true is returned without writing a response.
					if (sdata.WhereExpression == null)
					{
						return true;
					}
					bool withoutResult;
					FilterDefinition<BsonDocument> filter = MongoQueryBuilder<BsonDocument>.BuildMongoRequest(sdata.WhereExpression, out withoutResult);
					if (withoutResult) // Un filtre invalide donne un retour vide
					{
						return true;
					}

					using (var read = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
					{
						// DeleteMany removes every document in the collection that matches the
						// filter.
						Server.MongoDbServer.Connector.GetRegularClient(read).GetDatabase("coala").GetCollection<BsonDocument>(type).DeleteMany(filter);
					}

					return true;
				}

				// Same query logic as the /mongo list route, except that no ETag header is added.
				if (sdata.Method == "GET" && sdata.IsLike("mongoExport", "*", "*"))
				{
					string type = sdata.Parts[1];

					int? count = null;
					int count2;
					if (sdata.Parameters.ContainsKey("count") && Int32.TryParse(sdata.Parameters["count"], out count2))
					{
						count = count2;
					}
					bool pageables = sdata.Parameters.ContainsKey("pageable") && sdata.Parameters["pageable"] == "true";
					string result;

					if (sdata.Parameters.ContainsKey("forAllTime"))
					{
						result = HistoryOptimizedRequest(type, sdata.WhereExpression, pageables, sdata.StartIndex, count);
					}
					else if (ModeExtraction)
					{
						result = GetMongoListLocal(sdata, sdata.Date, sdata.StartIndex, count, pageables);
					}
					else
					{
						bool withoutResult;
						FilterDefinition<BsonDocument> filter = MongoQueryBuilder<BsonDocument>.BuildMongoRequest(sdata.WhereExpression, out withoutResult);
						if (withoutResult)
						{
							result = "[]";
						}
						else
						{
							List<string> attributes = null;
							if (sdata.Parameters.ContainsKey("filters"))
							{
								attributes = new List<string>();
								attributes.AddRange(sdata.Parameters["filters"].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
							}
							bool withoutResources = sdata.Parameters.ContainsKey("withoutResources") && sdata.Parameters["withoutResources"] == "true";

							result = GetMongoList(type, filter, sdata.OrderBy, sdata.Date, sdata.StartIndex, count, pageables, sdata.Includes, sdata.Format, attributes, withoutResources);
						}
					}

					if (result == null)
					{
						Response(response, HttpStatusCode.NotFound, "", Encoding.UTF8, HttpServer.HttpModules.MimeType.TextPlain);
					}
					else if (sdata.Format == SDataFormat.Any)
					{
						Response(response, HttpStatusCode.OK, result, Encoding.GetEncoding(1252), HttpServer.HttpModules.MimeType.ApplicationAny);
					}
					else
					{
						Response(response, HttpStatusCode.OK, result, Encoding.UTF8, HttpServer.HttpModules.MimeType.Json);
					}
					return true;
				}

				if (request.Method == "POST" && sdata.IsLike("mongo", "*", "$service", "remove"))
				{
					string type = sdata.Parts[1];
					// In extraction mode the collection is kept, but the reply is still 200.
					if (!ModeExtraction)
					{
						RemoveCollection(type);
					}
					Response(response, HttpStatusCode.OK);
					return true;
				}

				if (request.Method == "POST" && sdata.IsLike("mongo", "$service", "deleteOrganizations"))
				{
					// Each bulk delete returns whether it succeeded, which maps to 200 or 500 with
					// no body.
					bool success = DeleteOrganizations();
					Response(response, success ? HttpStatusCode.OK : HttpStatusCode.InternalServerError);
					return true;
				}

				if (request.Method == "POST" && sdata.IsLike("mongo", "$service", "deleteCollaborators"))
				{
					bool success = DeleteCollaborators();
					Response(response, success ? HttpStatusCode.OK : HttpStatusCode.InternalServerError);
					return true;
				}

				if (request.Method == "POST" && sdata.IsLike("mongo", "$service", "deleteOperatingCompanies"))
				{
					bool success = DeleteOperatingCompanies();
					Response(response, success ? HttpStatusCode.OK : HttpStatusCode.InternalServerError);
					return true;
				}

				if (request.Method == "POST" && sdata.IsLike("mongo", "$service", "deleteOperatingCompaniesCollaborators"))
				{
					bool success = DeleteOperatingCompaniesCollaborators();
					Response(response, success ? HttpStatusCode.OK : HttpStatusCode.InternalServerError);
					return true;
				}

				if (request.Method == "POST" && sdata.IsLike("mongo", "$service", "deleteOperatingCompaniesAdministrators"))
				{
					bool success = DeleteOperatingCompaniesAdministrators();
					Response(response, success ? HttpStatusCode.OK : HttpStatusCode.InternalServerError);
					return true;
				}

				if (request.Method == "POST" && sdata.IsLike("mongo", "Personne", "$service", "garbageCollect"))
				{
					// Both garbage-collect routes work on the Personne collection and always reply
					// 200 once the call returns.
					GarbageCollectPersonnes();
					Response(response, HttpStatusCode.OK);
					return true;
				}

				if (request.Method == "POST" && sdata.IsLike("mongo", "Personne", "$service", "garbageCollectBadHistory"))
				{
					GarbageCollectPersonnesWithBadHistory();
					Response(response, HttpStatusCode.OK);
					return true;
				}

				

				if (sdata.Method == "PUT" && sdata.IsLike("mongo", "*", "*"))
				{
					string type = sdata.Parts[1];
					// ExtractId turns the code segment into the id used by the update; the body
					// holds the new content.
					string code = ExtractId(sdata.Parts[2]);
					UpdateMongoObject(type, code, sdata.Body);
					Response(response, HttpStatusCode.OK);
					return true;
				}
                if(sdata.Method == "POST" && sdata.IsLike("mongo", "*", "*", "$service", "check"))
                {
					string type = sdata.Parts[1];

					CheckResult res;
					// The check parameter selects the integrity check to run on the body at the
					// SData date; with no check parameter the object is accepted with a null
					// result object.
					if(sdata.Parameters.ContainsKey("check"))
					    res = CheckObjectIntegrity(type, sdata.Parameters["check"], sdata.Body, sdata.Date);
					else
					{
						res = new CheckResult();
						res.IsOK = true;
						res.NewObject = null;
					}

					// A failed check returns 400 with errorMessage and variable. A passing check
					// returns 200 and also includes "object", which is JSON null when the check
					// produced no new object.
					if (!res.IsOK)
					{
						JSONObject obj = new JSONObject();
						obj.Pairs["errorMessage"] = new JSONString(res.Error);
						obj.Pairs["variable"] = new JSONString(res.Attribute);
						Response(response, HttpStatusCode.BadRequest, obj.ToString(), Encoding.UTF8, HttpServer.HttpModules.MimeType.Json);
					}
					else
					{
						JSONObject obj = new JSONObject();
						obj.Pairs["errorMessage"] = new JSONString(res.Error);
						obj.Pairs["variable"] = new JSONString(res.Attribute);
						obj.Pairs["object"] = res.NewObject ?? new JSONNull();
						Response(response, HttpStatusCode.OK, obj.ToString(), Encoding.UTF8, HttpServer.HttpModules.MimeType.Json);
					}
                    return true;
                }
				if (sdata.Method == "POST" && sdata.IsLike("mongo", "*", "*"))
				{
					string type = sdata.Parts[1];
					string code = ExtractId(sdata.Parts[2]);
					// A real SData date (neither MinValue nor MaxValue) merges the body into the
					// object at that day only, with the time of day dropped. Otherwise the object
					// is created from the body.
					if (!sdata.Date.Equals(DateTime.MaxValue) && !sdata.Date.Equals(DateTime.MinValue)) // Pour integrer un nouvel objet à une date donnée, sans que ca ecrase ce qu'il y a avant
					{
						// propagation is on for "true" in any letter case; fields restricts the
						// merge to the listed comma-separated names.
						bool propgation = sdata.Parameters.ContainsKey("propagation") && String.Compare(sdata.Parameters["propagation"], "true", true) == 0;
						HashSet<string> fields = null;
						if(sdata.Parameters.ContainsKey("fields"))
						{
							fields = new HashSet<string>(sdata.Parameters["fields"].Split(new string[]{","}, StringSplitOptions.RemoveEmptyEntries));
						}
						MergeMongoObject(GetUserCodeFromSession(session), type, code, sdata.Body, CoalaDateTime.FromDayMonthYear(sdata.Date.Day, sdata.Date.Month, sdata.Date.Year), propgation, fields);
					}
					else
					{
						CreateMongoObject(type, code, sdata.Body);
					}
					Response(response, HttpStatusCode.OK);
					return true;
				}
				if (sdata.Method == "DELETE" && sdata.IsLike("mongo", "*", "*"))
				{
					string type = sdata.Parts[1];
					string code = ExtractId(sdata.Parts[2]);
					// Deletes the object by collection and extracted id, with the flag set to
					// true.
					DeleteMongoObject(type, code, true);
					Response(response, HttpStatusCode.OK);
					return true;
				}
			}
			else
			{
                // Paths that are not under mongo or mongoExport are matched here against the
                // remaining top-level routes.
                if (sdata.Method == "POST" && sdata.IsLike("mongoMultiPost"))
                {
                    CheckMongoConnection();
                    ProcessMongoMultiPost(sdata.Body);
                    Response(response, HttpStatusCode.OK);
                    return true;
                }
                
                if (sdata.Method == "POST" && sdata.IsLike("mongoPatch"))
                {
                    CheckMongoConnection();
                    ProcessMongoPatch(sdata.Body);
                    Response(response, HttpStatusCode.OK);
                    return true;
                }

                if (sdata.Method == "POST" && sdata.IsLike("mongoBigRequest"))
                {
                    CheckMongoConnection();
                    // The body describes a query too large for a URL; a null result gives 404,
                    // otherwise the reply follows the ETag and format rules of the list routes.
                    string res = ProcessMongoBigRequest(sdata.Body, sdata);
                    if (res == null)
                    {
                        Response(response, HttpStatusCode.NotFound, "", Encoding.UTF8, HttpServer.HttpModules.MimeType.TextPlain);
                    }
                    else
                    {
                        response.AddHeader("ETag", LastTimeStamp.ToString().Replace( ',', '.'));
                        if (sdata.Format == SDataFormat.Any)
                        {
                            Response(response, HttpStatusCode.OK, res, Encoding.GetEncoding(1252), HttpServer.HttpModules.MimeType.ApplicationAny);
                        }
                        else
                        {
                            Response(response, HttpStatusCode.OK, res, Encoding.UTF8, HttpServer.HttpModules.MimeType.Json);
                        }
                    }
                    return true;
                }

                if (sdata.Method == "POST" && sdata.IsLike("mongoMapReduce"))
                {
                    if (ModeExtraction)
                    {
                        Response(response, HttpStatusCode.NotImplemented);
                        return true;
                    }
            
                    CheckMongoConnection();
                    var converter = new JsonToBsonConverter();
                    BsonDocument parametre = null;
                    try
                    {
                        // A body that is not valid JSON gets 400 with "{}".
                        parametre = converter.Parse(sdata.Body) as BsonDocument;
                        
                    }
                    catch
                    {
                        Response(response, HttpStatusCode.BadRequest, "{}", Encoding.UTF8, HttpServer.HttpModules.MimeType.Json);
                        return true;
                    }
                    // Collection, Map, Reduce and TargetClass are read with the BsonDocument
                    // indexer, which throws when one is missing; nothing here catches it. A null
                    // result means the map-reduce failed and is answered with 400.
                    string res = ExecuteMapReduce(parametre["Collection"].AsString, parametre["Map"].AsString, parametre["Reduce"].AsString, parametre["TargetClass"].AsString);
                    if (res == null)
                    {
                        Response(response, HttpStatusCode.BadRequest, "{}", Encoding.UTF8, HttpServer.HttpModules.MimeType.Json);
                        return true;
                    }
                    Response(response, HttpStatusCode.OK, res, Encoding.UTF8, HttpServer.HttpModules.MimeType.Json);
                    return true;
                }

                if (sdata.Method == "POST" && sdata.IsLike("mongoAggregate"))
                {
                    if (ModeExtraction)
                    {
                        Response(response, HttpStatusCode.NotImplemented);
                        return true;
                    }
            
                    CheckMongoConnection();
                    var converter = new JsonToBsonConverter();
                    BsonDocument parametre = null;
                    try
                    {
                        parametre = converter.Parse(sdata.Body) as BsonDocument;

                    }
                    catch
                    {
                        Response(response, HttpStatusCode.BadRequest, "{}", Encoding.UTF8, HttpServer.HttpModules.MimeType.Json);
                        return true;
                    }
                    // Collection, Match and Group must all be present as strings; as with
                    // map-reduce, a null result gives 400.
                    string res = ExecuteAggregate(parametre["Collection"].AsString, parametre["Match"].AsString, parametre["Group"].AsString);
                    if (res == null)
                    {
                        Response(response, HttpStatusCode.BadRequest, "{}", Encoding.UTF8, HttpServer.HttpModules.MimeType.Json);
                        return true;
                    }
                    Response(response, HttpStatusCode.OK, res, Encoding.UTF8, HttpServer.HttpModules.MimeType.Json);
                    return true;
                }



                if (sdata.Method == "GET" && sdata.IsLike("sdata", "coala", "contacts", "personnes()"))
				{
					// The person is returned as JSON at the SData date.
					string codePersonne = ExtractId(sdata.Ids["personnes"]);
					string result = GetPersonne(codePersonne, sdata.Date);
					Response(response, HttpStatusCode.OK, result, Encoding.UTF8, HttpServer.HttpModules.MimeType.Json);
                    return true;
				}
				if (sdata.Method == "PUT" && sdata.IsLike("sdata", "coala", "contacts", "personnes()"))
				{
					CheckMongoConnection();
					string codePersonne = ExtractId(sdata.Ids["personnes"]);
					UpdateMongoObject("Personne", codePersonne, sdata.Body);
					Response(response, HttpStatusCode.OK);
                    return true;
				}
				if (sdata.Method == "GET" && sdata.IsLike("sdata", "coala", "dossiers()", "roles"))
				{
					CheckMongoConnection();
					string codeDossier = sdata.Ids["dossiers"];
					// Roles of one dossier are returned with the requested includes, where filter
					// and date.
					string result = GetRoles(codeDossier, sdata.Includes, sdata.WhereExpression, sdata.Date);
					Response(response, HttpStatusCode.OK, result, Encoding.UTF8, HttpServer.HttpModules.MimeType.Json);
                    return true;
				}
				if (sdata.Method == "POST" && sdata.IsLike("sdata", "coala", "rolesMultiDossiers"))
				{
					CheckMongoConnection();
					string body = sdata.Body;
					// The body lists the dossiers whose roles are wanted.
					string result = GetRolesMultiDossiers(body, sdata.Includes, sdata.WhereExpression, sdata.Date);
					Response(response, HttpStatusCode.OK, result, Encoding.UTF8, HttpServer.HttpModules.MimeType.Json);
                    return true;
				}
				if (sdata.Method == "GET" && sdata.IsLike("sdata", "coala", "dossiers()", "roles", "$service", "extract"))
				{
					CheckMongoConnection();
					string codeDossier = sdata.Ids["dossiers"];
					bool avecSocial = true;
					if (sdata.Parameters.ContainsKey("avecSocial"))
					{
						// avecSocial defaults to true and is turned off only by "false" in any
						// letter case; compress is enabled only by "true" in any letter case.
						avecSocial = sdata.Parameters["avecSocial"].ToLower() != "false";
					}
					string result = ExtractRolesAndPersonnes(codeDossier, avecSocial);
					response.Compress = sdata.Parameters.ContainsKey("compress") &&
					                    sdata.Parameters["compress"].ToLower() == "true";
					
					// A null extract is replaced by an empty string before RepairBadEncoding, so
					// the reply is always a 200 with a string body.
					result = RepairBadEncoding(result ?? "");

					Response(response, HttpStatusCode.OK, result, Encoding.UTF8, HttpServer.HttpModules.MimeType.Json);
                    return true;
				}
				if (sdata.Method == "POST" && sdata.IsLike("sdata", "coala", "dossiers()", "roles", "$service", "import"))
				{
					CheckMongoConnection();
                    string json = sdata.Body;
                    bool containsStrangeChar = false;

                    foreach (char c in json)
                    {
                        if (c == 'é' || c == 'ô') // Un caractère accentué lisible indique un encoding correct
                            break;
                        if (c == '\uFFFD') // Un "replacement character" indique une erreur d'encoding
                        {
                            containsStrangeChar = true;
                            break;
                        }
                    }
                    
                    if (containsStrangeChar)
                    {
                        // On a decoding error, the raw body bytes are decoded again as code page
                        // 1252 before the contacts are imported.
                        json = Encoding.GetEncoding(1252).GetString(sdata.BodyBytes);
                    }
                    ReImportContacts(json);
					Response(response, HttpStatusCode.OK);
                    return true;
				}

				// The Role class description is returned for any HTTP method on this path.
				if (sdata.IsLike("sdata", "coala", "dossiers()", "roles", "$schema"))
				{
					var schema = GenererDescriptionClasse("Role");
					Response(response, HttpStatusCode.OK, schema, Encoding.UTF8, HttpServer.HttpModules.MimeType.Json);
                    return true;
				}
                
                // Computes all distances for any HTTP method, replying "fin" once done.
                if (sdata.IsLike("distance"))
                {
                    CheckMongoConnection();
                    ComputeAllDistances();
                    Response(response, HttpStatusCode.OK, "fin");
                    return true;
                }

        #region "OGA"
                if (sdata.IsLike("sdata", "coala", "oga"))
                {
                    // An empty or null OGA list gives 404 with an empty body.
                    string result = GetOgaListString();
                    if (string.IsNullOrEmpty(result))
                    {
                        Response(response, HttpStatusCode.NotFound, string.Empty, Encoding.UTF8, HttpServer.HttpModules.MimeType.TextPlain);
                    }
                    else
                    {
                        Response(response, HttpStatusCode.OK, result, Encoding.UTF8, HttpServer.HttpModules.MimeType.Json);
                    }
                    return true;
                }
                if (sdata.IsLike("sdata", "coala", "oga()"))
                {
                    string idOga = sdata.Ids["oga"];
                    // An empty oga() id is rejected with 400, and an id with no result gives 404.
                    if (string.IsNullOrEmpty(idOga))
                    {
                        Response(response, HttpStatusCode.BadRequest, string.Empty, Encoding.UTF8, HttpServer.HttpModules.MimeType.TextPlain);
                    }
                    else
                    {
                        string result = GetOga(idOga);
                        if (string.IsNullOrEmpty(result))
                        {
                            Response(response, HttpStatusCode.NotFound, string.Empty, Encoding.UTF8, HttpServer.HttpModules.MimeType.TextPlain);
                        }
                        else
                        {
                            Response(response, HttpStatusCode.OK, result, Encoding.UTF8, HttpServer.HttpModules.MimeType.Json);
                        }
                    }
                    return true;
                }
        #endregion
      }
			// False tells the caller that this module did not handle the request.
			return false;
		}
	}
}
