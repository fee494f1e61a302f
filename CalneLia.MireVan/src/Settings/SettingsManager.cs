using System.Collections.Generic;
using System.IO;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Site;
using Newtonsoft.Json;

namespace CalneLia.MireVan.Settings
{
    /// <summary>
    /// The signed-in collaborator's settings of this program: named values kept as JSON in
    /// mirevan.settings.json under the collaborator's folder of the site's users folder.
    /// </summary>
    public class SettingsManager
    {
        private Dictionary<string, string> values = new Dictionary<string, string>();

        public string FileName
        {
            get
            {
                var user = SiteCoala.siteCoalaClass._CollaborateurConnecte()?.Nom ?? "default";
                return Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireUtilisateurs, user, "mirevan.settings.json");
            }
        }

        public void Load()
        {
            values = File.Exists(FileName)
                ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(FileName)) ?? new Dictionary<string, string>()
                : new Dictionary<string, string>();
        }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FileName));
            File.WriteAllText(FileName, JsonConvert.SerializeObject(values, Formatting.Indented));
        }

        /// <summary>The value of the name, else null.</summary>
        public string GetValue(string name)
        {
            return values.TryGetValue(name, out var value) ? value : null;
        }

        public void SetValue(string name, string value)
        {
            values[name] = value;
        }
    }
}
