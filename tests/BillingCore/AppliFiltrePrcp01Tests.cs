/*
 * Checks that AppliFiltrePrcp01 reads a billing argument XML into a StruFiltrePrcp01, and that
 * RazStruFiltreFrmPrincip01 resets it. The XML is written to a temporary file. Version "1" loads,
 * and each element lands in its own sub-structure of the filter. Version "2" or a missing file
 * leaves bFileXmlLoad false and the filter in its initialized state.
 */
using System.IO;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;
using Xunit;

namespace Tests.BillingCore
{
    public class AppliFiltrePrcp01Tests
    {
        private static string WriteArguments(string version)
        {
            // The random name keeps parallel tests from sharing one argument file.
            string path = Path.Combine(Path.GetTempPath(), "filtre-" + Path.GetRandomFileName() + ".xml");
            // The value "1" of bImprFactAvecDetailFrm is expected back as true, and viGrpDossier
            // as the integer 2.
            File.WriteAllText(path,
                "<VALBEDOR><VERSION>" + version + "</VERSION><DATE_TRAITEMENT>20260105</DATE_TRAITEMENT>" +
                "<vszCodeDossier>DOS01</vszCodeDossier><viGrpDossier>2</viGrpDossier>" +
                "<bImprFactAvecDetailFrm>1</bImprFactAvecDetailFrm>" +
                "<szTypePourcentagePerfColl2>PC</szTypePourcentagePerfColl2></VALBEDOR>");
            return path;
        }

        private static StruFiltrePrcp01 Read(AppliFiltrePrcp01 appli, string path, out StruReadXml read)
        {
            // Both structures are initialized before they go by ref to ReadXmlElementFacturation,
            // which fills them in place.
            StruFiltrePrcp01 filtre = new StruFiltrePrcp01();
            filtre.Initialize();
            read = new StruReadXml();
            read.Initialize();
            appli.ReadXmlElementFacturation(ref filtre, ref read, EnumSupprFileXml.No, path);
            return filtre;
        }

        [Fact]
        public void FillsTheFilterFromTheArgumentXmlAndResetsIt()
        {
            AppliFiltrePrcp01 appli = new AppliFiltrePrcp01(new DatasCopyFilesOdbcVALBEDOR());
            StruFiltrePrcp01 filtre = Read(appli, WriteArguments("1"), out StruReadXml read);

            Assert.True(read.bFileXmlLoad);
            Assert.Equal("1", filtre.strDatasEnteteXml.vszNoVersionXml);
            Assert.Equal("DOS01", filtre.strFiltreDossiers.vszCodeDossier);
            Assert.Equal(2, filtre.strFiltreDossiers.viGrpDossier);
            Assert.True(filtre.strImprListeFact.bImprFactAvecDetailFrm);
            Assert.Equal("PC", filtre.strRemplirTba.szTypePourcentagePerfColl2);

            // The reset empties the values read from the file (null and false), but it restores
            // field names such as szFieldProDate to "proDate" rather than clearing them.
            appli.RazStruFiltreFrmPrincip01(ref filtre);

            Assert.Null(filtre.strFiltreDossiers.vszCodeDossier);
            Assert.False(filtre.strImprListeFact.bImprFactAvecDetailFrm);
            Assert.Equal("proDate", filtre.strFieldsNamePrcp01.szFieldProDate);
        }

        [Fact]
        public void AnotherVersionOrAMissingFileLeavesTheFilterReset()
        {
            AppliFiltrePrcp01 appli = new AppliFiltrePrcp01(new DatasCopyFilesOdbcVALBEDOR());

            // The same file with another VERSION is not loaded, so the folder code stays null.
            StruFiltrePrcp01 filtre = Read(appli, WriteArguments("2"), out StruReadXml read);
            Assert.False(read.bFileXmlLoad);
            Assert.Null(filtre.strFiltreDossiers.vszCodeDossier);

            // A path that does not exist only clears the load flag, and the filter keeps its
            // default field names.
            filtre = Read(appli, Path.Combine(Path.GetTempPath(), "none-" + Path.GetRandomFileName()), out read);
            Assert.False(read.bFileXmlLoad);
            Assert.Equal("proDate", filtre.strFieldsNamePrcp01.szFieldProDate);
        }
    }
}
