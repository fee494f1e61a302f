using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalneLia.Kernel.Invoices;
using CalneLia.Kernel.Invoices.Repositories;
using CalneLia.Kernel.Model.Dossier;
using CalneLia.Kernel.Model.Site;
using CalneLia.MireVan;
using CalneLia.MireVan.Forms;
using CalneLia.MireVan.Forms.EInvoicing;
using CalneLia.MireVan.Forms.Ged;
using CalneLia.MireVan.Models;
using Xunit;

namespace Tests.MireVan
{
    /// <summary>The windows of e-invoicing and GED reached from their callers: the company list's button, the opener, the company's tile.</summary>
    [Collection("WinForms")]
    public class JoinsTests
    {
        /// <summary>
        /// A site whose ADMIN holds the e-invoicing and GED rights, signed in, with the company of that
        /// code in its "dossiers" folder, its permanent file ("dp\dp") holding those values.
        /// </summary>
        private static string Site(string code, string permanentJson, params string[] settings)
        {
            var site = SiteFixture.Create(new[] { "Droits.ADMIN=ComptabiliteAutoFactureElectronique,CompanyGed" }.Concat(settings).ToArray());
            Directory.CreateDirectory(Path.Combine(site, "dossiers", code, "dp"));
            File.WriteAllText(Path.Combine(site, "dossiers", code, "dp", "dp"), permanentJson);
            Assert.True(SiteCoala.siteCoalaClass.Connecter("ADMIN", "admin"));
            GiveEInvoicingServices(site);
            return site;
        }

        /// <summary>The e-invoicing services that App.Start gives the site, and the main window's presenter.</summary>
        internal static void GiveEInvoicingServices(string site)
        {
            SiteCoala.siteCoalaClass._LeSite().SetInvoicesService(new InvoicesService(null, new InvoicesServiceConfig(site), new InvoicesRepository(null)));
            SiteCoala.siteCoalaClass._LeSite().SetInvoiceDocumentService(new InvoicesDocumentsService(site));
            if (App.Instance.MireVanPresenter == null)
                new MainForm(App.Instance);
        }


        /// <summary>The company list window opened on the site, the company of that code (its SIRET filled) added to the site and selected.</summary>
        private static CompaniesForm CompanyList(string code)
        {
            var groupe = new GroupeDeDossiers { Code = "G" + code, Nom = "Groupe " + code };
            var dossier = groupe.AjouterDossierDeNom_(code);
            dossier.DossierPermanent.Valeurs["Siret"] = "12345678900011";
            dossier.Valeurs["idEtablissement"] = Guid.NewGuid().ToString();
            SiteCoala.siteCoalaClass._LeSite().GroupesDossiers.Add(groupe);
            SiteFixture.PrepareCompanyList();
            var list = new CompaniesForm(CompaniesDataSource.Sos);
            list.Show();
            Application.DoEvents();
            list.GetCompanies().Rows.Cast<DataRow>().Single(r => (string)r["Code"] == code)["SelectionBy"] = true;
            return list;
        }

