/*
 * Exports changed contact roles from the "Role" collection into a fresh per-run directory of JSON
 * and photo files, then hands that directory to the LinkUp manager for contact synchronization.
 * SynchronizeToLinkup checks the licence, takes a named mutex, resolves the LinkUp module, the
 * administrator check, the organization id and the last sync timestamp, and refreshes two
 * reference files before querying roles. Each role whose photo or document changed inside the sync
 * window goes through WriteJsonFile, which asks CreateJsonObjects to map the role by its type to
 * one or more JSON objects. The collaborator and administrator builders look up the operating
 * company's siren and contract with further Role queries. The highest timestamp written becomes
 * the next sync point passed to the manager.
 */
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.GridFS;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.Model.Site;
using LanvaFen.Tools;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.IO;
using System.Text;
using HttpServer;
using HttpServer.HttpModules;
using CalneLia.Service.Linkup;
using CalneLia.Service.Ged;

namespace CalneLia.Service.MongoDB
{
	public partial class MongoModule : HttpModule
	{

		/// <summary>
		/// Every precondition failure logs a message and returns without contacting LinkUp for
		/// contacts. Returns inside the try block still run the finally clause, so the mutex is
		/// released on each exit path.
		/// </summary>
		public void SynchronizeToLinkup()
		{
			if (!SiteCoala.siteCoalaClass._LeSite().GestionDesDroits.AAcheteAppli_("LinkUp"))
			{
				Write(LogPrio.Trace, "Pas ce clé LinkUp");
				return;
			}

			// The lock is taken before the try so that the finally clause only unlocks a lock this
			// call actually holds.
			MutexHelper.Lock("synchroLU");
			try
			{
				LinkupModule linkupModule = Server.FindModule("LinkupModule") as LinkupModule;
				if (linkupModule == null)
				{
					Write(LogPrio.Error, "Linkup : Module http non trouvé");
					return;
				}

				// Only a Right result lets the sync continue; a Left carries the reason, which is
				// logged at Info level.
				Either<string, string> linkupCredentials = GetLinkUpAdministrator();
				if (!linkupCredentials.IsRight)
				{
					Write(LogPrio.Info, "Linkup : " + linkupCredentials.Left);
					return;
				}

				string organizationId = GetOrganizationId();
				if (String.IsNullOrEmpty(organizationId))
				{
					Write(LogPrio.Info, "Linkup : Aucune entité activée");
					return;
				}
				//Récupère la date et heure de dernière synchronisation.
				Double previousSyncronizationTimestamp;
				try
				{
					// A manager failure here aborts before any directory or file is created.
					previousSyncronizationTimestamp = linkupModule.Manager.GetSynchronizationTimestamp(organizationId);
				}
				catch (LinkUpManagerException)
				{
					Write(LogPrio.Info, "Linkup : Pas de timestamp. ");
					return;
				}
				FilterDefinition<BsonDocument> filterCollaborators = Builders<BsonDocument>.Filter.Eq("estCollaborateurCabinet", true);
				FilterDefinition<BsonDocument> filterAdmin = Builders<BsonDocument>.Filter.Eq("estAdministrateurCabinet", true);
				FilterDefinition<BsonDocument> filterLinkUpOrg = Builders<BsonDocument>.Filter.Eq("estCabinetActiveLinkUp", true);
				FilterDefinition<BsonDocument> filterLinkUpEtats = Builders<BsonDocument>.Filter.Eq("estDossierActiveLinkUp", true);
				FilterDefinition<BsonDocument> filterLinkUpAdminPme = Builders<BsonDocument>.Filter.Eq("estAdministrateurPme", true);
				FilterDefinition<BsonDocument> filterTypes = Builders<BsonDocument>.Filter.Eq("type", collaboratorOrganizationType);
				// A role is selected if any single flag is true or its type equals
				// collaboratorOrganizationType, so one role can match several branches and is
				// still returned once.
				FilterDefinition<BsonDocument> filter = Builders<BsonDocument>.Filter.Or(filterCollaborators,
																						filterAdmin,
																						filterLinkUpOrg,
																						filterLinkUpEtats,
																						filterTypes,
																				filterLinkUpAdminPme);
				// The "N" format gives 32 hex digits without dashes, so each run writes into its
				// own directory under local\linkup\synchro.
				string repositoryId = Guid.NewGuid().ToString("N");
				// Ce dir contiendra le doc json et l'image
				String syncDirectory = Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireSite(), @"local\linkup\synchro", repositoryId);
				if (!CoalaFilename.DirectoryExists(syncDirectory, false))
				{
					Directory.CreateDirectory(syncDirectory);
				}
				try
				{
					String countriesFilename = Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireSite(), @"local\linkup\data\countries.json");
					// A failure to refresh either reference file stops the run; the sync directory
					// created above stays on disk on this return.
					linkupModule.Manager.UpdateCountriesFile(countriesFilename);
				}
				catch (LinkUpManagerException)
				{
					Write(LogPrio.Info, "Linkup : Pas de mise à jour du fichier countries.json. ");
					return;
				}
				try
				{
					String legalFormsFilename = Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireSite(), @"local\linkup\data\legalForms.json");
					linkupModule.Manager.UpdateLegalFormsFile(legalFormsFilename);
				}
				catch (LinkUpManagerException)
				{
					Write(LogPrio.Info, "Linkup : Pas de mise à jour du fichier legalForms.json. ");
					return;
				}
				// Same query shape as GetSirenOperatingCompany and GetContractOperatingCompany,
				// with the end of the current month and the "personne" name as arguments.
				var bsons = GetMongoListCore("Role",
										 filter,
										 null,
										 GetEndOfMonth(),
										 0,
										 null,
										 new List<String>() { "personne" });
				Double nextSyncronizationTimestamp = 0;
				Boolean contactsSynched = false;
				// Milliseconds since DateTime.MinValue in local time; stored timestamps are
				// compared against it, so they must be on this same scale. Changes stamped at or
				// after this moment fall outside the window and are left for a later run.
				Double currentTimestamp = (DateTime.Now - DateTime.MinValue).TotalMilliseconds;
				foreach (BsonDocument doc in bsons)
				{
					// The id becomes the base name of both the JSON and image files; an ObjectId
					// is rendered as its 24-digit hex string.
					String docFilename = doc["_id"].IsString ? doc["_id"].AsString : (doc["_id"] as BsonObjectId).Value.ToString();
					String jsonFilename = Path.Combine(syncDirectory, docFilename + ".json");
					Boolean imageSynched = false;
					// Roles without an embedded "personne" document are skipped entirely, even if
					// the role itself changed.
					BsonDocument personneDoc = doc.Contains("personne") ? doc["personne"] as BsonDocument : null;
					if (personneDoc != null)
					{
						// image changée?
						if (personneDoc.Contains("photo") && personneDoc["photo"].IsString)
						{
							String imageFilename = personneDoc["photo"].AsString;
							GedModule gedModule = GetGedModule();
							gedModule.AddDefaultMimeTypes();
							GridFSFileInfo gridFSFileInfo = gedModule.SearchFile(@"Photos/" + imageFilename);
							// Entries flagged as directories in GridFS metadata are ignored.
							if (gridFSFileInfo != null && !gridFSFileInfo.Metadata["is_dir"].AsBoolean)
							{
								JToken jToken = gedModule.GetFileInfo(gridFSFileInfo);
								String mimeType = (String)jToken.SelectToken("mime-type");
								if (jToken.SelectToken("timestamp") != null)
								{
									Double timestamp = (Double)jToken.SelectToken("timestamp");
									// The photo window excludes the previous timestamp itself,
									// unlike the document check below, which includes it.
									if (timestamp > previousSyncronizationTimestamp && timestamp < currentTimestamp)
									{
										imageSynched = true;
										contactsSynched = true;
										// The JSON is written before the image, so a role whose
										// photo changed is exported even when no file extension
										// matches its mime type.
										WriteJsonFile(jsonFilename, doc);
										byte[] buffer = gedModule.DownloadFile(@"Photos/" + imageFilename);
										// The extension is found by reverse lookup: the first
										// MimeTypes key whose value equals the photo's mime type.
										// If none matches, no image is written and the next
										// timestamp is not advanced by this photo.
										foreach (var mimeTypeInfo in gedModule.MimeTypes)
										{
											if (mimeTypeInfo.Value == mimeType)
											{
												using (BinaryWriter binaryWriter = new BinaryWriter(File.OpenWrite(Path.Combine(syncDirectory, docFilename + "." + mimeTypeInfo.Key))))
												{
													binaryWriter.Write(buffer);
												}
												// Keeps the latest change seen across all roles as
												// the candidate next sync point.
												nextSyncronizationTimestamp = Math.Max(nextSyncronizationTimestamp, timestamp);
												break;
											}
										}
									}
								}
							}
						}
						// Doc a changé?
						if (!imageSynched && doc.Contains("_timestamp") && personneDoc.Contains("_timestamp")
							&& doc["_timestamp"].IsDouble && personneDoc["_timestamp"].IsDouble)
						{
							// The later of the role and person timestamps counts as the change
							// time; for role 1200 and person 1500 with previous 1400 and current
							// 2000, 1500 is used and the role is exported.
							Double timestamp = Math.Max(doc["_timestamp"].AsDouble, personneDoc["_timestamp"].AsDouble);
							// This branch only runs when the photo branch did not already write
							// the JSON, so a role is never written twice in one run.
							if (timestamp >= previousSyncronizationTimestamp && timestamp < currentTimestamp)
							{
								contactsSynched = true;
								WriteJsonFile(jsonFilename, doc);
								nextSyncronizationTimestamp = Math.Max(nextSyncronizationTimestamp, timestamp);
							}
						}
					}
				}
				if (contactsSynched)
				{
					try
					{
						// Both the new high-water mark and the previous one are handed to the
						// manager along with the directory of exported files.
						linkupModule.Manager.SynchronizeContacts(organizationId,
																 syncDirectory,
																 nextSyncronizationTimestamp,
																 previousSyncronizationTimestamp);
					}
					catch (LinkUpManagerException)
					{
						Write(LogPrio.Error, "Linkup : Echec de synchronisation des contacts.");
						return;
					}
				}
				else
				{
					Write(LogPrio.Info, "LinkUp : Aucun contact modifié, la synchronisation n'a pas été lancée.");
					// Directory.Delete without recursion only removes an empty directory; it is
					// empty here because every file write also sets contactsSynched.
					Directory.Delete(syncDirectory);
				}
			}
			catch (Exception error)
			{
				// Any other exception, including BSON conversion errors on unexpected field types,
				// ends the run with only its message logged.
				Write(LogPrio.Error, error.Message);
			}
			finally
			{
				MutexHelper.Unlock("synchroLU");
			}
		}

		/// <summary>
		/// The first object is written to the given name and later ones get an index suffix, e.g.
		/// "abc.json", "abc_1.json". Null entries are skipped but still consume their index, and a
		/// null or empty list writes nothing.
		/// </summary>
		private void WriteJsonFile(String file, BsonDocument doc)
		{
			List<JObject> jobjects = CreateJsonObjects(doc);
			if (jobjects != null && jobjects.Count > 0)
			{
				for (int i = 0; i < jobjects.Count; i++)
				{
					JObject jobject = jobjects[i];
					if (jobject != null)
					{
						using (StreamWriter sw = new StreamWriter(File.OpenWrite(i == 0 ? file : Path.Combine(Path.GetDirectoryName(file), Path.GetFileNameWithoutExtension(file) + "_" + i.ToString() + ".json")), Encoding.UTF8))
						{
							using (JsonWriter writer = new JsonTextWriter(sw))
							{
								writer.Formatting = Newtonsoft.Json.Formatting.Indented;
								jobject.WriteTo(writer);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Dispatches on the role's "type" string. Returns null when the type is missing, not a
		/// string or unrecognised, or when the single-object builder returns null.
		/// </summary>
		private List<JObject> CreateJsonObjects(BsonDocument doc)
		{
			if (doc.Contains("type") && doc["type"].IsString)
			{
				String docType = doc["type"].AsString;
				if (docType == "Administrateur Pme")
				{
					JObject jobject = CreateOperatingCAdministratorJsonObject(doc);
					if (jobject == null)
					{
						return null;
					}
					return new List<JObject>() { jobject };
				}
				else if (docType == collaboratorType || docType == collaboratorOrganizationType)
				{
					JObject jobject = CreateCollaboratorJsonObject(doc);
					if (jobject == null)
					{
						return null;
					}
					return new List<JObject>() { jobject };
				}
				else if (docType == operatingCompanyType)
				{
					List<JObject> jobjects = new List<JObject>();
					// An operating company yields an organization object when both the entity and
					// active-firm flags are true booleans, and independently an operating-company
					// object when the dossier flag is true; the list may hold two, one or none.
					if (doc.Contains("estEntite") && doc["estEntite"].IsBoolean && doc["estEntite"].AsBoolean
						&& doc.Contains("estCabinetActiveLinkUp") && doc["estCabinetActiveLinkUp"].IsBoolean && doc["estCabinetActiveLinkUp"].AsBoolean)
					{
						JObject jobject = CreateOrganizationJsonObject(doc);
						if (jobject != null)
						{
							jobjects.Add(jobject);
						}
					}
					if (doc.Contains("estDossierActiveLinkUp") && doc["estDossierActiveLinkUp"].IsBoolean && doc["estDossierActiveLinkUp"].AsBoolean)
					{
						JObject jobject = CreateOperatingCompanyJsonObject(doc);
						if (jobject != null)
						{
							jobjects.Add(jobject);
						}
					}
					return jobjects;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns null unless the role embeds a "personne" document with an email; the email
		/// serves as both the LinkUp key and user name.
		/// </summary>
		private JObject CreateOperatingCAdministratorJsonObject(BsonDocument doc)
		{
			if (doc == null)
			{
				return null;
			}
			BsonDocument personneDoc = doc["personne"] as BsonDocument;
			if (personneDoc == null || !personneDoc.Contains("email"))
			{
				return null;
			}
			JObject jobject = new JObject();
			jobject.Add("type", "OperatingCompanyAdministrator");
			jobject.Add("$key", personneDoc["email"].AsString);
			jobject.Add("UserName", personneDoc["email"].AsString);
			jobject.Add("FirstName", personneDoc.Contains("firstName") && personneDoc["firstName"].IsString ? personneDoc["firstName"].AsString : null);
			jobject.Add("Name", personneDoc.Contains("lastName") && personneDoc["lastName"].IsString ? personneDoc["lastName"].AsString : null);
			if (personneDoc.Contains("adresse1") && personneDoc["adresse1"].IsString)
			{
				// The street number, when present, is prefixed with a space, e.g. "12" and "rue X"
				// give "12 rue X".
				jobject.Add("Address1", personneDoc.Contains("numero") ? personneDoc["numero"].AsString + " " + personneDoc["adresse1"].AsString : personneDoc["adresse1"].AsString);
			}
			if (personneDoc.Contains("adresse2") && personneDoc["adresse2"].IsString)
			{
				jobject.Add("Address2", personneDoc["adresse2"].AsString);
			}
			if (personneDoc.Contains("codePostal") && personneDoc["codePostal"].IsString)
			{
				jobject.Add("ZipCode", personneDoc["codePostal"].AsString);
			}
			if (personneDoc.Contains("ville") && personneDoc["ville"].IsString)
			{
				jobject.Add("City", personneDoc["ville"].AsString);
			}
			if (personneDoc.Contains("telephone") && personneDoc["telephone"].IsString)
			{
				jobject.Add("Phone1", personneDoc["telephone"].AsString);
			}
			if (personneDoc.Contains("siteWeb") && personneDoc["siteWeb"].IsString)
			{
				jobject.Add("WebSite", personneDoc["siteWeb"].AsString);
			}
			// Compares the BsonValue with a string through implicit conversion; when reached from
			// CreateJsonObjects this holds, so the siren lookup runs and may add a null value.
			if (doc["type"] == "Administrateur Pme")
			{
				String sirenOperatingCompany = GetSirenOperatingCompany(doc["idEtablissement"]);
				jobject.Add("OperatingCompanySiren", sirenOperatingCompany);
			}
			return jobject;
		}

		/// <summary>
		/// Converts a day/month/year string read with the fr-FR culture into year-month-day under
		/// the target key. Returns false when the field is absent or parsing fails, logging the
		/// error in the latter case, and adds nothing then.
		/// </summary>
		private bool CreateCollaboratorDateTimeParse(BsonDocument doc, JObject right, String attribNameDoc, String attribNameRight)
		{
			bool retVal = false;
			try
			{
				if (doc.Contains(attribNameDoc))
				{
					String dateFormatSrc = "dd/MM/yyyy";
					String dateFormatDest = "yyyy-MM-dd";
					CultureInfo culture = new CultureInfo("fr-FR");
					String dateDebut = DateTime.ParseExact(doc[attribNameDoc].AsString, dateFormatSrc, culture).ToString(dateFormatDest);
					right.Add(attribNameRight, dateDebut);
					retVal = true;
				}
				else
				{
					retVal = false;
				}
			}
			catch (Exception e)
			{
				retVal = false;
				Write(LogPrio.Error, e.Message);
			}
			return retVal;
		}

		/// <summary>
		/// Same person mapping as the administrator builder, plus admin flags for plain
		/// collaborators and a rights block for collaborator-organization roles.
		/// </summary>
		private JObject CreateCollaboratorJsonObject(BsonDocument doc)
		{
			if (doc == null)
			{
				return null;
			}
			BsonDocument personneDoc = doc["personne"] as BsonDocument;
			if (personneDoc == null || !personneDoc.Contains("email"))
			{
				return null;
			}
			bool? isCollaboratorAdmin = null;
			if (doc.Contains("estAdministrateurCabinet") && doc["estAdministrateurCabinet"].IsBoolean)
			{
				isCollaboratorAdmin = doc["estAdministrateurCabinet"].AsBoolean;
			}
			JObject jobject = new JObject();
			jobject.Add("type", "Collaborator");
			jobject.Add("$key", personneDoc["email"].AsString);
			jobject.Add("UserName", personneDoc["email"].AsString);
			// Admin flags are emitted only for roles of another type; a missing or non-boolean
			// flag yields false for both.
			if (doc["type"] != collaboratorOrganizationType)
			{
				jobject.Add("IsAdmin", isCollaboratorAdmin.HasValue && isCollaboratorAdmin.Value);
				jobject.Add("IsAdminDb", isCollaboratorAdmin.HasValue && isCollaboratorAdmin.Value);
			}
			jobject.Add("FirstName", personneDoc.Contains("firstName") && personneDoc["firstName"].IsString ? personneDoc["firstName"].AsString : null);
			jobject.Add("Name", personneDoc.Contains("lastName") && personneDoc["lastName"].IsString ? personneDoc["lastName"].AsString : null);
			if (personneDoc.Contains("adresse1") && personneDoc["adresse1"].IsString)
			{
				jobject.Add("Address1", personneDoc.Contains("numero") ? personneDoc["numero"].AsString + " " + personneDoc["adresse1"].AsString : personneDoc["adresse1"].AsString);
			}
			if (personneDoc.Contains("adresse2") && personneDoc["adresse2"].IsString)
			{
				jobject.Add("Address2", personneDoc["adresse2"].AsString);
			}
			if (personneDoc.Contains("codePostal") && personneDoc["codePostal"].IsString)
			{
				jobject.Add("ZipCode", personneDoc["codePostal"].AsString);
			}
			if (personneDoc.Contains("ville") && personneDoc["ville"].IsString)
			{
				jobject.Add("City", personneDoc["ville"].AsString);
			}
			if (personneDoc.Contains("telephone") && personneDoc["telephone"].IsString)
			{
				jobject.Add("Phone1", personneDoc["telephone"].AsString);
			}
			if (personneDoc.Contains("siteWeb") && personneDoc["siteWeb"].IsString)
			{
				jobject.Add("WebSite", personneDoc["siteWeb"].AsString);
			}
			// The rights block is built only when the linked operating company's siren is found;
			// otherwise the collaborator is exported without rights.
			if (doc["type"] == collaboratorOrganizationType)
			{
				String sirenOperatingCompany = GetSirenOperatingCompany(doc["idEtablissement"]);
				if (!String.IsNullOrEmpty(sirenOperatingCompany))
				{
					JObject serviceObject = new JObject();
					JObject roleRight = new JObject();
					JArray roleSet = new JArray();
					// A second Role query for the same establishment decides which rights layout
					// applies.
					String etablissementType = GetContractOperatingCompany(doc["idEtablissement"]);
					serviceObject.Add("$key", sirenOperatingCompany);
					if (doc.Contains("fonctionLinkUp"))
					{
						serviceObject.Add("function", doc["fonctionLinkUp"].AsString);
					}
					// For an ADVANCED contract, each of the Gestion, Juridique and Social
					// categories is included only when its role field exists and its start date
					// parses; the end date is optional.
					if (etablissementType == "ADVANCED")
					{
						bool isValid = false;
						if (doc.Contains("droitsGestion"))
						{
							isValid = true;
							roleRight.Add("category", "Gestion");
							roleRight.Add("role", doc["droitsGestion"].AsString);
							// isValid is reset to true for each category, so a bad start date only
							// drops that category.
							if (!CreateCollaboratorDateTimeParse(doc, roleRight, "dateDebutGestion", "dateDebut"))
								isValid = false;
							CreateCollaboratorDateTimeParse(doc, roleRight, "dateFinGestion", "dateFin");
							if (isValid)
							{
								roleSet.Add(roleRight);
							}
						}
						if (doc.Contains("droitsJuridique"))
						{
							isValid = true;
							// A new object per category keeps the ones already added to roleSet
							// unchanged.
							roleRight = new JObject();
							roleRight.Add("category", "Juridique");
							roleRight.Add("role", doc["droitsJuridique"].AsString);
							if (!CreateCollaboratorDateTimeParse(doc, roleRight , "dateDebutJuridique", "dateDebut"))
								isValid = false;
							CreateCollaboratorDateTimeParse(doc, roleRight, "dateFinJuridique", "dateFin");
							if (isValid)
							{
								roleSet.Add(roleRight);
							}
						}
						if (doc.Contains("droitsSocial"))
						{
							isValid = true;
							roleRight = new JObject();
							roleRight.Add("category", "Social");
							roleRight.Add("role", doc["droitsSocial"].AsString);
							if (!CreateCollaboratorDateTimeParse(doc, roleRight, "dateDebutSocial", "dateDebut"))
								isValid = false;
							CreateCollaboratorDateTimeParse(doc, roleRight, "dateFinSocial", "dateFin");
							if (isValid)
							{
								roleSet.Add(roleRight);
							}
						}
						// With no valid category, the whole collaborator is dropped and no file is
						// written for it.
						if (roleSet.Count == 0)
						{
							return null;
						}
					}
					else
					{
						// Au moins les donnees de base
						roleRight.Add("category", "Exchange");
						// Any other contract value, including null, requires an Exchange role and
						// a parsable start date; missing either drops the collaborator.
						if (doc.Contains("droitsExchange"))
						{
							roleRight.Add("role", doc["droitsExchange"].AsString);
						}
						else
						{
							return null;
						}
						if (!CreateCollaboratorDateTimeParse(doc, roleRight, "dateDebutExchange", "dateDebut"))
						{
							return null;
						}
						CreateCollaboratorDateTimeParse(doc, roleRight, "dateFinExchange", "dateFin");
						roleSet.Add(roleRight);
					}
					serviceObject.Add("roleSet", roleSet);
					jobject.Add("$rights", serviceObject);
				}
			}
			return jobject;
		}

		/// <summary>
		/// Midnight at the start of the last day of the current local month; a 30-day month gives
		/// day 30 at 00:00.
		/// </summary>
		private DateTime GetEndOfMonth()
		{
			DateTime dt = DateTime.Now;
			return new DateTime(dt.Year, dt.Month, DateTime.DaysInMonth(dt.Year, dt.Month));
		}

		/// <summary>
		/// Returns the siren from the embedded person of the operating-company role sharing this
		/// idEtablissement, only when exactly one such role is found; otherwise null.
		/// </summary>
		private String GetSirenOperatingCompany(BsonValue bsonValue)
		{
			String siren = null;
			if (!String.IsNullOrEmpty(bsonValue.AsString))
			{
				FilterDefinition<BsonDocument> filterLinkUpOperatingCompany = Builders<BsonDocument>.Filter.Eq("type", operatingCompanyType)
																			   & Builders<BsonDocument>.Filter.Eq("idEtablissement", bsonValue.AsString);
				var bsons = GetMongoListCore("Role",
										 filterLinkUpOperatingCompany,
										 null,
										 GetEndOfMonth(),
										 0,
										 null,
										 new List<String>() { "personne" });
				if (bsons.Count == 1)
				{
					BsonDocument doc = bsons[0];
					if (doc.Contains("personne") && doc["personne"].IsBsonDocument)
					{
						BsonDocument docPersonne = doc["personne"].AsBsonDocument;
						if (docPersonne.Contains("siren"))
						{
							siren = docPersonne["siren"].AsString;
						}
					}
				}
			}
			return siren;
		}

		/// <summary>
		/// Runs the same query as the siren lookup but reads "typeContrat" from the role itself;
		/// null unless exactly one match carries it.
		/// </summary>
		private String GetContractOperatingCompany(BsonValue bsonValue)
		{
			String contract = null;
			if (!String.IsNullOrEmpty(bsonValue.AsString))
			{
				FilterDefinition<BsonDocument> filterLinkUpOperatingCompany = Builders<BsonDocument>.Filter.Eq("type", operatingCompanyType)
																			   & Builders<BsonDocument>.Filter.Eq("idEtablissement", bsonValue.AsString);
				var bsons = GetMongoListCore("Role",
										 filterLinkUpOperatingCompany,
										 null,
										 GetEndOfMonth(),
										 0,
										 null,
										 new List<String>() { "personne" });
				if (bsons.Count == 1)
				{
					BsonDocument doc = bsons[0];
					if (doc.Contains("typeContrat"))
					{
						contract = doc["typeContrat"].AsString;
					}
				}
			}
			return contract;
		}
	}
}
