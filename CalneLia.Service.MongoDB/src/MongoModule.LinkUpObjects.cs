/*
 * Turns role documents that embed a "personne" sub-document into flat JSON objects for an
 * operating company or an accounting organization, mapping country codes and legal-form labels to
 * integer ids read from JSON files under the site directory. It also queries the Role and Personne
 * collections through GetMongoListCore, always with GetEndOfMonth() and the "personne" list where
 * roles are read, to find the organization key, the reference administrator, collaborators and
 * enabled companies. The maintenance wrappers chain several clean-up routines that all write into
 * one StringBuilder. The extraction timestamp is read from, or created in, the "Uid" collection of
 * the "coala" database under an upgradeable read lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using MongoDB.Bson;
using MongoDB.Driver;
using static CalneLia.Kernel.Core.Common.ConfigurerCoala;
using CalneLia.Kernel.Core.IO;
using CalneLia.Service.Core;
using CalneLia.Service.Core.Mongo;
using LanvaFen.Tools;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CalneLia.Service.MongoDB {
  public partial class MongoModule: HttpServer.HttpModules.HttpModule {

    #region composition fiche Personne cabinet

    /// <summary>
    /// Création d'un objet Json reflétant un dossier à partir d'un document.
    /// </summary>
    private JObject CreateOperatingCompanyJsonObject(BsonDocument doc) {

      // A role with no embedded person, or a person without "siren", yields null rather than a
      // partial object, so callers must handle null.
      var role = doc as BsonDocument;
      if (role == null)
        return null;

      var person = (role as BsonDocument)["personne"] as BsonDocument;
      if (person == null || !person.Contains("siren"))
        return null;

      var json = new JObject();

      // The siren fills both "$key" and "Siren"; "Name" is always present but is JSON null when
      // "raisonSociale" is absent or is not a string.
      json.Add("type", "OperatingCompany");
      json.Add("$key", person["siren"].AsString);
      json.Add("Siren", person["siren"].AsString);
      json.Add("Name", person.Contains("raisonSociale") && person["raisonSociale"].IsString ? person["raisonSociale"].AsString : null);
      // Street number and "bister" are prefixed with single spaces only when present: numero "12",
      // bister "bis" and adresse1 "rue Haute" give "12 bis rue Haute". Without a string adresse1,
      // no Address1 is written, even if a number exists.
      if (person.Contains("adresse1") && person["adresse1"].IsString) {
        string address1 = "";
        if (person.Contains("numero"))
          address1 += person["numero"].AsString + " ";
        if (person.Contains("bister"))
          address1 += person["bister"].AsString + " ";
        address1 += person["adresse1"].AsString;
        json.Add("Address1", address1);
      }
      if (person.Contains("adresse2") && person["adresse2"].IsString) {
        json.Add("Address2", person["adresse2"].AsString);
      }
      if (person.Contains("codePostal") && person["codePostal"].IsString) {
        json.Add("ZipCode", person["codePostal"].AsString);
      }
      if (person.Contains("ville") && person["ville"].IsString) {
        json.Add("City", person["ville"].AsString);
      }
      // The country code is matched without regard to case, so "fr" finds an entry keyed "FR". An
      // unknown code, or a missing countries file, leaves "Country" out instead of writing null.
      if (person.Contains("pays") && person["pays"].IsString) {
        int? Id = GetCountryId(person["pays"].AsString);
        if (Id.HasValue) {
          json.Add("Country", Id);
        }
      }
      // Only operating companies carry a legal form. It is matched by its label and omitted when
      // no entry in the legal forms file matches.
      if (person.Contains("typeJuridique") && person["typeJuridique"].IsString) {
        int? Id = GetLegalFormId(person["typeJuridique"].AsString);
        if (Id.HasValue) {
          json.Add("Type", Id);
        }
      }

      if (person.Contains("telephone") && person["telephone"].IsString) {
        json.Add("Phone1", person["telephone"].AsString);
      }
      if (person.Contains("email") && person["email"].IsString) {
        json.Add("Email", person["email"].AsString);
      }
      if (person.Contains("siteWeb") && person["siteWeb"].IsString) {
        json.Add("WebSite", person["siteWeb"].AsString);
      }
      if (person.Contains("codePostalGeo") && person["codePostalGeo"].IsString) {
        json.Add("ComplementCP", person["codePostalGeo"].AsString);
      }
      if (person.Contains("mobile") && person["mobile"].IsString) {
        json.Add("Phone2", person["mobile"].AsString);
      }
      if (person.Contains("fax") && person["fax"].IsString) {
        json.Add("Fax", person["fax"].AsString);
      }
      // Capital is copied only when stored as a BSON double; an integer-typed capital is skipped,
      // not converted.
      if (doc.Contains("capitalEuros") && doc["capitalEuros"].IsDouble) {
        json.Add("Capital", doc.Contains("capitalEuros") ? doc["capitalEuros"].AsDouble : 0);
      }
      return json;
    }

    /// <summary>
    /// Création d'un objet Json reflétant un cabinet comptable.
    /// </summary>
    private JObject CreateOrganizationJsonObject(BsonDocument doc) {

      var role = doc as BsonDocument;
      if (role == null)
        return null;

      var person = (role as BsonDocument)["personne"] as BsonDocument;
      if (person == null || !person.Contains("siren"))
        return null;

      var json = new JObject();

      // Same mapping as the operating company object, except that the enabled flag is added and
      // there is no legal form "Type".
      json.Add("type", "Organization");
      json.Add("$key", person["siren"].AsString);
      json.Add("Siren", person["siren"].AsString);
      json.Add("Name", person.Contains("raisonSociale") && person["raisonSociale"].IsString ? person["raisonSociale"].AsString : null);
      // The flag comes from the role document, not from the person, and is copied only when it is
      // a real boolean.
      if (doc.Contains("estCabinetActiveLinkUp") && doc["estCabinetActiveLinkUp"].IsBoolean) {
        json.Add("IsLinkUpEnabled", doc["estCabinetActiveLinkUp"].AsBoolean);
      }

      if (person.Contains("adresse1") && person["adresse1"].IsString) {
        string address1 = "";
        if (person.Contains("numero"))
          address1 += person["numero"].AsString + " ";
        if (person.Contains("bister"))
          address1 += person["bister"].AsString + " ";
        address1 += person["adresse1"].AsString;
        json.Add("Address1", address1);
      }
      if (person.Contains("adresse2") && person["adresse2"].IsString) {
        json.Add("Address2", person["adresse2"].AsString);
      }
      if (person.Contains("codePostal") && person["codePostal"].IsString) {
        json.Add("ZipCode", person["codePostal"].AsString);
      }
      if (person.Contains("ville") && person["ville"].IsString) {
        json.Add("City", person["ville"].AsString);
      }
      if (person.Contains("pays") && person["pays"].IsString) {
        int? Id = GetCountryId(person["pays"].AsString);
        if (Id.HasValue) {
          json.Add("Country", Id);
        }
      }

      if (person.Contains("telephone") && person["telephone"].IsString) {
        json.Add("Phone1", person["telephone"].AsString);
      }
      if (person.Contains("email") && person["email"].IsString) {
        json.Add("Email", person["email"].AsString);
      }
      if (person.Contains("siteWeb") && person["siteWeb"].IsString) {
        json.Add("WebSite", person["siteWeb"].AsString);
      }
      if (person.Contains("codePostalGeo") && person["codePostalGeo"].IsString) {
        json.Add("ComplementCP", person["codePostalGeo"].AsString);
      }
      if (person.Contains("mobile") && person["mobile"].IsString) {
        json.Add("Phone2", person["mobile"].AsString);
      }
      if (person.Contains("fax") && person["fax"].IsString) {
        json.Add("Fax", person["fax"].AsString);
      }
      if (doc.Contains("capitalEuros") && doc["capitalEuros"].IsDouble) {
        json.Add("Capital", doc.Contains("capitalEuros") ? doc["capitalEuros"].AsDouble : 0);
      }
      return json;
    }

    /// <summary>
    /// Retourner l'identification du cabinet.
    /// </summary>
    private string GetOrganizationId() {
      string key = null;
      // Only the first role that is both an entity and flagged active is used; any others are
      // ignored.
      var filter = Builders<BsonDocument>.Filter.Eq("estEntite", true)
        & Builders<BsonDocument>.Filter.Eq("estCabinetActiveLinkUp", true);
      var docs = GetMongoListCore("Role", filter, null, GetEndOfMonth(), 0, null, new List<string> { "personne" }, null);
      if (docs != null && docs.Count > 0) {
        var role = docs[0];
        if (role.Contains("personne") && role["personne"].IsBsonDocument) {
          var person = role["personne"].AsBsonDocument;
          if (person.Contains("siren") && person["siren"].IsString) {
            key = person["siren"].AsString;
          }
        }
        // The key is the siren, with the establishment id appended when it is stored as Int32:
        // siren "123456789" with id 4 gives "123456789-4". With no matching role or no string
        // siren, null is returned, and the id alone is never returned.
        if (!string.IsNullOrEmpty(key) && role.Contains("idEtablissementLinkUp") && role["idEtablissementLinkUp"].IsInt32)
          key += "-" + role["idEtablissementLinkUp"].AsInt32;
      }
      return key;
    }

    /// <summary>
    /// Retourner l'identification de l'administrateur de référence du cabinet.
    /// </summary>
    private Either<string, string> GetLinkUpAdministrator() {
      // All three administrator flags must be true on the same role.
      var filter = Builders<BsonDocument>.Filter.Eq("estAdministrateurCabinet", true)
          & Builders<BsonDocument>.Filter.Eq("estCollaborateurCabinet", true)
          & Builders<BsonDocument>.Filter.Eq("estAdministrateurCabinetReference", true);

      var docs = GetMongoListCore("Role", filter, null, GetEndOfMonth(), 0, null, new List<string> { "personne" }, null);
      if (docs != null && docs.Count > 0) {
        // Roles are scanned in the order returned, and the first person with a string
        // "codeCollaborateur" wins. An empty result, or roles lacking that code, fall through to
        // the Left value carrying the error text.
        foreach (var role in docs) {
          if (role.Contains("personne") && role["personne"].IsBsonDocument) {
            var person = role["personne"].AsBsonDocument;
            if (person.Contains("codeCollaborateur") && person["codeCollaborateur"].IsString) {
              return Either<string, string>.CreateRight(person["codeCollaborateur"].AsString);
            }
          }
        }
      }
      return Either<string, string>.CreateLeft("Aucun administrateur de référence en base");
    }
    #endregion

    /// <summary>
    /// Chercher l'identifiant LinkUp d'un pays à partir du code à 2 lettres ISO 3166-1 alpha-2.
    /// </summary>
    private int? GetCountryId(string alphaCode2) {
      // The file is read and parsed again on every call, and each company object triggers one such
      // read. A missing file returns null.
      var path = Path.Combine(configurerCoalaClass._RepertoireSite(), "local\\linkup\\data\\countries.json");
      if (CoalaFilename.FileExists(path, false)) {
        using (var sr = new StreamReader(path)) {
          var json = (JObject)JsonConvert.DeserializeObject(sr.ReadToEnd());
          // Entries missing either "isoAlpha2" or "$key" are skipped, and the first
          // case-insensitive match returns its "$key" converted to int.
          foreach (var country in json["$resources"]) {
            if (country["isoAlpha2"] != null && country["$key"] != null) {
              if (string.Compare(country["isoAlpha2"].Value<string>(), alphaCode2, true) == 0) {
                return country["$key"].Value<int>();
              }
            }
          }
        }
      }
      return null;
    }

    /// <summary>
    /// Chercher l'identifiant LinkUp d'un type juridique à partir de son libellé.
    /// </summary>
    private int? GetLegalFormId(string name) {
      // Follows the same lookup as GetCountryId: a fresh file read, skipping incomplete entries,
      // and a case-insensitive match on "name".
      var path = Path.Combine(configurerCoalaClass._RepertoireSite(), "local\\linkup\\data\\legalForms.json");
      if (CoalaFilename.FileExists(path, false)) {
        using (var sr = new StreamReader(path)) {
          var json = (JObject)JsonConvert.DeserializeObject(sr.ReadToEnd());
          foreach (var legalForm in json["$resources"]) {
            if (legalForm["name"] != null && legalForm["$key"] != null) {
              if (string.Compare(legalForm["name"].Value<string>(), name, true) == 0) {
                return legalForm["$key"].Value<int>();
              }
            }
          }
        }
      }
      return null;
    }

    /// <summary>
    /// Retourner le nombre de collaborateurs exportés pour l'édition de la liste.
    /// </summary>
    public int GetNbCollaborateursExportes() {

      // An equality filter on the exact string "|Collaborateur|" counts only persons whose field
      // holds exactly that value. A null result from the query counts as 0.
      var filter = Builders<BsonDocument>.Filter.Eq("rolesPredefinis", "|Collaborateur|");

      var docs = GetMongoListCore("Personne", filter, null, GetEndOfMonth(), 0, null, null, null);
      if (docs != null) {
        return docs.Count;
      }
      return 0;
    }

            public BsonDocument GetOperatingCompany(string aGuid) {

      BsonDocument toReturn = null;
      // A null or empty identifier skips the query and returns null.
      if (!string.IsNullOrEmpty(aGuid)) {
        var typeFilter = Builders<BsonDocument>.Filter.Eq("type", operatingCompanyType);
        var guidFilter = Builders<BsonDocument>.Filter.Eq("idEtablissement", aGuid);

        var combinedFilter = typeFilter & guidFilter;
        var docs = GetMongoListCore("Role", combinedFilter, null, GetEndOfMonth(), 0, null, new List<string> { "personne" }, null);
        // Exactly one match is required. Zero or several roles of the operating company type with
        // this identifier both return null.
        if (docs.Count == 1) {
          var doc = docs[0];
          if (doc != null) {
            toReturn = doc;
          }
        }
      }
      return toReturn;
    }

    /// <summary>
    /// Retourner la liste des collaborateurs (activés pour la gestion des droits utilisateurs).
    /// </summary>
    public List<BsonDocument> GetCollaborateurs() {

      // The inactive category is excluded both as written and with a trailing carriage return, so
      // values stored with a stray "\r" are also filtered out.
      var typeFilter = Builders<BsonDocument>.Filter.Eq("type", collaboratorType) &
        Builders<BsonDocument>.Filter.Ne("categorie", "Sorti / Inactif") &
        Builders<BsonDocument>.Filter.Ne("categorie", "Sorti / Inactif\r");

      var filters = typeFilter;
      return GetMongoListCore("Role", filters, null, GetEndOfMonth(), 0, null, new List<string> { "personne" }, null);
    }

    /// <summary>
    /// Retourner la liste les dossiers connecteur cloud activés.
    /// </summary>
    public List<BsonDocument> GetActivatedConnectorCloudEntity() {
      // A role qualifies only when it is of the operating company type, is an entity, and has the
      // cloud connector flag set, all compared as BSON booleans.
      var filters =
        Builders<BsonDocument>.Filter.Eq("type", operatingCompanyType)
        & Builders<BsonDocument>.Filter.Eq("estEntite", BsonBoolean.True)
        & Builders<BsonDocument>.Filter.Eq("estCabinetActiveConnecteurCloud", BsonBoolean.True);

      return GetMongoListCore("Role", filters, null, GetEndOfMonth(), 0, null, new List<string> { "personne" }, null);
    }

    private StringBuilder MaintenanceSocial(StringBuilder sb) {
      // The four routines run in this order on the same builder. An exception stops the remaining
      // steps, and its message is appended to whatever output was already written.
      try {
        TestDoublon(sb);
        ChangePersLocaleWhereRefGlobaleIsUnknown(sb);
        EliminateDoubleLocalContact(sb);
        LocalContactsWithoutRefGlobal(sb);

        return sb;
      }
      catch (Exception exception) {
        // An empty builder is swapped for a new one before the error line is added. A builder that
        // already holds output is kept, so earlier results stay ahead of the message.
        if (sb != null && sb.Length == 0) {
          sb = new StringBuilder();
        }
        sb.AppendLine("Erreur d'exécution...." + exception.Message);
        return sb;
      }
    }

    private StringBuilder MaintenanceContactsVides(StringBuilder sb) {
      try {
        // These two steps are also the first two steps of MaintenanceContactsVsCoala, which adds a
        // third.
        EmptyContacts(sb);
        NullPersonRoles(sb);

        return sb;
      }
      catch (Exception exception) {
        if (sb != null && sb.Length == 0) {
          sb = new StringBuilder();
        }
        sb.AppendLine("Erreur d'exécution...." + exception.Message);
        return sb;
      }
    }

    private StringBuilder MaintenanceContactsVsCoala(StringBuilder sb) {
      try {
        EmptyContacts(sb);
        NullPersonRoles(sb);
        // This runs after the empty-contact and null-person steps, in the same builder, with the
        // same error handling as the other maintenance wrappers.
        GuidsWithoutRoles(sb);

        return sb;
      }
      catch (Exception exception) {
        if (sb != null && sb.Length == 0) {
          sb = new StringBuilder();
        }
        sb.AppendLine("Erreur d'exécution...." + exception.Message);
        return sb;
      }
    }

    private StringBuilder MaintenanceStats(StringBuilder sb) {
      try {
        // The builder returned by StatisticsRoles is passed back as is; errors are reported in the
        // same way as the other wrappers.
        return StatisticsRoles(sb);
      }
      catch (Exception exception) {
        if (sb != null && sb.Length == 0) {
          sb = new StringBuilder();
        }
        sb.AppendLine("Erreur d'exécution...." + exception.Message);
        return sb;
      }
    }

    /// <summary>
    /// Dernier marqueur automatique d'extraction.
    /// </summary>
    private double? GetOrInsertTimeStampExtraction() {
      double? Value = null;
      var filter = Builders<BsonDocument>.Filter.Exists("timeStampExtraction", true);
      // Lecture première ligne de la collection Uid et contrôle la présence du champ 
      // timeStampExtraction
      using (CoalaUpgradeableReadLock cautoIsc = new CoalaUpgradeableReadLock(MongoDbConnector.RegularLock)) {
        // The client is obtained through the upgradeable read lock, and every read and write below
        // runs while that lock is held.
        var mongoClient = Server.MongoDbServer.Connector.GetRegularClient(cautoIsc);
        if (mongoClient
          .GetDatabase("coala")
          .GetCollection<BsonDocument>("Uid")
          .Find(filter)
          .FirstOrDefault() != null) {
          // The collection is queried again to return the value from the first document that has
          // the field. AsDouble expects it to be stored as a double.
          foreach (var document in mongoClient
            .GetDatabase("coala")
            .GetCollection<BsonDocument>("Uid")
            .Find(filter)
            .ToEnumerable()) {
            if (document.Contains("timeStampExtraction")) {
              Value = document["timeStampExtraction"].AsDouble;
              return Value;
            }
          }
        }
        else {
          // Without an existing timestamp, only the first document of "Uid" is stamped. An empty
          // collection skips the loop and returns null.
          bool first = true;
          foreach (var document in mongoClient
            .GetDatabase("coala")
            .GetCollection<BsonDocument>("Uid")
            .Find(new BsonDocument())
            .ToEnumerable()) {
            if (first) {
              // The identifier is kept as a string before removal and is parsed back with new
              // ObjectId, so "_id" must be an ObjectId.
              var id = document["_id"].ToString();
              // Removing "_id" keeps it out of the $set document, because MongoDB treats "_id" as
              // immutable.
              document.Remove("_id");
              // The stored value is the number of milliseconds from DateTime.MinValue to the local
              // current time.
              Value = (DateTime.Now - DateTime.MinValue).TotalMilliseconds;
              document["timeStampExtraction"] = new BsonDouble(Value.Value);
              // Création du champ timeStampExtraction
              var filterUid = Builders<BsonDocument>.Filter.Eq("_id", new ObjectId(id));
              // The $set writes back every remaining field unchanged plus the new timestamp, and
              // upsert creates the document if it has vanished since it was read.
              var update = new BsonDocument { { "$set", document } };
              var options = new UpdateOptions { IsUpsert = true };
              mongoClient
                .GetDatabase("coala")
                .GetCollection<BsonDocument>("Uid").UpdateOne(filterUid, update, options);
              // After creating the field, the method returns 0.0, not the value it stored; only
              // later calls return the stored timestamp.
              return 0.0;
            }
          }
        }
      }
      return null;
    }

  }
}
