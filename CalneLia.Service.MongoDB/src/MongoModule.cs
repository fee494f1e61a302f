using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using HttpServer;
using HttpServer.HttpModules;
using MongoDB.Bson;
using MongoDB.Driver;
using CalneLia.Exceptions;
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Database.Sos;
using CalneLia.Kernel.Model.Site;
using CalneLia.Service.Core.Mongo;
using CalneLia.Service.Core.Server;
using LanvaFen.Tools;

namespace CalneLia.Service.MongoDB
{
	public partial class MongoModule : HttpModule
	{
		#region Attributs

		public CoalaHttpServerLogWriter LogWriter;

		private readonly object semaphore = new object();
		private double lastTimeStamp = double.MinValue;

		private string localUid;

		private FileSystemWatcher extractionWatcher;
		private bool? droitsAutocomplete;

		private const string collaboratorType = "Collaborateur";
		private const string collaboratorOrganizationType = "Collaborateur Cabinet";
		private const string operatingCompanyType = "Dossier";
		#endregion

		#region Methods

		/// <summary>
		/// Creates a root account in the admin database, using the regular client under the regular
		/// lock. If the server rejects the command with a MongoCommandException, the method logs it
		/// and still returns true. Any other exception returns false. The first log call sits
		/// outside the try, so LogWriter must be assigned before this runs.
		/// </summary>
		public bool CreateMongoDbAdmin()
		{
			LogWriter.LogInformation("Going to CreateMongoDbAdmin");
			try
			{
				using (CoalaUpgradeableReadLock regularLock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
				{
					// The admin password is not stored in clear here; it comes from decoding a
					// configured constant through the key generator.
					string password = ((GenerateurDeCles)GenerateurDeCles.generateurDeClesClass.NewInstance()).Decode_(CoalaConstants.MONGODB_ADMIN_PASSWORD);
					IMongoDatabase adminDatabase = Server.MongoDbServer.Connector.GetRegularClient(regularLock).GetDatabase("admin");
					var request = new BsonDocument
								  {
									  {"createUser", CoalaConstants.MONGODB_ADMIN},
									  {"pwd", password},
									  {"roles", new BsonArray{"root"}}
								  };
					var result = adminDatabase.RunCommand<BsonDocument>(request);
					LogWriter.LogInformation($"CreateMongoDbAdmin - result : {result}");
				}
				return true;
			}
			catch (MongoCommandException ex)
			{
				LogWriter.LogInformation($"CreateMongoDbAdmin {ex.ErrorMessage} - {ex.StackTrace}");
				return true;
			}
			catch (Exception ex)
			{
				LogWriter.LogInformation($"CreateMongoDbAdmin {ex.Message} - {ex.StackTrace}");
				return false;
			}
		}

		/// <summary>
		/// Creates the application account with readWrite on the coala, ged and admin databases,
		/// using the admin client under the admin lock. A MongoCommandException still returns true,
		/// but in that case the generated password is never written to the config.
		/// </summary>
		public bool CreateMongoDbUser()
		{
			LogWriter.LogInformation("Going to CreateMongoDbUser");
			try
			{
				string password = new PasswordGenerator(8, 10, 2, 2, 2, 1, null).Generate();
				using (CoalaUpgradeableReadLock adminLock = new CoalaUpgradeableReadLock(MongoDbConnector.AdminLock))
				{
					IMongoDatabase adminDatabase = Server.MongoDbServer.Connector.GetAdminClient(adminLock).GetDatabase("admin");
					var request = new BsonDocument
								  {
									  {"createUser", CoalaConstants.MONGODB_USERNAME},
									  {"pwd", password},
									  {"roles", new BsonArray
												{
													new BsonDocument
													{
														{"role", "readWrite"},
														{"db", "coala"}
													},
													new BsonDocument
													{
														{"role", "readWrite"},
														{"db", "ged"}
													},
													new BsonDocument
													{
														{"role", "readWrite"},
														{"db", "admin"}
													}
												}
									  }
								  };
					var result = adminDatabase.RunCommand<BsonDocument>(request);
					LogWriter.LogInformation($"CreateMongoDbUser - result2 : {result}");
					// The config takes the new password only after RunCommand has returned, so a
					// failed creation leaves the stored credentials as they were.
					Server.MongoDbServer.Config.UserPassword = password;
				}
				return true;
			}
			catch (MongoCommandException ex)
			{
				LogWriter.LogInformation($"CreateMongoDbUser {ex.ErrorMessage} - {ex.StackTrace}");
				return true;
			}
			catch (Exception ex)
			{
				LogWriter.LogInformation($"CreateMongoDbUser {ex.Message} - {ex.StackTrace}");
				return false;
			}
		}

		/// <summary>
		/// Exceptions from RunCommand are not caught and reach the caller. A null password is sent
		/// to the server as an empty string.
		/// </summary>
		public bool ChangeUserPassword(string newPassword)
		{
			if (!Server.MongoDbServer.Config.MongoAuthEnabled) throw new CoalaMongoDBException("Change Mongo User password request is only available when MongoDB authentication is enabled");
			var request = new BsonDocument
						  {
							  {"updateUser", CoalaConstants.MONGODB_USERNAME},
							  {"pwd", newPassword ?? string.Empty}
						  };
			using (CoalaUpgradeableReadLock adminLock = new CoalaUpgradeableReadLock(MongoDbConnector.AdminLock))
			{
				IMongoDatabase adminDatabase = Server.MongoDbServer.Connector.GetAdminClient(adminLock).GetDatabase("admin");
				var result = adminDatabase.RunCommand<BsonDocument>(request);
				if (result == null) return false;
			}
			// The stored password changes only after the server has answered with a non-null
			// result.
			Server.MongoDbServer.Config.UserPassword = newPassword;
			// Clearing the cached clients forces the next client request to use the credentials
			// just stored.
			Server.MongoDbServer.Connector.ResetClients(); //So that the next call to ResetClient is gonna get the new user credentials
			return true;
		}

		/// <summary>
		/// Role documents are kept; only the estCabinetActiveLinkUp flag is removed from those
		/// where it is true.
		/// </summary>
		private bool DeleteOrganizations()
		{
			using (CoalaUpgradeableReadLock regularLock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
			{
				IMongoCollection<BsonDocument> roleCollection = Server.MongoDbServer.Connector.GetRegularClient(regularLock).GetDatabase("coala").GetCollection<BsonDocument>("Role");
				FilterDefinition<BsonDocument> qry = Builders<BsonDocument>.Filter.Eq("estCabinetActiveLinkUp", true);

				var lstUpdates = new List<BsonDocument>();
				var delItem = new BsonDocument
				{
					{
						"$unset", new BsonDocument("estCabinetActiveLinkUp", BsonNull.Value)
					}
				};
				lstUpdates.Add(delItem);

				return UpdateDocuments(roleCollection, qry, lstUpdates);
			}
		}

		private bool DeleteCollaborators()
		{
			using (CoalaUpgradeableReadLock regularLock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
			{
				IMongoCollection<BsonDocument> roleCollection = Server.MongoDbServer.Connector.GetRegularClient(regularLock).GetDatabase("coala").GetCollection<BsonDocument>("Role");
				// A document matches if any of the three flags is true. It then receives all three
				// $unset updates, and unsetting an absent field changes nothing.
				FilterDefinition<BsonDocument> qry = Builders<BsonDocument>.Filter.Or(
					Builders<BsonDocument>.Filter.Eq("estCollaborateurCabinet", true),
					Builders<BsonDocument>.Filter.Eq("estAdministrateurCabinetReference", true),
					Builders<BsonDocument>.Filter.Eq("estAdministrateurCabinet", true)
					);

				// Each $unset is its own update document because UpdateDocuments applies the list
				// entries one at a time.
				var lstUpdates = new List<BsonDocument>();
				var delItem = new BsonDocument
				{
					{
						"$unset", new BsonDocument("estCollaborateurCabinet", BsonNull.Value)
					}
				};
				lstUpdates.Add(delItem);
				delItem = new BsonDocument
				{
					{
						"$unset", new BsonDocument("estAdministrateurCabinetReference", BsonNull.Value)
					}
				};
				lstUpdates.Add(delItem);
				delItem = new BsonDocument
				{
					{
						"$unset", new BsonDocument("estAdministrateurCabinet", BsonNull.Value)
					}
				};
				lstUpdates.Add(delItem);

				return UpdateDocuments(roleCollection, qry, lstUpdates);
			}
		}

		/// <summary>
		/// Same pattern as DeleteOrganizations, applied to the estDossierActiveLinkUp flag.
		/// </summary>
		private bool DeleteOperatingCompanies()
		{
			using (CoalaUpgradeableReadLock regularLock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
			{
				IMongoCollection<BsonDocument> roleCollection = Server.MongoDbServer.Connector.GetRegularClient(regularLock).GetDatabase("coala").GetCollection<BsonDocument>("Role");
				FilterDefinition<BsonDocument> qry = Builders<BsonDocument>.Filter.Eq("estDossierActiveLinkUp", true);

				var lstUpdates = new List<BsonDocument>();
				var delItem = new BsonDocument
				{
					{
						"$unset", new BsonDocument("estDossierActiveLinkUp", BsonNull.Value)
					}
				};
				lstUpdates.Add(delItem);

				return UpdateDocuments(roleCollection, qry, lstUpdates);
			}
		}

		/// <summary>
		/// Unlike the flag-clearing methods, this one deletes whole Role documents whose type
		/// equals collaboratorOrganizationType. It returns true whatever the deleted count, and a
		/// driver exception propagates.
		/// </summary>
		private bool DeleteOperatingCompaniesCollaborators()
		{
			using (CoalaUpgradeableReadLock regularLock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
			{
				IMongoCollection<BsonDocument> roleCollection = Server.MongoDbServer.Connector.GetRegularClient(regularLock).GetDatabase("coala").GetCollection<BsonDocument>("Role");
				FilterDefinition<BsonDocument> qry = Builders<BsonDocument>.Filter.Eq("type", collaboratorOrganizationType);
				roleCollection.DeleteMany(qry);

				return true;
			}
		}

		private bool DeleteOperatingCompaniesAdministrators()
		{
			using (CoalaUpgradeableReadLock regularLock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
			{
				IMongoCollection<BsonDocument> roleCollection = Server.MongoDbServer.Connector.GetRegularClient(regularLock).GetDatabase("coala").GetCollection<BsonDocument>("Role");
				// Deletes Role documents by a literal type value, with the same return and
				// exception behaviour as DeleteOperatingCompaniesCollaborators.
				FilterDefinition<BsonDocument> qry = Builders<BsonDocument>.Filter.Eq("type", "Administrateur Pme");
				roleCollection.DeleteMany(qry);

				return true;
			}
		}

		/// <summary>
		/// Reads every document matching qry, then for each one applies every update in lstUpdates
		/// in list order, each by its _id. For example, 4 matches and 3 updates make 12 UpdateOne
		/// calls, and the counter ends at 4. An exception partway leaves earlier updates applied
		/// and returns false.
		/// </summary>
		private bool UpdateDocuments(IMongoCollection<BsonDocument> documents, FilterDefinition<BsonDocument> qry, List<BsonDocument> lstUpdates)
		{
			// This check runs before the try, so an exception it throws reaches the caller instead
			// of producing false.
			CheckMongoConnection();
			int nbProcessedDocuments = 0; //Compteur pour le log
			try
			{
				IFindFluent<BsonDocument, BsonDocument> roles = documents.Find(qry);
				foreach (BsonDocument role in roles.ToEnumerable())
				{
					foreach (BsonDocument doc in lstUpdates)
					{
						documents.UpdateOne(Builders<BsonDocument>.Filter.Eq("_id", role["_id"]), doc);
					}
					// Counts documents, not individual updates, for the trace log.
					nbProcessedDocuments++;
				}
			}
			catch (Exception e)
			{
				Write(LogPrio.Fatal, $"DeleteOrganizations - {e.Message}\n{e.StackTrace}");
				return false;
			}

			Write(LogPrio.Trace, $"DeleteOrganizations - {nbProcessedDocuments} éléments de {qry.ToString()}");
			return true;
		}

		public bool ModeExtractionForce { get; set; }

		private bool ModeExtraction
		{
			// Extraction mode is on when it is forced, or when the database reports itself as
			// local. In that mode InitializeMongo skips all collection setup.
			get { return ModeExtractionForce || DataBaseEs.dataBaseEsClass._LaDataBase().IsLocal; }
		}

		public ICoalaHttpServer Server { get; private set; }

		/// <summary>
		/// Server has to be assigned first because InitializeMongo reaches the database through
		/// Server.MongoDbServer.
		/// </summary>
		public MongoModule(ICoalaHttpServer server)
		{
			Server = server;
			InitializeMongo();
		}

		#endregion

		#region Localisation des données modifiées, synchronisation bidirectionnelle avec Ems

		/// <summary>
		/// Milliseconds elapsed since DateTime.MinValue, set lazily on first read. For example,
		/// exactly one day after MinValue would give 86,400,000.
		/// </summary>
		private double LastTimeStamp
		{
			get
			{
				// double.MinValue is the sentinel for "never set"; any real timestamp is positive.
				if (CoalaDouble.Equal(lastTimeStamp, double.MinValue)) // Premiere fois
				{
					lastTimeStamp = ((TimeSpan)(DateTime.Now - DateTime.MinValue)).TotalMilliseconds;
				}
				return lastTimeStamp;
			}
		}

		/// <summary>
		/// Reads the first document of the coala Uid collection and caches its uid string. If there
		/// is none, the getter creates the collection when needed, then inserts a new document with
		/// a fresh GUID and the current timestamp. Later reads return the cached value without
		/// touching the database.
		/// </summary>
		private string LocalUid
		{
			get
			{
				if (localUid == null)
				{
					lock (localUidLocker)
					{
						using (CoalaUpgradeableReadLock regularLock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
						{
							MongoClient client = Server.MongoDbServer.Connector.GetRegularClient(regularLock);

							BsonDocument uid = client.GetDatabase("coala").GetCollection<BsonDocument>("Uid").Find(new BsonDocument()).FirstOrDefault();
							if (uid == null)
							{
								// CheckCollection is awaited synchronously via Result, blocking
								// the caller until the listing returns.
								if (!CheckCollection(client.GetDatabase("coala"), "Uid").Result)
								{
									client.GetDatabase("coala").CreateCollection("Uid", new CreateCollectionOptions { AutoIndexId = true });
								}
								uid = new BsonDocument();
								uid["uid"] = new BsonString(Guid.NewGuid().ToString());
								uid["classe"] = new BsonString("Uid");
								uid["nomClasse"] = new BsonString("Uid");
								// UpdateTimeStamp reads LocalUid, so calling it here would
								// re-enter this getter while localUid is still null.
								lastTimeStamp = ((TimeSpan)(DateTime.Now - DateTime.MinValue)).TotalMilliseconds; //On évite l'appel (qui peut être) récursif à LocalUid
								uid["_timestamp"] = new BsonDouble(lastTimeStamp);
								client.GetDatabase("coala").GetCollection<BsonDocument>("Uid").InsertOne(uid);
							}

							// AsString throws if the stored uid field is not a BSON string.
							localUid = uid["uid"].AsString;
						}
					}
				}
				return localUid;
			}
		}

		/// <summary>
		/// Mise a jour du timestamp
		/// </summary>
		/// <param name="doc"></param>
		private void UpdateTimeStamp(BsonDocument doc)
		{
			// Each update moves the shared timestamp forward, so LastTimeStamp afterwards returns
			// this value.
			lastTimeStamp = ((TimeSpan)(DateTime.Now - DateTime.MinValue)).TotalMilliseconds;
			doc["_timestamp"] = new BsonDouble(lastTimeStamp);
			// The field name is an underscore followed by this installation's uid: a uid "abc"
			// gives "_abc". On first use it may trigger the database read in LocalUid.
			doc["_" + LocalUid] = new BsonDouble(lastTimeStamp); // Pour identifier les modifications de chaque poste
		}

		/// <summary>
		/// Asks the server for collections whose name equals collectionName. The result is true if
		/// the filtered cursor yields at least one entry.
		/// </summary>
		public async Task<bool> CheckCollection(IMongoDatabase database, string collectionName)
		{
			BsonDocument filter = new BsonDocument("name", collectionName);
			//filter by collection name
			IAsyncCursor<BsonDocument> collections = await database.ListCollectionsAsync(new ListCollectionsOptions { Filter = filter });
			//check for existence
			return await collections.AnyAsync();
		}

		#endregion

		#region Connexion à la base Mongo DB

		private void InitializeMongo()
		{
			// Set before the extraction check, so the raised serialization depth also applies when
			// no connection is made.
			BsonDefaults.MaxSerializationDepth = 1000; // Si depth pas renseigné => modelisation restrictions => release limit des 100 

			if (ModeExtraction) return; // pas de connexion pour l'extraction. il y a une connexion vers ems externe au process.

			// Serializes the setup; concurrent callers wait here.
			lock (semaphore)
			{
				try
				{
					using (CoalaUpgradeableReadLock regularLock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
					{
						MongoClient mongoClient = Server.MongoDbServer.Connector.GetRegularClient(regularLock);
						CreateCollectionOptions opts = new CreateCollectionOptions { AutoIndexId = true };
						// Role and LogFusionContact are created only when Personne is missing, so
						// their creation is tied to Personne's absence.
						if (!CheckCollection(mongoClient.GetDatabase("coala"), "Personne").Result)
						{
							mongoClient.GetDatabase("coala").CreateCollection("Personne", opts);
							mongoClient.GetDatabase("coala").CreateCollection("Role", opts);
							mongoClient.GetDatabase("coala").CreateCollection("LogFusionContact", opts);
						}
						if (!CheckCollection(mongoClient.GetDatabase("coala"), "Cemetary").Result)
						{
							mongoClient.GetDatabase("coala").CreateCollection("Cemetary", opts);
						}

						// pour besoin sauvegarde compta
						if (!CheckCollection(mongoClient.GetDatabase("coala"), "Application").Result)
						{
							mongoClient.GetDatabase("coala").CreateCollection("Application", opts);
						}

						if (!CheckCollection(mongoClient.GetDatabase("coala"), "Facture").Result)
						{
							mongoClient.GetDatabase("coala").CreateCollection("Facture", opts);
						}

						if (mongoClient.GetDatabase("coala").GetCollection<BsonDocument>("Uid") == null)
						{
							lock (localUidLocker)
							{
								mongoClient.GetDatabase("coala").CreateCollection("Uid", opts);
								BsonDocument uid = new BsonDocument();
								uid["uid"] = new BsonString(Guid.NewGuid().ToString());
								uid["classe"] = new BsonString("Uid");
								uid["nomClasse"] = new BsonString("Uid");
								// UpdateTimeStamp reads LocalUid, which takes localUidLocker again
								// on this same thread. Monitor locks are reentrant, so this does
								// not block.
								UpdateTimeStamp(uid);
								mongoClient.GetDatabase("coala").GetCollection<BsonDocument>("Uid").InsertOne(uid);
							}
						}

						// These four steps run in this order, only after the collections above
						// exist, while both the semaphore and the regular lock are held.
						Maintenance();
						InitSocial();
						InitCompta();
						EnsureIndexes();
					}
				}
				catch (Exception e)
				{
					// Errors are written to the event log instead of propagating, so the
					// constructor completes even when MongoDB cannot be reached.
					LogEvent("Erreur connexion MongoDB " + e.Message + "\r\n" + e.StackTrace, EventLogEntryType.Error);
				}
			}
		}

		#endregion
	}
}
