/*
 * Cross-checks the identifiers held by dossier-permanent records, their establishments and profile
 * models against the "Role" collection of the MongoDB "coala" database. GuidsWithoutRoles walks
 * groups of dossiers, billing entities (Cabinets), global models and local models. It builds a map
 * from identifier to a context label, a list of labels with no identifier, and the labels of
 * identifiers shared by several objects. It then counts roles per identifier, writes a report into
 * the caller's StringBuilder and deletes roles that match nothing scanned.
 * GetDossiersPermanentsCoalaFromGuids walks the same groups and entities and returns the records
 * that match a given identifier set; both methods hold the named mutex "GuidsWithoutRoles" only
 * around single reads of the shared site model and release it in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Text;
using HttpServer;
using System.IO;
using MongoDB.Bson;
using System.Reflection.Emit;
using Newtonsoft.Json;
using MongoDB.Driver;
using MongoDB.Driver.GridFS;
using System.Diagnostics;
using System.Threading;
using MongoDB.Bson.IO;
using System.Security;
using System.Security.Principal;
using MongoDB.Bson.Serialization;
using CalneLia.Service.Ged;
using CalneLia.Service.Linkup;
using CalneLia.Service.Core.Mongo;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;
using LanvaFen.Tools;
using CalneLia.Service;
using CalneLia.Kernel.Model.Dossier;
using static CalneLia.Service.Core.Mongo.MongoDbConnector;
using CalneLia.Kernel.Model.Site;
using CalneLia.Kernel.Core.CoalaType;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Net.Cache;
using CalneLia.Service.Core;

using System.Net;
using System.Media;

using System.CodeDom;
using System.Security.Cryptography.Xml;
using System.Dynamic;

namespace CalneLia.Service.MongoDB
{
    public partial class MongoModule : HttpServer.HttpModules.HttpModule
    {
        /// <summary>
        /// Appends a section headed "****10 - CROSS REF GUID-ROLE****" to sb and returns that same
        /// builder. The scan runs in a fixed order: dossiers and their establishments, then
        /// entities and their establishments, then global models, then local models. For that
        /// reason the first label recorded for a duplicated identifier is always from the earliest
        /// source in this order.
        /// </summary>
        private StringBuilder GuidsWithoutRoles(StringBuilder sb)
        {
            // Holds the first context label seen for each identifier; later objects with the same
            // identifier never overwrite it. Its keys are the only identifiers counted against
            // MongoDB, so together they define which roles count as in use.
            Dictionary<string, string> GuidToContexte = new Dictionary<string, string>();
            // Labels of objects whose identifier value is missing or is not a string, because the
            // "as string" cast gives null in both cases. An empty string is not null, so an empty
            // identifier is still stored as a key of GuidToContexte.
            List<string> contesteSansGuid = new List<string>();
            // For each identifier seen two or more times, this holds every label in scan order.
            // For example, if dossier A, establishment B and entity C share X, GuidToContexte[X]
            // stays "Dossier G\A" and this entry becomes ["Dossier G\A", "Etablissement G\A\B",
            // "Entité C"].
            Dictionary<string, List<string>> GuidToContexteMulti = new Dictionary<string, List<string>>();
            // Cleared when a whole dossier or entity block throws, or when the MongoDB counting
            // fails. The role deletions at the end run only while this is still true.
            bool scanComplet = true;

            CoalaCollection groupes = null;

            // The site model is shared, so GroupesDossiers is read under the mutex. A failure is
            // logged and groupes keeps its null value.
            MutexHelper.Lock("GuidsWithoutRoles");
            try
            {
                groupes = SiteCoala.siteCoalaClass._LeSite().GroupesDossiers;
            }
            catch (Exception e)
            {
                Write(LogPrio.Error, e.Message + Environment.NewLine + e.StackTrace);
            }
            finally
            {
                MutexHelper.Unlock("GuidsWithoutRoles");
            }

            foreach (GroupeDeDossiers Groupe in groupes)
            {
                // The "_dossiers_" file under the group's Repertoire is deleted before
                // InitialiserDossiers runs, so the initialisation runs without it. A failed delete
                // is only logged, and the group is still scanned.
                var GroupeDossierPath = Path.Combine(((ObjetGOO)Groupe).Repertoire, "_dossiers_");
                try
                {
                    File.Delete(GroupeDossierPath);
                }
                catch (Exception e)
                {
                    Write(LogPrio.Error, e.Message + Environment.NewLine + e.StackTrace);
                }

                CoalaCollection dossiers = null;
                MutexHelper.Lock("GuidsWithoutRoles");
                try
                {
                    // InitialiserDossiers and the read of Dossiers happen under one lock hold, so
                    // no other holder of the mutex runs between the two.
                    Groupe.InitialiserDossiers();
                    dossiers = Groupe.Dossiers;
                }
                catch (Exception e)
                {
                    Write(LogPrio.Error, e.Message + Environment.NewLine + e.StackTrace);
                }
                finally
                {
                    MutexHelper.Unlock("GuidsWithoutRoles");
                }
                // The bound comes from the collection captured above, but each entry is read again
                // from Groupe.Dossiers. Entries that are not Dossier instances become null through
                // the cast and are skipped.
                for (int i = 0; i < dossiers.Count; i++)
                {
                    CalneLia.Kernel.Model.Dossier.Dossier dossier = Groupe.Dossiers[i] as CalneLia.Kernel.Model.Dossier.Dossier;
                    if (dossier != null)
                    {
                        // Any exception for one dossier or its establishments clears scanComplet
                        // and is written to the console instead of the log. The loop then moves on
                        // to the next dossier.
                        try
                        {
                            DossierPermanent dp = null;
                            MutexHelper.Lock("GuidsWithoutRoles");
                            try
                            {
                                dp = dossier.DossierPermanent;
                            }
                            catch (Exception e)
                            {
                                Write(LogPrio.Error, e.Message + Environment.NewLine + e.StackTrace);
                            }
                            finally
                            {
                                MutexHelper.Unlock("GuidsWithoutRoles");
                            }
                            // The label has the form "Dossier <group code>\<dossier code>", for
                            // example "Dossier G1\D42".
                            string contexte = "Dossier " + Groupe.Code + @"\" + dossier.Code;
                            string guid = dp.Valeurs["sGuid"] as string;
                            if (guid == null)
                            {
                                contesteSansGuid.Add(contexte);
                            }
                            else
                            {
                                // This is the deduplication rule used by every source below. A new
                                // identifier goes into GuidToContexte. A repeated identifier goes
                                // into GuidToContexteMulti, and the first label stays where it is.
                                if (GuidToContexte.ContainsKey(guid))
                                {
                                    if (GuidToContexteMulti.ContainsKey(guid))
                                        GuidToContexteMulti[guid].Add(contexte);
                                    else
                                    {
                                        // On the second occurrence the list is seeded with the
                                        // earlier label and then the current one, so each list
                                        // holds at least two labels. Later occurrences only append
                                        // to it.
                                        GuidToContexteMulti[guid] = new List<string>();
                                        GuidToContexteMulti[guid].Add(GuidToContexte[guid]);
                                        GuidToContexteMulti[guid].Add(contexte);
                                    }
                                }
                                else
                                {
                                    GuidToContexte[guid] = contexte;
                                }
                            }
                            // The establishments of this dossier's permanent record are fetched
                            // under the mutex. A failure is logged and eDoss stays null.
                            CoalaCollection eDoss = null;
                            MutexHelper.Lock("GuidsWithoutRoles");
                            try
                            {
                                eDoss = dp.GetEtablissements();
                            }
                            catch (Exception e)
                            {
                                Write(LogPrio.Error, e.Message + Environment.NewLine + e.StackTrace);
                            }
                            finally
                            {
                                MutexHelper.Unlock("GuidsWithoutRoles");
                            }
                            // Each establishment gets the label "Etablissement
                            // <group>\<dossier>\<name>". It follows the same identifier rule, so
                            // an establishment sharing its dossier's identifier is reported as a
                            // duplicate.
                            foreach (Etablissement eds in eDoss)
                            {
                                guid = eds.Valeurs["sGuid"] as string;
                                contexte = "Etablissement " + Groupe.Code + @"\" + dossier.Code + @"\" + eds.Nom;
                                if (guid == null)
                                {
                                    contesteSansGuid.Add(contexte);
                                }
                                else
                                {
                                    if (GuidToContexte.ContainsKey(guid))
                                    {
                                        if (GuidToContexteMulti.ContainsKey(guid))
                                            GuidToContexteMulti[guid].Add(contexte);
                                        else
                                        {
                                            GuidToContexteMulti[guid] = new List<string>();
                                            GuidToContexteMulti[guid].Add(GuidToContexte[guid]);
                                            GuidToContexteMulti[guid].Add(contexte);
                                        }
                                    }
                                    else
                                    {
                                        GuidToContexte[guid] = contexte;
                                    }
                                }
                            }
                        }
                        catch (Exception el)
                        {
                            scanComplet = false;
                            Console.WriteLine(el.Message);
                        }
                    }
                }
            }

            // This is the second source: the site's Cabinets, read under the mutex like the
            // groups.
            CoalaCollection cabinets = null;

            MutexHelper.Lock("GuidsWithoutRoles");
            try
            {
                cabinets = SiteCoala.siteCoalaClass._LeSite().Cabinets;
            }
            catch (Exception e)
            {
                Write(LogPrio.Error, e.Message + Environment.NewLine + e.StackTrace);
            }
            finally
            {
                MutexHelper.Unlock("GuidsWithoutRoles");
            }

            // Each entry is cast to EntiteDeFacturation and handled like a dossier. Here the
            // failures are logged through Write instead of the console, and they also clear
            // scanComplet.
            foreach (EntiteDeFacturation entColl in cabinets)
            {
                try
                {
                    DossierPermanent dp = null;
                    MutexHelper.Lock("GuidsWithoutRoles");
                    try
                    {
                        dp = entColl.DossierPermanent;
                    }
                    catch (Exception e)
                    {
                        Write(LogPrio.Error, e.Message + Environment.NewLine + e.StackTrace);
                    }
                    finally
                    {
                        MutexHelper.Unlock("GuidsWithoutRoles");
                    }
                    // The entity label carries only the entity code, for example "Entité C01",
                    // with no group prefix.
                    string contexte = "Entité " + entColl.Code;
                    string guid = dp.Valeurs["sGuid"] as string;
                    if (guid == null)
                    {
                        contesteSansGuid.Add(contexte);
                    }
                    else
                    {
                        if (GuidToContexte.ContainsKey(guid))
                        {
                            if (GuidToContexteMulti.ContainsKey(guid))
                                GuidToContexteMulti[guid].Add(contexte);
                            else
                            {
                                GuidToContexteMulti[guid] = new List<string>();
                                GuidToContexteMulti[guid].Add(GuidToContexte[guid]);
                                GuidToContexteMulti[guid].Add(contexte);
                            }
                        }

                        else
                        {
                            GuidToContexte[guid] = contexte;
                        }
                    }
                    CoalaCollection eDoss = null;
                    MutexHelper.Lock("GuidsWithoutRoles");
                    try
                    {
                        eDoss = dp.GetEtablissements();
                    }
                    catch (Exception e)
                    {
                        Write(LogPrio.Error, e.Message + Environment.NewLine + e.StackTrace);
                    }
                    finally
                    {
                        MutexHelper.Unlock("GuidsWithoutRoles");
                    }
                    // Establishments of an entity are labelled "Etablissement <entity
                    // code>\<name>".
                    foreach (Etablissement eds in eDoss)
                    {
                        guid = eds.Valeurs["sGuid"] as string;
                        contexte = "Etablissement " + entColl.Code + @"\" + eds.Nom;
                        if (guid == null)
                        {
                            contesteSansGuid.Add(contexte);
                        }
                        else
                        {
                            if (GuidToContexte.ContainsKey(guid))
                            {
                                if (GuidToContexteMulti.ContainsKey(guid))
                                    GuidToContexteMulti[guid].Add(contexte);
                                else
                                {
                                    GuidToContexteMulti[guid] = new List<string>();
                                    GuidToContexteMulti[guid].Add(GuidToContexte[guid]);
                                    GuidToContexteMulti[guid].Add(contexte);
                                }
                            }
                            else
                            {
                                GuidToContexte[guid] = contexte;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    scanComplet = false;
                    Write(LogPrio.Error, e.Message + Environment.NewLine + e.StackTrace);
                }
            }

            // The profile manager and its models are read under two separate lock holds. A failure
            // in either is logged and leaves its variable null.
            GestionnaireDesProfils gp = null;
            MutexHelper.Lock("GuidsWithoutRoles");
            try
            {
                gp = SiteCoala.siteCoalaClass._LeSite()._GestionnaireDesProfils;
            }
            catch (Exception e)
            {
                Write(LogPrio.Error, e.Message + Environment.NewLine + e.StackTrace);
            }
            finally
            {
                MutexHelper.Unlock("GuidsWithoutRoles");
            }

            CoalaCollection modeles = null;
            MutexHelper.Lock("GuidsWithoutRoles");
            try
            {
                modeles = gp.Modeles();
            }
            catch (Exception e)
            {
                Write(LogPrio.Error, e.Message + Environment.NewLine + e.StackTrace);
            }
            finally
            {
                MutexHelper.Unlock("GuidsWithoutRoles");
            }

            // Null model entries are skipped. Models store their identifier under "mGuid" rather
            // than "sGuid", but they feed the same maps, so a model and a dossier with equal
            // values show up as duplicates.
            foreach (ObjetLangageGOO mod in modeles)
            {
                if (mod != null)
                {
                    string guid = mod.Valeurs["mGuid"] as string;
                    string contexte = "Modèle global " + mod.Nom;
                    if (guid == null)
                    {
                        contesteSansGuid.Add(contexte);
                    }
                    else
                    {
                        if (GuidToContexte.ContainsKey(guid))
                        {
                            if (GuidToContexteMulti.ContainsKey(guid))
                                GuidToContexteMulti[guid].Add(contexte);
                            else
                            {
                                GuidToContexteMulti[guid] = new List<string>();
                                GuidToContexteMulti[guid].Add(GuidToContexte[guid]);
                                GuidToContexteMulti[guid].Add(contexte);
                            }
                        }
                        else
                        {
                            GuidToContexte[guid] = contexte;
                        }
                    }
                }
            }

            // Local profiles come from _ProfilsLocaux(), which is called under the mutex.
            ProfilsLocaux profilLocaux = null;
            MutexHelper.Lock("GuidsWithoutRoles");
            try
            {
                profilLocaux = SiteCoala.siteCoalaClass._LeSite()._ProfilsLocaux();
            }
            catch (Exception e)
            {
                Write(LogPrio.Error, e.Message + Environment.NewLine + e.StackTrace);
            }
            finally
            {
                MutexHelper.Unlock("GuidsWithoutRoles");
            }

            // Local models follow the same rule as global ones and are labelled "Modèle local
            // <name>".
            foreach (ObjetLangageGOO mod in profilLocaux.Modeles)
            {
                string guid = mod.Valeurs["mGuid"] as string;
                string contexte = "Modèle local " + mod.Nom;
                if (guid == null)
                {
                    contesteSansGuid.Add(contexte);
                }
                else
                {
                    if (GuidToContexte.ContainsKey(guid))
                    {
                        if (GuidToContexteMulti.ContainsKey(guid))
                            GuidToContexteMulti[guid].Add(contexte);
                        else
                        {
                            GuidToContexteMulti[guid] = new List<string>();
                            GuidToContexteMulti[guid].Add(GuidToContexte[guid]);
                            GuidToContexteMulti[guid].Add(contexte);
                        }
                    }
                    else
                    {
                        GuidToContexte[guid] = contexte;
                    }
                }
            }

            // Maps each identifier to the number of Role documents whose idEtablissement equals
            // it. An identifier is present only if its count query finished.
            Dictionary<string, long> countMongo = new Dictionary<string, long>();

            try
            {
                // The upgradeable read lock on RegularLock is passed to GetRegularClient. One
                // count query runs per distinct identifier, so 500 keys mean 500 queries. If one
                // fails, scanComplet is cleared and countMongo keeps only the counts finished
                // before it.
                using (var locker = new CoalaUpgradeableReadLock(CalneLia.Service.Core.Mongo.MongoDbConnector.RegularLock))
                {
                    MongoClient regularClient = Server.MongoDbServer.Connector.GetRegularClient(locker);
                    var coll = regularClient.GetDatabase("coala").GetCollection<BsonDocument>("Role");

                    foreach (string strGuid in GuidToContexte.Keys)
                    {
                        BsonString bGuid = new BsonString(strGuid);
                        // The filter compares idEtablissement with the identifier as a BSON
                        // string, so a role that stores the value under another BSON type does not
                        // match.
                        FilterDefinition<BsonDocument> filter = Builders<BsonDocument>.Filter.Eq("idEtablissement", bGuid);
                        countMongo[strGuid] = coll.Count(filter);
                    }
                }
            }
            catch (Exception e)
            {
                scanComplet = false;
                Console.WriteLine(e.Message);
            }

            // Report order: objects without an identifier, then shared identifiers, then
            // identifiers with no role, then role counts and deletions. Each subheading is written
            // only when its list is non-empty.
            sb.AppendLine("****10 - CROSS REF GUID-ROLE****");
            if (contesteSansGuid.Count > 0)
            {
                sb.AppendLine("  **objets sans guid**");
            }
            foreach (string strNoGuid in contesteSansGuid)
            {
                sb.AppendLine(strNoGuid);
            }
            if (GuidToContexteMulti.Count > 0)
            {
                sb.AppendLine("  **guids utilisés sur plusieurs objets**");
            }
            // Each shared identifier prints as one line of labels, and every label is followed by
            // ", ". For example: "Dossier G\A, Entité C, ".
            foreach (List<string> lstContexte in GuidToContexteMulti.Values)
            {
                foreach (string strContexte in lstContexte)
                {
                    sb.Append(strContexte + ", ");
                }
                sb.AppendLine("");
            }

            // Only identifiers with a finished count of zero are reported, each under its first
            // label. Identifiers whose query never ran do not appear here.
            foreach (var kvp in countMongo)
            {
                if (kvp.Value == 0)
                {
                    sb.AppendLine("Pas de role pour : " + GuidToContexte[kvp.Key]);
                }
            }

            sb.AppendLine("");

            // rolesAetrcp collects the _id text of roles whose idEtablissement is not a key of
            // countMongo. rolesCorrumpus collects the role documents that lack _id or
            // idEtablissement.
            List<string> rolesAetrcp = new List<string>();
            List<BsonDocument> rolesCorrumpus = new List<BsonDocument>();

            // A new lock is taken for a full scan of the Role collection with an empty filter. The
            // roles are streamed through ToEnumerable while the lock is held.
            using (var locker = new CoalaUpgradeableReadLock(CalneLia.Service.Core.Mongo.MongoDbConnector.RegularLock))
            {
                foreach (var doc in Server.MongoDbServer.Connector.GetRegularClient(locker).GetDatabase("coala").GetCollection<BsonDocument>("Role").Find(new BsonDocument()).ToEnumerable())
                {
                    if (doc.Contains("_id") && doc.Contains("idEtablissement"))
                    {
                        // The idEtablissement value is turned into text and checked against
                        // countMongo, not GuidToContexte. A role is therefore unused whenever its
                        // identifier was never counted.
                        string etablissement = doc["idEtablissement"].ToString();
                        if (!countMongo.ContainsKey(etablissement))
                        {
                            rolesAetrcp.Add(doc["_id"].ToString());
                        }
                    }
                    else
                    {
                        rolesCorrumpus.Add(doc);
                    }
                }
            }

            // Only totals are printed for unused and incomplete roles. The unused _id values
            // appear one by one only when they are deleted.
            if (rolesAetrcp.Count > 0)
                sb.AppendLine(rolesAetrcp.Count.ToString() + " roles non utilisés");

            if (rolesCorrumpus.Count > 0)
                sb.AppendLine(rolesCorrumpus.Count.ToString() + " roles sont incomplets (_id et/ou idEtablissement)");

            // Each deletion goes through DeleteMongoRole with both flags set to true. A report
            // line is written after each call.
            if (rolesAetrcp.Count > 0 && scanComplet)
            {
                foreach (string rolId in rolesAetrcp)
                {
                    // Each role whose idEtablissement matched no scanned identifier is deleted
                    // here, not just reported. Deletion is skipped when a scan step or count query
                    // above failed, since countMongo may then miss identifiers still in use.
                    DeleteMongoRole(rolId, true, true);
                    sb.AppendLine("Suppression du rôle " + rolId + " : rôle non affecté à un dossier coala (dossier supprimé ou absent...Copier/coller...Réexport auto...)");
                }
            }

            // The same builder that was passed in is returned, so the caller can keep appending to
            // it.
            return sb;
        }

        /// <summary>
        /// Returns every DossierPermanent whose own sGuid, or the sGuid of one of its
        /// establishments, is in lstGuids. A record is added once for its own match and once again
        /// for each matching establishment. If a dossier and two of its establishments match, it
        /// appears three times. Null or empty identifiers never match.
        /// </summary>
        private List<DossierPermanent> GetDossiersPermanentsCoalaFromGuids(HashSet<string> lstGuids)
        {
            List<DossierPermanent> lstDP = new List<DossierPermanent>();

            CoalaCollection groupes = null;

            MutexHelper.Lock("GuidsWithoutRoles");
            try
            {
                groupes = SiteCoala.siteCoalaClass._LeSite().GroupesDossiers;
            }
            catch (Exception e)
            {
                Write(LogPrio.Error, e.Message + Environment.NewLine + e.StackTrace);
            }
            finally
            {
                MutexHelper.Unlock("GuidsWithoutRoles");
            }

            foreach (GroupeDeDossiers Groupe in groupes)
            {
                // Here the delete and InitialiserDossiers share one try and run outside the mutex.
                // If the delete throws, InitialiserDossiers is skipped for that group.
                var GroupeDossierPath = Path.Combine(Groupe.Repertoire, "_dossiers_");
                try
                {
                    File.Delete(GroupeDossierPath);
                    Groupe.InitialiserDossiers();
                }
                catch (Exception e)
                {
                    Write(LogPrio.Error, e.Message + Environment.NewLine + e.StackTrace);
                }

                // The loop bound and each element are both read from Groupe.Dossiers on every
                // pass.
                for (int i = 0; i < Groupe.Dossiers.Count; i++)
                {
                    CalneLia.Kernel.Model.Dossier.Dossier dossier = Groupe.Dossiers[i] as CalneLia.Kernel.Model.Dossier.Dossier;
                    if (dossier != null)
                    {
                        // Per-dossier failures go only to the console. There is no completeness
                        // flag here, so the result may simply miss records.
                        try
                        {
                            DossierPermanent dp = null;
                            MutexHelper.Lock("GuidsWithoutRoles");
                            try
                            {
                                dp = dossier.DossierPermanent;
                            }
                            catch (Exception e)
                            {
                                Write(LogPrio.Error, e.Message + Environment.NewLine + e.StackTrace);
                            }
                            finally
                            {
                                MutexHelper.Unlock("GuidsWithoutRoles");
                            }
                            // The null-conditional gives a null identifier when dp is null, so the
                            // own-identifier check fails instead of throwing.
                            string guid = dp?.Valeurs["sGuid"] as string;
                            if (!String.IsNullOrEmpty(guid) && lstGuids.Contains(guid))
                            {
                                lstDP.Add(dp);
                            }
                            CoalaCollection eDoss = null;
                            MutexHelper.Lock("GuidsWithoutRoles");
                            try
                            {
                                eDoss = dp.GetEtablissements();
                            }
                            catch (Exception e)
                            {
                                Write(LogPrio.Error, e.Message + Environment.NewLine + e.StackTrace);
                            }
                            finally
                            {
                                MutexHelper.Unlock("GuidsWithoutRoles");
                            }
                            foreach (Etablissement eds in eDoss)
                            {
                                guid = eds.Valeurs["sGuid"] as string;
                                // A matching establishment adds its parent permanent record to the
                                // list, not the establishment itself.
                                if (!String.IsNullOrEmpty(guid) && lstGuids.Contains(guid))
                                {
                                    lstDP.Add(dp);
                                }
                            }
                        }
                        catch (Exception el)
                        {
                            Console.WriteLine(el.Message);
                        }
                    }
                }
            }

            CoalaCollection cabinets = null;

            MutexHelper.Lock("GuidsWithoutRoles");
            try
            {
                cabinets = SiteCoala.siteCoalaClass._LeSite().Cabinets;
            }
            catch (Exception e)
            {
                Write(LogPrio.Error, e.Message + Environment.NewLine + e.StackTrace);
            }
            finally
            {
                MutexHelper.Unlock("GuidsWithoutRoles");
            }

            // Entities are matched with the same rules as dossiers, and their failures are logged
            // through Write.
            foreach (EntiteDeFacturation entColl in cabinets)
            {
                try
                {
                    DossierPermanent dp = null;
                    MutexHelper.Lock("GuidsWithoutRoles");
                    try
                    {
                        dp = entColl.DossierPermanent;
                    }
                    catch (Exception e)
                    {
                        Write(LogPrio.Error, e.Message + Environment.NewLine + e.StackTrace);
                    }
                    finally
                    {
                        MutexHelper.Unlock("GuidsWithoutRoles");
                    }
                    string guid = dp.Valeurs["sGuid"] as string;
                    if (!String.IsNullOrEmpty(guid) && lstGuids.Contains(guid))
                    {
                        lstDP.Add(dp);
                    }
                    CoalaCollection eDoss = null;
                    MutexHelper.Lock("GuidsWithoutRoles");
                    try
                    {
                        eDoss = dp.GetEtablissements();
                    }
                    catch (Exception e)
                    {
                        Write(LogPrio.Error, e.Message + Environment.NewLine + e.StackTrace);
                    }
                    finally
                    {
                        MutexHelper.Unlock("GuidsWithoutRoles");
                    }
                    foreach (Etablissement eds in eDoss)
                    {
                        guid = eds.Valeurs["sGuid"] as string;
                        if (!String.IsNullOrEmpty(guid) && lstGuids.Contains(guid))
                        {
                            lstDP.Add(dp);
                        }
                    }
                }
                catch (Exception e)
                {
                    Write(LogPrio.Error, e.Message + Environment.NewLine + e.StackTrace);
                }
            }

            // Entries are in scan order: dossier records first, then entity records.
            return lstDP;
        }
    }
}
