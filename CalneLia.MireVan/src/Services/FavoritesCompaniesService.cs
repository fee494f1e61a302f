/*
 * Keeps the signed-in collaborator's favourite company codes in a text file and rereads the whole
 * file on every call, so nothing is cached between calls. The path is worked out on each access,
 * so the file follows whoever is signed in at that moment. Adding writes only when the code is
 * absent, comparing case-insensitively; removing always rewrites the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Site;

namespace CalneLia.MireVan.Services
{
    /// <summary>
    /// The signed-in collaborator's favourite companies: their codes, one a line, in
    /// favorites.txt under the collaborator's folder of the site's users folder.
    /// </summary>
    public class FavoritesCompaniesService
    {
        public class FavoriteCompany
        {
            public string Code { get; set; }
        }

        private string FileName
        {
            get
            {
                // With nobody signed in, the codes go under a folder named default.
                var user = SiteCoala.siteCoalaClass._CollaborateurConnecte()?.Nom ?? "default";
                return Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireUtilisateurs, user, "favorites.txt");
            }
        }

        private List<string> ReadCodes()
        {
            // A missing file gives an empty list; lines are trimmed and blank ones are dropped.
            return File.Exists(FileName) ? File.ReadAllLines(FileName).Where(l => l.Trim().Length > 0).Select(l => l.Trim()).ToList() : new List<string>();
        }

        private void WriteCodes(List<string> codes)
        {
            // The folder is created first because File.WriteAllLines does not create missing
            // folders.
            Directory.CreateDirectory(Path.GetDirectoryName(FileName));
            File.WriteAllLines(FileName, codes);
        }

        public List<FavoriteCompany> GetFavoritesCompanies()
        {
            return ReadCodes().Select(c => new FavoriteCompany { Code = c }).ToList();
        }

        public bool IsFavoriteCompany(string code)
        {
            return ReadCodes().Contains(code, StringComparer.OrdinalIgnoreCase);
        }

        public void AddFavoriteCompany(string code)
        {
            var codes = ReadCodes();
            if (!codes.Contains(code, StringComparer.OrdinalIgnoreCase))
            {
                codes.Add(code);
                WriteCodes(codes);
            }
        }

        public void RemoveFavoriteCompany(string code)
        {
            var codes = ReadCodes();
            // The file is rewritten even when nothing matched, so a missing file is created empty.
            codes.RemoveAll(c => string.Equals(c, code, StringComparison.OrdinalIgnoreCase));
            WriteCodes(codes);
        }
    }
}
