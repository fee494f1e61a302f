/*
 * Builds an e-mail job for one invoice on a temporary site, writes the job file and reads it back.
 * It then checks each attribute that the mail settings become on the root <config> element.
 */
using System.IO;
using System.Xml;
using BillingDAO.ImprModeleFactAndMP100;
using BillingDAO.Libraries;
using CalneLia.BillingCore.Database;
using Xunit;

namespace Tests.Billing
{
    public class FactureMailTests
    {
        // Invoice by e-mail: the job file handed to the mail program carries the mail and its
        // options as attributes of <config>; font and signature only when set.
        [Fact]
        public void MailJobFileCarriesTheMailAndItsOptions()
        {
            // A random folder name under the temp directory keeps each run's site apart from the
            // others. The site path is one level below that folder.
            string site = Path.Combine(Path.GetTempPath(), "FactureMail-" + Path.GetRandomFileName(), "site");
            var (a, c) = FormsHarness.OnSite(site);
            var mail = new ClsEnvoiFactMail01(a, c)
            {
                gszAdresseMail = "client@example.org", gszObjet = "Facture F0012", gszCorps = "Bonjour,",
                gszPathFileNamePdf = "F0012.pdf", gvlfTailleCaracteresCorpsMailFacture = 10.5,
                gviAccuseLectureMailFacture = 1, gbMethodIsToShow = false,
            };

            // Generation reports success as a bool, so the assertion stops the test before
            // gszPathFileNameXml is read if nothing was written.
            Assert.True(mail.bGenererFileXmlForEnvoiMail(EnumEndPrgException.No));

            var xml = new XmlDocument();
            using (Stream file = File.OpenRead(mail.gszPathFileNameXml))
            {
                xml.Load(file);
            }
            XmlElement config = xml.DocumentElement;
            Assert.Equal("config", config.Name);
            Assert.Equal("client@example.org", config.GetAttribute("to"));
            Assert.Equal("Facture F0012", config.GetAttribute("subject"));
            Assert.Equal("F0012.pdf", config.GetAttribute("attachment"));
            // The expected text uses a dot, so the written size must not depend on a culture that
            // writes a decimal comma.
            Assert.Equal("10.5", config.GetAttribute("fontsize"));
            // Neither a font type nor a signature file was set on the mail, so both attributes
            // must be missing rather than present and empty.
            Assert.False(config.HasAttribute("fonttype"));
            Assert.False(config.HasAttribute("signaturefile"));
            // gbMethodIsToShow = false must come out as method "send".
            Assert.Equal("send", config.GetAttribute("method"));
            // gviAccuseLectureMailFacture = 1 becomes "1", and the delivery request that was never
            // set is written as "0".
            Assert.Equal("1", config.GetAttribute("withreadrequest"));
            Assert.Equal("0", config.GetAttribute("withdeliveryrequest"));
            // The error file path is the one the mail object itself holds, so the test follows
            // whatever path it computed.
            Assert.Equal(mail.gvszPathFileNameErreursTxt, config.GetAttribute("ErreursTxt"));
        }
    }
}
