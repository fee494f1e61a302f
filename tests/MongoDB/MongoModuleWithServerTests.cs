/*
 * Drives the contacts module over HTTP through a host that the class fixture builds once and
 * shares with every test here, backed by a local MongoDB server replacement. Each test first posts
 * persons under its own fixed ids through PostPerson. It then reads them back through the list,
 * single-document, export, patch, big-request, auto-complete, photo and maintenance routes, and
 * asserts on status codes or on text in the responses. Documents outlive the test that posted
 * them, so no two tests share an id. One test instead builds its own host in local mode, which
 * reads contacts from files in the site folder.
 */
using System.IO;
using System.Linq;
using System.Net;
using Xunit;

namespace Tests.MongoDB
{
    /// <summary>The contacts module's jobs through the example host, against the local MongoDB server replacement.</summary>
    public class MongoModuleWithServerTests : IClassFixture<LocalMongoFixture>
    {
        /// <summary>
        /// xUnit creates this fixture once for the class and passes the same instance to each test,
        /// so every person stored through it is visible to all of them.
        /// </summary>
        private readonly LocalMongoFixture host;

        public MongoModuleWithServerTests(LocalMongoFixture host)
        {
            this.host = host;
        }

        /// <summary>
        /// Fails the test at the creation step if the post does not answer 200, rather than at a
        /// later read that depends on it.
        /// </summary>
        private void PostPerson(string id, string json)
        {
            Assert.Equal(HttpStatusCode.OK, host.Send("POST", "/mongo/Personne/" + id, json).StatusCode);
        }

        [Fact]
        public void PersonIsPostedListedChangedExportedAndDeleted()
        {
            // Twenty-four hex digits, the text form of a MongoDB ObjectId, used as the document
            // key in each route below.
            const string id = "5f0000000000000000000001";
            PostPerson(id, "{\"nom\":\"Lefebvre\",\"fullName\":\"Anne Lefebvre\",\"classe\":\"Personne\",\"nomClasse\":\"Personne\"}");
            // The where clause is URL-encoded with %20 for spaces. The second query, on a name
            // nobody has yet, shows that the filter excludes the person rather than listing
            // everything.
            string listed = host.Text("GET", "/mongo/Personne?where=nom%20eq%20'Lefebvre'");
            Assert.Contains(id, listed);
            Assert.DoesNotContain(id, host.Text("GET", "/mongo/Personne?where=nom%20eq%20'Leroy'"));

            Assert.Equal(HttpStatusCode.OK, host.Send("PUT", "/mongo/Personne/" + id, "{\"nom\":\"Leroy\",\"fullName\":\"Anne Leroy\",\"classe\":\"Personne\",\"nomClasse\":\"Personne\"}").StatusCode);
            // Single-document reads come back with a space on each side of the colon, so the
            // expected text keeps that spacing.
            Assert.Contains("\"nom\" : \"Leroy\"", host.Text("GET", "/mongo/Personne/" + id));
            Assert.Contains("Anne Leroy", host.Text("GET", "/mongoExport/Personne/all"));

            Assert.Equal(HttpStatusCode.OK, host.Send("DELETE", "/mongo/Personne/" + id).StatusCode);
            // After the delete, the same route answers 404 rather than an empty document.
            Assert.Equal(HttpStatusCode.NotFound, host.Send("GET", "/mongo/Personne/" + id).StatusCode);
        }

        [Fact]
        public void PatchChangesAPersonAndStoresARoleThatABigRequestFindsAndMapReduceShowsItsErrorPath()
        {
            const string person = "5f0000000000000000000002", role = "5f0000000000000000000003";
            PostPerson(person, "{\"nom\":\"Bernard\",\"classe\":\"Personne\",\"nomClasse\":\"Personne\"}");
            // The patch body is an array holding the method name and an object keyed by resource
            // path. It rewrites the person's name and creates a role whose personne field links
            // back to that person by path.
            Assert.Equal(HttpStatusCode.OK, host.Send("POST", "/mongoPatch",
                "[\"POST\",{\"/mongo/Personne/" + person + "\":{\"nom\":\"Bernardin\",\"classe\":\"Personne\",\"nomClasse\":\"Personne\"}," +
                "\"/mongo/Role/" + role + "\":{\"type\":\"Dossier\",\"idEtablissement\":\"E1\",\"classe\":\"Role\",\"nomClasse\":\"Role\",\"personne\":\"/mongo/Personne/" + person + "\"}}]").StatusCode);

            // The where clause travels in the body. include=personne expands the role's linked
            // person, so the result carries the name the patch set.
            string found = host.Text("POST", "/mongoBigRequest?include=personne", "idEtablissement eq 'E1'");
            Assert.Contains(role, found);
            Assert.Contains("\"nom\" : \"Bernardin\"", found);

            // Sends empty map and reduce functions with an unknown target class, and pins the
            // answer as 400 with an empty JSON object as the body.
            var mapReduce = host.Send("POST", "/mongoMapReduce", "{\"Collection\":\"Role\",\"Map\":\"function(){}\",\"Reduce\":\"function(){}\",\"TargetClass\":\"X\"}");
            Assert.Equal(HttpStatusCode.BadRequest, mapReduce.StatusCode);
            Assert.Equal("{}", mapReduce.Content.ReadAsStringAsync().Result);
        }

