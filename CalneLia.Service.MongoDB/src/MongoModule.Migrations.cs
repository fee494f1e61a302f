/*
 * Runs one-off data migrations on the "Personne" and "Role" collections of the "coala" Mongo
 * database and appends a French log line per record to a caller-supplied StringBuilder, which is
 * returned. MigrationRecetteVersSIE finds persons and roles matching a "Recette des imp" pattern.
 * It can refill empty contact fields of a person from another document fetched by
 * GetPersonneCentreImpots, then rewrites the role to "SIE". MigrationDedboulonnerRoles collects
 * persons whose rolesPredefinis holds several roles and passes them to DedoublonnerPersonnes. That
 * method leaves the first role on the person, copies the person once for each further role and
 * moves the matching Role documents to each copy. Every routine takes a CoalaUpgradeableReadLock
 * on MongoDbConnector.RegularLock and gets its MongoClient through that lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CalneLia.Service.MongoDB;
using CalneLia.Service.Core;
using HttpServer.HttpModules;
using HttpServer;
using CalneLia.Exceptions;
using System.Text.RegularExpressions;
using System.Security.AccessControl;
using System.Security.Principal;
using MongoDB.Driver;
using LanvaFen.Tools;
using System.Xml.Serialization;
using MongoDB.Bson;
using CalneLia.Service.Ged;
using CalneLia.Service.Linkup;
using MongoDB.Bson.IO;
using MongoDB.Bson.Serialization;
using Newtonsoft.Json;
using MongoDB.Bson.Serialization.Serializers;

namespace CalneLia.Service.MongoDB
{
    /// <summary>
    /// Classe du module mongodb qui permet de récupérer et d'ajouter des informations en base
    /// </summary>
    public partial class MongoModule : HttpModule
	{
        /// <summary>
        /// Nouvelle méthode permettant de réinjecter les infos du centre des impôts (jira 3019)
        /// </summary>
        /// <param name="sb"></param>
        /// <param name="nbRefPourToutLeMonde"></param>
        /// <returns></returns>
        private StringBuilder MigrationRecetteVersSIE(StringBuilder sb, Dictionary<string, int> nbRefPourToutLeMonde)
        {
            // Scans matching persons one by one, decides from the reference count in
            // nbRefPourToutLeMonde whether empty fields may be refilled, then always saves the
            // person with the new role. A second pass renames the type of matching Role documents;
            // the same sb is returned whether the run ends normally or in the catch.
            try
            {
                // The dictionary returned here is only used as the second argument of
                // GetPersonneCentreImpots below.
                var nbrefPourToutLeMonde2 = GetDicoPersonnesRolesRecettes();
                // Matches rolesPredefinis values containing "|Recette des imp" anywhere, after the
                // LIKE-style pattern is turned into a regex; the "i" option makes the match
                // case-insensitive.
                var Filterofrole = Builders<BsonDocument>.Filter.Regex("rolesPredefinis", new BsonRegularExpression(MongoQueryBuilder<BsonDocument>.ConvertLikeToRegEx("%|Recette des imp%"), "i"));
                using (CoalaUpgradeableReadLock readLock = new CoalaUpgradeableReadLock(Core.Mongo.MongoDbConnector.RegularLock))
                {
                    // The client is taken from the lock object, and every read and write below
                    // runs inside this using block.
                    MongoClient mongoClient = Server.MongoDbServer.Connector.GetRegularClient(readLock);
                    // ToEnumerable iterates the cursor lazily, so documents are fetched while the
                    // loop runs under the lock.
                    var listPersonsForRec = mongoClient.GetDatabase("coala").GetCollection<BsonDocument>("Personne").Find(Filterofrole).ToEnumerable();
                    foreach (var rec in listPersonsForRec)
                    {
                        // idperson and id hold the same string; idperson is the dictionary key and
                        // id builds the lookup path and the update filter.
                        var idperson = rec["_id"].ToString();
                        var id = rec["_id"].ToString();
                        // A person missing from the dictionary counts as 0 references; for
                        // example, a count of 3 sends the person to the "plusieurs utilisations"
                        // branch at the end.
                        var refs = nbRefPourToutLeMonde.ContainsKey(idperson) ? nbRefPourToutLeMonde[idperson] : 0;
                        
                        // One flag per contact field records which fields must be refilled; Modif
                        // is true as soon as any single field is flagged.
                        bool Modif = false;
                        bool numero = false;
                        bool bister = false;
                        bool adresse1 = false;
                        bool adresse2 = false;
                        bool adresse3 = false;
                        bool codePostal = false;
                        bool ville = false;
                        bool codePostalGeo = false;
                        bool codePostalEtranger = false;
                        bool bureauDistributeur = false;
                        bool pays = false;
                        bool nomPays = false;
                        bool telephone = false;
                        bool telephoneEtranger = false;
                        bool mobile = false;
                        bool fax = false;
                        bool email = false;
                        // Fields are only examined for persons referenced at most once; refilling
                        // a person shared by several records is never attempted.
                        if (refs <= 1)
                        {
                            // && binds tighter than ||, so a field is flagged when it is absent,
                            // explicitly null, or when its string form is empty. The same test is repeated for every
                            // field below, and each flag only records which fields to refill.
                            if (rec.Contains("numero") && (rec["numero"].IsBsonNull || string.IsNullOrEmpty(rec["numero"].ToString())) || !rec.Contains("numero"))
                            { Modif = true; numero = true; }
                            if (rec.Contains("bister") && (rec["bister"].IsBsonNull || string.IsNullOrEmpty(rec["bister"].ToString())) || !rec.Contains("bister"))
                            { Modif = true; bister = true; }
                            if (rec.Contains("adresse1") && (rec["adresse1"].IsBsonNull || string.IsNullOrEmpty(rec["adresse1"].ToString())) || !rec.Contains("adresse1"))
                            { Modif = true; adresse1 = true; }
                            if (rec.Contains("adresse2") && (rec["adresse2"].IsBsonNull || string.IsNullOrEmpty(rec["adresse2"].ToString())) || !rec.Contains("adresse2"))
                            { Modif = true; adresse2 = true; }
                            if (rec.Contains("adresse3") && (rec["adresse3"].IsBsonNull || string.IsNullOrEmpty(rec["adresse3"].ToString())) || !rec.Contains("adresse3"))
                            { Modif = true; adresse3 = true; }
                            if (rec.Contains("codePostal") && (rec["codePostal"].IsBsonNull || string.IsNullOrEmpty(rec["codePostal"].ToString())) || !rec.Contains("codePostal"))
                            { Modif = true; codePostal = true; }
                            if (rec.Contains("ville") && (rec["ville"].IsBsonNull || string.IsNullOrEmpty(rec["ville"].ToString())) || !rec.Contains("ville"))
                            { Modif = true; ville = true; }
                            if (rec.Contains("codePostalGeo") && (rec["codePostalGeo"].IsBsonNull || string.IsNullOrEmpty(rec["codePostalGeo"].ToString())) || !rec.Contains("codePostalGeo"))
                            { Modif = true; codePostalGeo = true; }
                            if (rec.Contains("codePostalEtranger") && (rec["codePostalEtranger"].IsBsonNull || string.IsNullOrEmpty(rec["codePostalEtranger"].ToString())) || !rec.Contains("codePostalEtranger"))
                            { Modif = true; codePostalEtranger = true; }
                            if (rec.Contains("bureauDistributeur") && (rec["bureauDistributeur"].IsBsonNull || string.IsNullOrEmpty(rec["bureauDistributeur"].ToString())) || !rec.Contains("bureauDistributeur"))
                            { Modif = true; bureauDistributeur = true; }
                            if (rec.Contains("pays") && (rec["pays"].IsBsonNull || string.IsNullOrEmpty(rec["pays"].ToString())) || !rec.Contains("pays"))
                            { Modif = true; pays = true; }
                            if (rec.Contains("nomPays") && (rec["nomPays"].IsBsonNull || string.IsNullOrEmpty(rec["nomPays"].ToString())) || !rec.Contains("nomPays"))
                            { Modif = true; nomPays = true; }
                            if (rec.Contains("telephone") && (rec["telephone"].IsBsonNull || string.IsNullOrEmpty(rec["telephone"].ToString())) || !rec.Contains("telephone"))
                            { Modif = true; telephone = true; }
                            if (rec.Contains("telephoneEtranger") && (rec["telephoneEtranger"].IsBsonNull || string.IsNullOrEmpty(rec["telephoneEtranger"].ToString())) || !rec.Contains("telephoneEtranger"))
                            { Modif = true; telephoneEtranger = true; }
                            if (rec.Contains("mobile") && (rec["mobile"].IsBsonNull || string.IsNullOrEmpty(rec["mobile"].ToString())) || !rec.Contains("mobile"))
                            { Modif = true; mobile = true; }
                            if (rec.Contains("fax") && (rec["fax"].IsBsonNull || string.IsNullOrEmpty(rec["fax"].ToString())) || !rec.Contains("fax"))
                            { Modif = true; fax = true; }
                            if (rec.Contains("email") && (rec["email"].IsBsonNull || string.IsNullOrEmpty(rec["email"].ToString())) || !rec.Contains("email"))
                            { Modif = true; email = true; }

                            // Refilling needs both a flagged field and exactly one reference; a
                            // person with 0 references, or with no empty field, falls to the else
                            // branch at 218.
                            if (Modif && refs == 1)
                            {
                                // The person is looked up by the "/mongo/Personne/<id>" path form,
                                // the same form Role documents use in their "personne" link.
                                var persCIFromUrl = GetPersonneCentreImpots("/mongo/Personne/" + id, nbrefPourToutLeMonde2);
                                // With no document found, nothing is refilled, but the role
                                // rewrite and save after this block still happen.
                                if (persCIFromUrl == null)
                                {
                                    sb.AppendLine("Pas de modification de la personne " + (rec.Contains("fullName") ? rec["fullName"].ToString() : "") + " (" + id + ") Recette en S.I.E. car une seule utilisation. Tous les champs ne sont pas renseignés, on ne réinjecte pas les infos du Centre des impôts car inexistant.");
                                }
                                else
                                {
                                    sb.AppendLine("Modification de la personne " + (rec.Contains("fullName") ? rec["fullName"].ToString() : "") + " (" + id + ") Recette en S.I.E. car une seule utilisation. Tous les champs ne sont pas renseignés, on réinjecte les infos du Centre des impôts.");
                                    if (adresse1)
                                    {
                                        // Only flagged fields are written, so a value already
                                        // present on the person is never overwritten; a field
                                        // absent from the fetched document is stored as an
                                        // explicit BsonNull.
                                        rec["adresse1"] = persCIFromUrl.Contains("adresse1") ? persCIFromUrl["adresse1"] : BsonNull.Value;
                                        sb.AppendLine("Changement du Adresse1 : " + rec["adresse1"].ToString());
                                    }
                                    if (adresse2)
                                    {
                                        rec["adresse2"] = persCIFromUrl.Contains("adresse2") ? persCIFromUrl["adresse2"] : BsonNull.Value;
                                        sb.AppendLine("Changement du adresse2 : " + rec["adresse2"].ToString());
                                    }
                                    if (adresse3)
                                    {
                                        rec["adresse3"] = persCIFromUrl.Contains("adresse3") ? persCIFromUrl["adresse3"] : BsonNull.Value;
                                        sb.AppendLine("Changement du adresse3 : " + rec["adresse3"].ToString());

                                    }
                                    if (bister)
                                    {
                                        rec["bister"] = persCIFromUrl.Contains("bister") ? persCIFromUrl["bister"] : BsonNull.Value;
                                        sb.AppendLine("Changement du bister : " + rec["bister"].ToString());
                                    }
                                    if (bureauDistributeur)
                                    {
                                        rec["bureauDistributeur"] = persCIFromUrl.Contains("bureauDistributeur") ? persCIFromUrl["bureauDistributeur"] : BsonNull.Value;
                                        sb.AppendLine("Changement du bureauDistributeur : " + rec["bureauDistributeur"].ToString());

                                    }

                                    if (codePostal)
                                    {
                                        rec["codePostal"] = persCIFromUrl.Contains("codePostal") ? persCIFromUrl["codePostal"] : BsonNull.Value;
                                        sb.AppendLine("Changement du codePostal : " + rec["codePostal"].ToString());
                                    }
                                    if (codePostalEtranger)
                                    {
                                        rec["codePostalEtranger"] = persCIFromUrl.Contains("codePostalEtranger") ? persCIFromUrl["codePostalEtranger"] : BsonNull.Value;
                                        sb.AppendLine("Changement du codePostalEtranger : " + rec["codePostalEtranger"].ToString());

                                    }
                                    if (codePostalGeo)
                                    {
                                        rec["codePostalGeo"] = persCIFromUrl.Contains("codePostalGeo") ? persCIFromUrl["codePostalGeo"] : BsonNull.Value;
                                        sb.AppendLine("Changement du AdcodePostalGeoresse1 : " + rec["codePostalGeo"].ToString());

                                    }

                                    if (email)
                                    {
                                        rec["email"] = persCIFromUrl.Contains("email") ? persCIFromUrl["email"] : BsonNull.Value;
                                        sb.AppendLine("Changement du email : " + rec["email"].ToString());
                                    }
                                    if (fax)
                                    {
                                        rec["fax"] = persCIFromUrl.Contains("fax") ? persCIFromUrl["fax"] : BsonNull.Value;
                                        sb.AppendLine("Changement du fax : " + rec["fax"].ToString());
                                    }
                                    if (mobile)
                                    {
                                        rec["mobile"] = persCIFromUrl.Contains("mobile") ? persCIFromUrl["mobile"] : BsonNull.Value;
                                        sb.AppendLine("Changement du mobile : " + rec["mobile"].ToString());
                                    }
                                    if (nomPays)
                                    {
                                        rec["nomPays"] = persCIFromUrl.Contains("nomPays") ? persCIFromUrl["nomPays"] : BsonNull.Value;
                                        sb.AppendLine("Changement du nomPays : " + rec["nomPays"].ToString());
                                    }
                                    if (numero)
                                    {
                                        rec["numero"] = persCIFromUrl.Contains("numero") ? persCIFromUrl["numero"] : BsonNull.Value ;
                                        sb.AppendLine("Changement du numero : " + rec["numero"].ToString());
                                    }
                                    if (pays)
                                    {
                                        rec["pays"] = persCIFromUrl.Contains("pays") ? persCIFromUrl["pays"] : BsonNull.Value;
                                        sb.AppendLine("Changement du pays : " + rec["pays"].ToString());
                                    }
                                    if (telephone)
                                    {
                                        rec["telephone"] = persCIFromUrl.Contains("telephone") ? persCIFromUrl["telephone"] : BsonNull.Value;
                                        sb.AppendLine("Changement du telephone : " + rec["telephone"].ToString());
                                    }
                                    if (telephoneEtranger)
                                    {
                                        rec["telephoneEtranger"] = persCIFromUrl.Contains("telephoneEtranger") ? persCIFromUrl["telephoneEtranger"] : BsonNull.Value;
                                        sb.AppendLine("Changement du telephoneEtranger : " + rec["telephoneEtranger"].ToString());
                                    }
                                    if (ville)
                                    {

                                        rec["ville"] = persCIFromUrl.Contains("ville") ? persCIFromUrl["ville"] : BsonNull.Value;
                                        sb.AppendLine("Changement du ville : " + rec["ville"].ToString());
                                    }
                                }
                            }
                            else
                            {
                                // This message is also written when refs is 0 and some fields are
                                // empty, since that case reaches this else as well.
                                sb.AppendLine("Pas de modification de la personne " + (rec.Contains("fullName") ? rec["fullName"].ToString() : "") + " (" + id + ") Recette en S.I.E. car une seule utilisation, mais tous les champs sont corrects. Pas besoin de réinjecter les infos du Centre des impôts.");
                            }
                        }
                        else
                        {
                            // Persons used several times keep their fields as they are, but still
                            // get the role rewrite below.
                            sb.AppendLine("Impossible de modifier la personne " + (rec.Contains("fullName") ? rec["fullName"].ToString() : "") + " (" + id + ") Recette en S.I.E. car plusieurs utilisations");
                        }
                        // These steps run for every matched person whatever branch was taken. _id
                        // is removed so the $set document does not carry the key, and the id saved
                        // at 51 rebuilds the filter instead.
                        rec.Remove("_id");
                        // The whole string is replaced, so any other roles listed in
                        // rolesPredefinis besides the matched one are dropped.
                        rec["rolesPredefinis"] = "|SIE|";
                        // UpdateTimeStamp is applied to rec after the role change, so the stamp is
                        // part of the $set document.
                        UpdateTimeStamp(rec);
                        var filter = Builders<BsonDocument>.Filter.Eq("_id", new ObjectId(id));
                        BsonDocument bs = new BsonDocument()
                        { { "$set", rec } };
                        // With IsUpsert, a person whose id no longer matches any document is
                        // inserted under the filter's _id instead of being skipped.
                        UpdateOptions options = new UpdateOptions { IsUpsert = true };
                        mongoClient.GetDatabase("coala").GetCollection<BsonDocument>("Personne").UpdateOne(filter, bs, options);
                    }  
                                      
                    // Second pass over the Role collection, matching the type field on the pattern
                    // without the leading pipe, still case-insensitive.
                    Filterofrole = Builders<BsonDocument>.Filter.Regex("type", new BsonRegularExpression(MongoQueryBuilder<BsonDocument>.ConvertLikeToRegEx("%Recette des imp%"), "i"));
                    var listRoleForRec = mongoClient.GetDatabase("coala").GetCollection<BsonDocument>("Role").Find(Filterofrole).ToEnumerable();
                    foreach (var rec in listRoleForRec)
                    {
                        // Same pattern as the person save: the id is kept before _id is removed,
                        // then used to rebuild the equality filter for the $set upsert.
                        var id = rec["_id"].ToString();
                        rec.Remove("_id");
                        // Only the type changes here; the role's personne link is left as it was,
                        // so roles of persons rewritten above keep pointing at them.
                        rec["type"] = "SIE";
                        UpdateTimeStamp(rec);
                        var FilterofSIEbs = Builders<BsonDocument>.Filter.Eq("_id", new ObjectId(id));
                        BsonDocument bsrec = new BsonDocument()
                        { { "$set", rec } };
                        UpdateOptions optionsoftype = new UpdateOptions { IsUpsert = true };
                        mongoClient.GetDatabase("coala").GetCollection<BsonDocument>("Role").UpdateOne(FilterofSIEbs, bsrec, optionsoftype);
                    }

                }
               
            }
            catch (Exception e)
            {
                // Only the stack trace is logged. Updates already sent before the exception are
                // not undone here, and later persons and roles are not processed.
                sb.AppendLine("Erreur : " + e.StackTrace);
                return sb;
            }
            return sb; 
        }

        /// <summary>
        /// Permet de dedoublonner les personnes ayant plusieurs roles predefinis afin de leur donner a chacun une fiche personne et le meme role
        /// </summary>
        /// <param name="sb"></param>
        /// <returns></returns>
        private StringBuilder MigrationDedboulonnerRoles(StringBuilder sb)
        {
            // Reads every non-social person, keeps those holding more than one predefined role and
            // hands them to DedoublonnerPersonnes; any exception, including one thrown inside that
            // call, is logged as a stack trace.
            try
            {
                List<BsonDocument> lstPersonnes = new List<BsonDocument>();
                // Ne matches documents where estUnContactSocial is anything but true, including
                // documents that lack the field.
                var Filter = Builders<BsonDocument>.Filter.Ne("estUnContactSocial", BsonBoolean.True);
                using (CoalaUpgradeableReadLock readLock = new CoalaUpgradeableReadLock(Core.Mongo.MongoDbConnector.RegularLock))
                {
                    MongoClient mongoClient = Server.MongoDbServer.Connector.GetRegularClient(readLock);
                    var listPersonsForRec = mongoClient.GetDatabase("coala").GetCollection<BsonDocument>("Personne").Find(Filter).ToEnumerable();
                    foreach (var personne in listPersonsForRec)
                    {
                        // Persons without rolesPredefinis, or with an explicit null, are skipped
                        // before ToString is called.
                        if (personne.Contains("rolesPredefinis") && personne["rolesPredefinis"] != BsonNull.Value)
                        {
                            var rolesPredefinis = personne["rolesPredefinis"].ToString();
                            // Splitting on '|' gives one more piece than there are pipes. "|A|B|"
                            // yields 4 pieces and is kept, while "|A|" yields 3 and is left alone.
                            if (!string.IsNullOrEmpty(rolesPredefinis) && rolesPredefinis.Split('|').Length > 3)
                            {
                                lstPersonnes.Add(personne);
                            }
                        }
                    }

                    // The list is filled completely before any write, so the single-role copies
                    // inserted by DedoublonnerPersonnes are never rescanned. The call runs while
                    // this lock is held and opens its own lock on the same RegularLock.
                    DedoublonnerPersonnes(sb, lstPersonnes);
                    return sb;
                }
            }
            catch (Exception e)
            {
                sb.AppendLine("Erreur : " + e.StackTrace);
                return sb;
            }
        }

        /// <summary>
        /// Effectue le dedoublonnage des personnes à partir de la liste en parametre et sauvegarde sur mongo, et met a jour le 
        /// stringbuilder en parametre
        /// </summary>
        /// <param name="sb"></param>
        /// <param name="lstPersonnes"></param>
        /// <returns></returns>
        private StringBuilder DedoublonnerPersonnes(StringBuilder sb, List<BsonDocument> lstPersonnes)
        {
            // Each listed person keeps its first role, gets one copy per further role, and has the
            // Role documents of that role moved to the copy. It has no catch of its own, so errors
            // reach the caller.
            using (CoalaUpgradeableReadLock readLock = new CoalaUpgradeableReadLock(Core.Mongo.MongoDbConnector.RegularLock))
            {
                MongoClient mongoClient = Server.MongoDbServer.Connector.GetRegularClient(readLock);
                foreach (var personne in lstPersonnes)
                {
                    //on recupere tous les rolesPredefinis
                    string[] rolesPredefinis = personne["rolesPredefinis"].ToString().Split('|');
                    // first marks the first non-empty role; oldRole keeps it and stays empty when
                    // the string holds no non-empty role.
                    bool first = true;
                    string oldRole = "";

                    foreach (var role in rolesPredefinis)
                    {
                        // Empty pieces come from the leading and trailing pipes and are ignored.
                        // For "|A|B|C|", A stays on this person, while B and C each produce a
                        // copy.
                        if (!string.IsNullOrEmpty(role))
                        {
                            //on laisse le premier role sur la personne courante
                            if (first)
                            {
                                // The first role is only remembered here; it is written back to
                                // the original person after the loop ends.
                                oldRole = role;
                                first = false;
                            }
                            else
                            {
                                //on copie la personne avec le role correspondant
                                var newPersonne = personne.Clone().AsBsonDocument;
                                newPersonne.Remove("_id");
                                newPersonne["rolesPredefinis"] = "|" + role + "|";
                                // The copy gets its own timestamp and a rolesPredefinis holding
                                // only the single role, e.g. "|B|".
                                UpdateTimeStamp(newPersonne);
                                sb.AppendLine("Copie de la personne" + personne["_id"].ToString() + " " + (newPersonne.Contains("fullName") ? newPersonne["fullName"] : "") + " avec le role " + role);
                                // The C# driver adds the generated _id to the inserted
                                // BsonDocument, which is what the next line reads.
                                mongoClient.GetDatabase("coala").GetCollection<BsonDocument>("Personne").InsertOne(newPersonne);
                                var personneId = newPersonne["_id"].AsObjectId.ToString();

                                //on recupere les roles de ce type rattachés à la personne
                                var roleFilter = Builders<BsonDocument>.Filter.Eq("type", role) 
                                    & Builders<BsonDocument>.Filter.Eq("personne", "/mongo/Personne/" + personne["_id"].AsObjectId.ToString());

                                // Selects roles whose type equals the role name and whose personne
                                // link points at the original person, the path built from its _id
                                // that is still present at this point.
                                var lstRoles = mongoClient.GetDatabase("coala").GetCollection<BsonDocument>("Role").Find(roleFilter).ToEnumerable();
                                foreach (var oldRoleFromPerson in lstRoles)
                                {

                                    // The old link is kept only for the log line below.
                                    var test = oldRoleFromPerson["personne"].AsString;

                                    //on modifie le rattachement du role
                                    var newMaping = "/mongo/Personne/" + personneId;
                                    // Each matched role is cloned, pointed at the copy and
                                    // inserted with a fresh _id. Then the old document is deleted
                                    // through DeleteMongoObject, using the id saved before _id was
                                    // removed.
                                    var newRole = oldRoleFromPerson.Clone().AsBsonDocument;
                                    var idRole = oldRoleFromPerson["_id"].ToString();
                                    newRole["personne"] = newMaping;
                                    newRole.Remove("_id");
                                    //on le remet en base de données
                                    mongoClient.GetDatabase("coala").GetCollection<BsonDocument>("Role").InsertOne(newRole);
                                    //on supprime l'ancienne référence qui n'est plus valide
                                    DeleteMongoObject("Role", idRole, true);

                                    // newRole["_id"] is readable here because InsertOne has filled
                                    // it in.
                                    sb.AppendLine("Remplacement du rôle " + idRole + " " + (oldRoleFromPerson.Contains("type") ? oldRoleFromPerson["type"] : "") + " par " + newRole["_id"]?.ToString() +
                                        " - Avant " + test + " - Maintenant " + newMaping);

                                }
                            }
                        }
                    }

                    //si on a affecté un role a ce contact, on sauvegarde
                    if (!string.IsNullOrEmpty(oldRole))
                    {
                        //astuce pour l'upsert 
                        var personneCourantId = personne["_id"].ToString();
                        // This must come after the loop, since the copies' log lines and role
                        // filters above still read personne["_id"].
                        personne.Remove("_id");
                        // The original keeps only its first role, e.g. "|A|B|C|" becomes "|A|".
                        personne["rolesPredefinis"] = "|" + oldRole + "|";
                        UpdateTimeStamp(personne);

                        // The id string saved before the removal is parsed back into an ObjectId
                        // so the filter targets the original document, and the upsert writes the
                        // whole modified person through $set.
                        var filter = Builders<BsonDocument>.Filter.Eq("_id", ObjectId.Parse(personneCourantId));
                        BsonDocument bs = new BsonDocument()
                            { { "$set", personne }
                            };

                        UpdateOptions options = new UpdateOptions { IsUpsert = true };
                        //on sauvegarde en base la personne courante avec juste le premier role
                        mongoClient.GetDatabase("coala").GetCollection<BsonDocument>("Personne").UpdateOne(filter, bs, options);
                    }
                }
            }

            // The same sb is returned; callers get the log of every copy and role replacement.
            return sb;
        }
	}
}
