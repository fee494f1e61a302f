// Stand-in for the maker's CalneLia.PriremexScript library: only the members this project calls.
using System.IO;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace CalneLia.PriremexScript.Runner
{
    /// <summary>Writes a <see cref="RunnerResult"/> to a file as JSON.</summary>
    public static class RunnerResultSerializer
    {
        public static void Save(RunnerResult result, string fileName)
        {
            File.WriteAllText(fileName, JsonConvert.SerializeObject(result, Formatting.Indented, new StringEnumConverter()), Encoding.UTF8);
        }
    }
}
