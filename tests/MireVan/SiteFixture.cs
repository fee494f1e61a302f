using System;
using System.IO;
using CalneLia.Kernel.Core.Common;

namespace Tests.MireVan
{
    /// <summary>A site folder of its own and the settings file that points the program at it.</summary>
    internal static class SiteFixture
    {
        public static string Create(params string[] extraSettings)
        {
            var folder = Path.Combine(Path.GetTempPath(), "mirevan-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var settings = Path.Combine(folder, "site.settings");
            File.WriteAllLines(settings, new[] { "RepertoireSite=" + folder, "Collaborateurs=ADMIN:admin" });
            File.AppendAllLines(settings, extraSettings);
            SiteSettings.Use(settings);
            // the site object lives for the process: a new site starts without the groups of earlier tests
            CalneLia.Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().GroupesDossiers.Clear();
            return folder;
        }
    }
}
