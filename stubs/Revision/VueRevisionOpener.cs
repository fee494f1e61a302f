// Stand-in for the maker's revision module: only the members this project calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Revision
{
    /// <summary>
    /// The revision (review) of the companies' financial years. No revision window ships here, so
    /// nothing opens; the revisions are read from the company's folder: revision\(period, MMYYMMYY: the
    /// month and year of its first and of its last month)\(revision date, DDMMYYYY), the cycles of a
    /// revision from its extraction.xml (Revision element, Cycle elements with their Code, Nom,
    /// Reviseur and file).
    /// </summary>
    public static class VueRevisionOpener
    {
        public const string DescriptionFileName = "extraction.xml";

        public static void Open(CalneLia.Kernel.Model.Accounting.ExerciceComptable exercice, object date)
        {
        }

        public static void Delete(CalneLia.Kernel.Model.Accounting.ExerciceComptable exercice, object date)
        {
        }

        public static void OnTop()
        {
        }

        private static string CompanyFolder(object companyCode)
        {
            var dossier = CalneLia.Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(companyCode as string);
            return dossier == null ? null : dossier.Repertoire;
        }

        /// <summary>The date a revision folder (DDMMYYYY) is named after; the least date when its name is none.</summary>
        private static DateTime DateRevision(string path)
        {
            DateTime date;
            return DateTime.TryParseExact(Path.GetFileName(path), "ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out date) ? date : DateTime.MinValue;
        }

        /// <summary>The end of the period a period folder (MMYYMMYY) is named after; the least date when its name is none.</summary>
        private static DateTime FinExercice(string path)
        {
            DateTime debut, fin;
            CalneLia.Kernel.Model.Accounting.ComptabiliteGenerale.Periode(Path.GetFileName(path), out debut, out fin);
            return fin;
        }

        /// <summary>The folders of the company's revisions, oldest first (by the end of their period, then by their date).</summary>
        public static List<string> PathesForAllRevisions(string companyCode)
        {
            var folder = CompanyFolder(companyCode);
            if (folder == null || !Directory.Exists(Path.Combine(folder, "revision")))
                return new List<string>();
            return Directory.GetDirectories(Path.Combine(folder, "revision"))
                .SelectMany(Directory.GetDirectories)
                .OrderBy(p => FinExercice(Path.GetDirectoryName(p)))
                .ThenBy(DateRevision)
                .ToList();
        }

        /// <summary>The folder of the company's last revision; null when it has none.</summary>
        public static string PathForLastRevision(params object[] args)
        {
            return PathesForAllRevisions(args.Length > 0 ? args[0] as string : null).LastOrDefault();
        }

        /// <summary>The folders of the last revision of each of the company's periods.</summary>
        public static List<string> PathForLastRevisions(string companyCode)
        {
            return PathesForAllRevisions(companyCode)
                .GroupBy(p => Path.GetDirectoryName(p))
                .Select(g => g.Last())
                .ToList();
        }

        /// <summary>The description (extraction.xml) of the cycles of the company's last revision; empty when there is none.</summary>
        public static string DescriptionCycles(string companyCode)
        {
            var last = PathForLastRevision(companyCode);
            var file = last == null ? null : Path.Combine(last, DescriptionFileName);
            return file != null && File.Exists(file) ? File.ReadAllText(file) : string.Empty;
        }

        /// <summary>The codes of the cycles of the revision in that folder.</summary>
        public static List<string> CodesCyclesOneRevision(string companyCode, string pathRevision)
        {
            var file = Path.Combine(pathRevision ?? string.Empty, DescriptionFileName);
            if (!File.Exists(file))
                return new List<string>();
            return XDocument.Load(file).Descendants("Cycle").Select(c => (string)c.Attribute("Code")).ToList();
        }

        /// <summary>The codes of the cycles of the company's last revision.</summary>
        public static List<string> CodesCycles(string companyCode)
        {
            var last = PathForLastRevision(companyCode);
            return last == null ? new List<string>() : CodesCyclesOneRevision(companyCode, last);
        }
    }
}
