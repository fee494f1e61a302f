/*
 * Manages the Role collection of the coala MongoDB database: it deletes a role, optionally
 * archiving it and removing its person record, builds statistics text about roles and social
 * contacts, lists duplicate dossiers through a map-reduce, reads role type labels from JSON files,
 * and inspects roles or documents by their links. Each database method opens its own upgradeable
 * read lock on the connector's regular lock and gets the regular client through it.
 * StatisticsRoles uses TypesDeRoles for its per-type counts and calls GetDossiersEnDouble only
 * after releasing its own lock. DeleteMongoRole, GetDossiersEnDouble and TypesDeRoles log most
 * exceptions through Write and swallow them, so their callers see an early return or a null result
 * instead.
 */
using HttpServer;
using HttpServer.HttpModules;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;
using MongoDB.Driver;
using MongoDB.Driver.Core.Operations;
using Newtonsoft.Json;
using static CalneLia.Kernel.Core.Common.ConfigurerCoala;
using CalneLia.Kernel.Core.IO;
using CalneLia.Service.Core.Mongo;
using CalneLia.Service.Core.OleDb;
using LanvaFen.Tools;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace CalneLia.Service.MongoDB
{
    public partial class MongoModule : HttpModule
    {
        #region RolesRemove
        //Personne = Collection principale
        //personne dans Role = lien
        //idEtablissement lien vers dossier

		/// <summary>
        /// Suppression d'un rôle et de la fiche personne éventuelle
        /// </summary>
        /// <param name="objectId">object id du rôle</param>
        ///  <param name="auCimetiere">supprimer au préalable au cimetière</param>
        ///  <param name="withPersonne">supprimer au préalable la personne associée au cimetière</param>
        private void DeleteMongoRole(string objectId, bool auCimetiere, bool withPersonne)
        {
            // The lock covers the lookup, the archive copy and both deletions, and it is released
            // when the using block ends, including on the early return.
            using (CoalaUpgradeableReadLock readLock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
            {
                MongoClient regularClient = Server.MongoDbServer.Connector.GetRegularClient(readLock);
                // CheckCollection is waited on synchronously through Result; when it reports false
                // for Role, nothing is archived or deleted.
                if (!CheckCollection(regularClient.GetDatabase("coala"), "Role").Result)
                {
                    return;
                }

                // ObjectId.Parse runs before the try, so a malformed objectId throws to the caller
                // instead of being logged.
                FilterDefinition<BsonDocument> filter = Builders<BsonDocument>.Filter.Eq("_id", ObjectId.Parse(objectId));
                try
                {
                    // The role is read first because the archive copy and the person check need
                    // its fields; if no role has this _id, the method ends without changes.
                    BsonDocument item = regularClient.GetDatabase("coala").GetCollection<BsonDocument>("Role").Find(filter, null).FirstOrDefault();
                    if (item != null)
                    {
                        // The archive copy is made only when it is requested and
                        // DatabaseManager.ConnectionStringWithoutPassword is non-empty; otherwise
                        // the role is still deleted below and nothing goes into Cemetary.
                        if (auCimetiere && !string.IsNullOrEmpty(DatabaseManager.ConnectionStringWithoutPassword))
                        {

                            //On copie le rôle avant de le supprimer - par contre pas la fiche personne associée
                            BsonDocument document = new BsonDocument();
                            // The copy stores the role's id as a string under id, together with
                            // the class name, so it becomes a new document with its own _id rather
                            // than a clone of the role.
                            document["id"] = new BsonString(objectId);
                            document["nomClasse"] = new BsonString("Role");
                            // Only these three fields are carried over, each one only when
                            // present; all other role fields are left out of the copy.
                            if (item.Contains("personne"))
                            {
                                document["personne"] = item["personne"];
                            }
                            if (item.Contains("type"))
                            {
                                document["type"] = item["type"];
                            }
                            if (item.Contains("idEtablissement"))
                            {
                                document["idEtablissement"] = item["idEtablissement"];
                            }
                            UpdateTimeStamp(document);
                            // The insert comes before any deletion, so if it fails the outer
                            // handler logs the error and the role stays in place.
                            regularClient.GetDatabase("coala").GetCollection<BsonDocument>("Cemetary").InsertOne(document);


                        }

                        //Suppression de la fiche personne associée
                        if (withPersonne && item.Contains("personne"))
                        {
                            // personne holds a link path made of /mongo/Personne/ followed by the
                            // person's ObjectId hex string.
                            string url = item["personne"].ToString();

                            FilterDefinition<BsonDocument> filterRole = Builders<BsonDocument>.Filter.Eq("personne", item["personne"]);

                            // The count runs while this role still exists, so a result of 1 means
                            // it is the only role that points at the person; two roles sharing the
                            // link give 2 and the person is kept. If the role were deleted first,
                            // this test would read 0.
                            try
                            {

                                //Il n'y a plus d'autre rôle associé donc on supprime
                                if (regularClient.GetDatabase("coala").GetCollection<BsonDocument>("Role").Count(filterRole) == 1)
                                {
                                    // Removing the prefix leaves the 24-digit hex id for Parse; a
                                    // link in any other form makes Parse throw, and the inner
                                    // catch logs it.
                                    FilterDefinition<BsonDocument> baseFilter = Builders<BsonDocument>.Filter.Eq("_id", ObjectId.Parse(url.Replace(@"/mongo/Personne/", "")));

                                    // on ne supprime pas un contact social que l'on n'a pas dupliqué. Ainsi ce contact reste disponible pour un autre dossier.
                                    FilterDefinition<BsonDocument> filternotGlobal = Builders<BsonDocument>.Filter.Ne("estGlobal", true);

                                    // The Ne filter also matches persons that have no estGlobal
                                    // field, so only persons explicitly marked global are kept;
                                    // FindOneAndDelete removes at most one document.
                                    regularClient.GetDatabase("coala").GetCollection<BsonDocument>("Personne").FindOneAndDelete(baseFilter & filternotGlobal);
                                }
                            }
                            catch (Exception ex) 
                            {

                                // A failure while removing the person is only logged, so the role
                                // deletion below still runs.
                                Write(LogPrio.Error, ex.Message + System.Environment.NewLine + ex.StackTrace);
                            }

                        }

                        // The role is deleted last, after the archive copy and after the person
                        // check, which needs the role to still be counted.
                        regularClient.GetDatabase("coala").GetCollection<BsonDocument>("Role").FindOneAndDelete(filter);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure from the find, the archive insert or the final delete ends here
                    // and is logged; the caller gets no signal.
                    Write(LogPrio.Error, ex.Message + System.Environment.NewLine + ex.StackTrace);
                }



            }
        }
        #endregion

       
        /// <summary>
        /// Statistiques sur les rôles, fiches sociales et dossiers en double
        /// </summary>
        /// <param name="sb"></param>
        /// <returns></returns>
        private StringBuilder StatisticsRoles(StringBuilder sb)
        {
            // Three numbered sections are appended to the caller's builder in this order: per-type
            // counts of non-global roles, social contact counts, then duplicate dossiers.
            sb.AppendLine("****11 - REPARTITION PAR TYPE DE ROLE (NON GLOBAUX)****");
            long total = 0;
            long totalContactSocialGlobal = 0;
            long totalContactSocialLocal = 0;
            long totalContactSocialLocalSansCodeCaisse = 0;
            long totalContactSocial = 0;
            long totalRolesGlobaux = 0;
            int nbDossiersEnDouble = 0;
            // Ne matches documents whose estGlobal is missing or holds anything other than true,
            // so roles without the flag count as non-global.
            var nonGlobalFilter = Builders<BsonDocument>.Filter.Ne("estGlobal", true);
            var globalFilter = Builders<BsonDocument>.Filter.Eq("estGlobal", true);
            var socialFilter = Builders<BsonDocument>.Filter.Eq("estUnContactSocial", true);
            var localFilter = Builders<BsonDocument>.Filter.Eq("estLocal", true);
            // In MongoDB an equality test against null also matches documents that lack
            // codeCaisse, so this count covers both null and absent values.
            var nullFilter = Builders<BsonDocument>.Filter.Eq("codeCaisse", BsonNull.Value);
            using (CoalaUpgradeableReadLock readLock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
            {
                MongoClient coalaClient = Server.MongoDbServer.Connector.GetRegularClient(readLock);
                // Each label from TypesDeRoles gives one line and one count; a label that appears
                // in both the global and the local file is listed and added to total twice.
                foreach (string type in this.TypesDeRoles())
                {
                    FilterDefinition<BsonDocument> filterType = Builders<BsonDocument>.Filter.Eq("type", type);
                    long countN = coalaClient.GetDatabase("coala").GetCollection<BsonDocument>("Role").Count(nonGlobalFilter & filterType);
                    total += countN;
                    sb.AppendLine(type + " : " + countN.ToString());


                }
                // All four Personne counts filter on estUnContactSocial; estGlobal and estLocal
                // are separate flags, so the global and local figures need not add up to the
                // social total.
                totalContactSocialGlobal = coalaClient.GetDatabase("coala").GetCollection<BsonDocument>("Personne").Count(globalFilter & socialFilter);
                totalContactSocialLocal = coalaClient.GetDatabase("coala").GetCollection<BsonDocument>("Personne").Count(localFilter & socialFilter);
                totalContactSocialLocalSansCodeCaisse = coalaClient.GetDatabase("coala").GetCollection<BsonDocument>("Personne").Count(nullFilter & socialFilter);
                totalContactSocial = coalaClient.GetDatabase("coala").GetCollection<BsonDocument>("Personne").Count(socialFilter);
                totalRolesGlobaux = coalaClient.GetDatabase("coala").GetCollection<BsonDocument>("Role").Count(globalFilter);
            }


            // GetDossiersEnDouble takes its own lock and returns null when the collection check
            // fails, when the map-reduce throws, or when there are no groups; each of these shows
            // as zero here.
            var list = GetDossiersEnDouble();
            nbDossiersEnDouble = list != null ? list.Count : 0;

            sb.AppendLine("Total : " + total.ToString());
            sb.AppendLine("****12 - NOMBRE DE CONTACTS SOCIAUX ****");
            sb.AppendLine("Total globaux : " + totalContactSocialGlobal.ToString());
            sb.AppendLine("Total locaux (dupliqués) : " + totalContactSocialLocal.ToString());
            sb.AppendLine("Total sociaux avec code caisse à vide : " + totalContactSocialLocalSansCodeCaisse.ToString());
            sb.AppendLine("Total sociaux : " + totalContactSocial.ToString());
            sb.AppendLine("Total rôles globaux : " + totalRolesGlobaux.ToString());
            sb.AppendLine("");
            sb.AppendLine("");
            sb.AppendLine("****13 - NOMBRE DE DOSSIERS EN DOUBLE ****");
            sb.AppendLine("Total dossiers en double : " + ((nbDossiersEnDouble > 0) ? nbDossiersEnDouble.ToString() + " vous pouvez consulter le dernier fichier modifié dans local\\contacts pour connaitre les dossiers en double." : nbDossiersEnDouble.ToString()));
            sb.AppendLine("");

            if (list != null && list.Count > 0)
            {
                foreach (BsonDocument item in list)
                {
                    // Each entry's _id is the grouping key made of idEtab and external, and value
                    // is the number of roles that share it.
                    sb.AppendLine(item["_id"].ToString() + " (" + item["value"].ToString() + " exemplaires)");

                }
            }


            return sb;
        }

     

        /// <summary>
        /// Retourne les dossiers (idEtablissement, externalID) en plus d'un exemplaire
        /// </summary>
        /// <returns></returns>
        private BsonArray GetDossiersEnDouble()
        {
            BsonArray listDossiers = new BsonArray();

            // The map emits, for each role, a composite key of idEtablissement and externalId with
            // a count of 1, and reduce sums the counts for each key.
            string map = @" function() { var key = {   'idEtab' : this.idEtablissement, external : this.externalId };  emit(key,1); }";
            string reduce = @"function(k, values){return Array.sum(values); }";

            List<BsonDocument> results = null;

            //Connexion
            using (CoalaUpgradeableReadLock readLock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
            {
                MongoClient regularClient = Server.MongoDbServer.Connector.GetRegularClient(readLock);
                if (!CheckCollection(regularClient.GetDatabase("coala"), "Role").Result)
                {
                    return null;
                }
                try
                {

                    // Only roles whose type equals operatingCompanyType are grouped, so duplicates
                    // are counted among those roles alone.
                    FilterDefinition<BsonDocument> filter = Builders<BsonDocument>.Filter.Eq("type", operatingCompanyType);

              
                    // ToList loads every grouped key with its summed count into memory.
                    var resultat = regularClient.GetDatabase("coala").GetCollection<BsonDocument>("Role").MapReduce(map, reduce, new MapReduceOptions<BsonDocument, BsonDocument> { Filter=filter});
                    results = resultat.ToList();

                   
                }
                catch (Exception ex)
                {
                    Write(LogPrio.Error, ex.Message + System.Environment.NewLine + ex.StackTrace);

                }

            }

            // results stays null only when the map-reduce threw, because that exception is logged
            // and swallowed above.
            if(results==null)
            {
                return null;
            }

            if (results.Count > 0)
            {
                foreach (var item in results)
                {
                    // The JavaScript sums are read as doubles. A value above 1 means at least two
                    // roles share the key: for example, three roles with the same idEtablissement
                    // and externalId give 3, and the group is kept.
                    if (item.Contains("value") && item["value"].AsDouble > 1)
                    {
                        listDossiers.Add(item);

                    }
                }
                // The returned array is empty when groups exist but none exceeds 1, whereas having
                // no groups at all returns null.
                return listDossiers;
            }

            return null;
        }

        /// <summary>
        /// Retourne les libellés des types de rôles lus dans roles.json, ou la liste par défaut
        /// </summary>
        /// <returns></returns>
        private List<string> TypesDeRoles()
        {
            List<string> list = new List<string>();

            // The global file under the site directory decides the source: when it is missing, the
            // built-in list is used and the local file is never read.
            string file = configurerCoalaClass._RepertoireSite() + "\\global\\modeles\\contacts\\roles.json";
            if (!CoalaFilename.FileExists(file, false))
            {
                //Le fichier n'existe pas : liste par défaut
                string[] defaultList = new string[] { "Direction départementale du travail",
            "Autre caisse chômage",
            "Commissaire aux comptes suppléant",
            "Avocat",
            "Commissaire aux comptes",
            "Aga",
            "Autre conseil extérieur",
            operatingCompanyType,
            "Banque",
            "Associe",
            "Responsable entreprise",
            "MSA",
            "Greffe",
            "ASSEDIC",
            "Responsable dossier",
            "Chef d'entreprise",
            "Juridique externe",
            "PREVOYANCE",
            "CCPBTP",
            "CRPCEN",
            "Centre des impôts",
            "Allocations familiales travailleur indépendant",
            "Retraite travailleur indépendant",
            "Notaire",
            "GROUPE",
            "Médecine du travail",
            "Recette des impôts",
            "CFE",
            "Responsable paye",
            "Cga",
            "CCVRP",
            "ASSEDICInter",
            "ENIM",
            "Office national d'immigration",
            "Représentant légal",
            "Société intégrante",
            "ASSUREUR",
            "MUTUELLE",
            "URSSAF",
            "Maladie travailleur indépendant",
            "Service des tiers déclarants",
            "Chef de service",
            "AGIRC",
            "ARRCO",
            "Inspection du travail",
            "Service du personnel",
            "Etablissement",
            "Responsable informatique" };

                foreach (string s in defaultList)
                {
                    list.Add(s);
                }


            }
            else //Le fichier existe
            {

                // The file is decoded as Windows-1252, so accented labels read correctly only if
                // they are stored in that encoding.
                string content = File.ReadAllText(file, System.Text.Encoding.GetEncoding(1252));
                JsonTextReader jsrDossier = new JsonTextReader(new StringReader(content));
                try
                {
                    // The scan ignores the JSON structure and takes every property named libelle
                    // at any depth, reading the next token as its value; a non-string value
                    // becomes null through the as cast and is still added.
                    while (jsrDossier.Read())
                    {
                        if ((jsrDossier.TokenType == JsonToken.PropertyName) && ((jsrDossier.Value).ToString() == "libelle"))
                        {
                            jsrDossier.Read();

                            list.Add(jsrDossier.Value as string);


                        }

                    }

                }
                catch(Exception ex)
                {
                    // A malformed file stops the scan at the error, but labels read before it stay
                    // in the list and the local file is still processed.
                    Write(LogPrio.Error, ex.Message + System.Environment.NewLine + ex.StackTrace);
                }
                //Il y a possiblement un fichier pour le local
                file = configurerCoalaClass._RepertoireSite() + "\\local\\modeles\\contacts\\roles.json";
                // Labels from the local file are appended after the global ones, and duplicates
                // are not removed.
                if (CoalaFilename.FileExists(file, false))
                {
                    content = File.ReadAllText(file, System.Text.Encoding.GetEncoding(1252));
                    jsrDossier = new JsonTextReader(new StringReader(content));
                    try
                    {
                        while (jsrDossier.Read())
                        {
                            if ((jsrDossier.TokenType == JsonToken.PropertyName) && ((jsrDossier.Value).ToString() == "libelle"))
                            {
                                jsrDossier.Read();

                                list.Add(jsrDossier.Value as string);


                            }

                        }

                    }
                    catch (Exception ex)
                    {
                        Write(LogPrio.Error, ex.Message + System.Environment.NewLine + ex.StackTrace);
                    }
                }

              
               
            }


            return list;
        }

        /// <summary>
        /// Collects the distinct idEtablissement values of all roles whose personne equals the
        /// given link, in the order they are first seen; a null or empty link returns an empty list
        /// without touching the database.
        /// </summary>
        private List<string> GetIdsEtablissements(string urlPersonne)
        {
            List<string> liste = new List<string>();
            if (string.IsNullOrEmpty(urlPersonne))
            {
                return liste;
            }
            FilterDefinition<BsonDocument> filter = Builders<BsonDocument>.Filter.Eq("personne", urlPersonne);


            using (CoalaUpgradeableReadLock readLock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
            {
                MongoClient regularClient = Server.MongoDbServer.Connector.GetRegularClient(readLock);
                List<BsonDocument> itemsList = regularClient.GetDatabase("coala").GetCollection<BsonDocument>("Role").Find(filter).ToEnumerable().ToList<BsonDocument>();
                foreach (BsonDocument item in itemsList)
                {
                    // The indexer and AsString throw when a matching role lacks idEtablissement or
                    // holds a non-string value there, and this method does not catch that.
                    if (!liste.Contains(item["idEtablissement"].AsString))
                    {
                        liste.Add(item["idEtablissement"].AsString);
                    }
                }
            }



            return liste;
        }




        /// <summary>
        /// Loads every document of the named collection and follows each document's chain of nested
        /// _old subdocuments; it returns the documents whose chain is deeper than 30 levels, in the
        /// order the find returned them.
        /// </summary>
        private List<BsonDocument> GetProfondsReferencesId(string nomCollection)
        {
            List<KeyValuePair<int, BsonDocument>> listFinal = new List<KeyValuePair<int, BsonDocument>>();
            List<BsonDocument> listeNull = new List<BsonDocument>();
            List<BsonDocument> listeProfondue = new List<BsonDocument>();
            using (CoalaUpgradeableReadLock readLock = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock))
            {
                MongoClient regularClient = Server.MongoDbServer.Connector.GetRegularClient(readLock);
                List<BsonDocument> itemsList = regularClient.GetDatabase("coala").GetCollection<BsonDocument>(nomCollection).Find(new BsonDocument()).ToEnumerable().ToList<BsonDocument>();
                foreach (BsonDocument document in itemsList)
                {
                    List<BsonDocument> documentsListTemp = new List<BsonDocument>();
                    BsonDocument item = document;
                    // Each step records the current level and moves into its _old; the cast throws
                    // if _old is not a document.
                    while (item.Contains("_old"))
                    {
                        documentsListTemp.Add(item);
                        item = (BsonDocument)item["_old"];

                        // Contains compares BsonDocument values, so the walk stops if a level
                        // equal to one already seen appears again.
                        if (documentsListTemp.Contains(item))
                        {
                            listeNull.Add(document);
                            break;
                        }
                    }


                    // Count is the number of levels that had an _old: a document with 31 nested
                    // _old entries gives 31 and is returned, while one with 30 is not.
                    if (documentsListTemp.Count > 30)
                    {

                        KeyValuePair<int, BsonDocument> kp = new KeyValuePair<int, BsonDocument>(documentsListTemp.Count + 1, document);
                        listFinal.Add(kp);
                        listeProfondue.Add(document);
                    }

                }
            }




            //Commençant par le plus long
            listFinal.Sort(delegate (KeyValuePair<int, BsonDocument> p1, KeyValuePair<int, BsonDocument> p2)
            {
                return p2.Key - p1.Key;
            });



            return listeProfondue;
        }

    }
}
