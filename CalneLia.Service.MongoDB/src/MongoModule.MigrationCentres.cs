/*
 * Migrates tax-centre data in the "coala" database: MigrationCentresVersSIE rewrites or deletes
 * Role documents whose type matches "Centre des imp", then rewrites or deletes Personne documents
 * whose rolesPredefinis name such a centre, and logs each action into the StringBuilder it
 * returns. IsCentreToModify decides, role by role, between rewriting and deleting by counting
 * Recette or SIE roles with the same idEtablissement. The other helpers map persons to Recette
 * roles by following each role's nested _old versions, and resolve a Personne from a role's
 * "personne" reference. Each method opens its own CoalaUpgradeableReadLock and gets its client
 * through it.
 */
using MongoDB.Bson;
using MongoDB.Driver;
using CalneLia.Service.Core;
using CalneLia.Service.Core.Mongo;
using LanvaFen.Tools;
using System;
using System.Collections.Generic;
using System.Text;

namespace CalneLia.Service.MongoDB
{
    public partial class MongoModule
    {
        /// <summary>
        /// Roles are processed before persons, and each action appends a French log line. On any
        /// exception only the stack trace is appended and the partial log is returned, so updates
        /// and deletions already made stay in place.
        /// </summary>
        private StringBuilder MigrationCentresVersSIE(StringBuilder sb)
        {
            try
            {
                // The type is matched by a regex built from the pattern, with the "i" option, so
                // differences in case in "Centre des imp" still match.
                var filterCentre = Builders<BsonDocument>.Filter.Regex("type", new BsonRegularExpression(MongoQueryBuilder<BsonDocument>.ConvertLikeToRegEx("%Centre des imp%"), "i"));
                string idEtablissement;
                
                using (var l = new CoalaUpgradeableReadLock(CalneLia.Service.Core.Mongo.MongoDbConnector.RegularLock))
                {
                    var client = Server.MongoDbServer.Connector.GetRegularClient(l);
                    //Modification des roles Centre des Impots en SIE
                    var collectionRole = client.GetDatabase("coala").GetCollection<BsonDocument>("Role");
                    var queryRole = collectionRole.Find(filterCentre);

                    foreach (var nextRole in queryRole.ToEnumerable())
                    {
                        // A role with a missing, null or empty idEtablissement is skipped
                        // entirely: it is neither rewritten nor deleted.
                        if (nextRole.Contains("idEtablissement") && nextRole["idEtablissement"] != BsonNull.Value)
                        {
                            idEtablissement = nextRole["idEtablissement"].ToString();
                            if (!string.IsNullOrEmpty(idEtablissement))
                            {
                                // The _id is captured before it is removed below, because the
                                // update filter still needs it. The role is rewritten when
                                // IsCentreToModify returns true, which happens when no Recette or
                                // SIE role shares its idEtablissement; otherwise it is deleted.
                                var idRole = nextRole["_id"].ToString();
                                // Si le centre des impots porte le numéro idEtablissement d'un SIE on va le transformer en SIE
                                // Sinon on le supprime
                                if (IsCentreToModify(idEtablissement))
                                {
                                    // The _id is stripped because a $set of the whole document
                                    // would otherwise try to write _id, which MongoDB rejects as
                                    // immutable.
                                    nextRole.Remove("_id");
                                    nextRole["type"] = "SIE";                                    
                                    UpdateTimeStamp(nextRole);
                                    // construct filter
                                    var filterRole = Builders<BsonDocument>.Filter.Eq("_id", new ObjectId(idRole));
                                    // construct update string
                                    var updateDocRole = new BsonDocument { { "$set", nextRole } };
                                    // With IsUpsert, a role that disappeared between the read and
                                    // this update is recreated from the document instead of the
                                    // update matching nothing.
                                    var updateOptions = new UpdateOptions { IsUpsert = true };
                                    // update the document meeting the filter
                                    client.GetDatabase("coala").GetCollection<BsonDocument>("Role").UpdateOne(filterRole, updateDocRole, updateOptions);
                                    sb.AppendLine("Modification du rôle Centre des impôts en SIE pour le rôle " + idRole + " - idEtablissement " + idEtablissement);
                                }
                                else
                                {
                                    sb.AppendLine("Suppression du rôle Centre des impôts " + idRole);
                                    // Reached when a Recette or SIE role already uses the same
                                    // idEtablissement.
                                    DeleteMongoObject("Role", idRole, true);
                                }
                            }
                        }
                    }
                    // Modification des Personnes avec Centre des Impots en SIE
                    var filterRolesPredefinis = Builders<BsonDocument>.Filter.Regex("rolesPredefinis", new BsonRegularExpression(MongoQueryBuilder<BsonDocument>.ConvertLikeToRegEx("%|Centre des imp%"), "i"));
                    // The counts are read once, before the loop, so they are not recomputed when
                    // persons are deleted inside it.
                    var dicoReferences = nbReferencesSurPersonne();
                    
                    var collectionPersonne = client.GetDatabase("coala").GetCollection<BsonDocument>("Personne");
                    var queryPersonne = collectionPersonne.Find(filterRolesPredefinis);

                    foreach (var nextPersonne in queryPersonne.ToEnumerable())
                    {
                        var idPersonne = nextPersonne["_id"].ToString();
                        // A person who is absent from the dictionary counts as having 0 references
                        // and is deleted.
                        var nbReferences = dicoReferences.ContainsKey(idPersonne) ? dicoReferences[idPersonne] : 0;
                        if (nbReferences == 0)
                        {
                            //Suppression de la personne
                            sb.AppendLine("Suppression de la Personne Centre des impôts " + idPersonne);
                            DeleteMongoObject("Personne", idPersonne, true);
                        }
                        else
                        {
                            sb.AppendLine("Modification du rolePredefinis SIE pour la Personne : " + idPersonne);
                            nextPersonne.Remove("_id");                            
                            // Only the tax-centre entries of rolesPredefinis are replaced by "SIE";
                            // the other predefined roles the person held are kept.
                            var rolesPredefinis = nextPersonne["rolesPredefinis"].ToString().Split('|');
                            for (int i = 0; i < rolesPredefinis.Length; i++)
                            {
                                // Example: "Gérant|Centre des impôts|Associé" splits into three
                                // entries and becomes "Gérant|SIE|Associé". The match is a
                                // case-insensitive prefix test.
                                if (rolesPredefinis[i].StartsWith("Centre des imp", StringComparison.OrdinalIgnoreCase))
                                    rolesPredefinis[i] = "SIE";
                            }
                            nextPersonne["rolesPredefinis"] = string.Join("|", rolesPredefinis);
                            UpdateTimeStamp(nextPersonne);
                            // construct filter
                            var filterPersonne = Builders<BsonDocument>.Filter.Eq("_id", new ObjectId(idPersonne));
                            // construct update string
                            var updateDoc = new BsonDocument { { "$set", nextPersonne } };
                            // This uses the same full-document $set with upsert as the role
                            // rewrite above.
                            var updateOptions = new UpdateOptions { IsUpsert = true };
                            // update the document meeting the filter
                            client.GetDatabase("coala").GetCollection<BsonDocument>("Personne").UpdateOne(filterPersonne, updateDoc, updateOptions);
                        }
                    }
                    
                }
                return sb;
            }
            catch (Exception ex)
            {
                sb.AppendLine("Erreur : " + ex.StackTrace);
                return sb;
            }
        }

