/*
 * Runs the profile export launcher against a throwaway site. NewSite fills the settings with exe,
 * bases and temp folders under one root and creates the folders the code writes into. One test
 * leaves the exe absent and expects the argument XML plus a "Fichier introuvable" log entry. The
 * other places an empty ExportDossierCoala.exe and expects a ShellProcessus entry instead.
 */
using System.IO;
using BillingDAO.Libraries;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;
using CalneLia.BillingCore.FileCopier;
using Xunit;

namespace Tests.BillingCore
{
    public class ExportDossierCoala01Tests
    {
        /// <summary>
        /// Returns the settings and, through the out parameter, the CoalaIni built on them; the
        /// tests use its path helpers to find the argument file.
        /// </summary>
        private static DatasCopyFilesOdbcVALBEDOR NewSite(out CoalaIni coalaIni)
        {
            // Inside its own folder: the Windows paths the code builds become names in this folder.
            string site = Path.Combine(Path.GetTempPath(), "ExpDos-" + Path.GetRandomFileName(), "site");
            DatasCopyFilesOdbcVALBEDOR datas = new DatasCopyFilesOdbcVALBEDOR
            {
                PathCoalaRacine = site,
                PathCoalaRacineCoalaExeFrm = Path.Combine(site, "exe"),
                PathLocalBases = Path.Combine(site, "bases"),
                PathTemporaryFiles = Path.Combine(site, "tmp"),
                RepertoireTempCoalaFrm = Path.Combine(site, "tmp"),
                UserIDCoala = "USR",
                DatasLoaded = true,
                bCopyBinariesExportDossierCoala = true
            };
            datas.StruFiltrePrcp01.Initialize();
            // Created here because the tests read erreurs.log from this folder.
            Directory.CreateDirectory(datas.PathLocalBases);
            coalaIni = new CoalaIni(datas, new CopyLibraries(datas));
            // The exe folder exists so the second test can drop the exe file into it.
            Directory.CreateDirectory(datas.PathCoalaRacineCoalaExeFrm);
            // The argument XML goes to the site's local\bases\temporaire\Xml folder, as the code names it.
            Directory.CreateDirectory(coalaIni.szPathLocalBasesTemporaryFilesXml());
            return datas;
        }

        [Fact]
        public void WritesTheArgumentXmlAndLogsTheMissingExe()
        {
            DatasCopyFilesOdbcVALBEDOR datas = NewSite(out CoalaIni coalaIni);

            new ExportDossierCoala01(datas).exporterProfilsAllNet(EnumMajDatasFromMajStruBase.No);

            // Exactly one file whose name contains expDoss is expected, and it names the
            // EXPORT_PROFILS action.
            string[] arguments = Directory.GetFiles(coalaIni.szPathLocalBasesTemporaryFilesXml(), "*expDoss*");
            Assert.Single(arguments);
            Assert.Contains("<szActionExporDossierCoala>EXPORT_PROFILS</szActionExporDossierCoala>", File.ReadAllText(arguments[0]));
            string log = File.ReadAllText(Path.Combine(datas.PathLocalBases, "erreurs.log"));
            Assert.Contains("Fichier introuvable", log);
            Assert.Contains("ExportDossierCoala.exe", log);
        }

        [Fact]
        public void StartsThePresentExeThroughABatchFile()
        {
            DatasCopyFilesOdbcVALBEDOR datas = NewSite(out CoalaIni coalaIni);
            // An empty file is enough for the exe to count as present, so the missing-file entry
            // is not logged.
            File.WriteAllText(datas.PathCoalaRacineCoalaExeFrm + "\\ExportDossierCoala.exe", string.Empty);

            new ExportDossierCoala01(datas).exporterProfilsAllNet(EnumMajDatasFromMajStruBase.No);

            string log = File.ReadAllText(Path.Combine(datas.PathLocalBases, "erreurs.log"));
            Assert.DoesNotContain("Fichier introuvable", log);
            Assert.Contains("ShellProcessus", log);
        }
    }
}
