/*
 * Runs three cleanup passes over the "coala" Mongo database and appends each result as a numbered
 * section to the caller's report StringBuilder. LocalContactsWithoutRefGlobal selects social,
 * non-global Personne documents without refGlobal. It uses SearchReferences to find the Role
 * documents that point at them through any version in their _old chain. It then deletes
 * unreferenced contacts, hands referenced duplicates to MongoMaintenance for linking, and marks
 * roles whose contact lacks codeCaisse or rolePrincipal. EmptyContacts gives MongoMaintenance the
 * Personne documents with no meaningful field, and NullPersonRoles deletes roles whose version
 * chain never holds a string personne. Contacts are keyed as "/mongo/Personne/<id>" strings, and
 * every read happens under an upgradeable read lock on MongoDbConnector.RegularLock.
 */
using System;
using System.Collections.Generic;
using System.Text;
using HttpServer;
using HttpServer.HttpModules;
using MongoDB.Bson;
using MongoDB.Driver;
using CalneLia.Service.Core.Mongo;
using LanvaFen.Tools;


namespace CalneLia.Service.MongoDB
{
    public partial class MongoModule : HttpModule
    {
        #region Nettoyages de la base Mongo

        #region contacts sans refglobal

        /// <summary>
        /// Works in two phases: a locked scan collects candidate contacts, and a second pass, after
        /// SearchReferences, decides for each one whether to delete it, link it or report its
        /// roles. Returns the same sb with section 5 appended.
        /// </summary>
        public StringBuilder LocalContactsWithoutRefGlobal(StringBuilder sb)
        {
            // l_ids keeps the candidates in query order, and personnes keeps each document for the
            // second pass. Each _id is returned once, so keys never repeat.
            var l_ids = new List<string>();
            var personnes = new Dictionary<string, BsonDocument>();

            // Ne on estGlobal also matches documents where the field is missing, while the second
            // filter requires estUnContactSocial to be true and the third requires refGlobal to be
            // absent.
            var filterNonGlobal = Builders<BsonDocument>.Filter.Ne("estGlobal", true);
            var filterNonSocial = Builders<BsonDocument>.Filter.Eq("estUnContactSocial", true);
            var filterRef = Builders<BsonDocument>.Filter.Exists("refGlobal", false);

            // The client is obtained from the lock, so it is only used inside this using block,
            // while the lock is held.
            using (var @lock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
            {
                var c = Server.MongoDbServer.Connector.GetRegularClient(@lock);
                foreach (var doc in c.GetDatabase("coala").GetCollection<BsonDocument>("Personne").Find(filterNonGlobal & filterNonSocial & filterRef).ToEnumerable())
                {
                    var filterPersonne = "/mongo/Personne/" + doc["_id"].ToString();
                    // A contact with both fields is a candidate only when more than one Personne
                    // shares its codeCaisse and rolePrincipal. The count includes the contact
                    // itself, so two documents with codeCaisse "X" and the same rolePrincipal give
                    // 2 and qualify, while a unique one gives 1 and is skipped. Contacts missing
                    // either field are always candidates.
                    if (doc.Contains("codeCaisse") && doc.Contains("rolePrincipal"))
                    {
                       
                        var filterCaisse = Builders<BsonDocument>.Filter.Eq("codeCaisse", doc["codeCaisse"]);
                        var filterPersonnePhysique = Builders<BsonDocument>.Filter.Eq("rolePrincipal", doc["rolePrincipal"]);
                        if (c.GetDatabase("coala").GetCollection<BsonDocument>("Personne").Count(filterCaisse & filterPersonnePhysique) > 1)
                        {
                            l_ids.Add(filterPersonne);
                            personnes[filterPersonne] = doc;
                        }
                    }
                    else
                    {
                        l_ids.Add(filterPersonne);
                        personnes[filterPersonne] = doc;
                    }
                    
                }
            }

            // The section body is built here and appended after its heading at the end.
            var sbTmp = new StringBuilder();

            var dicoRefs = new Dictionary<string, List<BsonDocument>>();
            foreach (var filterIdRole in l_ids)
            {
                // Null marks a contact with no referencing role. SearchReferences replaces it with
                // a list only when a role points at that key, so a value still null afterwards
                // means unreferenced.
                dicoRefs[filterIdRole] = null;
            }

            // SearchReferences logs and rethrows its exceptions, so no contact is deleted below
            // when the search fails.
            SearchReferences(dicoRefs);

            var dicotoLinker = new Dictionary<string, string>();

            foreach (var filterIdRole in l_ids)
            {
                var alRoleWithPersonneForAsip = dicoRefs[filterIdRole];
                if (alRoleWithPersonneForAsip == null)
                {
                    // Takes the text after the last slash, so "/mongo/Personne/abc" gives the id
                    // "abc".
                    var mongoId = filterIdRole.Substring(filterIdRole.LastIndexOf('/') + 1);
                    DeleteMongoObject("Personne", mongoId, false);
                    sbTmp.Append("Remove : " + filterIdRole).Append("\r\n");
                }
                else
                {
                    var filterPerson = personnes[filterIdRole];
                    // A new lock and client are taken for each referenced contact.
                    using (var @lock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
                    {
                        var c = Server.MongoDbServer.Connector.GetRegularClient(@lock);
                        if (filterPerson.Contains("codeCaisse") && filterPerson.Contains("rolePrincipal"))
                        {
                            BsonDocument doublon = null;
                            var filterCaisse = Builders<BsonDocument>.Filter.Eq("codeCaisse", filterPerson["codeCaisse"]);
                            var filterPersonnePhysique = Builders<BsonDocument>.Filter.Eq("rolePrincipal", filterPerson["rolePrincipal"]);
                            // The loop keeps only the last matching document as the link target.
                            // The filter excludes the contact being processed.
                            foreach (var c1 in c.GetDatabase("coala").GetCollection<BsonDocument>("Personne").Find(filterNonGlobal & filterCaisse & filterPersonnePhysique & Builders<BsonDocument>.Filter.Ne("_id", filterPerson["_id"])).ToEnumerable())
                            {
                                doublon = c1;
                            }

                            // Without another non-global document sharing codeCaisse and
                            // rolePrincipal, the contact gets no link entry and is left in place.
                            if (doublon != null)
                            {
                                dicotoLinker[filterIdRole] = "/mongo/Personne/" + doublon["_id"].ToString();
                            }
                        }
                        else
                        {
                            // Referenced contact lacking codeCaisse or rolePrincipal: the report
                            // line shows its key and the number of referencing roles, and each
                            // role is marked with an erreur text and rewritten.
                            sbTmp.Append(filterIdRole + "(" + alRoleWithPersonneForAsip.Count.ToString() + ")");
                            foreach (var bsonDocument in alRoleWithPersonneForAsip)
                            {
                                bsonDocument["erreur"] = new BsonString("Le contact social référencé doit être changé car il ne détermine pas un Code Caisse pour un Organisme. Attention, il se peut qu'il s'agisse d'un organisme géré dans le passé et toujours référencé.");
                                UpdateTimeStamp(bsonDocument);
                                var filterResetPersonne = Builders<BsonDocument>.Filter.Eq("_id", bsonDocument["_id"].AsObjectId);
                                
                                // The role is replaced in a single operation, so it is never
                                // absent from the collection.
                                c.GetDatabase("coala").GetCollection<BsonDocument>("Role").ReplaceOne(filterResetPersonne, bsonDocument);

                                if (bsonDocument.Contains("idEtablissement"))
                                {
                                    // AsString requires idEtablissement to be a BSON string. The
                                    // folder name uses fullName when present and otherwise
                                    // raisonSociale.
                                    var operatingCompany = GetPersonneDossier(bsonDocument["idEtablissement"].AsString);

                                    if (operatingCompany != null)
                                    {
                                        var nomDossier = operatingCompany.Contains("fullName") ? operatingCompany["fullName"].AsString : operatingCompany["raisonSociale"].AsString;
                                        sbTmp.Append("Problème sur le dossier " + nomDossier + ". Le contact social " + bsonDocument["type"].AsString + " référencé doit être changé car il ne détermine pas un Code Caisse pour un Organisme. Attention, il se peut qu'il s'agisse d'un organisme géré dans le passé et toujours référencé.").Append("\r\n");
                                    }
                                    // The externalId of each Role of type operatingCompanyType on
                                    // the same idEtablissement is appended to the same report
                                    // line, prefixed by the referencing role's type.
                                    var filterPersonneDossier = Builders<BsonDocument>.Filter.Eq("type", operatingCompanyType);
                                    var filterIdEtablissement = Builders<BsonDocument>.Filter.Eq("idEtablissement", bsonDocument["idEtablissement"]);
                                    foreach (var docRolePersonneDossier in c.GetDatabase("coala").GetCollection<BsonDocument>("Role").Find(filterPersonneDossier & filterIdEtablissement).ToEnumerable())
                                    {
                                        if (docRolePersonneDossier.Contains("externalId"))
                                        {
                                            sbTmp.Append(" | " + bsonDocument["type"].ToString() + " : " + docRolePersonneDossier["externalId"].ToString());
                                        }
                                    }

                                }

                                
                            }
                        }
                        // Ends the report line for this contact. For contacts in the codeCaisse
                        // branch nothing else was written, so this adds an empty line.
                        sbTmp.Append("\r\n");
                    }
                }
            }

            // Passes the map from each duplicate contact key to the key of the document it should
            // be linked to, with sbTmp receiving MongoMaintenance's report text.
            MongoMaintenance(dicotoLinker, true, sbTmp);


            sb.AppendLine("****5 - CONTACTS LOCAUX SANS REFGLOBAL ET EN CONFLIT SUR CAISSE OU SANS CAISSE OU SANS ROLEPRINCIPAL****");
            sb.AppendLine(sbTmp.ToString());

            sb.AppendLine("");

            return sb;
        }

        /// <summary>
        /// Scans every Role and files it under a map key when any version in its _old chain has a
        /// personne string equal to that key. Each role is added at most once, under a single key,
        /// even when its versions point at different keys. An empty map skips the scan and stays
        /// unchanged. Roles without _id are only reported on the console.
        /// </summary>
        private void SearchReferences(Dictionary<string, List<BsonDocument>> map)
        {
            try
            {
                if (map.Count > 0)
                {
                    using (var @lock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
                    {
                        var c = Server.MongoDbServer.Connector.GetRegularClient(@lock);

                        foreach (var docRole in c.GetDatabase("coala").GetCollection<BsonDocument>("Role").Find(new BsonDocument()).ToEnumerable())
                        {
                            var firstDoc = docRole;
                            var doc = firstDoc;
                            if (doc.Contains("_id"))
                            {
                                var reference = false;
                                string referenceId = null;
                                while (doc != null)
                                {
                                    if (doc.Contains("personne"))
                                    {
                                        var strPersonne = doc["personne"] as BsonString;
                                        if (strPersonne != null && map.ContainsKey(strPersonne.AsString))
                                        {
                                            if (!reference)
                                                referenceId = strPersonne.AsString;
                                            reference = true;
                                        }
                                    }

                                    // An _old value that is not a document becomes null through
                                    // the as cast, which ends the walk.
                                    doc = doc.Contains("_old") ? doc["_old"] as BsonDocument : null;
                                }


                                if (reference)
                                {
                                    // The role is filed under the newest version's personne that
                                    // is a key in the map.
                                    var personneStrId = new BsonString(referenceId);
                                    if (personneStrId != null)
                                    {
                                        var alRolesForThisPerson = map[personneStrId.AsString];
                                        if (alRolesForThisPerson == null)
                                        {
                                            alRolesForThisPerson = new List<BsonDocument>();
                                            map[personneStrId.AsString] = alRolesForThisPerson;
                                        }
                                        // The top-level role document is stored, not the older
                                        // version that matched, so callers update the current
                                        // role.
                                        alRolesForThisPerson.Add(firstDoc);
                                    }

                                }
                            }
                            else
                            {
                                Console.WriteLine("Objet pourri!");
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The error is logged and rethrown with its original stack.
                Write(LogPrio.Error, e.Message + Environment.NewLine + e.StackTrace);
                throw;
            }
        }

        #endregion

        #region Contacts vides

        /// <summary>
        /// Counts a contact's meaningful fields and collects those with none. The list is handed to
        /// MongoMaintenance with null targets, and the section 6 heading, the count and
        /// MongoMaintenance's report are appended to sb.
        /// </summary>
        public StringBuilder EmptyContacts(StringBuilder sb)
        {
            var docToDelete = new List<BsonDocument>();

            try
            {
                using (var @lock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
                {
                    var c = Server.MongoDbServer.Connector.GetRegularClient(@lock);
                    foreach (var doc in c.GetDatabase("coala").GetCollection<BsonDocument>("Personne").Find(new BsonDocument()).ToEnumerable())
                    {
                        var count = 0;
                        foreach (var element in doc)
                        {
                            // Fields starting with an underscore are ignored, except _old, which
                            // counts as one. The listed metadata fields never count, and a string
                            // counts only when it is not empty, not "?" and not whitespace. Any
                            // non-string value counts. Example: {_id, classe:"P", nom:"  ",
                            // prenom:"?"} gives 0 and is collected, while {_id, nom:"Dupont"}
                            // gives 1 and is kept.
                            if (element.Name[0] != '_')
                            {
                                if (element.Name != "classe" && element.Name != "nomClasse" && element.Name != "personnePhysique" && element.Name != "rolesPredefinis" && element.Name != "guidDossierOuEtablissement" && element.Name != "siret" && element.Name != "civilite")
                                {
                                    if (doc[element.Name].IsString)
                                    {
                                        if (!string.IsNullOrEmpty(doc[element.Name].AsString) && doc[element.Name].AsString != "?" && doc[element.Name].AsString.Trim().Length != 0)
                                        {
                                            ++count;
                                        }
                                    }
                                    else
                                    {
                                        ++count;
                                    }
                                }
                            }
                            else if (element.Name == "_old")
                            {
                                ++count;
                            }
                        }

                        if (count == 0)
                        {
                            docToDelete.Add(doc);
                        }
                        else if (count == 1 && doc.Contains("_old"))
                        {
                            // When _old is the single counted field, the contact is kept only if its
                            // _old version has some meaningful field. A contact whose single counted
                            // field is another one is kept.
                            var countAhead = 0;
                            // The check looks one version back only: fields of the _old document
                            // that start with an underscore, including a nested _old, are skipped.
                            // An _old that is not a document leaves countAhead at 0, so the
                            // contact is collected.
                            if (doc.Contains("_old") && doc["_old"].IsBsonDocument)
                            {
                                var docVide = doc["_old"].AsBsonDocument;
                                foreach (var element in docVide)
                                {
                                    if (element.Name[0] != '_' && element.Name != "classe" && element.Name != "nomClasse" && element.Name != "personnePhysique" && element.Name != "rolesPredefinis" && element.Name != "guidDossierOuEtablissement" && element.Name != "siret" && element.Name != "civilite")
                                    {
                                        if (docVide[element.Name].IsString)
                                        {
                                            if (!string.IsNullOrEmpty(docVide[element.Name].AsString) && docVide[element.Name].AsString != "?" && docVide[element.Name].AsString.Trim().Length != 0)
                                            {
                                                ++countAhead;
                                            }
                                        }
                                        else
                                        {
                                            ++countAhead;
                                        }
                                    }
                                }
                            }
                            if (countAhead == 0)
                            {
                                docToDelete.Add(doc);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Only the stack trace is written to the report. Documents collected before the
                // exception are still passed on below.
                sb.Append(e.StackTrace);
            }

            var dicoForMongoMaintenance = new Dictionary<string, string>();
            foreach (var bsonDocument in docToDelete)
            {
                // Each key maps to null, and keys are unique because each document has its own
                // _id.
                dicoForMongoMaintenance["/mongo/Personne/" + bsonDocument["_id"].ToString()] = null;
            }


            sb.AppendLine("****6 - CONTACTS VIDES****");

            var sbTmp = new StringBuilder();
            MongoMaintenance(dicoForMongoMaintenance, true, sbTmp);

            // The reported number is the count of collected contacts. MongoMaintenance's own
            // output follows it.
            if (docToDelete.Count > 0)
            {
                sb.AppendLine("Suppression de " + docToDelete.Count.ToString() + " contacts.");
            }

            sb.AppendLine(sbTmp.ToString());

            sb.AppendLine("");

            return sb;
        }
        #endregion
        #region Rolepersonnephysique, rolepersonnemorale et personnemorale vides

        /// <summary>
        /// Deletes every Role with an _id where no version in its _old chain has personne as a BSON
        /// string. A personne of another BSON type counts as absent, and roles without _id are left
        /// alone. Candidates are collected under the read lock and deleted after it is released,
        /// with one report line per deletion, then the total.
        /// </summary>
        public StringBuilder NullPersonRoles(StringBuilder sb)
        {
            var docToDelete = new List<BsonDocument>();

            using (var @lock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
            {
                var c = Server.MongoDbServer.Connector.GetRegularClient(@lock);
                foreach (var docRole in c.GetDatabase("coala").GetCollection<BsonDocument>("Role").Find(new BsonDocument()).ToEnumerable())
                {
                    var noPerson = true;
                    var doc = docRole;
                    if (doc.Contains("_id"))
                    {
                        while (doc != null)
                        {
                            if (doc.Contains("personne"))
                            {
                                if (doc["personne"] as BsonString != null)
                                {
                                    noPerson = false;
                                }
                            }
                            // The walk stops at the first _old that is missing or not a document.
                            doc = doc.Contains("_old") ? doc["_old"] as BsonDocument : null;
                        }
                        if (noPerson) 
                            docToDelete.Add(docRole);
                    }
                }
            }
            sb.AppendLine("****7 - ROLES NE REFERENCEANT AUCUN CONTACT****");

            foreach (var bsonDocument in docToDelete)
            {
                sb.AppendLine("Remove /mongo/Role/" + bsonDocument["_id"].ToString());
                DeleteMongoObject("Role", bsonDocument["_id"].ToString(), false);
            }

            if (docToDelete.Count > 0)
            {
                sb.AppendLine("Suppression de " + docToDelete.Count.ToString() + " rôles.");
            }
            sb.AppendLine("");
            return sb;
        }

        #endregion

        #endregion
    }
}
