using System;
using System.IO;
using System.Xml;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using CalneLia.BillingCore.Database;
using Xunit;

namespace Tests.Billing
{
    public class RecupXmlTPTests
    {
        // Disconnected time entry: a received time file gets its acknowledgement "AR.<file>" in the
        // collaborator's ar folder, with the header dates (or the line dates) and the line count.
        [Fact]
        public void ReceivedTimeFileGetsItsAcknowledgementFile()
        {
            string site = Path.Combine(Path.GetTempPath(), "RecupXmlTP-" + Path.GetRandomFileName(), "site");
            var (a, c) = FormsHarness.OnSite(site);
            // The parts the acknowledgement reads (StruXmlReadCmi.Initialize also builds the Zentera
            // OleDb connection, which Mono does not implement).
            var read = new StruXmlReadCmi(a, c)
            {
                strArg = a.strArg, strReadXml = new StruReadXml(), strXmlReadTP = new StruXmlReadTP(),
                strXmlWriteTP = new StruXmlWriteTP(), strXMLTPMultisite = new StruXMLTPModeDeconnecte(),
            };
            read.strReadXml.Initialize();
            read.strXmlWriteTP.Initialize();
            read.strXMLTPMultisite.Initialize();
            read.strReadXml.szNameFileXmlRead = "M02.005.xml";
            read.strXmlReadTP.vDateDebEnteteXml = new DateTime(2026, 3, 1);
            read.strXmlReadTP.vDateFinLigneXml = new DateTime(2026, 3, 31);
            read.strXmlReadTP.vlNbreLignesLigneXml = 12;

            c.RecupXmlTP02.EcrireFichierXmlAccReceptOneEnreg(read);

            var xml = new XmlDocument();
            using (Stream file = File.OpenRead(c.CoalaIni.szPathLocalBasesTempsCollCodeCollaboAr("M02") + "\\AR.M02.005.xml"))
            {
                xml.Load(file);
            }
            XmlElement root = xml.DocumentElement;
            Assert.Equal("01/03/2026", root["DATE_DEB"].InnerText);
            Assert.Equal("31/03/2026", root["DATE_FIN"].InnerText);
            Assert.Equal("M02", root["COLLABORATEUR"].InnerText);
            Assert.Equal("12", root["NBRE_LIGNES"].InnerText);
            Assert.Equal("M02.005.xml", root["FILE_NAME_XML"].InnerText);
        }
    }
}
