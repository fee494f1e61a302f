// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Common
{
    /// <summary>The site's settings file (site.settings beside the program, key=value lines): site folder and service URLs; a key it lacks is read from the program's appSettings.</summary>
    public static class SiteSettings
    {
        private static Dictionary<string, string> values;
        private static string chosenFile;

        public static string FileName
        {
            get { return System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "site.settings"); }
        }

        /// <summary>Reads the settings from that file from now on (the host's choice of site).</summary>
        public static void Use(string file)
        {
            chosenFile = file;
            values = null;
        }

        public static string Get(string key, string defaultValue = null)
        {
            if (values == null)
            {
                var read = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                var file = chosenFile ?? FileName;
                if (System.IO.File.Exists(file))
                {
                    foreach (var line in System.IO.File.ReadAllLines(file))
                    {
                        var i = line.IndexOf('=');
                        if (i > 0 && !line.TrimStart().StartsWith("#"))
                        {
                            read[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
                        }
                    }
                }
                values = read;
            }
            string value;
            return values.TryGetValue(key, out value) ? value : System.Configuration.ConfigurationManager.AppSettings[key] ?? defaultValue;
        }

        /// <summary>Sets the setting and writes it to the settings file (its line replaced, else added).</summary>
        public static void Set(string key, string value)
        {
            var file = chosenFile ?? FileName;
            var lines = System.IO.File.Exists(file) ? System.IO.File.ReadAllLines(file).ToList() : new List<string>();
            var i = lines.FindIndex(l => l.IndexOf('=') > 0 && l.Substring(0, l.IndexOf('=')).Trim().Equals(key, StringComparison.OrdinalIgnoreCase));
            if (i < 0) lines.Add(key + "=" + value); else lines[i] = key + "=" + value;
            System.IO.File.WriteAllLines(file, lines);
            values = null;
        }
    }
}
