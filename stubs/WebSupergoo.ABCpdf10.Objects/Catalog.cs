// Stand-in for ABCpdf (WebSupergoo): a small working replacement, only the members this project calls.
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace WebSupergoo.ABCpdf10.Objects
{
    /// <summary>The document catalog.</summary>
    public class Catalog
    {
        private readonly ObjectSoup soup;

        internal Catalog(ObjectSoup soup)
        {
            this.soup = soup;
        }

        /// <summary>
        /// The document's attached files by name: each file specification (/EF) that points at an
        /// embedded file stream.
        /// </summary>
        public Dictionary<string, FileSpecification> GetEmbeddedFiles()
        {
            var files = new Dictionary<string, FileSpecification>();
            foreach (KeyValuePair<int, string> obj in this.soup.Dictionaries)
            {
                Match ef = Regex.Match(obj.Value, @"/EF\s*<<.*?/(?:UF|F)\s+(\d+)\s+\d+\s+R", RegexOptions.Singleline);
                if (!ef.Success)
                {
                    continue;
                }

                int target = int.Parse(ef.Groups[1].Value);
                if (!this.soup.Streams.TryGetValue(target, out byte[] data))
                {
                    continue;
                }

                Match name = Regex.Match(obj.Value, @"/(?:UF|F)\s*\(((?:\.|[^\)])*)\)");
                string key = name.Success ? name.Groups[1].Value : "object " + obj.Key;
                files[key] = new FileSpecification(new EmbeddedFile(this.soup.Dictionaries[target], data));
            }

            return files;
        }
    }
}
