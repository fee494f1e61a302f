/*
 * Repairs references between person and role documents in a MongoDB database. MongoMaintenance
 * takes a map from old person routes of the form /mongo/{type}/{id} to new routes or null. It
 * rewrites every matching personne field in the Role collection, including nested _old history,
 * replaces each changed role, and can then delete the old objects. EliminateDoubleLocalContact
 * builds such a map from local social contacts that share a refGlobal, and
 * ChangePersLocaleWhereRefGlobaleIsUnknown repoints refGlobal on global social contacts by
 * queueing changes during a scan and writing them under a second lock. Each public method appends
 * a headed report to the caller's StringBuilder and returns it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using HttpServer;
using MongoDB.Bson;
using MongoDB.Bson.IO;
using MongoDB.Bson.Serialization;
using MongoDB.Driver;
using CalneLia.Service.Core.Mongo;
using LanvaFen.Tools;

namespace CalneLia.Service.MongoDB
{
    public partial class MongoModule
    {
        /// <summary>
        /// Keys of map are person routes to replace, and a null value clears the reference instead.
        /// When sb is not null, it receives one line per remapped reference and one per deleted
        /// route.
        /// </summary>
        private void MongoMaintenance(Dictionary<string, string> map, bool deleteAfterRemap, StringBuilder sb)
        {
            try
            {
                // The keys are copied to a list up front so that the deletion pass works on the
                // same routes that were remapped.
                List<string> todelete = map.Keys.ToList();
                int nbRef = 0;
                int nbObj = 0;
                if (map.Count > 0)
                {
                    // Changed roles are gathered here and written only after the scan of the
                    // collection has finished.
                    List<BsonDocument> todo = new List<BsonDocument>();
                    // The client is obtained with this lock and is used only inside this using
                    // block, for both the scan and the writes.
                    using (CoalaUpgradeableReadLock readLock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
                    {
                        MongoClient client= Server.MongoDbServer.Connector.GetRegularClient(readLock);
                        // An empty filter document matches every role, so the whole collection is
                        // scanned.
                        foreach (BsonDocument role in client.GetDatabase("coala").GetCollection<BsonDocument>("Role").Find(new BsonDocument()).ToEnumerable())
                        {
                            bool upd = false;
                            // curRole walks from the role down through nested _old documents.
                            // Because those are sub-documents of role, edits made through curRole
                            // change role itself, and role is what gets saved.
                            BsonDocument curRole = role;
                            if (curRole.Contains("_id"))
                            {
                                while (curRole != null)
                                {
                                    if (curRole.Contains("personne"))
                                    {
                                        BsonString bs = curRole["personne"] as BsonString;
                                        // Only string values are looked up; a BsonNull or any
                                        // other type makes bs null and leaves the field untouched.
                                        // Example: personne "/mongo/Personne/abc" with a map entry
                                        // to "/mongo/Personne/def" becomes "/mongo/Personne/def".
                                        if (bs != null && map.ContainsKey(bs.AsString))
                                        {
                                            if (sb != null)
                                            {
                                                // The report line shows the role route, the old
                                                // value and the new value, or the word null when the
                                                // reference is cleared.
                                                sb.Append("/mongo/Role/" + role["_id"] + " Remap : " + curRole["personne"] + " ->" + (map[bs.AsString] == null ? "null" : map[bs.AsString])).Append("\r\n");
                                                if (role.Contains("idEtablissement"))
                                                {
                                                    // idEtablissement must hold a string here, because
                                                    // AsString is used. The folder name prefers
                                                    // fullName, then raisonSociale, then a placeholder
                                                    // text.
                                                    BsonDocument idEtablissement = GetPersonneDossier(role["idEtablissement"].AsString);
                                                    if (idEtablissement != null)
                                                    {
                                                        string nomDossier = idEtablissement.Contains("fullName") ? idEtablissement["fullName"].AsString : (idEtablissement.Contains("raisonSociale") ? idEtablissement["raisonSociale"].AsString : " pas de raison sociale ni de nom complet");
                                                        sb.Append("Modification du dossier " + nomDossier + " pour le rôle " + (role.Contains("type") ? role["type"].AsString : " type inconnu")).Append("\r\n");
                                                    }
                                                }
                                            }
                                            // A null target stores BsonNull in the field rather
                                            // than removing the field.
                                            if (map[bs.AsString] == null)
                                            {
                                                curRole["personne"] = BsonNull.Value;
                                            }
                                            else
                                            {
                                                curRole["personne"] = new BsonString(map[bs.AsString]);
                                            }
                                            upd = true;
                                        }
                                    }
                                    // The chain ends at the first level without _old, or where
                                    // _old is not a document, since the as cast then yields null.
                                    if (curRole.Contains("_old"))
                                    {
                                        curRole = curRole["_old"] as BsonDocument;
                                    }
                                    else
                                    {
                                        curRole = null;
                                    }
                                }
                                // A role is queued once, however many levels of its history
                                // matched.
                                if (upd)
                                    todo.Add(role);
                            }
                            else
                            {
                                // Documents without _id are skipped with a console message, since
                                // the replace step looks them up by _id.
                                Console.WriteLine("Objet pourri!");
                            }
                        }
                        foreach (BsonDocument role in todo)
                        {
                            // Each replace has its own try, so a failing role is logged and the
                            // rest are still written. For example, an _id that is not an ObjectId
                            // makes AsObjectId throw.
                            try
                            {
                                // The timestamp is updated before the document is stored again.
                                // The update replaces the whole document in one operation
                                // rather than updating fields in place.
                                UpdateTimeStamp(role);
                                var id = Builders<BsonDocument>.Filter.Eq("_id", role["_id"].AsObjectId);
                                client.GetDatabase("coala").GetCollection<BsonDocument>("Role").ReplaceOne(id, role);
                                nbRef++;
                            }
                            catch (Exception ex)
                            {
                                Write(LogPrio.Error, ex.Message + Environment.NewLine + ex.StackTrace);
                            }
                        }
                    }
                }
                // Deletion needs both the flag and at least one key. An empty map therefore skips
                // both the remap and the deletion.
                if (deleteAfterRemap && todelete.Count > 0)
                {
                    // The pattern splits a route into a type and an id: "/mongo/Personne/abc"
                    // gives Personne and abc. Keys that do not match are neither deleted nor
                    // counted.
                    Regex rg = new Regex(@"^\/mongo/([^/]+)/(.*)$");
                    foreach (string toDeleteRoute in todelete)
                    {
                        Match ma = rg.Match(toDeleteRoute);
                        if (ma.Success)
                        {
                            string typeName = ma.Groups[1].Value;
                            string guid = ma.Groups[2].Value;
                            // Deletion runs after all role replacements have been attempted and
                            // outside the lock scope used for them.
                            DeleteMongoObject(typeName, guid, false);
                            if (sb != null)
                            {
                                sb.Append("Remove : /mongo/Personne/" + guid).Append("\r\n");
                            }
                            nbObj++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure not caught per role, such as one during the scan, ends the whole
                // pass; its stack trace goes into the report and the log.
                sb.Append(ex.StackTrace);
                Write(LogPrio.Error, ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Scans Personne documents flagged both estUnContactSocial and estGlobal, and decides for
        /// each one that has a refGlobal whether it must point to another local contact. Returns
        /// the same sb after appending a section that lists every queued document.
        /// </summary>
        public StringBuilder ChangePersLocaleWhereRefGlobaleIsUnknown(StringBuilder sb)
        {
            List<BsonDocument> todo = new List<BsonDocument>();
            FilterDefinition<BsonDocument> globalContact = Builders<BsonDocument>.Filter.Eq("estGlobal", true);
            FilterDefinition<BsonDocument> localContact = Builders<BsonDocument>.Filter.Eq("estLocal", true);
            FilterDefinition<BsonDocument> socialcontactFilter = Builders<BsonDocument>.Filter.Eq("estUnContactSocial", true);
            try
            {
                using (CoalaUpgradeableReadLock readLock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
                {
                    MongoClient client = Server.MongoDbServer.Connector.GetRegularClient(readLock);
                    // The two filters are combined with & into one query that requires both flags
                    // to be true.
                    IFindFluent<BsonDocument, BsonDocument> contacts = client.GetDatabase("coala").GetCollection<BsonDocument>("Personne").
                                                                            Find(socialcontactFilter & globalContact);
                    foreach (BsonDocument contact in contacts.ToEnumerable())
                    {
                        string ctId = "/mongo/Personne/" + contact["_id"].ToString();
                        string codeCaisse = null;
                        if (contact.Contains("codeCaisse"))
                        {
                            codeCaisse = contact["codeCaisse"].ToString();
                        }
                        string rolePrincipal = null;
                        if (contact.Contains("rolePrincipal"))
                        {
                            rolePrincipal = contact["rolePrincipal"].ToString();
                        }
                        string sharedId = contact.Contains("sharedId") ? contact["sharedId"].ToString() : null;
                        BsonDocument globalRef = null;
                        if (contact.Contains("refGlobal"))
                        {
                            // refGlobal is expected to be a route: "/mongo/Personne/abc" splits
                            // into "", "mongo", "Personne", "abc", so parts[3] is the id. A
                            // shorter value or an id that is not a valid ObjectId throws, and the
                            // outer catch then ends the scan.
                            var parts = contact["refGlobal"].ToString().Split('/');
                            // The referenced person counts only when it exists and is flagged
                            // estLocal.
                            FilterDefinition<BsonDocument> filter = localContact & Builders<BsonDocument>.Filter.Eq("_id", new BsonObjectId(parts[3].ToString()));
                            globalRef = client.GetDatabase("coala").GetCollection<BsonDocument>("Personne").Find(filter).FirstOrDefault();
                        }
                        // A dangling reference is resolved through sharedId. A valid reference is
                        // rechecked only when sharedId, codeCaisse and rolePrincipal are all
                        // present.
                        if (globalRef == null)
                        {
                            if (sharedId != null)
                            {

                                // Matches on sharedId among local persons; FirstOrDefault takes a
                                // single match, in cursor order, when several share the value.
                                FilterDefinition<BsonDocument> filter = localContact & Builders<BsonDocument>.Filter.Eq("sharedId", sharedId);
                                var localGlobalRef = client.GetDatabase("coala").GetCollection<BsonDocument>("Personne").Find(filter).FirstOrDefault();
                                if (localGlobalRef != null)
                                {
                                    // on aurait pu ajouter && G.estGlobal == true dans le find mais justement les locaux n'étaient pas identifiés comme globaux...
                                    string localGlobalRefId = localGlobalRef["_id"].ToString();
                                    string localGlobalRefUriMongo = "/mongo/Personne/" + localGlobalRefId;
                                    string localGlobalRefSharedId = localGlobalRef["sharedId"].ToString();
                                    if (contact.Contains("refGlobal"))
                                    {
                                        // Only an existing refGlobal is overwritten, and the new
                                        // value is the route of the local match.
                                        contact["refGlobal"] = localGlobalRefUriMongo;
                                        todo.Add(contact);
                                    }
                                }
                            }
                            else
                            {
                                if (contact.Contains("refGlobal"))
                                {
                                    // Without a sharedId no replacement can be found, so the
                                    // contact is only tagged with an error in memory and listed in
                                    // the report.
                                    contact["error"] = "Pas de shareId";
                                    todo.Add(contact);
                                }
                            }
                        }
                        else
                        {
                            if ((sharedId != null) && (codeCaisse != null) && (rolePrincipal != null))
                            {
                                FilterDefinition<BsonDocument> filter = localContact & Builders<BsonDocument>.Filter.Eq("sharedId", sharedId);
                                var localGlobalRef = client.GetDatabase("coala").GetCollection<BsonDocument>("Personne").Find(filter).FirstOrDefault();
                                if (localGlobalRef != null)
                                {
                                    string localGlobalRefId = localGlobalRef["_id"].ToString();
                                    string localGlobalRefCodeCaisse = null;
                                    string localGlobalRefrolePrincipal = null;
                                    if (localGlobalRef.Contains("codeCaisse"))
                                    {
                                        localGlobalRefCodeCaisse = localGlobalRef["codeCaisse"].ToString();
                                    }
                                    if (localGlobalRef.Contains("rolePrincipal"))
                                    {
                                        localGlobalRefrolePrincipal = localGlobalRef["rolePrincipal"].ToString();
                                    }
                                    if ((localGlobalRefCodeCaisse != null) && (localGlobalRefrolePrincipal != null))
                                    {
                                        // If the sharedId match disagrees on codeCaisse or
                                        // rolePrincipal, a local social contact matching the
                                        // contact's own pair is searched instead. Example: a
                                        // contact with codeCaisse 1 and role A whose match has
                                        // codeCaisse 2 is repointed to a local social contact with
                                        // codeCaisse 1 and role A, if one exists. The values are
                                        // compared as their rendered strings.
                                        if ((codeCaisse != localGlobalRefCodeCaisse) || (rolePrincipal != localGlobalRefrolePrincipal))
                                        {
                                            FilterDefinition<BsonDocument> filterCaisseRole = localContact & socialcontactFilter & Builders<BsonDocument>.Filter.Eq("codeCaisse", codeCaisse);
                                            filterCaisseRole = filterCaisseRole & Builders<BsonDocument>.Filter.Eq("rolePrincipal", rolePrincipal);
                                            var localGlobalRefCaisseRole = client.GetDatabase("coala").GetCollection<BsonDocument>("Personne").Find(filterCaisseRole).FirstOrDefault();
                                            if (localGlobalRefCaisseRole != null)
                                            {
                                                string localGlobalRefCaisseRoleId = localGlobalRefCaisseRole["_id"].ToString();
                                                string localGlobalRefCaisseRoleUriMongo = "/mongo/Personne/" + localGlobalRefCaisseRoleId;
                                                string localGlobalRefCaisseRoleSharedId = localGlobalRefCaisseRole["sharedId"].ToString();
                                                if (contact.Contains("refGlobal"))
                                                {
                                                    contact["refGlobal"] = localGlobalRefCaisseRoleUriMongo;
                                                    // Both refGlobal and sharedId are taken from the new
                                                    // target, so the two fields of the contact describe
                                                    // the same person.
                                                    contact["sharedId"] = localGlobalRefCaisseRoleSharedId;
                                                    todo.Add(contact);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors during the scan are printed, not rethrown, and contacts queued before the
                // failure are still processed below.
                Console.WriteLine("Erreur : " + ex);
            }

            // remove et insert de todo
            StringBuilder sbtodo = new StringBuilder();
            // The writes run under a new lock, taken after the scan's lock has been released.
            using (CoalaUpgradeableReadLock readLock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
            {
                MongoClient client = Server.MongoDbServer.Connector.GetRegularClient(readLock);
                foreach (BsonDocument contact in todo)
                {
                    // Contacts without an error tag get a new timestamp and replace the stored
                    // document by _id. Tagged ones are only listed.
                    if (!contact.Contains("error"))
                    {
                        try
                        {
                            UpdateTimeStamp(contact);
                            var id = Builders<BsonDocument>.Filter.Eq("_id", contact["_id"].AsObjectId);
                            client.GetDatabase("coala").GetCollection<BsonDocument>("Personne").ReplaceOne(id, contact);
                        }
                        catch (Exception ex)
                        {
                            Write(LogPrio.Error, ex.Message + Environment.NewLine + ex.StackTrace);
                        }
                        // The document is listed even if its replace failed, so the report shows
                        // the intended changes rather than confirmed ones.
                        sbtodo.Append(contact.ToString()).Append("\r\n");
                    }
                    else
                    {
                        sbtodo.Append(contact.ToString()).Append("\r\n");
                    }
                }
            }
            sb.AppendLine("****2 - CONTACTS LOCAUX AVEC MAUVAISE REFERENCE GLOBALE****");
            sb.AppendLine(sbtodo.ToString());
            sb.AppendLine("");
            return sb;
        }

        /// <summary>
        /// Finds local social contacts that share a refGlobal value and keeps one per value. The
        /// rest are merged into it through MongoMaintenance, which rewrites role references and
        /// deletes the duplicates.
        /// </summary>
        public StringBuilder EliminateDoubleLocalContact(StringBuilder sb)
        {
            Dictionary<string, List<BsonDocument>> dico = new Dictionary<string, List<BsonDocument>>();
            FilterDefinition<BsonDocument> localSocialContact = Builders<BsonDocument>.Filter.Eq("estUnContactSocial", true) &
                                                            Builders<BsonDocument>.Filter.Eq("estLocal", true);
            using (CoalaUpgradeableReadLock readLock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
            {
                MongoClient client = Server.MongoDbServer.Connector.GetRegularClient(readLock);
                IFindFluent<BsonDocument, BsonDocument> socialContacts = client.GetDatabase("coala").GetCollection<BsonDocument>("Personne").
                                        Find(localSocialContact);
                foreach (BsonDocument contact in socialContacts.ToEnumerable())
                {
                    // Contacts without refGlobal are never grouped, so they are never treated as
                    // duplicates.
                    if (contact.Contains("refGlobal"))
                    {
                        // The grouping key is the exact refGlobal text, so routes that differ in
                        // any character form separate groups.
                        List<BsonDocument> eachRefGlobalContact = dico.ContainsKey(contact["refGlobal"].ToString()) ? dico[contact["refGlobal"].ToString()] : null;
                        if (eachRefGlobalContact == null)
                        {
                            eachRefGlobalContact = new List<BsonDocument>();
                            dico[contact["refGlobal"].ToString()] = eachRefGlobalContact;
                        }
                        eachRefGlobalContact.Add(contact);
                    }
                }
            }
            // On garde le premier de la liste
            Dictionary<string, string> map = new Dictionary<string, string>();
            // Which contact survives depends on the order in which the cursor returned them, since
            // the query sets no sort.
            foreach (List<BsonDocument> contacts in dico.Values)
            {
                // Trims from the end until one contact remains: a group A, B, C yields C mapped to
                // A, then B mapped to A.
                while (contacts.Count > 1)
                {
                    map["/mongo/Personne/" + contacts.Last()["_id"].ToString()] = "/mongo/Personne/" + contacts.First()["_id"].ToString();
                    contacts.RemoveAt(contacts.Count - 1);
                }
            }
            // MongoMaintenance writes into a separate builder, and its text is then placed under
            // this section's heading.
            StringBuilder newSb = new StringBuilder();
            // deleteAfterRemap is true, so each mapped duplicate is deleted after its role
            // references have moved to the kept contact.
            MongoMaintenance(map, true, newSb);
            sb.AppendLine("****4 - CONTACTS LOCAUX EN DOUBLE (MEME REFGLOBAL)****");
            sb.AppendLine(newSb.ToString());
            sb.AppendLine("");
            return sb;
        }
    }
}