        internal static System.Collections.Generic.IEnumerable<ToolStripItem> Items(ToolStripItemCollection items) => items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripDropDownItem menu ? Items(menu.DropDownItems) : Enumerable.Empty<ToolStripItem>()));

        /// <summary>The opener takes the company's names and id from its permanent file and opens the entries window on it.</summary>
        [Fact]
        public void TheOpenerOpensTheEntriesWindowOnTheCompanysPermanentFile()
        {
            var guid = Guid.NewGuid();
            Site("JOP1", "{\"sGuid\":\"" + guid + "\",\"raisonSociale\":\"Jop SARL\"}");

            EInvoicingEntriesOpener.OpeningEInvoicingForm("JOP1");
            var form = Application.OpenForms.OfType<EInvoicingEntriesForm>().Single();
            try
            {
                var company = form.GetInitialCompanies().Single();
                Assert.Equal(new object[] { "JOP1", "Jop SARL", guid }, new object[] { company.Code, company.CorporateName, company.InstitutionId });
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>The company list's e-invoicing button opens the entries window on the selected company, its SIREN taken from its SIRET.</summary>
        [Fact]
        public void TheCompanyListsEInvoicingButtonOpensTheEntriesOfTheSelectedCompany()
        {
            Site("JEI1", "{}");
            var list = CompanyList("JEI1");
            try
            {
                EInvoicingTests.All(list).OfType<ToolStrip>().SelectMany(t => t.Items.OfType<ToolStripButton>()).Single(b => b.Name == "einvoicingButton").PerformClick();
                var form = Application.OpenForms.OfType<EInvoicingEntriesForm>().Single();
                var company = form.GetInitialCompanies().Single();
                form.Close();
                Assert.Equal(new[] { "JEI1", "123456789", "12345678900011" }, new[] { company.Code, company.Siren, company.Siret });
            }
            finally
            {
                list.Close();
            }
        }

        /// <summary>In development mode, the company list's menu creates for each selected company the number of invoices a month the user gives, since January.</summary>
        [Fact]
        public void TheCompanyListsDevelopmentMenuCreatesInvoicesForTheSelectedCompanies()
        {
            Site("JCI1", "{}", "Dev=true");
            var list = CompanyList("JCI1");
            try
            {
                Ged.GedTemplatesTests.Answer("2");
                EInvoicingTests.All(list).OfType<ToolStrip>().SelectMany(t => Items(t.Items)).Single(i => i.Name == "CreatingCompaniesInvoicesToolStripMenuItem").PerformClick();
                var invoices = new InvoicesRepository(null).ReadAll();
                Assert.Equal(2 * DateTime.Today.Month, invoices.Count);
                Assert.All(invoices, i => Assert.Equal("123456789", i.SupplierSiren));
            }
            finally
            {
                list.Close();
            }
        }

        /// <summary>The company's GED tile opens the GED window of the current company once: a visible one is brought back.</summary>
        [Fact]
        public void TheGedTileOpensOneGedWindowOnTheCurrentCompany()
        {
            Site("JGED1", "{}");
            SiteCoala.siteCoalaClass._CollaborateurConnecte().Valeurs["sGuid"] = "g1";
            var model = CompanyModel.GetInstance();
            model.SetCurrentCompanyOrEntity(new Company { Code = "JGED1", Name = "Ged SA", Tag = SiteCoala.siteCoalaClass._LeSite().DossierDeNom_("JGED1") }, true);

            model.OpenGed(true);
            var form = Application.OpenForms.OfType<GedForm>().Single(f => f.CompanyCode == "JGED1");
            try
            {
                model.OpenGed(true);
                Assert.Single(Application.OpenForms.OfType<GedForm>());
                Assert.Equal("Ged du dossier Ged SA ( JGED1 ) ", form.Text);
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>
        /// The GED window's send by mail, on the role of the company of its code, lists the company's contacts (its
        /// contacts' roles) and writes the draft to the chosen one with the chosen files once the user sends.
        /// </summary>
        [Fact]
        public void TheGedWindowSendsTheChosenFilesOfTheCompanyByMail()
        {
            var guid = Guid.NewGuid().ToString();
            var site = Site("JGM1", "{\"sGuid\":\"" + guid + "\"}");
            Directory.CreateDirectory(Path.Combine(site, "local", "contacts"));
            File.WriteAllText(Path.Combine(site, "local", "contacts", "contacts.json"), "{\"personnes\":[{\"_id\":\"p1\",\"fullName\":\"SIE Paris\",\"email\":\"sie@impots.fr\"}],"
                + "\"roles\":[{\"_id\":\"r1\",\"idEtablissement\":\"" + guid + "\",\"type\":\"SIE\",\"personne\":\"p1\"}]}");
            var doc = Path.Combine(site, "dossiers", "JGM1", "doc");
            Directory.CreateDirectory(doc);
            File.WriteAllText(Path.Combine(doc, "facture.txt"), "facture");
            var drafts = Directory.GetFiles(Path.GetTempPath(), "mail_*.eml");
            System.Collections.Generic.List<CalneLia.Core.Model.Contact.ICompanyRecipients> recipients = null;
            using (var form = new GedForm("JGM1"))
            using (var send = new Timer { Interval = 100 })
            {
                send.Tick += (s, e) => Application.OpenForms.OfType<GedSendMailForm>().ToList().ForEach(f =>
                {
                    recipients = f.LstRecipients;
                    f.Controls.Find("wRecipientsChoice", true).OfType<CheckBox>().Single().Checked = true;
                    f.Controls.Find("wGrid1", true).OfType<DataGridView>().Single().Rows[0].Cells["SelectionRecipient"].Value = true;
                    EInvoicingTests.All(f).OfType<Button>().Single(b => b.Name == "wSendButton").PerformClick();
                });
                send.Start();
                form.Show();
                Application.DoEvents();
                var details = form.Controls.Find("gedDetailsControl1", true).Single();
                var presenter = details.GetType().GetProperty("Presenter", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(details);
                var commands = (System.Collections.IDictionary)presenter.GetType().GetProperty("CommandsGed", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(presenter);
                var command = (CalneLia.MireVan.Commands.Ged.GedItemsCommand)commands[CalneLia.MireVan.Controls.GedCommandName.SendByEmail];
                var tree = form.Controls.Find("treeView1", true).OfType<TreeView>().Single();
                tree.SelectedNode = tree.Nodes[0];
                Application.DoEvents();
                command.Items = ((CalneLia.MireVan.Services.Models.GedItem)tree.Nodes[0].Tag).Items;
                try
                {
                    command.Execute();
                }
                catch (System.ComponentModel.Win32Exception)
                {
                    // no mail program opens the draft here
                }
                form.Close();
            }
            Assert.Equal(("SIE Paris", "SIE", "sie@impots.fr"), (recipients.Single().Name, recipients.Single().Role, recipients.Single().Email));
            var draft = File.ReadAllText(Directory.GetFiles(Path.GetTempPath(), "mail_*.eml").Except(drafts).Single());
            Assert.Contains("To: sie@impots.fr\r\n", draft);
            Assert.Contains("filename=\"=?utf-8?B?" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("facture.txt")), draft);
        }
    }
}
