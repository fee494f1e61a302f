/*
 * Runs the contacts module's HTTP routes through one example host whose connection string names a
 * MongoDB port with no server behind it, so a route that reaches the driver fails on server
 * selection, while checks made before the driver answers on their own: missing parameters, an
 * unreadable query, an id that is no ObjectId, the purchase check. xUnit builds the fixture once
 * for the class, so every test shares one host process and one site folder, and logs written by
 * one test stay there for the others. The last test calls the query builder directly and checks
 * the Mongo filter it renders from an SData where clause.
 */
using System.IO;
using System.Linq;
using System.Net;
using CalneLia.Service.MongoDB;
using CalneLia.Kernel.Service.SData;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;
using Xunit;

namespace Tests.MongoDB
{
    /// <summary>The contacts module's jobs through the example host, with no MongoDB server to reach.</summary>
    public class MongoModuleTests : IClassFixture<MongoHostFixture>
    {
        /// <summary>
        /// Shared by every test of the class; its BaseUrl points at the host's free loopback port.
        /// </summary>
        private readonly MongoHostFixture host;

        public MongoModuleTests(MongoHostFixture host)
        {
            this.host = host;
        }

        /// <summary>
        /// A 500 whose text holds the driver's server-selection error shows the route got as far as
        /// querying MongoDB, which the fixture's serverSelectionTimeoutMS=2000 ends quickly.
        /// </summary>
        private static void AssertDriverReached(System.Net.Http.HttpResponseMessage response)
        {
            Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
            Assert.Contains("selecting a server", response.Content.ReadAsStringAsync().Result);
        }

        [Fact]
        public void GenericObjectListWithFilterReachesTheDriver()
        {
            // Spaces in the where and orderBy values are sent URL-encoded as %20.
            AssertDriverReached(host.Send("GET", "/mongo/Personne?where=nom%20eq%20'Dupont'&orderBy=nom%20desc&count=10"));
        }

        [Fact]
        public void BulkRequestReachesTheDriverAndAnUnreadableQueryGivesNoResult()
        {
            AssertDriverReached(host.Send("POST", "/mongoBigRequest", "type eq 'Dossier'"));
            // The closing quote is missing, so the query cannot be parsed; the route is expected
            // to answer 200 with an empty JSON array rather than an error.
            var unreadable = host.Send("POST", "/mongoBigRequest", "type eq 'Dossier");
            Assert.Equal(HttpStatusCode.OK, unreadable.StatusCode);
            Assert.Equal("[]", unreadable.Content.ReadAsStringAsync().Result);
        }

        [Fact]
        public void AutoCompleteOfContactsReachesTheDriver()
        {
            AssertDriverReached(host.Send("GET", "/mongo/autoComplete?name=Dup&role=Client"));
        }

        [Fact]
        public void FusionChecksItsParametersThenLogsTheDriverError()
        {
            // The body holds idRef only, without ids or typeRole, so the route refuses it with 400
            // before touching the driver.
            var missing = host.Send("POST", "/mongo/$service/fusion", "{\"idRef\":\"507f1f77bcf86cd799439011\"}");
            Assert.Equal(HttpStatusCode.BadRequest, missing.StatusCode);
            var fusion = host.Send("POST", "/mongo/$service/fusion", "{\"idRef\":\"507f1f77bcf86cd799439011\",\"ids\":[\"507f1f77bcf86cd799439012\"],\"typeRole\":\"Client\"}");
            // With every parameter given, the route still answers 200; the driver's failure is
            // expected in the fusion log, not in the response.
            Assert.Equal(HttpStatusCode.OK, fusion.StatusCode);
            // LogOf needs exactly one file with this prefix under local/contacts, so only one
            // fusion run may write a log per fixture.
            string log = host.LogOf("fusion_");
            Assert.Contains("Fusion des contacts", log);
            Assert.Contains("Erreur : ", log);
            Assert.Contains("FusionnerContacts", log);
        }

        [Fact]
        public void MaintenanceWritesItsLogUnderLocalContactsWithTheError()
        {
            // No body is given, so Send posts empty content.
            var response = host.Send("POST", "/mongo/$service/maintenanceSociale");
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            string text = host.LogOf("maintenanceSociale_");
            Assert.StartsWith("Maintenance Sociale", text);
            // The driver's timeout text is expected after the log's own error prefix.
            Assert.Contains("Erreur d'exécution....A timeout occurred", text);
        }

        [Fact]
        public void LinkUpSynchronisationStaysBehindItsPurchaseCheck()
        {
            var response = host.Send("POST", "/mongo/$service/synchronizeToLinkup");
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            // The purchase-key check answers before any MongoDB access, so this route gives 200
            // with its message even though no server runs.
            Assert.Equal("Clé 'LinkUp' non présente.", response.Content.ReadAsStringAsync().Result);
        }

        [Fact]
        public void PhotoOfAPersonWhoseIdIsNoObjectIdFindsNoPerson()
        {
            // 'nobody' cannot be read as a 24-hex ObjectId, so the route is expected to answer 403
            // without querying.
            var response = host.Send("POST", "/mongo/Personne('nobody')/Photo", "not an image");
            Assert.Equal(HttpStatusCode.Forbidden, response.StatusCode);
            Assert.Equal("Pas de personne correspondante", response.Content.ReadAsStringAsync().Result);
        }

        [Fact]
        public void SDataWhereBecomesTheMongoFilter()
        {
            bool withoutResult;
            // Expected rendering: like 'Du%' becomes the case-insensitive regex ^Du.*$, in becomes
            // $in, not age lt 3 becomes $not around $lt with 3 as the double 3.0, and the braced
            // id loses its braces and dashes and is lowercased into 507f1f77bcf86cd799439011, the
            // 24 hex digits of an ObjectId; the and-ed clauses sit side by side in one document.
            var filter = MongoQueryBuilder<BsonDocument>.BuildMongoRequest(
                new SDataQueryParser().ParseText("(nom like 'Du%' or codeCaisse in ('A', 'B')) and not age lt 3 and _id ne '{507F1F77-BCF8-6CD7-9943-9011}'"), out withoutResult);
            Assert.False(withoutResult);
            var rendered = filter.Render(BsonSerializer.SerializerRegistry.GetSerializer<BsonDocument>(), BsonSerializer.SerializerRegistry);
            Assert.Equal("{ \"$or\" : [{ \"nom\" : /^Du.*$/i }, { \"codeCaisse\" : { \"$in\" : [\"A\", \"B\"] } }], \"age\" : { \"$not\" : { \"$lt\" : 3.0 } }, \"_id\" : { \"$ne\" : ObjectId(\"507f1f77bcf86cd799439011\") } }", rendered.ToString());

            // An _id that cannot become an ObjectId sets withoutResult, telling the caller the
            // query can match nothing.
            MongoQueryBuilder<BsonDocument>.BuildMongoRequest(new SDataQueryParser().ParseText("_id eq 'nobody'"), out withoutResult);
            Assert.True(withoutResult);
        }
    }
}