        /// <summary>
        /// Returns true when the Role collection holds no document with this idEtablissement whose
        /// type is exactly "SIE" or matches "Recette des imp" regardless of case, since Count &lt;
        /// 1 turns a count of zero into true. It is called while the caller's lock is still held,
        /// so it takes a second lock of the same kind.
        /// </summary>
        private bool IsCentreToModify(string idEtab)
        {
            var filterCentre = Builders<BsonDocument>.Filter.Regex("type", new BsonRegularExpression(MongoQueryBuilder<BsonDocument>.ConvertLikeToRegEx("%Recette des imp%"), "i"));
            var filterSIE = Builders<BsonDocument>.Filter.Eq("type", "SIE");
            var filter = Builders<BsonDocument>.Filter.Eq("idEtablissement", idEtab) & (filterCentre | filterSIE);
            using (var l = new CoalaUpgradeableReadLock(CalneLia.Service.Core.Mongo.MongoDbConnector.RegularLock))
            {
                var client = Server.MongoDbServer.Connector.GetRegularClient(l);
                return (client.GetDatabase("coala").GetCollection<BsonDocument>("Role").Count(filter) < 1);
            }
        }

        /// <summary>
        /// Builds a map from a person reference string to the Recette roles that name it. For each
        /// matching role, the current document and every version nested under _old are visited.
        /// Whenever a version has a string "personne" field, the current role (centre), not the old
        /// version, is added under that person. Example: a role whose current version and one _old
        /// version both name the same person appears twice in that person's list; if the old
        /// version names another person, both persons get the role.
        /// </summary>
        private Dictionary<string, List<BsonDocument>> GetDicoPersonnesRolesRecettes()
        {
            var filter = Builders<BsonDocument>.Filter.Regex("type", new BsonRegularExpression(MongoQueryBuilder<BsonDocument>.ConvertLikeToRegEx("%Recette des imp%"), "i"));
            var ret = new Dictionary<string, List<BsonDocument>>();
            using (var l = new CoalaUpgradeableReadLock(CalneLia.Service.Core.Mongo.MongoDbConnector.RegularLock))
            {
                var client = Server.MongoDbServer.Connector.GetRegularClient(l);
                var nextRoleCentre = client.GetDatabase("coala").GetCollection<BsonDocument>("Role").Find(filter);
                foreach (var centre in nextRoleCentre.ToEnumerable())
                {
                    BsonDocument nextRole = centre;
                    while (nextRole != null)
                    {
                        BsonString bsPersonne = null;
                        // A personne that is null or not a string fails the as-cast and is
                        // ignored.
                        if (nextRole.Contains("personne"))
                        {
                            bsPersonne = nextRole["personne"] as BsonString;
                        }
                        if (bsPersonne != null)
                        {
                            var urlPersonne = bsPersonne.ToString();
                            if (!ret.ContainsKey(urlPersonne))
                            {
                                ret[urlPersonne] = new List<BsonDocument>();
                                ret[urlPersonne].Add(centre);
                            }
                            else
                            {
                                ret[urlPersonne].Add(centre);
                            }
                        }
                        // An _old value that is not a document also ends the walk, because the
                        // as-cast yields null.
                        if (nextRole.Contains("_old"))
                        {
                            nextRole = nextRole["_old"] as BsonDocument;
                        }
                        else
                        {
                            nextRole = null;
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Uses only the first Recette role listed for the person, then looks up a tax-centre role
        /// with the same idEtablissement and returns the Personne that this centre role references.
        /// Returns null when the person has no Recette role, no centre role matches, the centre has
        /// no personne, or that Personne is not found.
        /// </summary>
        private BsonDocument GetPersonneCentreImpots(string urlPersonne, Dictionary<string, List<BsonDocument>> dico)
        {
            if (!dico.ContainsKey(urlPersonne))
                return null;
            var roleRet = dico[urlPersonne][0];

            
            if (roleRet != null)
            {
                //on cherche que lesroles Centres d'impôts de la personne
                var filter = Builders<BsonDocument>.Filter.Eq("idEtablissement", roleRet["idEtablissement"]) & Builders<BsonDocument>.Filter.Regex("type", new BsonRegularExpression(MongoQueryBuilder<BsonDocument>.ConvertLikeToRegEx("%Centre des imp%"), "i"));

                using (var l = new CoalaUpgradeableReadLock(CalneLia.Service.Core.Mongo.MongoDbConnector.RegularLock))
                {
                    var client = Server.MongoDbServer.Connector.GetRegularClient(l);
                    // If several centre roles share the idEtablissement, FirstOrDefault keeps only
                    // one of them.
                    var roleCentre = client.GetDatabase("coala").GetCollection<BsonDocument>("Role").Find(filter).FirstOrDefault();

                    if (roleCentre != null)
                    {
                        if (!roleCentre.Contains("personne") || roleCentre["personne"] == BsonNull.Value)
                            return null;
                        // The reference is expected in the form "/mongo/Personne/<id>". Stripping
                        // the prefix leaves the ObjectId text, and ObjectId.Parse throws if what
                        // remains is not a valid id.
                        filter = Builders<BsonDocument>.Filter.Eq("_id", ObjectId.Parse(roleCentre["personne"].ToString().Replace("/mongo/Personne/", "")));                        
                        var personne = client.GetDatabase("coala").GetCollection<BsonDocument>("Personne").Find(filter).FirstOrDefault();
                        if (personne != null)
                            return personne;
                    }
                }
            }
            return null;
            
        }

        /// <summary>
        /// Resolves a Personne the same way as GetPersonneCentreImpots, but starts from an
        /// idEtablissement and a role whose type matches operatingCompanyType. Returns null for an
        /// empty id or when any step finds nothing.
        /// </summary>
        private BsonDocument GetPersonneDossier(string idEtablissement)
        {
            BsonDocument personne = null;
            if (string.IsNullOrEmpty(idEtablissement))
                return personne;

            var filter = Builders<BsonDocument>.Filter.Eq("idEtablissement", idEtablissement) & Builders<BsonDocument>.Filter.Regex("type", operatingCompanyType);
            using (var l = new CoalaUpgradeableReadLock(CalneLia.Service.Core.Mongo.MongoDbConnector.RegularLock))
            {
                var client = Server.MongoDbServer.Connector.GetRegularClient(l);
                var dossier = client.GetDatabase("coala").GetCollection<BsonDocument>("Role").Find(filter).FirstOrDefault();                
                
                    if (dossier != null)
                    {
                        if (!dossier.Contains("personne") || dossier["personne"] == BsonNull.Value)
                            return null;
                        // Strips the same "/mongo/Personne/" prefix as the centre-role lookup
                        // before parsing the ObjectId.
                        filter = Builders<BsonDocument>.Filter.Eq("_id", ObjectId.Parse(dossier["personne"].ToString().Replace("/mongo/Personne/", "")));
                        personne = client.GetDatabase("coala").GetCollection<BsonDocument>("Personne").Find(filter).FirstOrDefault();
                        if (personne != null)
                            return personne;
                    }                
            }
            return personne;

        }
    }
}
