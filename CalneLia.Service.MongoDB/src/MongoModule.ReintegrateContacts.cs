/*
 * Reintegrates contacts exported from another site into the MongoDB "coala" database for one
 * permanent dossier. It reads contacts.json next to the dossier's binary store and sorts the
 * entries into roles, persons and the sending site's Uid record. It then replaces the dossier's
 * roles and merges each person using per-site timestamps stored in fields named "_" plus a site
 * uid. Persons that can't be overwritten in place are cloned under a new ObjectId, and a map from
 * old to new "/mongo/Personne/" paths rewrites references in the incoming roles, including their
 * _old chain, before those roles are inserted. Runs are serialized on lockReintegration, dossier
 * access goes through named mutexes, Mongo access happens under an upgradeable read lock, and the
 * result is a JSON array of LogClonage records.
 */
using HttpServer;
using HttpServer.HttpModules;
using MongoDB.Bson;
using MongoDB.Bson.IO;
using MongoDB.Bson.Serialization;
using MongoDB.Driver;
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.Database.Sos;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Dossier;
using CalneLia.Service.Core;
using CalneLia.Service.Core.Mongo;
using CalneLia.Service.Ged;
using CalneLia.Service.Linkup;
using LanvaFen.Tools;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace CalneLia.Service.MongoDB
{
    public partial class MongoModule : HttpModule
    {
        /// <summary>
        /// cheminLogique is a logical path resolved through the configured disk table. Every exit,
        /// early or not, returns the JSON of the LogClonage records gathered so far, so callers get
        /// an empty array when nothing was cloned or nothing could be read.
        /// </summary>
        private string ReintegrerContacts(string cheminLogique)
        {
            // These fields are read from the stored role of operatingCompanyType and copied onto
            // the incoming role of that type, so values held only in this database survive the
            // replacement of the roles.
            string[] roleValues = new string[] { "estCabinetActiveConnecteurCloud", "idConnecteurCloud", "codeOctave", "authServiceId", "orgServiceInvitationToken", "lastSyncWithErm", "ermContactId", "ermRelationshipIdId" };
            // Holds one LogClonage record per cloned person and is the only content of the
            // returned JSON.
            List<BsonDocument> erreurs = new List<BsonDocument>();

            // Only one reintegration runs at a time on this lock object, and the rest of the
            // method, including every early return, runs inside it.
            lock (lockReintegration)
            {
                try
                {
                    // The JSON export and the binary dossier are both found relative to this
                    // folder: for a folder X they are X\contacts.json and X\dp\dp.
                    string cheminPhysique = CoalaString.NomLogiqueToNomPhysique_(cheminLogique, (Hashtable)ConfigurerCoala.configurerCoalaClass._Disques());
                    string cheminJson = Path.Combine(cheminPhysique, "contacts.json");
                    string cheminDossierBinaire = Path.Combine(Path.Combine(cheminPhysique, "dp"), "dp");
                    // Missing inputs are not treated as errors; the method only writes to the
                    // console and returns an empty result.
                    if (!CoalaFilename.FileExists(cheminJson, false))
                    {
                        Console.WriteLine("Rien à réintégrer");
                        return erreurs.ToJson();
                    }
                    else if (!CoalaFilename.FileExists(cheminDossierBinaire, false))
                    {
                        Console.WriteLine("Dossier absent");
                        return erreurs.ToJson();
                    }

                    DossierPermanent leDossier = null;
                    CoalaCollection etablissements = null;
                    // The binary dossier is opened read-only under the "reintegrer" mutex. A
                    // failure is logged and leaves leDossier or etablissements null, which the
                    // check below turns into an early return.
                    MutexHelper.Lock("reintegrer");
                    try
                    {
                        leDossier = (DataBaseEs.dataBaseEsClass._LaDataBase().RootObjectNamed_readOnly_(cheminDossierBinaire, true) as DossierPermanent);
                        etablissements = leDossier.GetEtablissements();
                    }
                    catch (Exception ex)
                    {
                        this.Write(LogPrio.Error, ex.Message + Environment.NewLine + ex.StackTrace);
                    }
                    finally
                    {
                        MutexHelper.Unlock("reintegrer");
                    }

                    if (leDossier == null || etablissements == null)
                    {
                        Console.WriteLine("Dossier illisible");
                        return erreurs.ToJson();
                    }

                    // The dossier's sGuid and each establishment's non-empty sGuid together form
                    // the set of idEtablissement values whose stored roles will be replaced.
                    string guidDossier = ((Hashtable)leDossier.Valeurs)["sGuid"] as string;
                    List<string> guidEtab = new List<string>();
                    foreach (Etablissement etab in etablissements)
                    {
                        string guidEtablissement = ((Hashtable)etab.Valeurs)["sGuid"] as string;
                        if (!string.IsNullOrEmpty(guidEtablissement))
                        {
                            guidEtab.Add(guidEtablissement);
                        }
                    }

                    // The export is read as Windows code page 1252 text and must parse as a JSON
                    // array of documents; a parse failure is caught by the outer handler.
                    BsonArray tab = BsonSerializer.Deserialize<BsonArray>(System.IO.File.ReadAllText(cheminJson, Encoding.GetEncoding(1252)));
                    List<BsonDocument> roles = new List<BsonDocument>();
                    List<BsonDocument> personnes = new List<BsonDocument>();
                    BsonDocument docUdentificationDossier = null;
                    BsonDocument docIdentificationFichier = null;
                    List<BsonDocument> docPersonneEtabl = new List<BsonDocument>();
                    // The Mongo client is obtained under an upgradeable read lock on the regular
                    // connector lock. All reads and writes below happen before the using block
                    // disposes that lock, early returns included.
                    using (CoalaUpgradeableReadLock coalaUpgradeableReadLock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
                    {
                        var client = Server.MongoDbServer.Connector.GetRegularClient(coalaUpgradeableReadLock);
                        // Entries are sorted by nomClasse, and entries of other classes are
                        // ignored. A person whose rolesPredefinis is exactly "|Etablissement|" is
                        // also kept in docPersonneEtabl, and one with "|Dossier|" becomes the
                        // dossier identification. If several entries match, the last one wins, and
                        // the same holds for the Uid entry.
                        foreach (BsonDocument obj in tab)
                        {
                            if (obj.Contains("nomClasse") && obj["nomClasse"].AsString == "Role")
                            {
                                roles.Add(obj);
                            }
                            else if (obj.Contains("nomClasse") && obj["nomClasse"].AsString == "Personne")
                            {
                                personnes.Add(obj);
                                if (obj.Contains("rolesPredefinis") && obj["rolesPredefinis"].AsString == "|Etablissement|")
                                {
                                    docPersonneEtabl.Add(obj);
                                }
                                if (obj.Contains("rolesPredefinis") && obj["rolesPredefinis"].AsString == "|Dossier|")
                                {
                                    docUdentificationDossier = obj;
                                }
                            }
                            else if (obj.Contains("nomClasse") && obj["nomClasse"].AsString == "Uid")
                            {
                                docIdentificationFichier = obj;
                            }
                        }

                        // Without a dossier person or at least one role, the export is treated as
                        // empty and nothing is written.
                        if (docUdentificationDossier == null || roles.Count == 0)
                        {
                            ErrorHelper.SignalerErreurGrave("Le fichier " + cheminJson + " ne contient pas de contacts");
                            return erreurs.ToJson();
                        }

                        // The sender's uid names the timestamp field "_" + uid in each person.
                        // Without it no merge decision can be made, so the method stops before
                        // touching the database.
                        string uidLeContact = docIdentificationFichier == null || !docIdentificationFichier.Contains("uid") ? "" : docIdentificationFichier["uid"].AsString;
                        if (uidLeContact == "")
                        {
                            return erreurs.ToJson();
                        }

                        if (docIdentificationFichier != null && docIdentificationFichier.Contains("_timestamp"))
                        {
                            double timeStampJsonSiteDistant = docIdentificationFichier["_timestamp"].AsDouble;
                        }

                        Dictionary<string, string> correspondances = new Dictionary<string, string>();
                        // StockerFichierJson receives the export path before any database change
                        // is made.
                        StockerFichierJson(cheminJson);

                        var valuesSearched = new Dictionary<string, BsonValue>();

                        // Example: a dossier with guid A and establishments B and C selects the
                        // stored roles whose idEtablissement is A, B or C.
                        var bsonGuidList = new BsonArray();
                        bsonGuidList.Add(new BsonString(guidDossier));
                        foreach (var guid in guidEtab)
                        {
                            bsonGuidList.Add(new BsonString(guid));
                        }

                        List<string> idRolesDossier = new List<string>();
                        var filterRoles = Builders<BsonDocument>.Filter.In("idEtablissement", bsonGuidList);
                        // For each stored role of operatingCompanyType, any of the listed fields
                        // it has are deep-cloned into valuesSearched; with several such roles, a
                        // later one overwrites keys set by an earlier one. The id of every matched
                        // role is recorded for deletion.
                        foreach (var role in client.GetDatabase("coala").GetCollection<BsonDocument>("Role").Find(filterRoles).ToEnumerable())
                        {
                            if (role.Contains("type") && role["type"].AsString == operatingCompanyType)
                            {
                                foreach (string lac in roleValues)
                                {
                                    if (role.Contains(lac))
                                    {
                                        valuesSearched[lac] = role[lac].DeepClone();
                                    }
                                }
                            }
                            idRolesDossier.Add(role["_id"].AsObjectId.ToString());
                        }
                        // The saved values overwrite the same keys on every incoming role of
                        // operatingCompanyType, replacing whatever the export carried for them.
                        foreach (BsonDocument doc in (from r in roles where r.Contains("type") && r["type"].AsString == operatingCompanyType select r))
                        {
                            foreach (KeyValuePair<string, BsonValue> kvp in valuesSearched)
                            {
                                doc[kvp.Key] = kvp.Value;
                            }
                        }

                        // The matched stored roles are deleted before persons are processed, and
                        // the incoming roles are inserted at the end, so the roles are replaced
                        // rather than merged.
                        foreach (string idrole in idRolesDossier)
                        {
                            DeleteMongoObject("Role", idrole, true);
                        }
                        // hasChanged gates the extraireContacts rubric at the end. It is set by
                        // any write, and also when a global contact is mapped to an existing
                        // shared one.
                        bool hasChanged = false;
                        foreach (BsonDocument personne in personnes)
                        {
                            bool estGlobal = false;
                            BsonDocument docMultiple = null;
                            // The export stores _id as a hex string. It is converted to an
                            // ObjectId and written back, so a later replace or insert keeps the
                            // same id, and filter looks for a person already stored under it.
                            BsonObjectId idMongo = new BsonObjectId(personne["_id"].AsString);
                            string refGlobal = null;
                            personne["_id"] = idMongo;
                            FilterDefinition<BsonDocument> filter = Builders<BsonDocument>.Filter.Eq("_id", ObjectId.Parse(idMongo.ToString()));
                            BsonDocument document = client.GetDatabase("coala").GetCollection<BsonDocument>("Personne").Find(filter).FirstOrDefault();
                            // A contact flagged estUnContactSocial is treated as global. When no
                            // person with the same _id exists, docMultiple looks for one with the
                            // same sharedId instead: among estLocal contacts with the same
                            // codeCaisse when the contact is local and has a codeCaisse, otherwise
                            // among estGlobal contacts.
                            if (personne.Contains("sharedId") || personne.Contains("estUnContactSocial"))
                            {
                                if (personne.Contains("sharedId"))
                                {
                                    refGlobal = personne["sharedId"].AsString;
                                }
                                if (personne.Contains("estUnContactSocial") && personne["estUnContactSocial"].AsBoolean)
                                {
                                    estGlobal = true;
                                    if (personne.Contains("estGlobal") && personne["estGlobal"].AsBoolean && document == null && personne.Contains("sharedId"))
                                    {
                                        docMultiple = client.GetDatabase("coala").GetCollection<BsonDocument>("Personne").Find(Builders<BsonDocument>.Filter.Eq<string>("sharedId", refGlobal) & Builders<BsonDocument>.Filter.Eq<bool>("estGlobal", true)).FirstOrDefault();
                                    }
                                    if (personne.Contains("estLocal") && personne["estLocal"].AsBoolean)
                                    {
                                        string codeCaisse = string.Empty;
                                        if (personne.Contains("codeCaisse"))
                                        {
                                            codeCaisse = personne["codeCaisse"].AsString;
                                        }

                                        if (document == null && personne.Contains("sharedId"))
                                        {
                                            if (codeCaisse != string.Empty)
                                            {
                                                docMultiple = client.GetDatabase("coala").GetCollection<BsonDocument>("Personne").Find(Builders<BsonDocument>.Filter.Eq<string>("sharedId", refGlobal) & Builders<BsonDocument>.Filter.Eq<bool>("estLocal", true) & Builders<BsonDocument>.Filter.Eq<string>("codeCaisse", codeCaisse)).FirstOrDefault();
                                            }
                                            else
                                            {
                                                docMultiple = client.GetDatabase("coala").GetCollection<BsonDocument>("Personne").Find(Builders<BsonDocument>.Filter.Eq<string>("sharedId", refGlobal) & Builders<BsonDocument>.Filter.Eq<bool>("estGlobal", true)).FirstOrDefault();
                                            }
                                        }
                                    }
                                    else if (document == null && personne.Contains("sharedId"))
                                    {
                                        docMultiple = client.GetDatabase("coala").GetCollection<BsonDocument>("Personne").Find(Builders<BsonDocument>.Filter.Eq<string>("sharedId", refGlobal) & Builders<BsonDocument>.Filter.Eq<bool>("estGlobal", true)).FirstOrDefault();
                                    }
                                }
                            }
                            // Unless the contact is global, an existing person with the same _id
                            // is compared through per-site timestamps, and the two flags choose
                            // between keeping the stored copy, overwriting it, or cloning.
                            if (document != null)
                            {
                                bool estCeQuOnAjouteLeContact = false;
                                bool estCeQuOnClonelaPersonne = false;
                                // This comparison runs only when the export carries the sender's
                                // stamp; otherwise both flags stay false and the stored person is
                                // kept as it is.
                                if (!estGlobal && personne.Contains("_" + uidLeContact))
                                {
                                    double timeStampMongoSiteSource = 0;
                                    double timeStampMongoSiteLocal = 0;
                                    double timeStampJsonSiteLocal = 0;
                                    // Stamps are rounded and compared with a margin of 1. Distant
                                    // is the sender's stamp in the export, and source is the
                                    // sender's stamp already stored here. The two local values are
                                    // the LocalUid stamp in the export and in Mongo.
                                    double timeStampJsonSiteDistant = System.Math.Round(personne["_" + uidLeContact].AsDouble);
                                    if (document.Contains("_" + uidLeContact))
                                    {
                                        timeStampMongoSiteSource = System.Math.Round(document["_" + uidLeContact].AsDouble);
                                    }
                                    if (personne.Contains("_" + LocalUid))
                                    {
                                        timeStampJsonSiteLocal = System.Math.Round(personne["_" + LocalUid].AsDouble);
                                    }
                                    if (document.Contains("_" + LocalUid))
                                    {
                                        timeStampMongoSiteLocal = System.Math.Round(document["_" + LocalUid].AsDouble);
                                    }
                                    if (CoalaDouble.Equal(timeStampJsonSiteDistant, 0) && CoalaDouble.Equal(timeStampMongoSiteLocal, 0))
                                    {
                                        estCeQuOnAjouteLeContact = true;
                                        estCeQuOnClonelaPersonne = false;
                                        ErrorHelper.SignalerErreurGrave("Réimport1 => timeStampJsonDistant == 0.0 && timeStampMongoSiteLocal == 0.0");
                                    }
                                    // Example: a distant stamp of 1000 against a source of 998
                                    // means the sender's copy is newer (1000 > 999). If the
                                    // LocalUid stamp is 500 in Mongo but 400 in the export, both
                                    // sides changed (500 > 401 and 400 > 0) and the person is
                                    // cloned. With 400 in Mongo, or 0 in the export, the stored
                                    // person is overwritten.
                                    if (timeStampJsonSiteDistant > timeStampMongoSiteSource + 1.0)
                                    {
                                        if (timeStampMongoSiteLocal > timeStampJsonSiteLocal + 1.0 && timeStampJsonSiteLocal > 0)
                                        {
                                            estCeQuOnAjouteLeContact = false;
                                            estCeQuOnClonelaPersonne = true;
                                            ErrorHelper.SignalerErreurGrave("Clonage2 => timeStampMongoSiteLocal > timeStampJsonSiteLocal " + timeStampMongoSiteLocal.ToString() + " - " + timeStampJsonSiteLocal.ToString());
                                        }
                                        else
                                        {
                                            estCeQuOnAjouteLeContact = true;
                                            estCeQuOnClonelaPersonne = false;
                                            ErrorHelper.SignalerErreurGrave("Réimport3 => timeStampMongoSiteLocal <= timeStampJsonSiteLocal " + timeStampMongoSiteLocal.ToString() + " - " + timeStampJsonSiteLocal.ToString());
                                        }
                                    }
                                    else
                                    {
                                        // The sender's copy is not newer by more than 1, so the
                                        // stored person is kept.
                                        estCeQuOnClonelaPersonne = false;
                                        estCeQuOnAjouteLeContact = false;
                                    }
                                }
                                // A global contact that already exists is never written. Its path
                                // maps to itself, so role references to it stay unchanged.
                                if (estGlobal)
                                {
                                    string oldPeronneStr = idMongo.ToString();
                                    string peronneDifference = "/mongo/Personne/" + oldPeronneStr;
                                    ErrorHelper.SignalerErreurGrave("Attention, le contact " + ((personne.Contains("fullName") ? personne["fullName"] : "") as BsonValue)?.ToString() + " est global et ne peut donc pas être ajouté.");
                                    correspondances[peronneDifference] = peronneDifference;
                                }
                                if (estCeQuOnClonelaPersonne)
                                {
                                    string oldPeronneStr = idMongo.ToString();
                                    // A count below 1 from NbUtilisations turns the clone into the
                                    // plain overwrite handled by the next block.
                                    if (NbUtilisations(oldPeronneStr) < 1)
                                    {
                                        estCeQuOnAjouteLeContact = true;
                                    }
                                    else
                                    {
                                        string peronneDifference = "/mongo/Personne/" + oldPeronneStr;
                                        // Removing _id makes InsertOne store a new document. The
                                        // driver writes a fresh ObjectId back into personne, and
                                        // that value is read as the clone's id.
                                        personne.Remove("_id");
                                        UpdateTimeStamp(personne);
                                        ErrorHelper.SignalerErreurGrave("4 Attention, le contact " + ((personne.Contains("fullName") ? personne["fullName"] : (oldPeronneStr ?? "")) as BsonValue)?.ToString() + " a été cloné. En effet, il a été modifié sur le site sur lequel on se trouve et sur celui d'où provient la copie.\n\rVous pouvez cependant fusionner ce dernier si vous le souhaitez.");
                                        client.GetDatabase("coala").GetCollection<BsonDocument>("Personne").InsertOne(personne);
                                        ObjectId nouveauId = personne["_id"].AsObjectId;
                                        string newPeronneStr = nouveauId.ToString();
                                        string newPeronneDifference = "/mongo/Personne/" + newPeronneStr;
                                        // The LogClonage record ties the old id and the new id to
                                        // the dossier guid.
                                        BsonDocument doc = new BsonDocument();
                                        doc["oldIdPersonne"] = oldPeronneStr;
                                        doc["newIdPersonne"] = newPeronneStr;
                                        doc["guidDossier"] = guidDossier;
                                        doc["nomClasse"] = "LogClonage";
                                        doc["classe"] = "LogClonage";
                                        erreurs.Add(doc);
                                        // Roles that refer to the old path are redirected to the
                                        // clone, so "/mongo/Personne/<old>" becomes
                                        // "/mongo/Personne/<new>".
                                        correspondances[peronneDifference] = newPeronneDifference;
                                        hasChanged = true;
                                    }
                                }
                                if (estCeQuOnAjouteLeContact)
                                {
                                    string oldPeronneStr = idMongo.ToString();
                                    // When the count is below 1, the stored person is replaced.
                                    // Copying the sender's stamp into the LocalUid key makes the
                                    // two stamps match for the next comparison; when the export
                                    // has no sender stamp, UpdateTimeStamp is applied instead.
                                    if (NbUtilisations(oldPeronneStr) < 1)
                                    {
                                        // The whole document is replaced under the same _id rather
                                        // than merging fields.
                                        if (personne.Contains("_" + uidLeContact))
                                        {
                                            personne["_" + LocalUid] = personne["_" + uidLeContact];
                                        }
                                        else
                                        {
                                            UpdateTimeStamp(personne);
                                        }
                                        client.GetDatabase("coala").GetCollection<BsonDocument>("Personne").ReplaceOne(filter, personne);
                                        hasChanged = true;
                                    }
                                    else
                                    {
                                        // Otherwise the same clone path as above runs, with its
                                        // own message and LogClonage record.
                                        string peronneDifference = "/mongo/Personne/" + oldPeronneStr;
                                        personne.Remove("_id");
                                        UpdateTimeStamp(personne);
                                        ErrorHelper.SignalerErreurGrave("5 Attention, le contact " + ((personne.Contains("fullName") ? personne["fullName"] : (oldPeronneStr ?? "")) as BsonValue)?.ToString() + " a été cloné. En effet, il a été modifié sur le site d'où provient la copie et ce contact est mutualisé sur le site où il est copié.\n\rVous pouvez cependant fusionner ce dernier si vous le souhaitez.");
                                        client.GetDatabase("coala").GetCollection<BsonDocument>("Personne").InsertOne(personne);
                                        ObjectId nouveauId = personne["_id"].AsObjectId;
                                        string newPeronneStr = nouveauId.ToString();
                                        string newPeronneDifference = "/mongo/Personne/" + newPeronneStr;
                                        BsonDocument doc = new BsonDocument();
                                        doc["oldIdPersonne"] = oldPeronneStr;
                                        doc["newIdPersonne"] = newPeronneStr;
                                        doc["guidDossier"] = guidDossier;
                                        doc["nomClasse"] = "LogClonage";
                                        doc["classe"] = "LogClonage";
                                        erreurs.Add(doc);
                                        correspondances[peronneDifference] = newPeronneDifference;
                                        hasChanged = true;
                                    }
                                }
                            }
                            else
                            {
                                // A new global contact whose sharedId already matches a stored
                                // person is not inserted; references to it are redirected to that
                                // stored person's path.
                                if (estGlobal && docMultiple != null)
                                {
                                    string oldIdPers = idMongo.ToString();
                                    string peronneDifference = "/mongo/Personne/" + oldIdPers;
                                    ErrorHelper.SignalerErreurGrave("6 Attention, le contact " + ((personne.Contains("fullName") ? personne["fullName"] : "") as BsonValue)?.ToString() + " est global et ne peut donc pas être ajouté.");
                                    ObjectId mongoIdMultiple = docMultiple["_id"].AsObjectId;
                                    string mongoIdMultipleStr = mongoIdMultiple.ToString();
                                    string correspondanceMultiple = "/mongo/Personne/" + mongoIdMultipleStr;
                                    correspondances[peronneDifference] = correspondanceMultiple;
                                }
                                else
                                {
                                    // Otherwise the person is inserted under its exported _id,
                                    // stamped the same way as an overwrite.
                                    if (personne.Contains("_" + uidLeContact))
                                    {
                                        personne["_" + LocalUid] = personne["_" + uidLeContact];
                                    }
                                    else
                                    {
                                        UpdateTimeStamp(personne);
                                    }
                                    client.GetDatabase("coala").GetCollection<BsonDocument>("Personne").InsertOne(personne);
                                }
                                // This is set even when nothing was inserted for a redirected
                                // global contact.
                                hasChanged = true;
                            }
                        }
                        foreach (BsonDocument r in roles)
                        {
                            // Role ids are converted the same way as person ids. correspondances
                            // is consulted only when at least one person was cloned or mapped.
                            BsonObjectId idMongo = new BsonObjectId(r["_id"].AsString);
                            r["_id"] = idMongo;
                            BsonDocument search = r;
                            if (correspondances.Count > 0)
                            {
                                // Walks the role and then each nested _old document in turn,
                                // rewriting any personne path found in correspondances. For
                                // example, with A cloned to B, both personne and _old.personne
                                // equal to "/mongo/Personne/A" become B. The walk stops at a
                                // document without _old, or where _old is not a document.
                                while (search != null)
                                {
                                    if (search.Contains("personne") && search["personne"] != BsonNull.Value)
                                    {
                                        string idMongoperArticle = search["personne"].AsString;
                                        if (correspondances.ContainsKey(idMongoperArticle))
                                        {
                                            search["personne"] = new BsonString(correspondances[idMongoperArticle]);
                                        }
                                    }
                                    if (search.Contains("_old"))
                                    {
                                        search = (search["_old"] as BsonDocument);
                                    }
                                    else
                                    {
                                        search = null;
                                    }
                                }
                            }
                            // Every incoming role is inserted under its exported id, after the
                            // matched stored roles were deleted.
                            client.GetDatabase("coala").GetCollection<BsonDocument>("Role").InsertOne(r);
                            hasChanged = true;
                        }
                        // After any change, the dossier's "extraireContacts" rubric runs with
                        // today's date under the "ReintegrerContacts" mutex. A failure there is
                        // logged and does not undo the writes already made.
                        if (hasChanged)
                        {
                            try
                            {
                                MutexHelper.Lock("ReintegrerContacts");
                                leDossier.ExecuterRubriqueDeNom_au_("extraireContacts", CoalaDateTime.Aujourdhui());
                            }
                            catch (Exception ex)
                            {
                                this.Write(LogPrio.Error, ex.Message + Environment.NewLine + ex.StackTrace);
                            }
                            finally
                            {
                                MutexHelper.Unlock("ReintegrerContacts");
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any failure is reported through ErrorHelper and swallowed. Writes made
                    // before it remain, and the records gathered so far are still returned.
                    ErrorHelper.SignalerException(e, true);
                }
            }
            return erreurs.ToJson();
        }
    }
}
