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

        /// <summary>A site with one group holding the company of that code (its folder made), the app's main window created (it gives the windows their icon).</summary>
        public static (string site, CalneLia.Kernel.Model.Dossier.Dossier company) WithCompany(string code, params string[] settings)
        {
            var site = Create(settings);
            var groupe = new CalneLia.Kernel.Model.Dossier.GroupeDeDossiers { Code = "G" + code, Nom = "Groupe " + code, Repertoire = Path.Combine(site, "dossiers") };
            var company = groupe.AjouterDossierDeNom_(code);
            company.Repertoire = Path.Combine(site, "dossiers", code);
            company.Valeurs["idEtablissement"] = Guid.NewGuid().ToString();
            Directory.CreateDirectory(company.Repertoire);
            CalneLia.Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().GroupesDossiers.Add(groupe);
            if (CalneLia.MireVan.App.Instance.MireVanPresenter == null)
                new CalneLia.MireVan.Forms.MainForm(CalneLia.MireVan.App.Instance);
            return (site, company);
        }

        /// <summary>What App.Start sets before the company list window can open: the firm's entry point and the user's settings.</summary>
        public static void PrepareCompanyList()
        {
            if (CalneLia.Kernel.Gui.Editors.PointEntreeCabinetInstance.LePointEntreeCabinet == null)
                CalneLia.Kernel.Gui.Editors.PointEntreeCabinetInstance.LePointEntreeCabinet = new CalneLia.Kernel.Gui.Editors.PointEntreeCabinet();
            if (CalneLia.MireVan.App.Instance.UserSettingsService == null)
            {
                var settings = new CalneLia.MireVan.Settings.SettingsManager();
                settings.Load();
                typeof(CalneLia.MireVan.App).GetProperty("UserSettingsService").SetValue(CalneLia.MireVan.App.Instance, new CalneLia.MireVan.Services.UserSettingsService(settings));
            }
        }
    }
}
