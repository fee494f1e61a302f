/*
 * Writes lines into the archive log through LogCompanyArchRest and reads them back as DataTable
 * rows, filtered by archive type and operation. ArchiveSite points the site's Coala.ini at an
 * empty archives folder, which is where the log file lives. Log appends one fully filled line. The
 * tests then check the numbering of lines, the display label, which lines each reader lists, and
 * removal by company code.
 */
using System.Data;
using System.IO;
using System.Linq;
using CalneLia.MireVan.Forms.Archiving;
using CalneLia.MireVan.Services.Models.Archiving;
using Xunit;

namespace Tests.MireVan
{
    /// <summary>The archive log (the archived and restored companies) that archiving writes and restoring reads.</summary>
    [Collection("WinForms")]
    public class CompaniesArchiveLogTests
    {
        /// <summary>
        /// PATH_ARCHIVAGE_SUPPR in Coala.ini names the folder holding the log file, so it is
        /// written before any line is logged or read.
        /// </summary>
        private static string ArchiveSite()
        {
            var site = SiteFixture.Create();
            var archives = Path.Combine(site, "archives");
            Directory.CreateDirectory(archives);
            Directory.CreateDirectory(Path.Combine(site, "local", "bin"));
            File.WriteAllText(Path.Combine(site, "local", "bin", "Coala.ini"), "[Configuration]\r\nPATH_ARCHIVAGE_SUPPR=" + archives + "\r\n");
            return archives;
        }

        /// <summary>
        /// Every field is filled so that the reading side finds each column. The operation's term
        /// comes from the same library call that the readers use. SetDossierEntite stores the firm
        /// flag, which IsAccountancyPractice later returns.
        /// </summary>
        private static void Log(string code, string type, ArchiveRestore operation, CompanyAccountancyPractice firm)
        {
            var library = new ArchivLibrary();
            var line = new OneLineLogCompanyArchRest
            {
                CompanyCode = code, CompanyName = "Société " + code, CodeGroupCompany = "G1", NameCompanyGroup = "Groupe 1",
                PathLogicalToArchive = @"SITE:\dossiers\G1\" + code, DateArchiving = "20240131", HourArchiving = "101500",
                TypeOfArchiving = type, TermArchiveRestore = library.RenvTypeArchivageRestauration(operation),
                CodeUserArchiving = "ADMIN", PathRootArchiving = "archives",
            };
            line.SetDossierEntite(firm);
            Assert.True(new LogCompanyArchRest(TypeArchiving.TypeArchivRestGen).AddOneDossierOnDossiersSupprimesTxt(line));
        }

        [Fact]
        public void RestoringListsTheWholeArchivesAndArchivingAgainDropsOnlyTheCompanysArchive()
        {
            var archives = ArchiveSite();
            var library = new ArchivLibrary();
            // Three lines: C1 archived whole, C2 archived partially, C1 restored whole. They are
            // numbered 1, 2 and 3 in that order, as the check after the removal shows.
            Log("C1", library.RenvTypeArchivageDossierTotal(), ArchiveRestore.Archivage, CompanyAccountancyPractice.Yes);
            Log("C2", library.RenvTypeArchivageDossierPartiel(), ArchiveRestore.Archivage, CompanyAccountancyPractice.No);
            Log("C1", library.RenvTypeRestaurationDossierTotale(), ArchiveRestore.Restauration, CompanyAccountancyPractice.Yes);

            var whole = new LogCompanyArchRest(new DataSet(), new DataTable(), TypeArchiving.TotalDossier);
            whole.AddRowsOnTableArchivageRestauration(ArchiveRestore.Archiver);
            var row = whole.CompanyDataTable.Rows.Cast<DataRow>().Single();
            Assert.Equal("1", row[0]);
            Assert.Equal("Société C1 | Groupe 1 | 20240131 | Archivage total | C1", row[13]);
            // Looking up line number "1" gives back the logged line with its logical path and the
            // firm flag that Log set.
            var archived = whole.RechOneLigneDossierInDataTable("1");
            Assert.Equal(@"SITE:\dossiers\G1\C1", archived.PathLogicalToArchive);
            Assert.Equal(CompanyAccountancyPractice.Yes, archived.IsAccountancyPractice());

            var partial = new LogCompanyArchRest(TypeArchiving.Partiel);
            // The partial reader lists C2 alone, from the same file.
            partial.AddRowsOnTableArchivageRestauration(ArchiveRestore.Archivage);
            Assert.Equal("C2", partial.CompanyDataTable.Rows.Cast<DataRow>().Single()[1]);

            // The code given in lower case still matches C1, and only C1's archive line (number 1)
            // is dropped. Its restore line, number 3, stays, and the remaining lines keep their
            // numbers.
            Assert.True(new LogCompanyArchRest(TypeArchiving.TypeArchivRestGen).EliminerDossierArchiveInDossiersSupprimesTxt("c1"));
            var left = File.ReadAllLines(Path.Combine(archives, ArchivLibrary.FileNameDossiersSupprimes));
            Assert.Equal(new[] { "2", "3" }, left.Select(l => l.Split('\t')[0]));
            Assert.Equal(new[] { "C2", "C1" }, left.Select(l => l.Split('\t')[1]));
        }

        /// <summary>A line of an older log, without the collaborator and the root path, is listed, and the next line logged is numbered after it.</summary>
        [Fact]
        public void OldLinesWithoutCollaboratorAreListedAndNumberedAfter()
        {
            // The hand-written line has eleven fields and ends at the company term, with no
            // collaborator and no root path.
            var archives = ArchiveSite();
            var library = new ArchivLibrary();
            var log = Path.Combine(archives, ArchivLibrary.FileNameDossiersSupprimes);
            File.WriteAllText(log, string.Join("\t", "1", "C0", "Ancienne C0", "G1", "Groupe 1", @"SITE:\dossiers\G1\C0", "20230131", "101500",
                library.RenvTypeArchivageDossierTotal(), library.RenvTypeArchivageRestauration(ArchiveRestore.Archivage), OneLineLogCompanyArchRest.TermCompany) + "\r\n");
            Log("C1", library.RenvTypeArchivageDossierTotal(), ArchiveRestore.Archivage, CompanyAccountancyPractice.No);
            // The newly logged line gets number 2, one after the old line's 1.
            Assert.Equal(new[] { "1", "2" }, File.ReadAllLines(log).Select(l => l.Split('\t')[0]));

            var whole = new LogCompanyArchRest(new DataSet(), new DataTable(), TypeArchiving.TotalDossier);
            whole.AddRowsOnTableArchivageRestauration(ArchiveRestore.Archiver);
            // The reader accepts the shorter old line alongside the full one.
            Assert.Equal(new[] { "C0", "C1" }, whole.CompanyDataTable.Rows.Cast<DataRow>().Select(r => r[1]));
        }
    }
}
