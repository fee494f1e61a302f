/*
 * Runs startup and housekeeping work for the module against the "coala" MongoDB database. It
 * empties reference collections that have grown too large, creates single-field indexes, seeds
 * global contacts from JSON files when none exist, and creates the "Version" and "LogUpdateSPC"
 * collections if they are absent. Every database routine holds a CoalaUpgradeableReadLock on
 * MongoDbConnector.RegularLock for its whole body and hands that lock to GetRegularClient, so the
 * client is only used while the lock is held. The lock is disposed when the using block ends. A
 * file-system handler resets evaluator state when script or database files appear, and a helper
 * writes to the Windows event log.
 */
using System;
using System.Linq;
using HttpServer.HttpModules;
using HttpServer;
using System.IO;
using CalneLia.Service.Core.Mongo;
using MongoDB.Driver;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;
using MongoDB.Driver.Linq;

using LanvaFen.Tools;
using CalneLia.Kernel.Core.Common; 

namespace CalneLia.Service.MongoDB
{
    public partial class MongoModule : HttpModule
    {
        /// <summary>
        /// Both checks count with an empty filter, so they count every document. A collection over
        /// its limit is emptied completely rather than trimmed, and nothing here refills it.
        /// </summary>
        private void Maintenance()
        {
            // We 'garbage' some collections which are damaging the mongo performances
            using (CoalaUpgradeableReadLock aCoalaReadWriteDbLock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
            {
                var theClient = Server.MongoDbServer.Connector.GetRegularClient(aCoalaReadWriteDbLock);

                var collectionPaysIso = theClient.GetDatabase("coala").GetCollection<BsonDocument>("PaysIso");
                var filterPaysIso = new BsonDocument();
                // The limit is strict: a count of 401 triggers the purge, but a count of 400
                // leaves the collection untouched.
                if (collectionPaysIso.Count(filterPaysIso) > 400)
                    collectionPaysIso.DeleteMany(new BsonDocument());

                var collectionNAF = theClient.GetDatabase("coala").GetCollection<BsonDocument>("NAF2008Rev5");
                var filterNAF = new BsonDocument();
                // Same rule with a limit of 1000: 1001 documents empties NAF2008Rev5, 1000 does
                // not.
                if (collectionNAF.Count(filterNAF) > 1000)
                    collectionNAF.DeleteMany(new BsonDocument());
            }
        }

        /// <summary>
        /// Reacts only to names ending in ".js" or ".db". EndsWith here is case-sensitive, so a
        /// file named "X.JS" is ignored.
        /// </summary>
        private void extractionWatcher_Created(object sender, FileSystemEventArgs e)
        {
            if (e.Name.EndsWith(".js") || e.Name.EndsWith(".db"))
            {
                // The two calls run in this order for each matching file, and any other created
                // file leaves the evaluator untouched.
                Extraction.MongoDBEvaluatorInHttp.mongoDBEvaluatorInHttpClass._JsonObjects_(null);
                Extraction.MongoDBEvaluatorInHttp.mongoDBEvaluatorInHttpClass.EmptyPatchs();
            }
        }

        /// <summary>
        /// Writes to the local machine's Application log under the "CoalaHttp" source, registering
        /// that source first if it is missing. Every exception is swallowed, for example when the
        /// process may not create the source. A logging failure therefore never reaches the caller
        /// and leaves no trace.
        /// </summary>
        private static void LogEvent(string anEvent, System.Diagnostics.EventLogEntryType eventLogEntryType)
        {
            try
            {
                String eventSource = "CoalaHttp";
                if (!System.Diagnostics.EventLog.SourceExists(eventSource, "."))  //Vérifie qu'il n'existe pas déjà
                {
                    System.Diagnostics.EventLog.CreateEventSource(eventSource, "Application");
                }
                // WriteEntry runs whether or not the source was created just above, so a failed
                // registration surfaces here as a swallowed exception.
                System.Diagnostics.EventLog.WriteEntry(eventSource, anEvent, eventLogEntryType);
            }
            catch { }
        }

        /// <summary>
        /// Each index has one key with value 1, meaning ascending, and null options, so default
        /// names and settings apply. MongoDB treats creating an index whose key and options match
        /// an existing one as a no-op, so rerunning this method adds no extra indexes.
        /// </summary>
        private void EnsureIndexes()
        {
            using (CoalaUpgradeableReadLock aCoalaReadWriteDbLock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
            {
                var theClient = Server.MongoDbServer.Connector.GetRegularClient(aCoalaReadWriteDbLock);
                var database = theClient.GetDatabase("coala");

                // Personne gets the most indexes here: contact flags, grouping codes, role fields,
                // address and name parts, and shared identifiers.
                var collectionPersonne = database.GetCollection<BsonDocument>("Personne");
                collectionPersonne.Indexes.CreateOne(new BsonDocument("idEE", 1), null);
                collectionPersonne.Indexes.CreateOne(new BsonDocument("estUnContactSocial", 1), null);
                collectionPersonne.Indexes.CreateOne(new BsonDocument("fullName", 1), null);
                collectionPersonne.Indexes.CreateOne(new BsonDocument("codeCaisse", 1), null);
                collectionPersonne.Indexes.CreateOne(new BsonDocument("codeGroupe", 1), null);
                collectionPersonne.Indexes.CreateOne(new BsonDocument("nomSelectionCaisse", 1), null);
                collectionPersonne.Indexes.CreateOne(new BsonDocument("estGlobal", 1), null);
                collectionPersonne.Indexes.CreateOne(new BsonDocument("rolesPredefinis", 1), null);
                collectionPersonne.Indexes.CreateOne(new BsonDocument("rolePrincipal", 1), null);
                collectionPersonne.Indexes.CreateOne(new BsonDocument("refGlobal", 1), null);
                collectionPersonne.Indexes.CreateOne(new BsonDocument("_timestamp", 1), null);
                collectionPersonne.Indexes.CreateOne(new BsonDocument("adresse1", 1), null);
                collectionPersonne.Indexes.CreateOne(new BsonDocument("adresse2", 1), null);
                collectionPersonne.Indexes.CreateOne(new BsonDocument("adresse3", 1), null);
                collectionPersonne.Indexes.CreateOne(new BsonDocument("codePostal", 1), null);
                collectionPersonne.Indexes.CreateOne(new BsonDocument("ville", 1), null);
                collectionPersonne.Indexes.CreateOne(new BsonDocument("firstName", 1), null);
                collectionPersonne.Indexes.CreateOne(new BsonDocument("lastName", 1), null);
                collectionPersonne.Indexes.CreateOne(new BsonDocument("raisonSociale", 1), null);
                collectionPersonne.Indexes.CreateOne(new BsonDocument("sharedId", 1), null);
                collectionPersonne.Indexes.CreateOne(new BsonDocument("CodeMedTrav", 1), null);
                collectionPersonne.Indexes.CreateOne(new BsonDocument("guidDossierOuEtablissement", 1), null);

                var collectionRole = database.GetCollection<BsonDocument>("Role");
                collectionRole.Indexes.CreateOne(new BsonDocument("estUnRoleSocial", 1), null);
                collectionRole.Indexes.CreateOne(new BsonDocument("idEtablissement", 1), null);
                collectionRole.Indexes.CreateOne(new BsonDocument("personne", 1), null);
                collectionRole.Indexes.CreateOne(new BsonDocument("estUnRoleSocial", 1), null);
                collectionRole.Indexes.CreateOne(new BsonDocument("estGlobal", 1), null);
                collectionRole.Indexes.CreateOne(new BsonDocument("sharedId", 1), null);
                collectionRole.Indexes.CreateOne(new BsonDocument("idRole", 1), null);
                collectionRole.Indexes.CreateOne(new BsonDocument("type", 1), null);
                collectionRole.Indexes.CreateOne(new BsonDocument("_timestamp", 1), null);

                var collectionRoleLibelle = database.GetCollection<BsonDocument>("RoleLibelle");
                collectionRoleLibelle.Indexes.CreateOne(new BsonDocument("libelle", 1), null);
                collectionRoleLibelle.Indexes.CreateOne(new BsonDocument("categorieRole", 1), null);

                var collectionCategorieRole = database.GetCollection<BsonDocument>("CategorieRole");
                collectionCategorieRole.Indexes.CreateOne(new BsonDocument("libelle", 1), null);

                // These indexes survive the purge in Maintenance, because DeleteMany removes
                // documents but not indexes.
                var collectionNAF2008Rev5 = database.GetCollection<BsonDocument>("NAF2008Rev5");
                collectionNAF2008Rev5.Indexes.CreateOne(new BsonDocument("Activite", 1), null);

                var collectionPaysIso = database.GetCollection<BsonDocument>("PaysIso");
                collectionPaysIso.Indexes.CreateOne(new BsonDocument("pays", 1), null);

                var collectionCemetary = database.GetCollection<BsonDocument>("Cemetary");
                collectionCemetary.Indexes.CreateOne(new BsonDocument("_timestamp", 1), null);

                var collectionApplication = database.GetCollection<BsonDocument>("Application");
                collectionApplication.Indexes.CreateOne(new BsonDocument("idEtablissement", 1), null);
                collectionApplication.Indexes.CreateOne(new BsonDocument("id", 1), null);
                collectionApplication.Indexes.CreateOne(new BsonDocument("type", 1), null);
                collectionApplication.Indexes.CreateOne(new BsonDocument("name", 1), null);

                var collectionFacture = database.GetCollection<BsonDocument>("Facture");
                collectionFacture.Indexes.CreateOne(new BsonDocument("idEtablissement", 1), null);
                collectionFacture.Indexes.CreateOne(new BsonDocument("authServiceId", 1), null);
                collectionFacture.Indexes.CreateOne(new BsonDocument("externalId", 1), null);
                collectionFacture.Indexes.CreateOne(new BsonDocument("status", 1), null);
                collectionFacture.Indexes.CreateOne(new BsonDocument("internalStatus", 1), null);
            }
        }

        private void InitSocial()
        {
            // Selects Personne documents that are both social contacts and global. The JSON import
            // runs only when that count is zero.
            var theFilter = Builders<BsonDocument>.Filter.Eq("estUnContactSocial", true) & Builders<BsonDocument>.Filter.Eq("estGlobal", true);

            using (CoalaUpgradeableReadLock aCoalaReadWriteDbLock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
            {
                var theClient = Server.MongoDbServer.Connector.GetRegularClient(aCoalaReadWriteDbLock);
                // Passing no options and a fresh, never-cancelled token makes this a plain
                // blocking count of all matches.
                if (theClient.GetDatabase("coala").GetCollection<BsonDocument>("Personne").Count(theFilter, null, new System.Threading.CancellationToken()) == 0)
                {
                    // The folder is built by concatenating the site directory with a
                    // backslash-separated suffix, so the result is a Windows-style path.
                    string filename = ConfigurerCoala.configurerCoalaClass._RepertoireSite() + @"\global\modeles\paye2\contacts";
                    ImportJsonFiles(filename);
                }

                // CheckCollection returns a task, and .Result blocks this thread until it finishes
                // while the lock is still held. A faulted task rethrows here wrapped in an
                // AggregateException.
                if (!CheckCollection(theClient.GetDatabase("coala"), "Version").Result)
                {
                    // AutoIndexId asks the server to build the default _id index for the new
                    // collection.
                    var options = new CreateCollectionOptions()
                    {
                        AutoIndexId = true
                    };

                    theClient.GetDatabase("coala").CreateCollection("Version", options);
                }
            }

        }

        private void InitCompta()
        {
            // Ne("estUnContactSocial", true) also matches documents where the field is false,
            // missing or holds any other value. For example, a global Personne with no
            // estUnContactSocial field counts as an existing compta contact and prevents this
            // import.
            var theFilter = Builders<BsonDocument>.Filter.Ne("estUnContactSocial", true) & Builders<BsonDocument>.Filter.Eq("estGlobal", true);
            using (CoalaUpgradeableReadLock aCoalaReadWriteDbLock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
            {
                var theClient = Server.MongoDbServer.Connector.GetRegularClient(aCoalaReadWriteDbLock);
                if (theClient.GetDatabase("coala").GetCollection<BsonDocument>("Personne").Count(theFilter, null, new System.Threading.CancellationToken()) == 0)
                {
                    // Same pattern as InitSocial, but it imports from the compta contacts folder
                    // instead of paye2.
                    string filename = ConfigurerCoala.configurerCoalaClass._RepertoireSite() + @"\global\modeles\compta\contacts";
                    ImportJsonFiles(filename);
                }

                // Checks for "LogUpdateSPC" and creates it with the same options used for
                // "Version" when it does not exist.
                if (!CheckCollection(theClient.GetDatabase("coala"), "LogUpdateSPC").Result)
                {
                    var options = new CreateCollectionOptions()
                    {
                        AutoIndexId = true
                    };

                    theClient.GetDatabase("coala").CreateCollection("LogUpdateSPC", options);
                }
            }
        }
    }
}
