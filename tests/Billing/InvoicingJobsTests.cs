using System;
using System.IO;
using System.Linq;
using System.Text;
using BillingDAO;
using BillingDAO.ConstantsTypes;
using BillingDAO.Factures;
using BillingDAO.ImprModeleFactAndMP100;
using BillingDAO.Libraries;
using CalneLia.BillingCore.Database;
using Xunit;

namespace Tests.Billing
{
    // The invoicing jobs of BillingDAO (pre-billing, invoices, SEPA and MP100, statements,
    // accounting imports) started from their action codes as the billing start runs them.
    public class InvoicingJobsTests
    {
        // Runs the action code through SwitchMain (windows and error boxes that open are closed);
        // returns the site root. With no SQL Server, a job may end in the exception its own error
        // path raises after the failed open (a closed recordset): that is the job's end here.
        private static string RunJob(string action, string moreXml = "")
        {
            ClassesDAO c;
            ArgumentsDAO a = FormsHarness.Start(action, out c, "<avszFileNameResultTestOthDatFrm>ResultTest.txt</avszFileNameResultTestOthDatFrm>"
                + "<avszFileNameTempoOthDatFrm>Tempo.txt</avszFileNameTempoOthDatFrm>" + moreXml);
            FormsHarness.Run(() =>
            {
                try { new TypeActionDAO(a, c).SwitchMain(); }
                catch (InvalidOperationException) { }
            });
            return a.DatasCopyFilesOdbcVALBEDOR.PathCoalaRacine;
        }

        private static string Bases(string root, params string[] more) => Path.Combine(new[] { root, "local", "bases" }.Concat(more).ToArray());

        // SQL-only jobs: each opens the billing base on 127.0.0.1, where none answers, and its
        // error path writes the failed connection in the module's error log.
        [Theory]
        // pre-billing, unplanned activities, statements and dunning
        [InlineData("CALCULER_ELTS_FACTURATION")]
        [InlineData("FACTURER_ACT_NONPREV")]
        [InlineData("FACTURER_ACT_NONPREV_MAJ_ETAT")]
        [InlineData("FACTURER_ACT_NONPREV_MAJ_ETAT_SAISIETP")]
        [InlineData("RELEVES_RELANCES_PREPARER")]
        [InlineData("RELEVES_RELANCES_EDITER")]
        // invoices: print and number, PDF upkeep, electronic invoices, lock, un-numbering, archive, mail
        [InlineData("IMPR_FACTURES")]
        [InlineData("CALCULER_DATAS_FACTURES")]
        [InlineData("PDF_FACTURES")]
        [InlineData("MAINTENANCE_FACTUREPDF")]
        [InlineData("MAINTENANCE_FACTURESPDF")]
        [InlineData("GENER_FACTURES_ELECTRO")]
        [InlineData("MOD_FACTURES_DESCR")]
        [InlineData("VERROU_FACTURES")]
        [InlineData("DEVERROU_FACTURES")]
        [InlineData("DENUMEROTER_FACTURE")]
        [InlineData("ARCHIVER_FACTURATION")]
        [InlineData("ENVOI_FACTURE_MAIL")]
        [InlineData("ADD_AVOIR_FACTVENTE")]
        // MP100 transfer and customer accounts, accounting posting, direct debits and mandate
        // references, down payments
        [InlineData("FACTURESCOALA_VERSMP100")]
        [InlineData("COMPTABILISER_FACTURES")]
        [InlineData("ECRITURESMP100_VERSCOALA")]
        [InlineData("PRLVT_FACTURES")]
        [InlineData("CALC_RUM_SEPA")]
        [InlineData("TIERS_MP100")]
        [InlineData("CHOISIR_ONE_ACOMPTE")]
        // the EBICS files
        [InlineData("READ_XML_EBICS")]
        [InlineData("SUPPR_XML_EBICS")]
        public void SqlJobReachesItsErrorPath(string action)
        {
            string root = RunJob(action);

            string log = File.ReadAllText(Bases(root, "erreurs.log"));
            Assert.Contains("Erreur", log);
        }

        // SQL steps the forms call on the job classes: the numbering counters of the month and of
        // the year (print settings window) and the invoice export to XML (Excel export window)
        // send their query to 127.0.0.1; the failed query is in the error log.
        [Theory]
        [InlineData("NuPerCpteurMois01", "procGIDeFaAddEnregInCompteur_MoisBoucle")]
        [InlineData("NuPerCpteurAnnee01", "procGIDeFaAddEnregInCompteur_AnneeBoucle")]
        [InlineData("ClsExportFactureXml01", "From Factures As Fac01")]
        public void SqlStepCalledByItsFormReachesItsErrorPath(string handler, string query)
        {
            ClassesDAO c;
            ArgumentsDAO a = FormsHarness.Start("FORMS", out c);
            var crw = new StruModeleCrw(a, c);
            crw.RensStruFiltrePrcp01(a.strArg);

            FormsHarness.Run(() =>
            {
                if (handler == "NuPerCpteurMois01") c.NuPerCpteurMois01.MajDatasInCompteur_Mois(ref crw);
                else if (handler == "NuPerCpteurAnnee01") c.NuPerCpteurAnnee01.MajDatasInCompteur_Annee(ref crw);
                else new ClsExportFactureXml01(a, c) { gszPathFileNameXmlVpdFrm = Path.Combine(a.DatasCopyFilesOdbcVALBEDOR.PathCoalaRacine, "Factures.xml") }.LancerExporterDatasFacturesToXml();
            });

            Assert.Contains(query, File.ReadAllText(Bases(a.DatasCopyFilesOdbcVALBEDOR.PathCoalaRacine, "erreurs.log")));
        }

