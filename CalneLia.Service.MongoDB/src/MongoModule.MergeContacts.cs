/*
 * Maintenance routines for contact records in the "coala" MongoDB database, each reporting its
 * progress as text lines in a shared StringBuilder. CheckCertifiedContactsPlanned runs
 * MongoContactsPartiellementVerifies, which flags certified persons whose required fields are
 * missing or empty using the role rules from GetVariablesObligatoires, then writes the report to a
 * file. FusionnerContacts merges several persons into a new copy of a reference person: it
 * flattens the reference with CreatePersonneWithoutHistoryFrom, rewrites role links through
 * GetReferencesForAndChangeWith, then deletes the merged persons. Further helpers look up
 * operating-company roles and read OGA entries from a JSON file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using HttpServer;
using HttpServer.HttpModules;
using HttpServer.Sessions;
using MongoDB.Bson;
using MongoDB.Bson.IO;
using MongoDB.Bson.Serialization;
using MongoDB.Driver;
using MongoDB.Driver.GridFS;
using Newtonsoft.Json;
using CalneLia.Exceptions;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.Core.Json;
using CalneLia.Kernel.Model.Common;
using CalneLia.Service.Core.Mongo;
using CalneLia.Service.Linkup;
using LanvaFen.Tools;


namespace CalneLia.Service.MongoDB
{
    public partial class MongoModule : HttpModule
    {
        #region contacts certifies
        /// <summary>
        /// Every Personne with contactCertifie true is rewritten, valid or not, so both flag fields
        /// are always refreshed. Only invalid contacts add a line to sb. Any exception stops the
        /// rest of the scan, and only its stack trace goes into sb; the same builder is returned in
        /// both cases.
        /// </summary>
        private StringBuilder MongoContactsPartiellementVerifies(StringBuilder sb)
        {
            
            try
            {
                // Keys have the form "|role|", so rolesPredefinis must hold exactly that string,
                // bars included, to pick up a rule list. Contacts whose role has no entry stay
                // valid.
                Hashtable variablesObligatoires = GetVariablesObligatoires();
                FilterDefinition<BsonDocument> filter = Builders<BsonDocument>.Filter.Eq("contactCertifie", BsonBoolean.True);

				using (CoalaUpgradeableReadLock l = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
					foreach (BsonDocument objet in Server.MongoDbServer.Connector.GetRegularClient(l)
                        .GetDatabase("coala")
                        .GetCollection<BsonDocument>("Personne")
                        .Find(filter).ToEnumerable())
                    {
                        bool valide = true;
                        string raison = string.Empty;
                        string rolesPredefinis;

                        if (objet.Contains("rolesPredefinis") && objet["rolesPredefinis"] != BsonNull.Value)
                        {
                            rolesPredefinis = objet["rolesPredefinis"].ToString();
                            if (!string.IsNullOrEmpty(rolesPredefinis) && variablesObligatoires.ContainsKey(rolesPredefinis))
                            {
                                foreach (string s in (ArrayList)variablesObligatoires[rolesPredefinis])
                                {
                                    // A field holding BsonNull counts as absent and is reported as
                                    // "non renseigné". A field that is present but renders as an
                                    // empty string is reported as "n'a pas de valeur".
                                    if (objet.Contains(s) && objet[s] != BsonNull.Value)
                                    {
                                        if (string.IsNullOrEmpty(objet[s].ToString()))
                                        {
                                            valide = false;
                                            raison = raison + s + " n'a pas de valeur." + Environment.NewLine;
                                        }
                                    }
                                    else
                                    {
                                        valide = false;
                                        raison = raison + s + " non renseigné." + Environment.NewLine;
                                    }
                                }
                            }
                        }                      

                        // The id is saved before _id is removed so the $set carries only the other
                        // fields while the filter still targets the same document. A non-ObjectId
                        // _id makes ObjectId.Parse throw, which ends the whole scan.
                        string id = objet["_id"].ToString();
                        objet.Remove("_id");
                        // The flag is the inverse of valide. A contact missing one required field
                        // gets true, plus one reason line per failing field.
                        objet["contactPartiellementCertifie"] = valide ? BsonBoolean.False : BsonBoolean.True;
                        objet["contactPartiellementCertifieRaison"] = valide ? string.Empty : raison;

                        UpdateTimeStamp(objet);

                        FilterDefinition<BsonDocument> filterPourUpdate = Builders<BsonDocument>.Filter.Eq("_id", ObjectId.Parse(id));
                        BsonDocument objetPourUpdate = new BsonDocument { { "$set", objet } };
                        UpdateOptions upsert = new UpdateOptions { IsUpsert = true };
                        Server.MongoDbServer.Connector.GetRegularClient(l)
                            .GetDatabase("coala")
                            .GetCollection<BsonDocument>("Personne")
                            .UpdateOne(filterPourUpdate, objetPourUpdate, upsert);

                        if(!valide)
                        sb.AppendLine("Contact modifié (Partiellement vérifié) (" + id + ") "
                                     + (objet.Contains("fullName") ? objet["fullName"] : BsonValue.Create("")));
                    }

                return sb;
            }
            catch (Exception e)
            {
                sb.AppendLine("Erreur : " + e.StackTrace);
                return sb;
            }
        }

        /// <summary>
        /// recuperer les roles predefinis disponibles
        /// </summary>
        /// <returns>une liste de role</returns>
        private Hashtable GetVariablesObligatoires()
        {
            Hashtable htListes = new Hashtable();
            string filename;

            // A file in the local tree replaces the global one, because it is checked second and
            // overwrites filename. If neither exists, an empty table is returned and no contact is
            // ever invalidated.
            string localFileName = ConfigurerCoala.configurerCoalaClass._RepertoireSite() + "\\local\\modeles\\contacts\\rolesVariablesObligatoires.json";
            string globalFileName = ConfigurerCoala.configurerCoalaClass._RepertoireSite() + "\\global\\modeles\\contacts\\rolesVariablesObligatoires.json";

            filename = null;
            if (CoalaFilename.FileExists(globalFileName))
            {
                filename = globalFileName;
            }

            if (CoalaFilename.FileExists(localFileName))
            {
                filename = localFileName;
            }

            if (string.IsNullOrEmpty(filename))
            {
                return htListes;
            }

            string json = File.ReadAllText(filename, Encoding.UTF8);

            JSONAbstract jsONAbstract = (new JSONReader
            {
                _Stream = new CoalaReadStream(json)
            }).Parse();

            // The expected shape is an array of {"role": R, "variables": [{"Name": N}, ...]}. For
            // example, role "A" with Names "x" and "y" yields key "|A|" mapped to an ArrayList of
            // "x" and "y". Entries lacking role or variables are skipped, and variables without
            // Name are left out of the list.
            if (jsONAbstract is JSONArray)
            {
                ArrayList arrayList;
                foreach (JSONObject item in ((JSONArray)jsONAbstract)._Array)
                {
                    arrayList = new ArrayList();
                    if (item.Pairs.Contains("role") &&
                        item.Pairs.Contains("variables"))
                    {
                        foreach (JSONObject j in ((JSONArray)item.Pairs["variables"])._Array)
                        {
                            if (j.Pairs.Contains("Name"))
                            {
                                arrayList.Add(((JSONString)j.Pairs["Name"])._String);
                            }
                        }

                        // Hashtable.Add throws if the same role appears twice in the file.
                        htListes.Add("|" + ((JSONString)item.Pairs["role"])._String + "|", arrayList);
                    } 
                }
            }
            return htListes;
        }
                      
        /// <summary>
        /// Returns null when aGroupName is null or empty, or when GetMongoListCore returns null.
        /// Otherwise it returns the list serialized with ToJson.
        /// </summary>
        private string GetCompanies(string aGroupName)
        {
            FilterDefinition<BsonDocument> typeFilter, nameFilter, filter;
            List<BsonDocument> companies;
            string ret = null;

            if (!string.IsNullOrEmpty(aGroupName))
            {
                typeFilter = Builders<BsonDocument>.Filter.Eq("type", operatingCompanyType);
                // The name is wrapped in % like a LIKE pattern and converted to a regex, and the
                // "i" option makes the externalId match case-insensitive.
                nameFilter = Builders<BsonDocument>.Filter.Regex("externalId", new BsonRegularExpression(MongoQueryBuilder<BsonDocument>.ConvertLikeToRegEx("%" + aGroupName + "%"), "i"));
                filter = typeFilter & nameFilter;

                companies = GetMongoListCore(
                                   "Role", filter, null, GetEndOfMonth(), 0, null,
                                   new List<string> { "personne" },
                                   new List<string> { "externalId", "idEtablissement", "personne.siret", "personne.nomDossier", "personne.raisonSociale" });

                if (companies != null)
                    ret = companies.ToJson();
            }
            return ret;
        }

        public List<BsonDocument> GetCompaniesWithoutDuplicatesOld(string id)
        {
            // Ne on estEntite also matches roles that have no estEntite field at all. Exists
            // requires externalId to be present.
            FilterDefinition<BsonDocument> filter = Builders<BsonDocument>.Filter.Eq("type", operatingCompanyType) & Builders<BsonDocument>.Filter.Eq("idEtablissement", id) & Builders<BsonDocument>.Filter.Ne("estEntite", BsonBoolean.True) & Builders<BsonDocument>.Filter.Exists("externalId", true);

            // The date passed is midnight of the last day of the current month. DaysInMonth gives
            // 28, 29, 30 or 31, so in a 30-day month it is day 30.
            return GetMongoListCore("Role", filter, null, new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.DaysInMonth(DateTime.Today.Year, DateTime.Today.Month)), 0, null, new List<string> { "personne" });
        }

        public List<BsonDocument> GetCompaniesByIds(List<string> ids)
        {
            // Same criteria as the single-id lookup, but idEtablissement may be any of the ids. An
            // empty list matches no role.
            FilterDefinition<BsonDocument> filter = Builders<BsonDocument>.Filter.Eq("type", operatingCompanyType) & Builders<BsonDocument>.Filter.In("idEtablissement", ids) & Builders<BsonDocument>.Filter.Ne("estEntite", BsonBoolean.True) & Builders<BsonDocument>.Filter.Exists("externalId", true);

            return GetMongoListCore("Role", filter, null, new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.DaysInMonth(DateTime.Today.Year, DateTime.Today.Month)), 0, null, new List<string> { "personne" });
        }

        /// <summary>
        /// Returns the new person's id, or null when the reference id is empty, the list is null,
        /// the reference is not found, or any step throws. Only roles whose type equals unRole are
        /// relinked. The reference person itself is deleted only if it also appears in
        /// contactsAFusionner.
        /// </summary>
        private string FusionnerContacts(StringBuilder sb, string contactDeReference, BsonArray contactsAFusionner, string unRole)
        {
            try
            {
                sb.Append("Debut Fusion " + DateTime.Now);
                if (string.IsNullOrEmpty(contactDeReference))
                {
                    return null;
                }
                if (contactsAFusionner == null)
                {
                    return null;
                }
                FilterDefinition<BsonDocument> personnesContactReferenceFilter = Builders<BsonDocument>.Filter.Eq("_id", global::MongoDB.Bson.ObjectId.Parse(contactDeReference));

                BsonDocument personnesContactReference;
                using (CoalaUpgradeableReadLock l = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
                    personnesContactReference = Server.MongoDbServer.Connector.GetRegularClient(l)
                        .GetDatabase("coala")
                        .GetCollection<BsonDocument>("Personne")
                        .Find(personnesContactReferenceFilter).FirstOrDefault();

                if (personnesContactReference == null)
                {
                    sb.AppendLine("Impossible de retrouver une personne avec l'_id suivant " + contactDeReference);
                    return null;
                }

                // The copy gets a freshly generated id instead of reusing the reference's, so the
                // reference record stays untouched by the creation.
                BsonDocument newPersonneFrom = CreatePersonneWithoutHistoryFrom(personnesContactReference);
                newPersonneFrom.Remove("_id");

            
                string personneIdNouveauContact = global::MongoDB.Bson.ObjectId.GenerateNewId().ToString();
                CreateMongoObject("Personne", personneIdNouveauContact, newPersonneFrom);
				
				sb.AppendLine("Création de la personne dupliquée (" + personneIdNouveauContact + ")");

                // The URL form matches what GetReferencesForAndChangeWith strips off when
                // comparing, so later merges can recognise links to this person.
                string newUrl = "/mongo/Personne/" + personneIdNouveauContact;

                FilterDefinition<BsonDocument> roleFilter = Builders<BsonDocument>.Filter.Eq("type", unRole);
				
				using (CoalaUpgradeableReadLock l = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
				{
					MongoClient regularClient = Server.MongoDbServer.Connector.GetRegularClient(l);
					
					List<BsonDocument> listReferences = regularClient
                        .GetDatabase("coala")
                        .GetCollection<BsonDocument>("Role")
                        .Find(roleFilter).ToList();

					//boucle sur les objets des colls pour modifier les anciennes references
					GetReferencesForAndChangeWith(sb, contactsAFusionner, listReferences, newUrl);

					// Supprimer les personnes merge
					foreach (string item in contactsAFusionner)
					{
						// Each element of contactsAFusionner is read as a string and parsed as an
						// ObjectId. Ids that no longer exist are skipped silently, without a log
						// line.
						FilterDefinition<BsonDocument> persFilter = Builders<BsonDocument>.Filter.Eq("_id", global::MongoDB.Bson.ObjectId.Parse(item));
						BsonDocument personneCurrentDuplicated = regularClient
							.GetDatabase("coala")
							.GetCollection<BsonDocument>("Personne")
							.Find(persFilter).FirstOrDefault();

						if (personneCurrentDuplicated != null)
						{
							sb.AppendLine("Suppression de la personne " + item);
							DeleteMongoObject("Personne", item, false);
						}
					}

					sb.Append("Fin Fusion " + DateTime.Now);
					return personneIdNouveauContact;
				}
            }
            catch (Exception e)
            {
                sb.AppendLine("Erreur : " + e.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Each role is searched at its top level and then down the chain of nested _old documents.
        /// A personne value of "/mongo/Personne/abc" is compared as "abc" against the merge list,
        /// and every matching level is set to newUrl.
        /// </summary>
        private void GetReferencesForAndChangeWith(StringBuilder sb, BsonArray lstContactsAFusionner, List<BsonDocument> roles, string newUrl)
        {
            BsonDocument currentDoc;
            string id;
            bool isEdited;

            List<global::MongoDB.Bson.BsonDocument> editedObjects = new List<BsonDocument>();
            foreach (BsonDocument role in roles)
            {
                currentDoc = role;
                isEdited = false;

                if (currentDoc.Contains("_id"))
                {
                    id = currentDoc["_id"].ToString();
                    // The walk ends when a level has no _old, or when _old is not a document,
                    // since the as cast then yields null.
                    while (currentDoc != null)
                    {
                        if (currentDoc.Contains("personne"))
                        {
                            if (currentDoc["personne"] is BsonString)
                            {
                                string currentValue = ((BsonString)currentDoc["personne"]).AsString;
                                string idToCompare = currentValue.Replace("/mongo/Personne/", "");
                                // The string id is converted to a BsonString for the comparison,
                                // so it only matches string elements of the array.
                                if (lstContactsAFusionner.Contains(idToCompare))
                                {
                                    sb.AppendLine("Modification du rôle " + id + " : Ancien " + currentValue + " - Nouveau " + newUrl);
                                    currentDoc["personne"] = newUrl;
                                    isEdited = true;
                                }
                            }
                        }

                        if (currentDoc.Contains("_old"))
                        {
                            currentDoc = currentDoc["_old"] as BsonDocument;
                            continue;
                        }
                        else
                            currentDoc = null;
                    }
                }
                else
                    System.Console.WriteLine("Objet pourri!");

                //on edite le doc en backup
                if (isEdited)
                    editedObjects.Add(role);
            }

			using (CoalaUpgradeableReadLock l = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
			{
				MongoClient regularClient = Server.MongoDbServer.Connector.GetRegularClient(l);

				// Failures are caught per role, so one failing replacement is logged and the loop
				// continues with the remaining roles.
				foreach (BsonDocument item in editedObjects)
				{
					try
					{
						UpdateTimeStamp(item);
						FilterDefinition<BsonDocument> filter = Builders<BsonDocument>.Filter.Eq("_id", item["_id"].AsObjectId);

						// The role is replaced in a single operation; if it fails, the previous
						// version stays in place and only the log records it.
						regularClient.GetDatabase("coala").GetCollection<BsonDocument>("Role").ReplaceOne(filter, item);
					}
					catch (Exception e)
					{
						Write(LogPrio.Error, e.Message + Environment.NewLine + e.StackTrace);
					}
				}
			}
        }

        /// <summary>
        /// The document is walked from the newest level to the oldest, and each field name is kept
        /// from the first level that has it. For example, {nom:"B", _old:{nom:"A", tel:"1"}} gives
        /// nom "B" and tel "1". Values from older versions only fill fields that newer versions
        /// lack.
        /// </summary>
        private BsonDocument CreatePersonneWithoutHistoryFrom(BsonDocument anOther)
        {
            BsonDocument neewDoc = new BsonDocument();
            // These three names are never copied from any level. _historyDate is then added once
            // at the end with a fixed value.
            List<string> excludeContent = new List<string>();
            excludeContent.Add("_id");
            excludeContent.Add("_timestamp");
            excludeContent.Add("_historyDate");

            if (anOther.Contains("_id"))
                while (anOther != null)
                {
                    //on recupere la sucessive et on ajoute les element noin prsent ds la nouvelle persne
                    BsonDocument next;
                    if (anOther.Contains("_old"))
                        next = anOther["_old"] as BsonDocument;
                    else
                        next = null;

                    //inverse sens de tri (du plus recent au plus vieux)
                    foreach (BsonElement element in anOther.Elements)
                    {
                        string name = element.Name;
                        if (!neewDoc.Contains(name) && !excludeContent.Contains(name))
                            neewDoc.Add(element);
                    }

                    anOther = next;
                }
            else
                System.Console.WriteLine("Objet pourri!");

            //on ajoute _historyDate avec la date bidon
            neewDoc.Add("_historyDate", "31/01/2000");

            return neewDoc;
        }

		/// <summary>
		/// Returns the raw text of global\json\oga.json, or null when the file does not exist.
		/// </summary>
		private string GetOgaListString()
		{
			string filename = Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireSite(), "global\\json\\oga.json");

			if (!CoalaFilename.FileExists(filename))
				return null;

			string c = File.ReadAllText(filename);
			return c;
		}

		/// <summary>
		/// Returns null both when the file is missing and when its content does not parse to a JSON
		/// array.
		/// </summary>
		private List<ObjetSData> GetOgaList()
		{
			string filename = Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireSite(), "global\\json\\oga.json");

			if (!CoalaFilename.FileExists(filename))
				return null;
			
			JSONAbstract jsonoga = (new JSONReader { _Stream = CoalaString.ReadStreamOn(File.ReadAllText(filename)) }).Parse();
			
			if (jsonoga is JSONArray)
			{
				return ObjetSData.objetSDataClass._FromJSONArray_cluster_(true, (JSONArray)jsonoga, null).Cast<ObjetSData>().ToList();
			}
			return null;
		}

		/// <summary>
		/// Returns the JSON of the first entry whose numeroNational equals code, or null. The ?.
		/// operator makes a missing or non-array file give null instead of throwing.
		/// </summary>
		private string GetOga(string code)
		{
			ObjetSData oga = GetOgaList()?
				.Where(o => ((ObjetGOO)o).Valeurs != null &&
					        ((ObjetGOO)o).Valeurs.ContainsKey("numeroNational") &&
					        IsEqualOgaCode(((ObjetGOO)o).Valeurs["numeroNational"], code))
				.FirstOrDefault();

			if (oga == null)
				return null;

			return ((ObjetGOO)oga).ToJson().ToString();
		}

		private bool IsEqualOgaCode(object num, string code)
		{
			// numeroNational may be a plain string or a Historique, in which case its latest value
			// is used. Any other type, or an empty value, never matches. The comparison ignores
			// case.
			string str = num as string ?? (num as Historique)?.DerniereValeur() as string;
			return !string.IsNullOrEmpty(str) && string.Compare(str, code, true) == 0;
		}

		/// <summary>
		/// Runs on a separate MongoModule built over the same Server. Errors from the verification
		/// itself are written into the report by MongoContactsPartiellementVerifies. Failures here,
		/// such as a failed connection check or a missing local\contacts directory, only reach the
		/// server log.
		/// </summary>
		public void CheckCertifiedContactsPlanned()
        {
            Server.LogInformation("Vérification des contacts vérifiés à " + DateTime.Now.ToShortDateString());
            MongoModule m = new MongoModule(Server);

            try
            {
                m.CheckMongoConnection();

                StringBuilder sb;
                string repertoire;
                DateTime now = DateTime.Now;
                string filename;

                // Initialisation des variables
                sb = new StringBuilder();
                sb.AppendLine("Vérification des contacts vérifiés");

                //VerificationContactsVerifies
                m.MongoContactsPartiellementVerifies(sb);

                sb.AppendLine("Fin vérification");

                // Ecriture du log
                repertoire = Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireSite(), "local\\contacts");
                now = DateTime.Now;
                // The date parts are not zero-padded, so month 1 with day 12 and month 11 with day
                // 2 both produce "112". Two runs in the same minute write to the same file.
                filename = string.Format(@"{0}\verif_{1}{2}{3}{4}{5}.txt",
                              repertoire,
                              now.Year, now.Month, now.Day, now.Hour, now.Minute);
                File.WriteAllText(filename, sb.ToString());
            }
            catch (Exception e)
            {
                Server.LogInformation("Erreur Vérification des contacts vérifiés à " + DateTime.Now.ToShortDateString() + " \n" + e.Message + "\n" + e.StackTrace);
            }
        }
        #endregion

		#region Ged dossiers

		private enum CodeErreurGed
    {
        PasDeModuleGed,
        PasDePersonneCorrespondante,
        ErreurDeConvertion,
        PasDeFichierAUploader,
        OK
    };
        
        #endregion
                
      

        private static readonly object localUidLocker = new object();
        private static readonly object lockReintegration = new object();
	}
}
