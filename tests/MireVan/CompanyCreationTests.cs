/*
 * Drives the company creation wizard by typing into its fields and pressing Next or Finish, then
 * checks which page it stays on and what the site holds afterwards. NewSite must run before the
 * wizard is built: it writes a site folder with one files group and a contacts file, and makes a
 * fresh SiteEs the current site with a connected user. OpenOnInformations moves past the first
 * page and fills valid company details, so each test changes only the field it probes. Field finds
 * an input through the label beside it on any page.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalneLia.Kernel.Business.Impl;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Core.Gui.Widgets.Wizard;
using CalneLia.Kernel.Model.Dossier;
using CalneLia.Kernel.Model.Site;
using CalneLia.MireVan;
using CalneLia.MireVan.Forms.Administration;
using CalneLia.MireVan.Forms.Administration.Contact;
using CalneLia.MireVan.Services;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests.MireVan
{
    /// <summary>
    /// xUnit runs the tests of this collection apart from every other test, because they replace
    /// the process-wide current site and user held by SiteCoala.siteCoalaClass.
    /// </summary>
    [CollectionDefinition("Company creation site", DisableParallelization = true)]
    public class CompanyCreationSite
    {
    }

    [Collection("Company creation site")]
    public class CompanyCreationTests
    {
        /// <summary>A site with one group of files (its setting), one activity, one town and one URSSAF contact (its contacts file).</summary>
        private static SiteEs NewSite(string localisation)
        {
            // The two settings give the localisation (FR or BE in these tests) and a single files
            // group, code CLI and name Clients, which later shows up as the wizard's FilesGroup.
            var folder = SiteFixture.Create("Localisation=" + localisation, "GroupesDossiers=CLI:Clients:");
            // The contacts file sits at local/contacts/contacts.json under the site folder and is
            // written before the site object is made.
            Directory.CreateDirectory(Path.Combine(folder, "local", "contacts"));
            // It holds one activity, one town and one person with the URSSAF role, which is why
            // the contacts page later lists exactly one URSSAF.
            File.WriteAllText(Path.Combine(folder, "local", "contacts", "contacts.json"), new JObject
            {
                { "activites", new JArray(new JObject { { "Ape", "6920Z" }, { "Activite", "Activités comptables" } }) },
                { "villes", new JArray(new JObject { { "codePostal", "75001" }, { "ville", "Paris" }, { "codeInsee", "75101" } }) },
                { "personnes", new JArray(new JObject { { "_id", "urssaf75" }, { "fullName", "URSSAF Paris" }, { "codePostal", "75001" }, { "ville", "Paris" }, { "rolesPredefinis", "URSSAF" }, { "codeCaisse", "117" } }) },
            }.ToString());
            // The new site becomes the current one with an administrator connected, replacing
            // whatever an earlier test left in these statics.
            var site = new SiteEs();
            SiteCoala.siteCoalaClass.LeSite = site;
            SiteCoala.siteCoalaClass.CollaborateurConnecte = new CollaborateurConnecte("ADMIN", "admin");
            return site;
        }

        /// <summary>The widget of the wizard's line that bears that label.</summary>
        private static Control Field(Wizard wizard, string label)
        {
            // Walks every page's controls recursively and takes the one WLabel whose text equals
            // the label exactly; Single throws when none or several match. It then returns the
            // only non-label control in that label's parent, which is the input on the same line.
            return wizard.Pages.SelectMany(EInvoicingTests.All).OfType<WLabel>().Single(l => l.Text == label)
                .Parent.Controls.Cast<Control>().Single(c => !(c is WLabel));
        }


        /// <summary>Opens the wizard on the informations page with a valid company entered.</summary>
        private static CompanyCreationAssistantWizard OpenOnInformations()
        {
            // Show builds the pages, and one Next leaves the first page; the main test checks that
            // this lands on the informations page.
            var wizard = new CompanyCreationAssistantWizard();
            wizard.Show();
            wizard.WizardNextButton.PerformClick();
            // The five values below pass every check of that page, so a test that breaks one field
            // knows that field alone keeps the page.
            Field(wizard, "Nom du dossier").Text = "Martin & Fils";
            Field(wizard, "Code du dossier").Text = "MARTIN";
            Field(wizard, "Raison sociale").Text = "Martin et Fils SARL";
            Field(wizard, "SIRET").Text = "12345678900012";
            Field(wizard, "Code APE").Text = "6920Z";
            return wizard;
        }

        [Fact]
        public void TheWizardValidatesEachPageThenCreatesTheCompanyAndOpensIt()
        {
            NewSite("FR");
            // MainForm and the OpeningCompany event are swapped through reflection and restored in
            // the finally block. Opening the created company then lands on a blank Form, and only
            // onOpening records the code.
            var mainForm = typeof(App).GetProperty("MainForm");
            var startedMainForm = mainForm.GetValue(App.Instance);
            mainForm.SetValue(App.Instance, new Form());
            // Only this test's handler hears the opening (a main window another test started would open the company).
            var openingField = typeof(App).GetField("OpeningCompany", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            // Saving and then nulling the event's backing field detaches every earlier subscriber
            // at once; the saved delegate is put back afterwards.
            var otherHandlers = openingField.GetValue(App.Instance);
            openingField.SetValue(App.Instance, null);
            string opened = null;
            // Captures the code of the company the wizard asks the application to open; it is
            // checked after the window is disposed.
            System.EventHandler<CalneLia.MireVan.Events.OpeningFormEventArgs> onOpening = (s, e) => opened = e.Code;
            App.Instance.OpeningCompany += onOpening;
            try
            {
                using (var wizard = OpenOnInformations())
                {
                    Assert.Equal(CompanyCreationAssistantWizardPage.CompanyInformations, wizard.GetCurrentWizardPage());
                    Assert.Equal("Clients", wizard.FilesGroup);
                    // the exact APE code brings its activity's name
                    Assert.Equal("Activités comptables", wizard.SelecteNameActivity);

                    wizard.WizardNextButton.PerformClick();
                    Assert.Equal(CompanyCreationAssistantWizardPage.CompanyAddress, wizard.GetCurrentWizardPage());
                    Field(wizard, "Adresse e-mail").Text = "Contact@martin.fr";
                    wizard.WizardNextButton.PerformClick();
                    // an e-mail with capitals keeps the page
                    Assert.Equal(CompanyCreationAssistantWizardPage.CompanyAddress, wizard.GetCurrentWizardPage());
                    // The full address reuses the postal code, town and INSEE code of the contacts
                    // file's single town.
                    Field(wizard, "Numéro").Text = "12";
                    Field(wizard, "Voie").Text = "rue de la Paix";
                    Field(wizard, "Code postal").Text = "75001";
                    Field(wizard, "Ville").Text = "Paris";
                    Field(wizard, "Code INSEE").Text = "75101";
                    Field(wizard, "Adresse e-mail").Text = "contact@martin.fr";
                    wizard.WizardNextButton.PerformClick();

                    Assert.Equal(CompanyCreationAssistantWizardPage.CompanyFiscal, wizard.GetCurrentWizardPage());
                    // Each entry is 'label:value' split on the colon; no label here contains a
                    // colon, so parts[0] is the whole label and parts[1] the value.
                    foreach (var entry in new[] { "Régime de TVA:Réel Normal", "Périodicité de TVA:Mensuel", "ROF EDI-TDFC:IS1", "ROF EDI-TDFC mère:IS2", "ROF EDI-TDFC fille:IS3", "ROF EDI-TDFC CVAE:CVAE1", "ROF EDI-TVA:TVA1", "ROF EDI-Paiement CVAE:CVAE2", "ROF EDI-Paiement IS:IS4", "ROF EDI-Paiement TS:TS1", "ROF CFE:CFE1" })
                    {
                        var parts = entry.Split(':');
                        Field(wizard, parts[0]).Text = parts[1];
                    }
                    wizard.WizardNextButton.PerformClick();

                    Assert.Equal(CompanyCreationAssistantWizardPage.CompanyContacts, wizard.GetCurrentWizardPage());
                    // The only URSSAF offered is the person written by NewSite; selecting it makes
                    // it the company's URSSAF contact.
                    Assert.Single(wizard.LstUrssaf);
                    ((ComboBox)Field(wizard, "URSSAF")).SelectedItem = wizard.LstUrssaf[0];
                    // Next leaves the contacts page and Finish creates the company; a dialog
                    // result of OK marks success.
                    wizard.WizardNextButton.PerformClick();
                    wizard.WizardFinishButton.PerformClick();

                    Assert.Equal(DialogResult.OK, wizard.DialogResult);
                }
            }
            finally
            {
                // Drops the test's handler first, then puts back the saved handlers and main
                // window, even when an assertion failed.
                App.Instance.OpeningCompany -= onOpening;
                openingField.SetValue(App.Instance, otherHandlers);
                mainForm.SetValue(App.Instance, startedMainForm);
            }
            // Asserted outside the try, so the application state is already restored if this
            // fails.
            Assert.Equal("MARTIN", opened);

            // The company is on the site: the site opened again finds it in its group, with its folder, values and person, and lists it.
            var again = new SiteEs();
            // A second SiteEs reads the site back from disk and is made current, as the first was
            // by NewSite, before it is queried.
            SiteCoala.siteCoalaClass.LeSite = again;
            var company = again.DossierDeNom_("MARTIN");
            Assert.True(Directory.Exists(company.Repertoire));
            Assert.Equal(("Martin & Fils", "Clients"), (company.Nom, company.Groupe.Nom));
            // The permanent file keeps the SIRET and the VAT regime chosen on the fiscal page
            // under the keys Siret and RegimeTVA.
            Assert.Equal(("12345678900012", "Réel Normal"), ((string)company.DossierPermanent.Valeurs["Siret"], (string)company.DossierPermanent.Valeurs["RegimeTVA"]));
            // The companies service must list the code with the same establishment id that
            // CoalaManager gives for it.
            Assert.Contains(new CompaniesService().GetCompanies(), c => c.Code == "MARTIN" && c.IdEtablissement == CoalaManager.Instance.GetCompanyId("MARTIN"));
            // The permanent file's sGuid leads to the company in the contacts service, whose
            // person record holds the legal name, SIRET and INSEE code typed in the wizard.
            var person = again.ContactsService.GetPerson(again.ContactsService.GetCompany((string)company.DossierPermanent.Valeurs["sGuid"]));
            Assert.Equal("Martin et Fils SARL", (string)person["raisonSociale"]);
            Assert.Equal("12345678900012", (string)person["siret"]);
            Assert.Equal("75101", (string)person["codeInseeCommune"]);
            // the URSSAF chosen is the company's contact: its role is kept in the site's contacts
            var role = (JObject)again.ContactsService.GetCompanyRoles((string)company.DossierPermanent.Valeurs["sGuid"], "MARTIN", "Martin & Fils").Single();
            Assert.Equal(("URSSAF", "urssaf75"), ((string)role["type"], (string)role["personne"]));
        }

        /// <summary>
        /// Each row breaks one field of an otherwise valid informations page; the empty files group
        /// row tests that a group is required.
        /// </summary>
        [Theory]
        [InlineData("Code du dossier", "MARTIN-1")]        // letters and digits only
        [InlineData("Code du dossier", "MARTINFILS1")]     // 10 characters at most
        [InlineData("Nom du dossier", "Martin (Fils)")]    // no other symbol than @ & - ' and space
        [InlineData("Raison sociale", "")]                 // a legal person needs its company name
        [InlineData("SIRET", "1234567890001")]             // 14 digits in France
        [InlineData("Groupe de dossiers", "")]
        public void AnInvalidInformationKeepsThePage(string label, string value)
        {
            NewSite("FR");
            using (var wizard = OpenOnInformations())
            {
                Field(wizard, label).Text = value;
                // Next must leave the wizard on the informations page.
                wizard.WizardNextButton.PerformClick();
                Assert.Equal(CompanyCreationAssistantWizardPage.CompanyInformations, wizard.GetCurrentWizardPage());
                // Puts back a value that passes: Clients for the group, another company name, a
                // 14-character SIRET, and the original code for the other rows. When the broken
                // field is the name, it also gets the code here and is overwritten just below.
                Field(wizard, label).Text = label == "Groupe de dossiers" ? "Clients" : label == "Raison sociale" ? "Martin SARL" : label == "SIRET" ? "OPE12345678901" : "MARTIN";
                // Restoring the name on every row covers the row where the name itself was broken.
                Field(wizard, "Nom du dossier").Text = "Martin & Fils";
                wizard.WizardNextButton.PerformClick();
                Assert.Equal(CompanyCreationAssistantWizardPage.CompanyAddress, wizard.GetCurrentWizardPage());
            }
        }

        [Fact]
        public void ACodeAlreadyTakenKeepsThePage()
        {
            var site = NewSite("FR");
            // Adds a file with the code the wizard will type to the site's only group, so Next
            // must refuse the duplicate code.
            site.GroupesDossiers.Cast<GroupeDeDossiers>().Single().AjouterDossierDeNom_("MARTIN");
            using (var wizard = OpenOnInformations())
            {
                wizard.WizardNextButton.PerformClick();
                Assert.Equal(CompanyCreationAssistantWizardPage.CompanyInformations, wizard.GetCurrentWizardPage());
            }
        }

        /// <summary>
        /// Each row sets one tax reference to a value the fiscal page must refuse.
        /// </summary>
        [Theory]
        [InlineData("ROF EDI-TDFC", "IS0")]
        [InlineData("ROF EDI-TDFC fille", "BA1")]
        [InlineData("ROF EDI-TVA", "TVA1000")]
        [InlineData("ROF EDI-Paiement IS", "IS200")]
        [InlineData("ROF EDI-Paiement CVAE", "CVAE0")]
        [InlineData("ROF CFE", "CFE01")]
        public void AnInvalidTaxReferenceKeepsTheFiscalPage(string label, string value)
        {
            // These rows use the BE localisation. Two Next clicks with the address page untouched
            // are expected to reach the fiscal page, as the assertion below checks.
            NewSite("BE");
            using (var wizard = OpenOnInformations())
            {
                wizard.WizardNextButton.PerformClick();
                wizard.WizardNextButton.PerformClick();
                Assert.Equal(CompanyCreationAssistantWizardPage.CompanyFiscal, wizard.GetCurrentWizardPage());
                Field(wizard, label).Text = value;
                wizard.WizardNextButton.PerformClick();
                Assert.Equal(CompanyCreationAssistantWizardPage.CompanyFiscal, wizard.GetCurrentWizardPage());
            }
        }
    }
}
