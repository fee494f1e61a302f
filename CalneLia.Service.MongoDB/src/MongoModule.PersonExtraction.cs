/*
 * Builds JSON exports of roles and persons from the coala MongoDB database, maintains the Personne
 * collection and scores how alike two persons look. ExtractRolesAndPersonnes finds an
 * establishment guid and its branches, either from a semicolon list or by loading a dossier under
 * a named mutex. It then queries Role, follows each role's _old history to collect person
 * references and fetches those Personne documents. GarbageCollectPersonnes and NbUtilisations walk
 * the same _old chains: the first deletes persons no role references, and the second counts the
 * roles that use one person. ComputeAllDistances compares pairs of persons through
 * PersonneDistance, which weights Levenshtein distances per field via Poids; direct queries run
 * inside a CoalaUpgradeableReadLock on MongoDbConnector.RegularLock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using HttpServer;
using HttpServer.HttpModules;
using MongoDB.Bson;
using MongoDB.Driver;
using CalneLia.Service.Core.Mongo;
using LanvaFen.Tools;
using CalneLia.Service.Core.Server;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Dossier;
using CalneLia.Kernel.Model.Site;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;

namespace CalneLia.Service.MongoDB
{
    public partial class MongoModule : HttpModule
    {
        /// <summary>
        /// Returns a JSON array of role documents for the establishment and its branches, followed
        /// by the persons those roles reference. It returns null when the dossier, its permanent
        /// dossier or the main guid cannot be found. With avecSocial, global social roles and all
        /// social contacts are added too.
        /// </summary>
        private string ExtractRolesAndPersonnes(string codeDossier, bool avecSocial)
        {
            Dossier dossier;
            DossierPermanent dp = null;
            List<string> branches = new List<string>();

            string guidEtablissementPrincipal;
            // Codes longer than 20 characters are read as a semicolon-separated guid list. For
            // "gA;gB;gC" the main establishment is gA, and gB and gC become branches. Shorter
            // codes are dossier names looked up in the site model.
            if (codeDossier.Length > 20)
            {
                string[] t = codeDossier.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                guidEtablissementPrincipal = t[0];
                for (int i = 1; i < t.Length; i++)
                {
                    branches.Add(t[i]);
                }
            }
            else
            {
                // CHARGEMENT is cleared before loading and set back to true on the unknown-dossier
                // return and after the try block, so an exception caught below still restores it.
                ModelGlobalContext.CHARGEMENT = false;
                // The named mutex serializes dossier loading across concurrent calls; the finally
                // releases it even on the early return inside the try.
                MutexHelper.Lock("ExtractRolesAndPersonnes");
                try
                {
                    SiteCoala.siteCoalaClass._CollaborateurConnecte().DossiersAvecChargementIntelligent(); //pour que _LeDossier() fonctionne

                    dossier = SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(codeDossier);
                    if (dossier == null)
                    {
                        LogWriter.LogDebug("Dossier inconnu : " + codeDossier);
                        ModelGlobalContext.CHARGEMENT = true;
                        return null;
                    }

                    dp = (DossierPermanent)dossier.DossierPermanent;

                    // Every establishment with a string sGuid becomes a branch; ones without
                    // Valeurs or without that key are skipped silently.
                    foreach (Etablissement etablissement in dp.GetEtablissements())
                    {
                        if (etablissement.Valeurs != null)
                        {
                            string sGuidEtablissement = etablissement.Valeurs["sGuid"] as string;
                            if (sGuidEtablissement != null)
                            {
                                branches.Add(sGuidEtablissement);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogWriter.LogError(ex.Message + Environment.NewLine + ex.StackTrace);
                }
                finally
                {
                    MutexHelper.Unlock("ExtractRolesAndPersonnes");
                }
                ModelGlobalContext.CHARGEMENT = true;

                // dp stays null when the lookup threw, so an exception logged above ends here with
                // null rather than a partial result.
                if (dp == null)
                {
                    LogWriter.LogDebug("Dossier permanent null");
                    return null;
                }

                guidEtablissementPrincipal = dp.Valeurs["sGuid"] as string;
            }

            if (guidEtablissementPrincipal == null)
            {
                LogWriter.LogDebug("guid null");
                return null;
            }

            //
            // Extraction des roles
            //

            FilterDefinition<BsonDocument> FilteridEtablissement = null;
            // With branches the filter matches the main guid or any branch guid; without branches
            // it is a plain equality on the main guid.
            if (branches.Count > 0)
            {
                BsonArray idTable = new BsonArray();
                idTable.Add(new BsonString(guidEtablissementPrincipal));
                foreach (string idEtablissement in branches)
                {
                    idTable.Add(new BsonString(idEtablissement));
                }
                FilteridEtablissement = Builders<BsonDocument>.Filter.In("idEtablissement", idTable);
            }
            else
            {
                FilteridEtablissement = Builders<BsonDocument>.Filter.Eq("idEtablissement", guidEtablissementPrincipal);
            }

            if (avecSocial)
            {
                // Social mode ORs in roles flagged both estUnRoleSocial and estGlobal, whatever
                // their establishment.
                FilterDefinition<BsonDocument> FilterSocial = Builders<BsonDocument>.Filter.Eq("estUnRoleSocial", true) & Builders<BsonDocument>.Filter.Eq("estGlobal", true);
                FilteridEtablissement |= FilterSocial;
            }


            List<BsonDocument> documents = new List<BsonDocument>();
            using (CoalaUpgradeableReadLock cnx = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
            {
                MongoClient client = Server.MongoDbServer.Connector.GetRegularClient(cnx);
                var database = client.GetDatabase("coala");

                //
                // 1 : roles
                //

                HashSet<string> personnesRefs = new HashSet<string>();
                var collRole = database.GetCollection<BsonDocument>("Role");
                foreach (var document in collRole.Find(FilteridEtablissement).ToEnumerable())
                {

                    // _id is rewritten from ObjectId to its hex string so the JSON output carries
                    // plain string ids; the same is done for each person below.
                    document["_id"] = new BsonString((document["_id"] as BsonObjectId).Value.ToString());

                    documents.Add(document);

                    BsonDocument old = document;
                    // Walks the chain of previous versions nested under _old, so persons
                    // referenced only by an older version of a role are exported too; the HashSet
                    // keeps each reference once.
                    while (old != null)
                    {
                        if (old.Contains("personne"))
                        {
                            BsonString personneRef = old["personne"] as BsonString;
                            if (personneRef != null && !string.IsNullOrEmpty(personneRef.AsString))
                            {
                                personnesRefs.Add(personneRef.AsString);
                            }
                        }
                        if (old.Contains("_old"))
                        {
                            old = old["_old"] as BsonDocument;
                        }
                        else
                        {
                            old = null;
                        }
                    }
                }

                //
                // 2 : personnes
                //

                if (personnesRefs.Count > 0)
                {
                    // Only references of the form /mongo/Personne/<hex> are used, and the
                    // remainder after the prefix is parsed as an ObjectId.
                    string start = "/mongo/Personne/";
                    var collPersonne = database.GetCollection<BsonDocument>("Personne");
                    // Filtre les références pour ne garder que celles qui commencent par "/mongo/Personne"
                    IEnumerable<ObjectId> idPersonnes = personnesRefs.Where(s => s.StartsWith(start)).Select(s => new ObjectId(s.Substring(start.Length)));

                    // Créez un filtre pour trouver les personnes avec les ObjectIds correspondants
                    var idPersonnesFilter = Builders<BsonDocument>.Filter.In("_id", idPersonnes.ToArray());

                    // Effectuez une requête pour récupérer les documents correspondants
                    var resultsPersonne = collPersonne.Find(idPersonnesFilter);

                    // Parcourez les résultats
                    foreach (var document in resultsPersonne.ToEnumerable())
                    {
                        document["_id"] = new BsonString((document["_id"] as BsonObjectId).Value.ToString());
                        documents.Add(document);

                    }
                }

                //
                // 3 : Personnes sociales si besoin
                //

                if (avecSocial)
                {
                    // All social contacts are appended regardless of the roles, so a person that a
                    // role references and that is also flagged estUnContactSocial appears twice in
                    // the output.
                    var collPersonne = database.GetCollection<BsonDocument>("Personne");
                    var socialFilter = Builders<BsonDocument>.Filter.Eq("estUnContactSocial", true);
                    foreach (var document in collPersonne.Find(socialFilter).ToEnumerable())
                    {
                        document["_id"] = new BsonString((document["_id"] as BsonObjectId).Value.ToString());
                        documents.Add(document);
                    }
                }
            }
            LogWriter.LogDebug("Fin ExtractRolesAndPersonnes");
            // The result is one flat array: roles first, then referenced persons, then social
            // contacts.
            return documents.ToJson();
        }

        /// <summary>
        /// Scores every ordered pair of distinct persons and writes each score to scores.txt. When
        /// a score exceeds 1.5, the full pair also goes to identiques.txt. The inner loop reruns
        /// the full Personne query for each outer document, so work grows with the square of the
        /// collection size.
        /// </summary>
        void ComputeAllDistances()
        {
            var identicals = new StreamWriter("c:\\coala\\identiques.txt");
            var scores = new StreamWriter("c:\\coala\\scores.txt");

            int i = 0;
            using (CoalaUpgradeableReadLock cnx = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
            {
                MongoClient client = Server.MongoDbServer.Connector.GetRegularClient(cnx);
                var database = client.GetDatabase("coala");

                var collPersonne = database.GetCollection<BsonDocument>("Personne");
                var filter = new BsonDocument();
                foreach (var contact1 in collPersonne.Find(filter).ToEnumerable())
                {
                    foreach (var contact2 in collPersonne.Find(filter).ToEnumerable())
                    {
                        // Self-pairs are skipped by comparing _id strings; both orders of every
                        // other pair are scored.
                        if ((contact1["_id"] as BsonObjectId).ToString() != (contact2["_id"] as BsonObjectId).ToString())
                        {
                            i++;
                            double d = PersonneDistance(contact1, contact2);
                            scores.WriteLine(d.ToString());
                            if (d > 1.5)
                            {
                                identicals.WriteLine("=======================================================");
                                identicals.WriteLine(d.ToString());
                                identicals.WriteLine("-------------------------------------------------------");
                                identicals.WriteLine(contact1.ToJson());
                                identicals.WriteLine("-------------------------------------------------------");
                                identicals.WriteLine(contact2.ToJson());
                                identicals.WriteLine("=======================================================");
                            }
                            // Both writers are flushed every 1000 compared pairs so partial
                            // results reach disk during a long run.
                            if (i % 1000 == 0)
                            {
                                identicals.Flush();
                                scores.Flush();
                            }
                        }
                    }
                }
            }
            identicals.Close();
            scores.Close();
        }

        /// <summary>
        /// Combines weighted similarities over the string fields of contact1 that exist in contact2
        /// and have a nonzero weight. Each field whose contact2 value is a non-empty string adds
        /// (name length - weight × Levenshtein distance) / name length, using the field name's
        /// length, not the value's. Example: codePostal (10 chars, weight 4) with "75001" vs
        /// "75002" gives (10 - 4×1)/10 = 0.6. An identical fullName (8 chars, weight 1.8) gives
        /// 1.0. The total of 1.6 over sqrt(2) is about 1.13.
        /// </summary>
        private double PersonneDistance(BsonDocument contact1, BsonDocument contact2)
        {
            double score = 0.0;
            double n = 0.0;
            foreach (var element in contact1)
            {
                if (element.Value is BsonString && contact2.Contains(element.Name))
                {
                    double poids = Poids(element.Name);
                    if (poids > 0)
                    {
                        // A field counts toward n even when contact2's value is empty or not a
                        // string, which lowers the score without adding to it.
                        n++;
                        BsonString bsonString = contact2[element.Name] as BsonString;
                        string s = bsonString == null ? "" : bsonString.AsString;
                        if (!string.IsNullOrEmpty(s))
                        {
                            int lev = LevenshteinDistance(CoalaString.AsUppercase(element.Value.AsString), CoalaString.AsUppercase(s));
                            // Large edit distances make this term negative, so the total can drop
                            // below zero.
                            score += (Convert.ToDouble(element.Name.Length) - poids * Convert.ToDouble(lev)) / Convert.ToDouble(element.Name.Length);
                        }
                    }
                }
            }
            if (n > 0)
            {
                // Dividing by sqrt(n) rather than n lets pairs that share more weighted fields
                // score higher; with no such field the score stays 0.
                score = score / Math.Sqrt(n);
            }
            return score;
        }

        /// <summary>
        /// Weights are matched case-sensitively on field names; any field not listed gets 0 and is
        /// ignored by PersonneDistance.
        /// </summary>
        private double Poids(string attributName)
        {
            switch (attributName)
            {
                case "fullName":
                    return 1.8;
                case "adresse1":
                    return 1.2;
                case "adresse2":
                    return 1.0;
                case "codePostal":
                    return 4.0;
                case "NumRecette":
                    return 4.0;
                case "NumCDI":
                    return 2.0;
                case "Insp":
                    return 2.0;
                default:
                    return 0.0;
            }
        }


        /// <summary>
        /// Dynamic-programming edit distance in which d[i,j] counts the single-character
        /// insertions, deletions or substitutions turning the first i characters of s into the
        /// first j of t. Example: KITTEN to SITTING gives 3.
        /// </summary>
        public static int LevenshteinDistance(string s, string t)
        {
            int n = s.Length;
            int m = t.Length;
            int[,] d = new int[n + 1, m + 1];

            // Step 1
            if (n == 0) return m;
            // An empty string on either side makes the distance the other's length, returned
            // before the table is filled.
            if (m == 0) return n;

            // Step 2
            for (int i = 0; i <= n; d[i, 0] = i++) { }
            // The first column and row hold the cost of building a prefix by deletions or
            // insertions alone: d[i,0]=i and d[0,j]=j.
            for (int j = 0; j <= m; d[0, j] = j++) { }

            // Step 3
            for (int i = 1; i <= n; i++)
            {
                // Each cell takes the cheapest of a deletion from s, an insertion from t, or a
                // substitution, which is free when the two characters match.
                for (int j = 1; j <= m; j++)
                {
                    // Step 5
                    int cost = t.Substring(j - 1, 1) == s.Substring(i - 1, 1) ? 0 : 1;
                    // Step 6
                    d[i, j] = Math.Min(Math.Min(d[i - 1, j] + 1, d[i, j - 1] + 1), d[i - 1, j - 1] + cost);
                }
            }
            // Step 7
            return d[n, m];
        }

        #region Distribution mongo


        /// <summary>
        /// Fetches the person stored at /mongo/Personne/&lt;id&gt; through GetMongoObject for the
        /// given date, returning its JSON or null when nothing is found.
        /// </summary>
        private string GetPersonne(string idPersonne, DateTime date)
        {
            CheckMongoConnection();
            BsonDocument personne = GetMongoObject("/mongo/Personne/" + idPersonne, date);
            if (personne == null)
            {
                return null;
            }
            return personne.ToJson();
        }

        /// <summary>
        /// Deletes persons that no role references, in its current version or any _old version,
        /// unless they are flagged estUnContactSocial or estGlobal. Person counts are logged before
        /// and after.
        /// </summary>
        private void GarbageCollectPersonnes()
        {
            CheckMongoConnection();

            HashSet<string> contactsRefs = new HashSet<string>();
            using (CoalaUpgradeableReadLock cnx = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
            {
                MongoClient client = Server.MongoDbServer.Connector.GetRegularClient(cnx);
                //
                // On cherche les roles
                //

                var collRole = client.GetDatabase("coala").GetCollection<BsonDocument>("Role");
                var filter = new BsonDocument();
                foreach (var document in collRole.Find(filter).ToEnumerable())
                {
                    BsonDocument old = document;
                    while (old != null)
                    {
                        // Only string references are collected; other value types under personne
                        // are skipped.
                        if (old.Contains("personne") && old["personne"].IsString)
                        {
                            contactsRefs.Add(old["personne"].AsString);
                        }
                        if (old.Contains("_old"))
                        {
                            old = old["_old"] as BsonDocument;
                        }
                        else
                        {
                            old = null;
                        }
                    }
                }
                Write(LogPrio.Info, "GarbageCollectPersonnes : Personnes : " + client.GetDatabase("coala").GetCollection<BsonDocument>("Personne").Count(filter).ToString());

                //
                // On cherche les contacts
                //            

                var collPersonne = client.GetDatabase("coala").GetCollection<BsonDocument>("Personne");

                // Candidates are gathered into a list first and deleted only after the scan, so
                // the collection is not modified while it is being enumerated.
                List<BsonDocument> contructsAEffacer = new List<BsonDocument>();
                foreach (var document in collPersonne.Find(filter).ToEnumerable())
                {
                    string guid = document["_id"].AsObjectId.ToString();
                    if (document.Contains("estUnContactSocial") && document["estUnContactSocial"].AsBoolean)
                        continue;

                    if (document.Contains("estGlobal") && document["estGlobal"].AsBoolean)
                        continue;

                    // Matching uses the full reference path, so a role pointing to
                    // /mongo/Personne/<id> keeps the person with that _id.
                    if (!contactsRefs.Contains("/mongo/Personne/" + guid))
                    {
                        contructsAEffacer.Add(document);
                    }
                }
                Write(LogPrio.Info, "GarbageCollectPersonnes : Personnes à supprimer : " + contructsAEffacer.Count.ToString());

                foreach (var document in contructsAEffacer)
                {
                    DeleteMongoObject("Personne", document["_id"].AsObjectId.ToString(), true);
                }

                Write(LogPrio.Info, "GarbageCollectPersonnes : Personnes : " + client.GetDatabase("coala").GetCollection<BsonDocument>("Personne").Count(filter).ToString());
            }
        }

        /// <summary>
        /// Counts the role documents that reference the contact in their current version or any
        /// _old version, using a server-side map-reduce over Role.
        /// </summary>
        private int NbUtilisations(string idContact)
        {
            // The id is escaped for a single-quoted JavaScript literal, with backslashes handled
            // first so the escapes added afterwards are not doubled; null becomes an empty string.
            string idContactJs = idContact == null ? "" : idContact.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "\\r").Replace("\n", "\\n");
            // mark is local to each map call, so a role still emits once when several of its
            // versions point to the contact. For example, one role holding the reference in three
            // versions counts as 1.
            string map = "function() {" +
                  "var mark = {};" +
                  "var o = this;" +
                  "while(o != null){" +
                  "   if (o.personne != null && o.personne == '/mongo/Personne/" + idContactJs + "'){" +
                  "     if (mark[o.personne] != \"1\"){" +
                  "       emit(o.personne, 1);" +
                  "       mark[o.personne] = \"1\";" +
                  "     }" +
                  "   }" +
                  "   o = o._old;" +
                  "}" +
      "}";
            // The reduce sums the emitted ones, and because summing is associative it also gives
            // the right total when the server reduces partial results again.
            string reduce = @"function(k, values)
                       {   var n=0; 
                           var i;
                           for (i = 0; i < values.length; i++) {
                             n  += values[i]; 
                           }
                           return n;
                       }";

            using (CoalaUpgradeableReadLock cnx = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
            {
                MongoClient client = Server.MongoDbServer.Connector.GetRegularClient(cnx);

                var result = client.GetDatabase("coala")
                                    .GetCollection<BsonDocument>("Role")
                                    .MapReduce<BsonDocument>(map, reduce)
                                    .ToList<BsonDocument>();
                // All emits share one key, so the map-reduce yields one result row when the
                // contact is used and none otherwise; that row's value holds the reduced total.
                return result.Count == 0 ? 0 : result[0]["value"].ToInt32();
            }
        }
    }
        #endregion
}
