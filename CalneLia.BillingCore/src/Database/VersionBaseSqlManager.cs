/*
 * Reads VersionsBaseSql.json from global/bases/2000 under the given root folder and deserializes
 * it into VersionsBaseSql with Json.NET.
 */
using System.IO;
using Newtonsoft.Json;

namespace CalneLia.BillingCore.Database
{
public class VersionBaseSqlManager
{
public VersionsBaseSql GetVersionsBaseSqlFromFile(string pathRacine)
{ 
 string path = System.IO.Path.Combine(new string[] { pathRacine, "global", "bases", "2000", "VersionsBaseSql.json" });

 JsonSerializerSettings s = new JsonSerializerSettings();
// Replace creates new objects instead of reusing existing ones, and Ignore reads "$"-prefixed
// metadata properties as ordinary data.
s.ObjectCreationHandling = ObjectCreationHandling.Replace;
s.MetadataPropertyHandling = MetadataPropertyHandling.Ignore;
s.MaxDepth = 256;
 string fileContent = File.ReadAllText(path);
 return JsonConvert.DeserializeObject<VersionsBaseSql>(fileContent, s);
}
}
}