        // The accounting imports read into the Access base of the ARF tables (Jet): with no base
        // at the path given, TRA and Isacompta write FALSE in the result file.
        [Theory]
        [InlineData("ARFCOMPTA_READ__LIG_TRA")]
        [InlineData("ARFCOMPTA_READ_ISACOMPTA")]
        public void AccountingImportWithoutItsAccessBaseEndsFalse(string action)
        {
            string root = RunJob(action, "<szPathNameBddComptaMdbFrm>/nowhere/ARF_Compta.mdb</szPathNameBddComptaMdbFrm>");

            Assert.Equal("FALSE", File.ReadAllText(Bases(root, "temporaire", "ResultTest.txt")).Trim());
        }

        // Cogilog import of a Mac Roman file: the file is first rewritten in UTF-8 in the
        // temporary folder, less its first two bytes, which the code drops as a byte-order mark
        // only with the BOM setting on; with no Access base named, the import then ends FALSE.
        [Theory]
        [InlineData("- BOM", "Café;Ä1")]
        [InlineData("", "ˇ˛Café;Ä1")]
        public void CogilogImportConvertsAMacRomanFileToUtf8(string bom, string expected)
        {
            string input = Path.Combine(Path.GetTempPath(), "cogilog-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllBytes(input, new byte[] { 0xFF, 0xFE, (byte)'C', (byte)'a', (byte)'f', 0x8E, (byte)';', 0x80, (byte)'1' });

            string root = RunJob("ARFCOMPTA_READ_COGILOG", "<szTypeEncodingARFFrm>MAC-ROMAN</szTypeEncodingARFFrm><szBOMEncodingARFFrm>" + bom + "</szBOMEncodingARFFrm><szPathFileNameTxtARFFrm>" + input + "</szPathFileNameTxtARFFrm>");

            string converted = Directory.GetFiles(Bases(root, "temporaire"), "*MAC-ROMAN_UTF-8.Txt").Single();
            Assert.Equal(expected, File.ReadAllText(converted, Encoding.UTF8));
            Assert.Equal("FALSE", File.ReadAllText(Bases(root, "temporaire", "ResultTest.txt")).Trim());
        }

        // Yooz import: no OLE DB provider reads the workbook here, so the job falls back on the
        // workbook reader, which takes a one-sheet workbook and writes its sheet's name in the
        // result file the arguments name; a workbook of another extension (.xlsm) falls back too
        // instead of saying it succeeded with nothing read.
        [Theory]
        [InlineData(".xlsx")]
        [InlineData(".xlsm")]
        public void YoozImportReadsTheSheetOfAOneSheetWorkbook(string extension)
        {
            string input = Path.Combine(Path.GetTempPath(), "yooz-" + Guid.NewGuid().ToString("N") + extension);
            new CalneLia.Kernel.Core.Xls.Workbook().Save(input);

            string result = input + ".txt";

            RunJob("ARFCOMPTA_READ_WORKSHEET_YOOZ", "<szPathNameXlsYoozFrm>" + input + "</szPathNameXlsYoozFrm><avszPathFileNameResultTestOthDatFrm>" + result + "</avszPathFileNameResultTestOthDatFrm>");

            Assert.Equal("Sheet1", File.ReadAllText(result).Trim());
        }

        // Windows of the jobs: the filter of files and missions to bill, the credit note on an
        // invoice, the mail sending with choice.
        [Theory]
        [InlineData("FILTRER_DOSS_MISS_FACTU", "FrmFiltreFenFactu01", "Filtrer les dossiers, missions et factures")]
        [InlineData("ENVOI_FACTURE_MAIL_CHOIX", "FrmVerrDeverrMiss01", "Missions à déverrouiller pour le groupe")]
        public void JobWindowOpensFromItsActionCode(string action, string form, string text)
        {
            FormsHarness.Opens(form, null, text, (a, c) => new TypeActionDAO(a, c).SwitchMain(), action);
        }

        // Invoice templates: the designer's Config.Xml is begun in the temporary folder with the
        // template list it names; the invoice query then finds no server and the job says false.
        [Fact]
        public void InvoicePdfByTemplateWritesTheTemplateListThenStopsAtTheInvoiceQuery()
        {
            ClassesDAO c;
            ArgumentsDAO a = FormsHarness.Start("FORMS", out c);
            var impr = new StruImprFactures(a, c);
            impr.Initialize();
            impr.strArg = a.strArg;
            string pdfFolder = Path.Combine(a.DatasCopyFilesOdbcVALBEDOR.PathCoalaRacine, "pdf");

            bool done = false;
            FormsHarness.Run(() => done = c.ImprFact04.bRensStruAndGenererPDFFactureWithModelisation(ref impr, EnumEndPrgException.No,
                pdfFolder, "F0012.pdf", null, 12, EnumAppelNumeroterFactures.GenererPDF));

            Assert.False(done);
            Assert.Equal(Path.Combine(pdfFolder, "F0012.pdf"), impr.strFacGenerPDF.szOnePdfFileNamePath);
            Assert.True(File.Exists(impr.strFactureXml.szPathFileNameListeModelesJson));
            Assert.True(File.Exists(impr.strFacGenerPDF.szPathFileNameConfigXmlFrm));
        }
    }
}
