/*
 * Answers an autocomplete query by running up to ten case-insensitive substring searches over
 * Mongo documents and returning one page of the gathered documents as JSON. AutoComplete first
 * builds filters shared by every pass: the first requested role, plus a social-contact restriction
 * that applies when the cached purchase rights are missing. It then searches fullName, ville,
 * adresse1, codeCaisse and codePostal in that order, each field first among non-global documents
 * and then among global ones. Every pass hands the same result list and sets to FillAutoComplete,
 * asks only for the places still free, and the method stops once the window is full. The two
 * CheckDate overloads apply one inclusive validity-period rule to a BSON document or to a parsed
 * JSON object.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.IdGenerators;
using MongoDB.Bson.Serialization.Options;
using MongoDB.Driver;
using CalneLia.Exceptions;
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Json;
using CalneLia.Kernel.Model.Dossier;
using static CalneLia.Kernel.Model.Site.SiteCoala;
using CalneLia.Service.Core;
using LanvaFen.Tools;
using System;
using System.Linq;
using SAF = CalneLia.Exceptions;
using SAK = CalneLia.Kernel;
using SC = System.Collections;
using SCG = System.Collections.Generic;
using SD = System.Diagnostics;
using SIC = System.Collections.Concurrent;
using SL = System.Linq;
using SX = System.Xml;

using System.Collections.Generic;

namespace CalneLia.Service.MongoDB
{
    public partial class MongoModule : HttpServer.HttpModules.HttpModule
    {
        /// <summary>
        /// startIndex is 1-based: the method collects the first startIndex + count - 1 matches and
        /// then drops the first startIndex - 1 of them. dateInterrogation is reduced to a day value
        /// that is handed to every search pass.
        /// </summary>
        string AutoComplete(string partialFullName, string rolesPredefinis, int startIndex, int count, DateTime dateInterrogation)
        {
            if (ModeExtraction)
            {
                // In extraction mode the whole search is delegated with the same arguments, and
                // none of the filtering below runs.
                return AutoCompleteModeExtraction(partialFullName, rolesPredefinis, startIndex, count,dateInterrogation);
            }

            // Stays null when the rights check passes; the branches below test for null to pick
            // the And combinations that leave this restriction out.
            var isOnlyContactSocial = default(FilterDefinition<BsonDocument>);
            // droitsAutocomplete is a nullable field shared by all calls, so the rights lookup
            // runs only while it is still null and later calls reuse the cached answer.
            if (droitsAutocomplete == null)
            {
                Kernel.Core.Common.MutexHelper.Lock("droits");
                try
                {
                    // Rights are granted if the site has bought either of the two named
                    // applications; the second test runs only when the first is false.
                    droitsAutocomplete = siteCoalaClass._LeSite().GestionDesDroits.AAcheteAppli_("EspaceExpert") || siteCoalaClass._LeSite().GestionDesDroits.AAcheteAppli_("GE");
                }
                catch (Exception ex)
                {
                    // A failure is only logged: the field stays null, so later calls try the
                    // lookup again, and GetValueOrDefault below treats null as false, which limits
                    // this call to social contacts.
                    Write(HttpServer.LogPrio.Error, ex.Message + Environment.NewLine + ex.StackTrace);
                }
                finally
                {
                    // Unlocking in finally frees the named lock even when the lookup throws.
                    Kernel.Core.Common.MutexHelper.Unlock("droits");
                }
            }
            if (!droitsAutocomplete.GetValueOrDefault())
            {
                // Without rights, only documents whose estUnContactSocial is true can match; this
                // filter is added to every pass.
                isOnlyContactSocial = Builders<BsonDocument>.Filter.Eq<BsonBoolean>("estUnContactSocial", true);
            }

            int day;
            // DateTime.MaxValue is mapped to 1 January 2100 instead of being converted from its
            // own day, month and year.
            if (dateInterrogation == DateTime.MaxValue)
            {
                day = CoalaDateTime.FromDayMonthYear(1, 1, 2100);
            }
            else
            {
                // Only the calendar day is kept; the time of day is dropped.
                day = CoalaDateTime.FromDayMonthYear(dateInterrogation.Day, dateInterrogation.Month, dateInterrogation.Year);
            }

            // Number of matches needed to reach the end of the requested page. Example: startIndex
            // 11 and count 10 give 10 + 11 - 1 = 20; the 20 collected documents are later skipped
            // by 10, returning items 11 to 20.
            int windowSize = count + startIndex - 1;

            // Called before any query is built or run.
            CheckMongoConnection();

            // Roles arrive as a '|'-separated list with empty entries removed, and only the first
            // one filters. Example: "|A|B|" gives A and B, so only A is checked; an empty string,
            // or one holding only separators, gives no role filter.
            var roles      = rolesPredefinis.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            var firstRole  = roles.Length == 0 ? string.Empty : roles[0];
            var filterRole = default(FilterDefinition<BsonDocument>);
            
            if (firstRole != string.Empty)
            {
                // The role is wrapped in '|' on both sides, so the stored rolesPredefinis string
                // must hold it as a whole '|'-delimited entry, matched case-insensitively. With
                // role A, "|X|A|" matches while "|AB|" does not.
                filterRole = Builders<BsonDocument>.Filter.Regex("rolesPredefinis", new BsonRegularExpression(MongoQueryBuilder<BsonDocument>.ConvertLikeToRegEx("%" + "|" + firstRole + "|" + "%"), "i"));
            }            

            // Recherche en fonction du nom du tiers
            var filterStartWithFullName = Builders<BsonDocument>.Filter.Regex("fullName", new BsonRegularExpression(MongoQueryBuilder<BsonDocument>.ConvertLikeToRegEx("%" + partialFullName + "%", true), "i"));
            // Ne matches documents whose estGlobal is anything but true, including those without
            // the field. Because filterGlobal below uses Eq on the same value, each pair of passes
            // on one field splits the collection without overlap.
            var filter = Builders<BsonDocument>.Filter.Ne("estGlobal", true);

            // Both sets and resultList are passed to every FillAutoComplete call, so whatever it
            // records in them carries over from one pass to the next; recreating them between
            // passes would lose that state.
            var hashSet     = new SCG.HashSet<string>();
            var hashSetNums = new SCG.HashSet<string>();
            // The four branches combine only the filters that exist, so a null role or
            // social-contact filter is never handed to And. The same four-way choice is repeated
            // before each of the ten passes.
            if (filterRole != null)
            {
                if (isOnlyContactSocial != null)
                {
                    filterStartWithFullName = Builders<BsonDocument>.Filter.And(filterStartWithFullName, filterRole, filter, isOnlyContactSocial);
                }
                else
                {
                    filterStartWithFullName = Builders<BsonDocument>.Filter.And(filterStartWithFullName, filterRole, filter);
                }
            }
            else
            {
                if (isOnlyContactSocial != null)
                {
                    filterStartWithFullName = Builders<BsonDocument>.Filter.And(filterStartWithFullName, filter, isOnlyContactSocial);
                }
                else
                {
                    filterStartWithFullName = Builders<BsonDocument>.Filter.And(filterStartWithFullName, filter);
                }
            }
            var resultList = new SCG.List<BsonDocument>();
            // First pass: substring match on fullName among non-global documents. Both the
            // requested amount and the window size are windowSize here because nothing has been
            // collected yet.
            FillAutoComplete(filterStartWithFullName, windowSize, windowSize, hashSetNums, resultList, hashSet,day);
            // On a trouvé assez de resultats
            if (resultList.Count == (windowSize))
            {
                // The window is full: skip the startIndex - 1 entries before the page and
                // serialize the rest to JSON.
                return resultList.Skip(startIndex-1).ToList().ToJson();
            }

            // Recherche en fonction du nom du tiers n'importe ou dans la chaine
            filterStartWithFullName     = Builders<BsonDocument>.Filter.Regex("fullName", new BsonRegularExpression(MongoQueryBuilder<BsonDocument>.ConvertLikeToRegEx("%" + partialFullName + "%", true), "i"));
            // Used by passes 2, 4, 6, 8 and 10, each of which repeats the previous field's search
            // on documents whose estGlobal is true.
            var filterGlobal  = Builders<BsonDocument>.Filter.Eq("estGlobal", true);
            if (filterRole != null)
            {
                if (isOnlyContactSocial != null)
                {
                    filterStartWithFullName = Builders<BsonDocument>.Filter.And(filterStartWithFullName, filterRole, filterGlobal, isOnlyContactSocial);
                }
                else
                {
                    filterStartWithFullName = Builders<BsonDocument>.Filter.And(filterStartWithFullName, filterRole, filterGlobal);
                }
            }
            else
            {
                if (isOnlyContactSocial != null)
                {
                    filterStartWithFullName = Builders<BsonDocument>.Filter.And(filterStartWithFullName, filterGlobal, isOnlyContactSocial);
                }
                else
                {
                    filterStartWithFullName = Builders<BsonDocument>.Filter.And(filterStartWithFullName, filterGlobal);
                }
            }
            // Requests only the places still free. Example: a window of 20 with 12 documents
            // already collected asks for 8 more.
            FillAutoComplete(filterStartWithFullName, windowSize - resultList.Count, windowSize, hashSetNums, resultList, hashSet, day);
            if (resultList.Count == (windowSize))
            {
                return resultList.Skip(startIndex - 1).ToList().ToJson();
            }
            // Recherche dans chaine ville
            filterStartWithFullName = Builders<BsonDocument>.Filter.Regex("ville", new BsonRegularExpression(MongoQueryBuilder<BsonDocument>.ConvertLikeToRegEx("%" + partialFullName + "%", true), "i"));
            if (filterRole != null)
            {
                if (isOnlyContactSocial != null)
                {
                    filterStartWithFullName = Builders<BsonDocument>.Filter.And(filterStartWithFullName, filterRole, filter, isOnlyContactSocial);
                }
                else
                {
                    filterStartWithFullName = Builders<BsonDocument>.Filter.And(filterStartWithFullName, filterRole, filter);
                }
            }
            else
            {
                if (isOnlyContactSocial != null)
                {
                    filterStartWithFullName = Builders<BsonDocument>.Filter.And(filterStartWithFullName, filter, isOnlyContactSocial);
                }
                else
                {
                    filterStartWithFullName = Builders<BsonDocument>.Filter.And(filterStartWithFullName, filter);
                }
            }
            // Third pass: the same substring pattern is matched against the ville field, back
            // among non-global documents.
            FillAutoComplete(filterStartWithFullName, windowSize - resultList.Count, windowSize, hashSetNums, resultList, hashSet, day);
            // On a trouvé assez de resultats
            if (resultList.Count == (windowSize))
            {
                return resultList.Skip(startIndex - 1).ToList().ToJson();
            }

            // Recherche dans chaine ville
            filterStartWithFullName = Builders<BsonDocument>.Filter.Regex("ville", new BsonRegularExpression(MongoQueryBuilder<BsonDocument>.ConvertLikeToRegEx("%" + partialFullName + "%", true), "i"));
            if (filterRole != null)
            {
                if (isOnlyContactSocial != null)
                {
                    filterStartWithFullName = Builders<BsonDocument>.Filter.And(filterStartWithFullName, filterRole, filterGlobal, isOnlyContactSocial);
                }
                else
                {
                    filterStartWithFullName = Builders<BsonDocument>.Filter.And(filterStartWithFullName, filterRole, filterGlobal);
                }
            }
            else
            {
                if (isOnlyContactSocial != null)
                {
                    filterStartWithFullName = Builders<BsonDocument>.Filter.And(filterStartWithFullName, filterGlobal, isOnlyContactSocial);
                }
                else
                {
                    filterStartWithFullName = Builders<BsonDocument>.Filter.And(filterStartWithFullName, filterGlobal);
                }
            }
            FillAutoComplete(filterStartWithFullName, windowSize - resultList.Count, windowSize, hashSetNums, resultList, hashSet, day);
            // On a trouvé assez de resultats
            if (resultList.Count == (windowSize))
            {
                return resultList.Skip(startIndex - 1).ToList().ToJson();
            }
            // Recherche dans chaine adresse1
            filterStartWithFullName = Builders<BsonDocument>.Filter.Regex("adresse1", new BsonRegularExpression(MongoQueryBuilder<BsonDocument>.ConvertLikeToRegEx("%" + partialFullName + "%", true), "i"));
            if (filterRole != null)
            {
                if (isOnlyContactSocial != null)
                {
                    filterStartWithFullName = Builders<BsonDocument>.Filter.And(filterStartWithFullName, filterRole, filter, isOnlyContactSocial);
                }
                else
                {
                    filterStartWithFullName = Builders<BsonDocument>.Filter.And(filterStartWithFullName, filterRole, filter);
                }
            }
            else
            {
                if (isOnlyContactSocial != null)
                {
                    filterStartWithFullName = Builders<BsonDocument>.Filter.And(filterStartWithFullName, filter, isOnlyContactSocial);
                }
                else
                {
                    filterStartWithFullName = Builders<BsonDocument>.Filter.And(filterStartWithFullName, filter);
                }
            }
            // Passes five and six search adresse1, again non-global before global, so for each
            // field non-global matches are requested first.
            FillAutoComplete(filterStartWithFullName, windowSize - resultList.Count, windowSize, hashSetNums, resultList, hashSet, day);
            // On a trouvé assez de resultats
            if (resultList.Count == (windowSize))
            {
                return resultList.Skip(startIndex - 1).ToList().ToJson();
            }
            // Recherche dans chaine adresse1
            filterStartWithFullName = Builders<BsonDocument>.Filter.Regex("adresse1", new BsonRegularExpression(MongoQueryBuilder<BsonDocument>.ConvertLikeToRegEx("%" + partialFullName + "%", true), "i"));
            if (filterRole != null)
            {
                if (isOnlyContactSocial != null)
                {
                    filterStartWithFullName = Builders<BsonDocument>.Filter.And(filterStartWithFullName, filterRole, filterGlobal, isOnlyContactSocial);
                }
                else
                {
                    filterStartWithFullName = Builders<BsonDocument>.Filter.And(filterStartWithFullName, filterRole, filterGlobal);
                }
            }
            else
            {
                if (isOnlyContactSocial != null)
                {
                    filterStartWithFullName = Builders<BsonDocument>.Filter.And(filterStartWithFullName, filterGlobal, isOnlyContactSocial);
                }
                else
                {
                    filterStartWithFullName = Builders<BsonDocument>.Filter.And(filterStartWithFullName, filterGlobal);
                }
            }
            FillAutoComplete(filterStartWithFullName, windowSize - resultList.Count, windowSize, hashSetNums, resultList, hashSet, day);
            // On a trouvé assez de resultats
            if (resultList.Count == (windowSize))
            {
                return resultList.Skip(startIndex - 1).ToList().ToJson();
            }
            // Recherche dans chaine codeCaisse
            filterStartWithFullName = Builders<BsonDocument>.Filter.Regex("codeCaisse", new BsonRegularExpression(MongoQueryBuilder<BsonDocument>.ConvertLikeToRegEx("%" + partialFullName + "%", true), "i"));
            if (filterRole != null)
            {
                if (isOnlyContactSocial != null)
                {
                    filterStartWithFullName = Builders<BsonDocument>.Filter.And(filterStartWithFullName, filterRole, filter, isOnlyContactSocial);
                }
                else
                {
                    filterStartWithFullName = Builders<BsonDocument>.Filter.And(filterStartWithFullName, filterRole, filter);
                }
            }
            else
            {
                if (isOnlyContactSocial != null)
                {
                    filterStartWithFullName = Builders<BsonDocument>.Filter.And(filterStartWithFullName, filter, isOnlyContactSocial);
                }
                else
                {
                    filterStartWithFullName = Builders<BsonDocument>.Filter.And(filterStartWithFullName, filter);
                }
            }
            // codeCaisse passes: the pattern is built from partialFullName, so text typed as a
            // name can also match a code.
            FillAutoComplete(filterStartWithFullName, windowSize - resultList.Count, windowSize, hashSetNums, resultList, hashSet, day);
            // On a trouvé assez de resultats
            if (resultList.Count == (windowSize))
            {
                return resultList.Skip(startIndex - 1).ToList().ToJson();
            }
            // Recherche dans chaine codeCaisse
            filterStartWithFullName = Builders<BsonDocument>.Filter.Regex("codeCaisse", new BsonRegularExpression(MongoQueryBuilder<BsonDocument>.ConvertLikeToRegEx("%" + partialFullName + "%", true), "i"));
            if (filterRole != null)
            {
                if (isOnlyContactSocial != null)
                {
                    filterStartWithFullName = Builders<BsonDocument>.Filter.And(filterStartWithFullName, filterRole, filterGlobal, isOnlyContactSocial);
                }
                else
                {
                    filterStartWithFullName = Builders<BsonDocument>.Filter.And(filterStartWithFullName, filterRole, filterGlobal);
                }
            }
            else
            {
                if (isOnlyContactSocial != null)
                {
                    filterStartWithFullName = Builders<BsonDocument>.Filter.And(filterStartWithFullName, filterGlobal, isOnlyContactSocial);
                }
                else
                {
                    filterStartWithFullName = Builders<BsonDocument>.Filter.And(filterStartWithFullName, filterGlobal);
                }
            }
            FillAutoComplete(filterStartWithFullName, windowSize - resultList.Count, windowSize, hashSetNums, resultList, hashSet, day);
            // On a trouvé assez de resultats
            if (resultList.Count == (windowSize))
            {
                return resultList.Skip(startIndex - 1).ToList().ToJson();
            }
            // Recherche dans chaine codePostal
            filterStartWithFullName = Builders<BsonDocument>.Filter.Regex("codePostal", new BsonRegularExpression(MongoQueryBuilder<BsonDocument>.ConvertLikeToRegEx("%" + partialFullName + "%", true), "i"));
            if (filterRole != null)
            {
                if (isOnlyContactSocial != null)
                {
                    filterStartWithFullName = Builders<BsonDocument>.Filter.And(filterStartWithFullName, filterRole, filter, isOnlyContactSocial);
                }
                else
                {
                    filterStartWithFullName = Builders<BsonDocument>.Filter.And(filterStartWithFullName, filterRole, filter);
                }
            }
            else
            {
                if (isOnlyContactSocial != null)
                {
                    filterStartWithFullName = Builders<BsonDocument>.Filter.And(filterStartWithFullName, filter, isOnlyContactSocial);
                }
                else
                {
                    filterStartWithFullName = Builders<BsonDocument>.Filter.And(filterStartWithFullName, filter);
                }
            }
            // codePostal passes are the last two; after the global one the result is returned
            // however many documents were found.
            FillAutoComplete(filterStartWithFullName, windowSize - resultList.Count, windowSize, hashSetNums, resultList, hashSet, day);
            // On a trouvé assez de resultats
            if (resultList.Count == (windowSize))
            {
                return resultList.Skip(startIndex - 1).ToList().ToJson();
            }
            // Recherche dans chaine codePostal
            filterStartWithFullName = Builders<BsonDocument>.Filter.Regex("codePostal", new BsonRegularExpression(MongoQueryBuilder<BsonDocument>.ConvertLikeToRegEx("%" + partialFullName + "%", true), "i"));
            if (filterRole != null)
            {
                if (isOnlyContactSocial != null)
                {
                    filterStartWithFullName = Builders<BsonDocument>.Filter.And(filterStartWithFullName, filterRole, filterGlobal, isOnlyContactSocial);
                }
                else
                {
                    filterStartWithFullName = Builders<BsonDocument>.Filter.And(filterStartWithFullName, filterRole, filterGlobal);
                }
            }
            else
            {
                if (isOnlyContactSocial != null)
                {
                    filterStartWithFullName = Builders<BsonDocument>.Filter.And(filterStartWithFullName, filterGlobal, isOnlyContactSocial);
                }
                else
                {
                    filterStartWithFullName = Builders<BsonDocument>.Filter.And(filterStartWithFullName, filterGlobal);
                }
            }
            FillAutoComplete(filterStartWithFullName, windowSize - resultList.Count, windowSize, hashSetNums, resultList, hashSet, day);

            // A short final page is returned as is. If fewer than startIndex - 1 documents were
            // found, Skip yields an empty list, which is still serialized and returned rather than
            // treated as an error.
            return resultList.Skip(startIndex - 1).ToList().ToJson();
        }

        /// <summary>
        /// Returns whether the day value falls within the document's validity period, with both
        /// ends inclusive; a missing start or end leaves that side open. Example: with start S and
        /// end E, days S and E pass while S - 1 and E + 1 fail. Stored string dates are turned into
        /// ints by CoalaString.AsDateGOO and compared directly with the day passed in.
        /// </summary>
        private bool CheckDate(BsonDocument doc, int date)
        {
            var hasDateDebutValidite = doc.Contains("dateDebutValidite");
            var hasDateFinValidite = doc.Contains("dateFinValidite");

            if (hasDateDebutValidite)
            {
                // AsString requires the field to hold a BSON string; any other BSON type throws
                // instead of being skipped.
                var dateDebutValidite = CoalaString.AsDateGOO(doc["dateDebutValidite"].AsString);

                if (date < dateDebutValidite)
                {
                    // Early return: the end date is not read once the start check fails.
                    return false;
                }
            }

            if (hasDateFinValidite)
            {
                var dateFinValidite = CoalaString.AsDateGOO(doc["dateFinValidite"].AsString);

                if (date > dateFinValidite)
                {
                    return false;
                }
            }
            // Reached when neither bound excludes the date, including documents with no validity
            // fields at all.
            return true;
        }
        /// <summary>
        /// Same rule as the BsonDocument overload, applied to a parsed JSON object; keep the two in
        /// step when changing the comparison.
        /// </summary>
        private bool CheckDate(JSONObject doc, int date)
        {
            var hasDateDebutValidite = doc.Pairs.ContainsKey("dateDebutValidite");
            var hasDateFinValidite = doc.Pairs.ContainsKey("dateFinValidite");

            if (hasDateDebutValidite)
            {
                // The as-cast gives null when the value is not a JSONString, and reading _String
                // from null then throws a NullReferenceException, so both fields must be JSON
                // strings when present.
                var dateDebutValidite = CoalaString.AsDateGOO((doc.Pairs["dateDebutValidite"] as JSONString)._String);

                if (date < dateDebutValidite)
                {
                    return false;
                }
            }

            if (hasDateFinValidite)
            {
                var dateFinValidite = CoalaString.AsDateGOO((doc.Pairs["dateFinValidite"] as JSONString)._String);

                if (date > dateFinValidite)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
