/*
 * Checks that VersionBaseSqlManager reads VersionsBaseSql.json from global\bases\2000 under the
 * given site root. Each JSON name maps to the property without its al or asz prefix.
 */
using System.IO;
using CalneLia.BillingCore.Database;
using Xunit;

namespace Tests.BillingCore
{
    public class VersionBaseSqlManagerTests
    {
        [Fact]
        public void ReadsTheSchemaVersionsOfTheSiteFolder()
        {
            string site = Path.Combine(Path.GetTempPath(), "VersionsBaseSql-" + Path.GetRandomFileName());
            string folder = Path.Combine(site, "global", "bases", "2000");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "VersionsBaseSql.json"),
                "{\"alNoVersionMaxGestCab\": 412, \"alNoVersionMaxFinLIB\": 37, \"aszVersionFacturXGenExe\": \"2.1.0\"}");

            // Only the site root is passed; the manager adds the rest of the path.
            VersionsBaseSql versions = new VersionBaseSqlManager().GetVersionsBaseSqlFromFile(site);

            Assert.Equal(412, versions.NoVersionMaxGestCab);
            Assert.Equal(37, versions.NoVersionMaxFinLIB);
            Assert.Equal("2.1.0", versions.VersionFacturXGenExe);
        }
    }
}
