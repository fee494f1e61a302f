/*
 * Checks that two multisite time-file entries, added one after the other through the same command
 * file and then closed, come out as two tab-separated lines in call order.
 */
using System.IO;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using Xunit;

namespace Tests.Billing
{
    public class GenerXmlTPTests
    {
        [Fact]
        public void MultisiteCommandFileListsTheExchangedXmlFiles()
        {
            string site = Path.Combine(Path.GetTempPath(), "GenerXmlTP-" + Path.GetRandomFileName(), "site");
            var (a, c) = FormsHarness.OnSite(site);
            StruArg arg = a.strArg;
            // The test later reads this command file back from the site's temporary bases folder.
            arg.strArgTrait.vszFileNameGenerXmlTPFrm = "00000000.Coa";
            var multisite = new StruXMLTPModeDeconnecte
            {
                vszRenvPathXmlTP = @"C:\site\temps_coll", vszFileNameXmlTP = "d_ChgtMission_0000001.xml",
                vszCodeCollaboWriteXml = "", iTypeFilePathXmlTP = EnumFilePathXmlTP.Multisite,
            };

            c.GenerXmlTP01.AjouteFileNameXmlTPInFileTxt(arg, multisite);
            // The same struct is reused for the second entry, now with a collaborator code.
            multisite.vszFileNameXmlTP = "TP_ABC.xml";
            multisite.vszCodeCollaboWriteXml = "ABC";
            c.GenerXmlTP01.AjouteFileNameXmlTPInFileTxt(arg, multisite);
            c.GenerXmlTP01.CloseFileNameXmlTPInFileTxt(multisite);

            // The code builds the Windows path root\local\bases\temporaire\00000000.Coa.
            string file = c.CoalaIni.szPathLocalBasesTemporaryFiles() + "\\00000000.Coa";
            // Each expected line is folder, file name, collaborator code and temps_coll, joined by
            // tabs; the first entry's empty code gives two tabs in a row.
            Assert.Equal(new[] { "C:\\site\\temps_coll\td_ChgtMission_0000001.xml\t\ttemps_coll", "C:\\site\\temps_coll\tTP_ABC.xml\tABC\ttemps_coll" },
                File.ReadAllLines(file));
        }
    }
}