        [Fact]
        public void AutoCompleteFindsSocialContactsOnly()
        {
            PostPerson("5f0000000000000000000004", "{\"nom\":\"Petitjean\",\"fullName\":\"Marie Petitjean\",\"estUnContactSocial\":true,\"classe\":\"Personne\",\"nomClasse\":\"Personne\"}");
            PostPerson("5f0000000000000000000005", "{\"nom\":\"Petitjean\",\"fullName\":\"Luc Petitjean\",\"classe\":\"Personne\",\"nomClasse\":\"Personne\"}");
            // The query is lower case while the stored names are capitalised, and only the person
            // marked estUnContactSocial is expected back.
            string found = host.Text("GET", "/mongo/autoComplete?name=petitjean");
            Assert.Contains("Marie Petitjean", found);
            Assert.DoesNotContain("Luc Petitjean", found);
        }

        [Fact]
        public void PhotoIsStoredAsJpegAndAPersonWithoutOneGetsTheDefault()
        {
            const string id = "5f0000000000000000000006";
            PostPerson(id, "{\"nom\":\"Roux\",\"classe\":\"Personne\",\"nomClasse\":\"Personne\"}");
            // The photo route uses the key-in-parentheses form. A person with no stored photo gets
            // the default image, served as PNG.
            var before = host.Send("GET", "/mongo/Personne('" + id + "')/Photo");
            Assert.Equal("image/png", before.Content.Headers.ContentType.MediaType);

            // The default PNG is posted back as the new photo. The module answers Ok and
            // afterwards serves the photo as JPEG, checked by its first two bytes, the JPEG
            // start-of-image marker.
            byte[] png = before.Content.ReadAsByteArrayAsync().Result;
            Assert.Equal("Ok", host.Send("POST", "/mongo/Personne('" + id + "')/Photo", png).Content.ReadAsStringAsync().Result);
            var after = host.Send("GET", "/mongo/Personne('" + id + "')/Photo");
            Assert.Equal("image/jpeg", after.Content.Headers.ContentType.MediaType);
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, after.Content.ReadAsByteArrayAsync().Result.Take(2).ToArray());
        }

        [Fact]
        public void LocalListIsSortedBeforeItsPageIsTaken()
        {
            // In local mode (site setting Local=true) the list comes from the site's local\contacts files.
            using (var local = new MongoHostFixture(false, "Local=true"))
            {
                // The three contacts are written unsorted: by nom, the one written third comes
                // first and the one written second comes last.
                File.WriteAllText(Path.Combine(local.Site, "local", "contacts", "contacts.js"), "[" +
                    "{\"_id\":\"p1\",\"nom\":\"Blanc\",\"nomClasse\":\"Personne\"}," +
                    "{\"_id\":\"p2\",\"nom\":\"Caron\",\"nomClasse\":\"Personne\"}," +
                    "{\"_id\":\"p3\",\"nom\":\"Adam\",\"nomClasse\":\"Personne\"}]");
                // count=1 returns a single item, and it is the alphabetically first although it
                // was written last, so the sort happens before the page is cut.
                Assert.Contains("Adam", local.Text("GET", "/mongo/Personne?orderBy=nom&count=1"));
                // startIndex=3 yields the alphabetically last of three contacts, so the index
                // counts from 1 on the sorted list.
                Assert.Contains("Caron", local.Text("GET", "/mongo/Personne?orderBy=nom&startIndex=3"));
            }
        }

        [Fact]
        public void EmptyContactsMaintenanceDeletesAnEmptyContactAndKeepsOneWithOnlyAName()
        {
            const string empty = "5f0000000000000000000008", named = "5f0000000000000000000009";
            PostPerson(empty, "{\"classe\":\"Personne\",\"nomClasse\":\"Personne\"}");
            PostPerson(named, "{\"nom\":\"Garnier\",\"classe\":\"Personne\",\"nomClasse\":\"Personne\"}");
            // The maintenance route is called only for its effect; its response text is not
            // checked.
            host.Text("POST", "/mongo/$service/maintenanceContactsVides", "");
            // A person holding only the class fields counts as empty and is deleted, while one
            // that also has a nom stays.
            Assert.Equal(HttpStatusCode.NotFound, host.Send("GET", "/mongo/Personne/" + empty).StatusCode);
            Assert.Contains("\"nom\" : \"Garnier\"", host.Text("GET", "/mongo/Personne/" + named));
        }

        [Fact]
        public void MaintenanceStatsCountsContactsInItsLog()
        {
            PostPerson("5f0000000000000000000007", "{\"nom\":\"Faure\",\"estUnContactSocial\":true,\"estGlobal\":true,\"classe\":\"Personne\",\"nomClasse\":\"Personne\"}");
            host.Text("POST", "/mongo/$service/maintenanceStat", "");
            // The statistics go to a log file that the fixture finds by its stats_ prefix. Only
            // this test posts a contact with estGlobal, so the global total is 1.
            Assert.Contains("Total globaux : 1", host.LogOf("stats_"));
        }
    }
}
