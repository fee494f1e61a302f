/*
 * Writes the acknowledgement of one mission change record through GenerXmlCmi02 on a fresh
 * temporary site, then closes the multisite send list with GenerXmlTP01. It then reads back both
 * the XML file and the list. The list is checked only after CloseFileNameXmlTPInFileTxt has run.
 */
using System;
using System.IO;
using System.Xml;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.Tables;
using CalneLia.BillingCore.Database;
using Xunit;

namespace Tests.Billing
{
    public class GenerXmlCmiTests
    {
        // Mission changes: the acknowledgement of one mission change record of a multisite
        // collaborator is written as AcRecChgtMiss.<record>.<site>.c.xml and listed in the
        // multisite file list to send.
        [Fact]
        public void MissionChangeAcknowledgementIsWrittenAndListedForSending()
        {
            string site = Path.Combine(Path.GetTempPath(), "GenerXmlCmi-" + Path.GetRandomFileName(), "site");
            var (a, c) = FormsHarness.OnSite(site);
            // Name of the send list file, read back from the site's temporary files folder at the
            // end.
            a.strArg.strArgTrait.vszFileNameGenerXmlTPFrm = "00000000.Coa";
            // The parts the acknowledgement reads (StruXmlReadCmi.Initialize also builds the Zentera
            // OleDb connection, which Mono does not implement).
            var read = new StruXmlReadCmi(a, c)
            {
                strArg = a.strArg, strReadXml = new StruReadXml(), strXMLTPMultisite = new StruXMLTPModeDeconnecte(),
                strCmi = new TableChgtMission { vlCmiNoEnreg = 42, vCmiDateChgt = new DateTime(2026, 2, 3) },
                vszCodeCollaboSiteAmi = "S01",
            };
            // These are initialized by hand because the read structure's own Initialize is never
            // called.
            read.strReadXml.Initialize();
            read.strXMLTPMultisite.Initialize();

            c.GenerXmlCmi02.EcrireFichierXmlAcRecChgtMissOneEnreg(read);
            c.GenerXmlTP01.CloseFileNameXmlTPInFileTxt(read.strXMLTPMultisite);

            // Same backslash join as the code under test, so this path matches the folder written
            // in the list.
            string folder = c.CoalaIni.szPathLocalBasesChgtMission() + "\\AcRecChgtMiss";
            var xml = new XmlDocument();
            using (Stream file = File.OpenRead(folder + "\\AcRecChgtMiss.0000042.S01.c.xml"))
            {
                xml.Load(file);
            }
            XmlElement root = xml.DocumentElement;
            Assert.Equal("AcRecChgtMiss.0000042.S01.c.xml", root["FILE_NAME_XML"].InnerText);
            // Record 42 is padded to seven digits in the file name but written plain in this
            // element.
            Assert.Equal("42", root["amiNoEnregCmi"].InnerText);
            Assert.Equal("S01", root["amiCodeCollabo"].InnerText);
            // The change date is written day first.
            Assert.Equal("03/02/2026", root["amiDateEnvoi"].InnerText);
            // One tab-separated line: the folder, the file name, then two empty fields.
            Assert.Equal(new[] { folder + "\tAcRecChgtMiss.0000042.S01.c.xml\t\t" },
                File.ReadAllLines(c.CoalaIni.szPathLocalBasesTemporaryFiles() + "\\00000000.Coa"));
        }
    }
}
