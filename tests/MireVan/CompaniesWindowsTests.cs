// Runs once App (START) is merged: rename this file to CompaniesWindowsTests.cs (it needs App, MainForm and the company windows, which compile only with App).
// Runs once App (START) is merged: rename this file to CompaniesWindowsTests.cs (it needs App, MainForm and the company windows, which compile only with App).
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Core.Xls;
using CalneLia.Kernel.Model.Dossier;
using CalneLia.Kernel.Model.Site;
using CalneLia.MireVan;
using CalneLia.MireVan.Forms;
using CalneLia.MireVan.Forms.Archiving;
using CalneLia.MireVan.Forms.Extraction;
using CalneLia.MireVan.Legacy.PortableMode;
using CalneLia.MireVan.Models;
using CalneLia.MireVan.Services.Models.Archiving;
using CalneLia.MireVan.Services.Models.CompanyActivation;
using CalneLia.MireVan.Services.Models.Extraction;
using Xunit;
using Application = System.Windows.Forms.Application;

namespace Tests.MireVan
{
    /// <summary>The company list, archiving, extraction and portable-mode windows and logic, on a site the test makes.</summary>
    [Collection("WinForms")]
    public class CompaniesWindowsTests
    {
        /// <summary>
        /// Builds a site with one company of the given code. Each setting string is passed to
        /// SiteFixture.WithCompany as a site setting line.
        /// </summary>
        private static (string site, Dossier company) Site(string code, params string[] settings) => SiteFixture.WithCompany(code, settings);

        /// <summary>
        /// A view for CompaniesPresenter without a window. It keeps the table the presenter sets so
        /// the test can read its rows, and returns the file name the test chose for an export. It
        /// records the file the presenter asks to open instead of opening it. Each error
        /// notification throws, so a failed export fails the test instead of being shown.
        /// </summary>
        private class CompaniesView : ICompaniesView
        {
            /// <summary>
            /// No code here raises these events, so the presenter runs only through direct calls
            /// such as LoadData.
            /// </summary>
            public event EventHandler Load;
            public event KeyEventHandler KeyDown;
            public event KeyEventHandler KeyUp;
            public void BringToFront() { }
            public CompaniesDataSource DataSource => CompaniesDataSource.Sos;
            public DataTable Companies;
            public void SetCompanies(DataTable companies) => Companies = companies;
            public DataTable GetCompanies() => Companies;
            public Dictionary<Guid, Dictionary<Guid, Guid>> DicoApplicationsIdEtablisstCompanies { get; set; } = new Dictionary<Guid, Dictionary<Guid, Guid>>();
            public List<ApplicationActivation> Applications { get; } = new List<ApplicationActivation>();
            public Dictionary<string, string> DicoGrpDossiers { get; set; } = new Dictionary<string, string>();
            /// <summary>
            /// Column names mapped to the headers of the Excel export.
            /// </summary>
            public Dictionary<string, string> DicoCodeTitleExportXls { get; set; } = new Dictionary<string, string> { { "Code", "Code" }, { "Name", "Nom" }, { "LockedBy", "Pris par" } };
            public ArchivLibrary ArchivLibra { get; set; } = new ArchivLibrary();
            public string SavedFileName, Opened;
            public string GetSavedFileName() => SavedFileName;
            /// <summary>
            /// Records the file name so the test can check that the export reached the chosen file.
            /// </summary>
            public void OpenFileName(string filename, bool question) => Opened = filename;
            public void NotifyDataSourceNotSupported() => throw new NotSupportedException();
            public void NotifyErrorOnExcelExport(Exception ex) => throw ex;
            public void NotifyIOExceptionOnExcelExport() => throw new IOException();
            public void NotifyErrorInPortableMode() { }
            public void NotifyImportInvoicesExternal(int invoicesCount) { }
            public void NotifyNoImportInvoicesExternal() { }
            public void SetSettingsLoad() { }
        }

        [Fact]
        public void TheCompanyListShowsWhoHoldsACompanyAndExportsToExcel()
        {
            // The Collaborateurs setting declares ADMIN and BOB with their passwords. A .lock file
            // containing BOB marks the company as held by BOB.
            var (site, company) = Site("LST1", "Collaborateurs=ADMIN:admin;BOB:bob");
            File.WriteAllText(Path.Combine(company.Repertoire, ".lock"), "BOB");
            var view = new CompaniesView();
            var presenter = new CompaniesPresenter(view);

            presenter.LoadData();
            var row = view.Companies.Rows.Cast<DataRow>().Single(r => (string)r["Code"] == "LST1");
            // Locked is 1 and LockedBy names BOB, both read from the company folder's .lock file.
            Assert.Equal(1, row["Locked"]);
            Assert.Equal("BOB", row["LockedBy"]);
            Assert.Equal("Groupe LST1", row["Group"]);

            view.SavedFileName = Path.Combine(site, "dossiers.xlsx");
            // The export writes the workbook to SavedFileName and then asks the view to open it.
            // The workbook has a single sheet.
            presenter.ExportToExcel();
            Assert.Equal(view.SavedFileName, view.Opened);
            Assert.Equal(1, new Workbook(view.SavedFileName).WorksheetCount);

            // The same company also appears in a real activation window. DoEvents lets the form's
            // Load run before its rows are read.
            var form = new CompaActForm(CompaniesDataSource.Sos);
            form.Show();
            Application.DoEvents();
            Assert.Contains(form.GetCompanies().Rows.Cast<DataRow>(), r => (string)r["Code"] == "LST1");
            form.Close();
        }

        /// <summary>Right-clicked in the company list, a company shows its accounting's periods (its period folders), newest first, and its revision dates.</summary>
        [Fact]
        public void TheCompanyListsMenuListsTheCompanysPeriodsAndRevisionDates()
        {
            // ADMIN is given the Accounting and Revision rights on this site.
            var (_, company) = Site("ECHO", "Droits.ADMIN=Accounting,Revision");
            // Folder 01151215 is shown as "01/2015 à 12/2015..." and 01251225 as "01/2025 à
            // 12/2025...", newest first. The revision folder 31122015 under the 2015 period is
            // shown as "au 31/12/2015...".
            foreach (var folder in new[] { new[] { "compta", "01151215" }, new[] { "compta", "doc", "01151215" }, new[] { "revision", "01151215", "31122015" }, new[] { "compta", "01251225" } })
                Directory.CreateDirectory(Path.Combine(company.Repertoire, Path.Combine(folder)));
            // Signs ADMIN in before the list is built, so the rights above apply to it.
            Assert.True(SiteCoala.siteCoalaClass.Connecter("ADMIN", "admin"));
            SiteFixture.PrepareCompanyList();
            using (var form = new CompaniesForm(CompaniesDataSource.Sos))
            {
                form.Show();
                Application.DoEvents();
                var grid = (DataGridView)form.Controls.Find("WGridCompaniesForm", true).Single();
                var cell = grid.GetCellDisplayRectangle(grid.Columns["CodeColumn"].Index, 0, false);
                // OnMouseClick is protected, so it is called by reflection. The right-button event
                // lands one pixel inside the first row's code cell and opens the context menu as a
                // real click would.
                typeof(Control).GetMethod("OnMouseClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Right, 1, cell.X + 1, cell.Y + 1, 0) });
                // the menu shown (the toolstrips Mono's ToolStripManager keeps)
                var strips = (List<WeakReference>)typeof(ToolStripManager).GetField("toolstrips", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null);
                // Exactly one ContextMenuStrip is visible: the one the click just opened.
                // References whose target has been collected give null, and OfType drops them.
                using (var menu = strips.Select(w => w.Target).OfType<ContextMenuStrip>().Single(m => m.Visible))
                {
                    // Returns the texts of the items under the top-level menu item with the given
                    // text, in their shown order.
                    Func<string, IEnumerable<string>> submenu = text => menu.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == text).DropDownItems.Cast<ToolStripItem>().Select(i => i.Text);
                    Assert.Equal(new[] { "01/2025 à 12/2025...", "01/2015 à 12/2015..." }, submenu("Comptabilité"));
                    Assert.Equal(new[] { "au 31/12/2015..." }, submenu("Révision"));
                }
            }
        }

        /// <summary>
        /// The activation window shows a column for each application enabled on the site's practice (as its cloud
        /// connector lists them). Activating the companies, all ticked by the toolbar, hands two on to the connector (the cloud
        /// company and the contract posted), their cells show the dot, and they read as activated after a new start; a company
        /// that another collaborator has open, shown locked, is left aside with its line in the report. Deactivating one
        /// deletes its contract; it is gone after a new start.
        /// </summary>
        [Fact]
        public void TheActivationWindowHandsTheCompaniesOnToTheCloudAndTheyStayAfterANewStart()
        {
            // The practice's cloud organization, the application enabled on it, and the contract
            // id that the server hands back.
            Guid org = Guid.NewGuid(), app = Guid.NewGuid(), contract = Guid.NewGuid();
            var (site, company) = Site("ACT1");
            // Two more companies in the same group. ACT3 is then held by BOB through its .lock
            // file.
            foreach (var code in new[] { "ACT2", "ACT3" })
                Directory.CreateDirectory(company.Groupe.AjouterDossierDeNom_(code).Repertoire);
            File.WriteAllText(Path.Combine(site, "dossiers", "ACT3", ".lock"), "BOB");
            // A practice with the cloud connector enabled and the organization id. This makes the
            // window ask the server for that organization's applications.
            var firm = new EntiteDeFacturation { Code = "CAB" };
            firm.Valeurs["cloudConnectorServiceEnabled"] = true;
            firm.Valeurs["cloudConnectorId"] = org.ToString();
            SiteCoala.siteCoalaClass._LeSite().Cabinets.Add(firm);
            // Kept so the finally block can put back the service the shared site had before.
            var started = SiteCoala.siteCoalaClass._LeSite().CloudConnectorService;
            // Replies by path. The applications list has one enabled application and one without
            // an enabled value; only the enabled one becomes a column. Token, options and contract
            // requests get canned bodies, the contract one carrying the known id. Other POST and
            // DELETE requests get an empty reply.
            using (var server = new Tests.CloudConnector.TestServer(r =>
                r.Path == $"/sdata/cloudconnector/organizations('{org}')/applications" ? new Tests.CloudConnector.TestServer.Reply
                    { Body = $"[{{\"id\":\"{app}\",\"name\":\"Compta Import\",\"type\":\"Import\",\"enabled\":true}},{{\"id\":\"{Guid.NewGuid()}\",\"name\":\"Autre\",\"type\":\"Export\"}}]" }
                : r.Path.EndsWith("/token") ? new Tests.CloudConnector.TestServer.Reply { Body = "\"tok\"" }
                : r.Path.EndsWith("/options") ? new Tests.CloudConnector.TestServer.Reply { Body = "[]" }
                : r.Path.EndsWith("/contract") ? new Tests.CloudConnector.TestServer.Reply { Body = $"{{\"id\":\"{contract}\"}}" }
                : r.Method == "POST" || r.Method == "DELETE" ? new Tests.CloudConnector.TestServer.Reply() : null))
            try
            {
                // Acts as a new program start: fresh applications and cloud connector services
                // bound to the test server, then a new Mongo-source activation window. DoEvents
                // lets the window's Load run before it is returned.
                Func<CompaActForm> start = () =>
                {
                    var s = SiteCoala.siteCoalaClass._LeSite();
                    s.ApplicationsService = new CalneLia.Core.Services.SiteApplicationsService();
                    s.SetCloudConnectorService(Tests.CloudConnector.Setup.NewService(server, site, s.ContactsService, s.ApplicationsService, new CalneLia.LinkUp.Services.LinkUpLocalService()));
                    var window = new CompaActForm(CompaniesDataSource.Mongo);
                    window.Show();
                    Application.DoEvents();
                    return window;
                };
                // Ticks every company with the toolbar button when codes is null, or else ticks
                // only the listed codes. It then clicks the named button and returns each
                // company's "code:state" of the first application column, sorted.
                Func<CompaActForm, string, string[], string[]> treat = (window, button, codes) =>
                {
                    var toolBar = (ToolStrip)window.Controls.Find("wToolBar1", true).Single();
                    if (codes == null) toolBar.Items["selectAllCompaniesButton"].PerformClick();
                    else foreach (DataRow row in window.GetCompanies().Rows) row["SelectionBy"] = codes.Contains((string)row["Code"]);
                    toolBar.Items[button].PerformClick();
                    return window.GetCompanies().Rows.Cast<DataRow>().Select(r => r["Code"] + ":" + r["Application0"]).OrderBy(c => c).ToArray();
                };
                using (var form = start())
                {
                    Assert.Equal("Compta Import", Assert.Single(form.Applications).Application.Name);
                    var grid = form.Controls.Find("WGridCompaActForm", true).OfType<DataGridView>().Single();
                    Assert.Equal("Compta Import", grid.Columns["Application0"].HeaderText);
                    // Only ACT3 is locked, from BOB's .lock file.
                    Assert.Equal(new[] { "ACT1:0", "ACT2:0", "ACT3:1" }, form.GetCompanies().Rows.Cast<DataRow>().Select(r => r["Code"] + ":" + r["Locked"]).OrderBy(c => c));
                    EInvoicingTests.Answer((Action<Form>)null);
                    // ACT3 is locked, so it stays "Non activé" while ACT1 and ACT2 are activated.
                    Assert.Equal(new[] { "ACT1:Activé", "ACT2:Activé", "ACT3:Non activé" }, treat(form, "ActivationDossiersButton", null));
                    var posted = server.Requests.Where(r => r.Method == "POST").Select(r => r.Path).ToList();
                    // Each of the two activated companies causes one company post and one contract
                    // post. One company post ends with ACT1's cloudConnectorId.
                    Assert.Equal(2, posted.Count(p => p.StartsWith($"/azure/v1/accountancypractices/{org}/companies/")));
                    Assert.Equal(2, posted.Count(p => p == $"/azure/v1/accountancypractices/{org}/contracts"));
                    Assert.Contains(posted, p => p.EndsWith("/companies/" + company.Valeurs["cloudConnectorId"]));
                    // The report file, named Activation_* under the site's Connecteurs folder,
                    // gives ACT3's code twice, tab-separated, with the reason it was left aside.
                    var report = Directory.GetFiles(Path.Combine(site, "Connecteurs"), "Activation_*").Single();
                    Assert.Contains("ACT3\tACT3\tdossier ouvert ou extrait, non traité", File.ReadAllText(report));
                    var cell = grid.GetCellDisplayRectangle(grid.Columns["Application0"].Index, 0, false);
                    using (var bitmap = new System.Drawing.Bitmap(grid.Width, grid.Height))
                    {
                        grid.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, grid.Width, grid.Height));
                        // The pixel at the middle of the first row's application cell, 9 pixels
                        // below its top, is the green (0, 220, 0) of the activation dot.
                        Assert.Equal(System.Drawing.Color.FromArgb(0, 220, 0).ToArgb(), bitmap.GetPixel(cell.Left + cell.Width / 2, cell.Top + 9).ToArgb());
                    }
                }

                using (var form = start())
                {
                    // After a new start, only ACT2 is ticked and deactivated. ACT1 keeps its
                    // activation.
                    Assert.Equal(new[] { "ACT1:Activé", "ACT2:Non activé", "ACT3:Non activé" }, treat(form, "DesactivationDossiersButton", new[] { "ACT2" }));
                    // The contract's DELETE can reach the server after the click returns, so the
                    // test waits for it.
                    server.WaitFor(r => r.Method == "DELETE" && r.Path == $"/azure/v1/accountancypractices/{org}/contracts/{contract}");
                }

                using (var form = start())
                {
                    // A third start reads the states back from the services, and ACT2 is still
                    // deactivated.
                    Assert.Equal(new[] { "ACT1:Activé", "ACT2:Non activé", "ACT3:Non activé" }, form.GetCompanies().Rows.Cast<DataRow>().Select(r => r["Code"] + ":" + r["Application0"]).OrderBy(c => c));
                    // ACT1, found by its idEtablissement, reads as activated for "Compta Import".
                    Assert.True(SiteCoala.siteCoalaClass._LeSite().ApplicationsService.CheckActivatedCompanieForAnApplication("Compta Import", company.Valeurs["idEtablissement"].ToString()));
                }
            }
            finally
            {
                // Puts back the service the site had before, since the other tests share this
                // site.
                SiteCoala.siteCoalaClass._LeSite().SetCloudConnectorService(started);
            }
        }

        /// <summary>
        /// The activation window, created and opened as the company model opens it, lays its grid under its toolbar down to its
        /// bottom, and its Excel export heads the columns with the grid's French headers.
        /// </summary>
        [Fact]
        public void TheActivationWindowShowsItsGridUnderTheToolbarAndExportsItsFrenchHeaders()
        {
            var (site, _) = Site("XLS1");
            var file = Path.Combine(site, "activation.xlsx");
            var form = new CompaActForm(CompaniesDataSource.Mongo);
            try
            {
                // Open is how the company model opens the window, so the layout is checked on that
                // path.
                form.Open();
                Application.DoEvents();
                var grid = form.Controls.Find("WGridCompaActForm", true).OfType<DataGridView>().Single();
                var toolBar = (ToolStrip)form.Controls.Find("wToolBar1", true).Single();
                // The grid starts below the toolbar and fills the client area's full width down to
                // its bottom.
                Assert.True(grid.Top > toolBar.Bottom && grid.Bottom == form.ClientSize.Height && grid.Width == form.ClientSize.Width);
                // The first handler types the target path into the editable combo box of the save
                // dialog. The second answers No to the question that follows.
                EInvoicingTests.Answer(dialog => EInvoicingTests.All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file,
                    question => question.DialogResult = DialogResult.No);
                toolBar.Items["excelButton"].PerformClick();
                // An xlsx file is a zip archive. The header is read from the first row's t
                // elements, so the check expects the header texts stored inline in the sheet.
                using (var xlsx = System.IO.Compression.ZipFile.OpenRead(file))
                using (var sheet = xlsx.GetEntry("xl/worksheets/sheet1.xml").Open())
                {
                    var header = System.Xml.Linq.XDocument.Load(sheet).Descendants().First(e => e.Name.LocalName == "row");
                    Assert.Equal(new[] { "Code", "Nom", "Groupe", "SIREN" }, header.Descendants().Where(e => e.Name.LocalName == "t").Select(t => t.Value));
                }
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void TheRestoreChoiceListsTheCompaniesArchivedWhole()
        {
            var (site, _) = Site("ARC1");
            var archives = Path.Combine(site, "archives");
            Directory.CreateDirectory(archives);
            Directory.CreateDirectory(Path.Combine(site, "local", "bin"));
            File.WriteAllText(Path.Combine(site, "local", "bin", "Coala.ini"), "[Configuration]\r\nPATH_ARCHIVAGE_SUPPR=" + archives + "\r\n");
            var library = new ArchivLibrary();
            // Two lines in the log's ISO-8859-1 encoding: OLD1 archived whole and OLD2 archived
            // partially.
            File.WriteAllLines(Path.Combine(archives, ArchivLibrary.FileNameDossiersSupprimes), new[]
            {
                "1\tOLD1\tAncienne\tGARC1\tGroupe ARC1\tSITE:\\dossiers\\GARC1\\OLD1\t20240131\t101500\t" + library.RenvTypeArchivageDossierTotal() + "\tArchivage\tDossier\tADMIN\tarchives \t",
                "2\tOLD2\tPartielle\tGARC1\tGroupe ARC1\tSITE:\\dossiers\\GARC1\\OLD2\t20240131\t101600\t" + library.RenvTypeArchivageDossierPartiel() + "\tArchivage\tDossier\tADMIN\tarchives \t",
            }, System.Text.Encoding.GetEncoding("iso-8859-1"));

            var form = new ChoiceCompanyToRestore(TypeArchiving.TotalDossier);
            form.Show();
            Application.DoEvents();
            var companies = (ComboBox)form.Controls.Find("dbcChoixDossier", true).Single();
            // Only OLD1 is offered, because the window was opened for whole archives. Its label is
            // name, group, date, archive term and code, joined by " | ".
            Assert.Equal(new[] { "Ancienne | Groupe ARC1 | 20240131 | Archivage total | OLD1" }, companies.Items.Cast<DataRowView>().Select(r => (string)r["collArchLibelleAffiche"]));
            var groups = (ComboBox)form.Controls.Find("dbcGroupeDossier", true).Single();
            // Group codes appear in lower case, so GARC1 is listed as "garc1".
            Assert.Contains(groups.Items.Cast<DataRowView>(), r => (string)r["collArchCodeGroupeDossier"] == "garc1");
            form.Close();
        }

        [Fact]
        public void TheExtractionListShowsTheSelectedCompanyAndTheRevisionCyclesItsAuditorMayTake()
        {
            // ADMIN is declared and signed in, because the cycle window below compares each
            // cycle's reviewer with this user.
            var (site, company) = Site("EXT1", "Collaborateurs=ADMIN:admin");
            SiteCoala.siteCoalaClass.Connecter("ADMIN", "admin");
            var form = new CompaniesExtractionForm(CompaniesTypeExtraction.Extraction, new List<CompanyExtraction> { new CompanyExtraction { Code = "EXT1" } }, new ArchivLibrary());
            form.Show();
            Application.DoEvents();
            var row = form.GetCompanies().Rows.Cast<DataRow>().Single();
            Assert.Equal("EXT1", row["Code"]);
            // No .lock file and no extraction record exist, so the company is neither extracted
            // nor locked.
            Assert.False((bool)row["CompanyExtractedOrLocked"]);
            form.Close();

            var revision = Path.Combine(company.Repertoire, "revision", "01231223", "15012024");
            Directory.CreateDirectory(revision);
            // A revision under the 2023 period holds two cycles, reviewed by ADMIN and by BOB.
            File.WriteAllText(Path.Combine(revision, "extraction.xml"),
                "<Extraction><Revision Superviseur=\"SUP\" Signataire=\"SIG\"/>" +
                "<Cycle Code=\"A\" Nom=\"Trésorerie\" Reviseur=\"ADMIN\">a.xlsx</Cycle>" +
                "<Cycle Code=\"B\" Nom=\"Stocks\" Reviseur=\"BOB\">b.xlsx</Cycle></Extraction>");
            var cycles = new FormRevisionChoixCycles(new CompanyExtraction { Code = "EXT1" }, "ADMIN", new CalneLia.Kernel.Database.Sos.Locker());
            cycles.Show();
            Application.DoEvents();
            var tree = (TreeView)cycles.Controls.Find("trvCycles", true).Single();
            var nodes = tree.Nodes[0].Nodes.Cast<TreeNode>().ToList();
            // Only the cycle whose reviewer is ADMIN, the user passed in, is ticked.
            Assert.Equal(new[] { true, false }, nodes.Select(n => n.Checked));
            // The node text is the cycle's name, a dash, its code, then the reviewer in
            // parentheses.
            Assert.Equal("Trésorerie - A (réviseur : ADMIN)", nodes[0].Text);
            cycles.Close();
        }

        [Fact]
        public void ThePortableModeReadsTheCompaniesExtractedFromTheCollaboratorsRecords()
        {
            var (site, company) = Site("POR1");
            var users = Path.Combine(site, "utilisateurs");
            Directory.CreateDirectory(users);
            var portable = AdaptateurPortableNG.LAdaptateur;
            // The record carries the serial number this adapter reports for the machine.
            var serial = portable.GetTextualSerialNumber();
            // One extracted file: POR1's accounting, with the same logical path on the site and on
            // the laptop.
            var compta = new FichierExtraitNG { NomCentral = @"SITE:\dossiers\POR1\compta", NomLocal = @"SITE:\dossiers\POR1\compta", SerialNumber = serial, MachineName = "PC", DateExtraction = "05/03/24-14:30:00" };
            using (var writer = new StreamWriter(Path.Combine(users, "BOB.loc")))
                compta.WriteTo(writer);

            // Reads records from the site's users folder, where BOB.loc was written, and from the
            // local users folder.
            portable.Initialiser(users, Path.Combine(site, "local", "utilisateurs"));
            Assert.Contains("POR1", portable.GetExtractedCompaniesCode());
            // BOB's record covers compta only, so paye is not reported as extracted by BOB.
            Assert.True(portable.FichierEstExtraitPar(Path.Combine(company.Repertoire, "compta"), "BOB"));
            Assert.False(portable.FichierEstExtraitPar(Path.Combine(company.Repertoire, "paye"), "BOB"));
        }

        /// <summary>A site of the setting AvecPortable=true works with laptops: the entry point made at sign-in says so, and the company list offers extraction and reintegration.</summary>
        [Fact]
        public void ALaptopSiteShowsTheExtractionAndReintegrationButtons()
        {
            // The site is created with AvecPortable=true.
            Site("POR2", "AvecPortable=true");
            var entry = CalneLia.Kernel.Gui.Editors.PointEntreeCabinetInstance.LePointEntreeCabinet;
            // Login and password are given as command-line arguments for the sign-in that Start
            // performs.
            CalneLia.Kernel.Core.Common.CommandLineArgsHelper.AddArgWithValueIfAbsent(Tuple.Create("-login", "ADMIN"));
            CalneLia.Kernel.Core.Common.CommandLineArgsHelper.AddArgWithValueIfAbsent(Tuple.Create("-password", "admin"));
            try
            {
                Assert.True(PointEntreeCabinetMireVan.pointEntreeCabinetMireVanClass.Start(null, null));
                // The portable mode service reports the connected portable mode after that start.
                Assert.True(new CalneLia.MireVan.Services.PortableModeService(AdaptateurPortableNG.LAdaptateur).IsInConnectedPortableMode());
                SiteFixture.PrepareCompanyList();
                using (var form = new CompaniesForm(CompaniesDataSource.Sos))
                {
                    form.Show();
                    Application.DoEvents();
                    // The buttons are gathered from every ToolStrip in the form, whichever strip
                    // holds them.
                    var buttons = EInvoicingTests.All(form).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).Where(i => i.Name == "extractionButton" || i.Name == "reintegrationButton");
                    Assert.Equal(new[] { true, true }, buttons.Select(b => b.Visible));
                }
            }
            finally
            {
                // Puts back the entry point the other tests saw before Start ran.
                CalneLia.Kernel.Gui.Editors.PointEntreeCabinetInstance.LePointEntreeCabinet = entry;
            }
        }

        /// <summary>
        /// Archived whole, then restored (the restore window's choice and questions answered), the company is in its group
        /// again, also after a new start. A company that another collaborator holds (its folder's .lock), ticked with it, is
        /// left in its folder and group, its line in the archiving journal.
        /// </summary>
        [Fact]
        public void ArchivingACompanyWhollyMovesItsFolderToTheArchivesAndLogsItAndRestoringPutsItBackInItsGroup()
        {
            // The setting SqlServer is given with an empty value.
            var (site, company) = Site("TOT1", "SqlServer=");
            // TOT2 sits in the same group as TOT1 and is held by BOB through its .lock file.
            var held = company.Groupe.AjouterDossierDeNom_("TOT2");
            held.Repertoire = Path.Combine(site, "dossiers", "TOT2");
            Directory.CreateDirectory(held.Repertoire);
            File.WriteAllText(Path.Combine(held.Repertoire, ".lock"), "BOB");
            var archives = Path.Combine(site, "archives");
            Directory.CreateDirectory(Path.Combine(site, "local", "bin"));
            File.WriteAllText(Path.Combine(site, "local", "bin", "Coala.ini"), "[Configuration]\r\nPATH_ARCHIVAGE_SUPPR=" + archives + "\r\n");
            // A marker file whose content proves, after the move and after the restore, that the
            // same folder arrived.
            File.WriteAllText(Path.Combine(company.Repertoire, "dossier"), "TOT1");
            var entity = new CompanyArchiving { CompanyCode = "TOT1", CompanyName = "Société TOT1", CodeCompanyGroup = "GTOT1", NameCompanyGroup = "Groupe TOT1" };

            var heldEntity = new CompanyArchiving { CompanyCode = "TOT2", CompanyName = "Société TOT2", CodeCompanyGroup = "GTOT1", NameCompanyGroup = "Groupe TOT1" };
            // Journals that already exist. The one this run writes is found below as the only new
            // file.
            var journals = Directory.GetFiles(CalneLia.Kernel.Core.Common.EnvironementHelper.NomRepertoireTemp(), "archivage_*.txt");

            // TOT2 comes first in the list, and its lock only skips it: TOT1 is still archived, so
            // one company is treated.
            var archiving = new ArchiveCompanies(new List<CompanyArchiving> { heldEntity, entity }, new Label(), ArchiveRestore.Archivage);
            Assert.True(archiving.SupprimerDossiersDeCoala());

            Assert.Equal(1, archiving.NumberOfCompaniesTreated);
            Assert.False(Directory.Exists(company.Repertoire));
            Assert.True(Directory.Exists(held.Repertoire));
            // The journal is read as ISO-8859-1. It names TOT2 and its holder BOB.
            var journal = File.ReadAllText(Directory.GetFiles(CalneLia.Kernel.Core.Common.EnvironementHelper.NomRepertoireTemp(), "archivage_*.txt").Except(journals).Single(), System.Text.Encoding.GetEncoding("iso-8859-1"));
            Assert.Contains("Dossier Société TOT2 (TOT2), groupe de dossier 'Groupe TOT1'. BOB", journal);
            Assert.Equal("TOT1", File.ReadAllText(Path.Combine(archives, "dossiers", "TOT1", "dossier")));
            var line = File.ReadAllLines(Path.Combine(archives, ArchivLibrary.FileNameDossiersSupprimes)).Single().Split('\t');
            // Fields 1, 8 and 9 of the single log line are the code, the archive term and the
            // operation.
            Assert.Equal(new[] { "TOT1", "Archivage total", "Archivage" }, new[] { line[1], line[8], line[9] });

            var started = SiteCoala.siteCoalaClass.LeSite;
            var answer = new Timer { Interval = 100 };
            // Each modal dialog is answered once. Add returns false for a form already seen, so a
            // dialog still open at a later tick is not clicked again.
            var answered = new HashSet<Form>();
            answer.Tick += (s, e) =>
            {
                // BeginInvoke runs the click after the tick handler returns, inside the dialog's
                // own loop. The restore choice is confirmed with cmdValider, and any other dialog
                // with its first button.
                foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && answered.Add(f)).ToList())
                    dialog.BeginInvoke(new Action(() => ((Button)(dialog is ChoiceCompanyToRestore ? dialog.Controls.Find("cmdValider", true)[0] : EInvoicingTests.All(dialog).OfType<Button>().First())).PerformClick()));
            };
            try
            {
                answer.Start();
                // The restore shows its dialogs modally and returns only once the timer has
                // answered them.
                Assert.True(new RestoreCompany(new Label(), TypeArchiving.TotalDossier).LancerRestaurerUnDossier());
                answer.Stop();
                Assert.Equal("TOT1", File.ReadAllText(Path.Combine(company.Repertoire, "dossier")));
                // The restored TOT1 is added back to GTOT1's group list, after TOT2.
                Assert.Equal("GTOT1:Groupe TOT1:TOT2,TOT1", CalneLia.Kernel.Core.Common.SiteSettings.Get("GroupesDossiers"));
                // A new SiteEs makes the list read the site again from disk, as after a new start.
                SiteCoala.siteCoalaClass.LeSite = new SiteEs();
                var view = new CompaniesView();
                new CompaniesPresenter(view).LoadData();
                // Both companies are in their group, and TOT2 is still locked.
                Assert.Equal(new[] { "TOT1:Groupe TOT1:0", "TOT2:Groupe TOT1:1" }, view.Companies.Rows.Cast<DataRow>().Select(r => r["Code"] + ":" + r["Group"] + ":" + r["Locked"]).OrderBy(c => c));
            }
            finally
            {
                answer.Dispose();
                // Puts back the site the other tests share.
                SiteCoala.siteCoalaClass.LeSite = started;
            }
        }


        /// <summary>Archiving, from the company list, the accounting periods of a company that has none writes why in the journal.</summary>
        [Fact]
        public void ArchivingThePeriodsOfACompanyThatHasNoneWritesWhyInTheJournal()
        {
            var (site, company) = Site("CHARLIE", "Droits.ADMIN=*");
            // An empty compta folder, so the company has no accounting period.
            Directory.CreateDirectory(Path.Combine(company.Repertoire, "compta"));
            Assert.Contains("Dossier CHARLIE (CHARLIE), groupe de dossier 'Groupe CHARLIE'. Ce dossier n'a aucun exercice comptable.", ArchiveThePeriodsFromTheList(site));
        }

        /// <summary>
        /// Archiving, from the company list, the accounting periods of a company moves the folders of the period ended
        /// before the limit date (its accounting, documents and revision) to the archive folder, with its line in the
        /// journal, and keeps the recent period.
        /// </summary>
        [Fact]
        public void ArchivingThePeriodsOfACompanyMovesTheOldPeriodToTheArchivesAndKeepsTheRecentOne()
        {
            var (site, company) = Site("DELTA", "Droits.ADMIN=*");
            // The 2015 period's accounting, documents and revision folders, each holding a data
            // file. The 2025 period is added as the recent one.
            var old = new[] { new[] { "compta", "01151215" }, new[] { "compta", "doc", "01151215" }, new[] { "revision", "01151215", "31122015" } };
            foreach (var folder in old.Append(new[] { "compta", "01251225" }))
                File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(company.Repertoire, Path.Combine(folder))).FullName, "data"), "");
            Assert.Contains("Dossier DELTA (DELTA), groupe de dossier 'Groupe DELTA'. Archivage de l'exercice 01/01/2015 / 31/12/2015", ArchiveThePeriodsFromTheList(site));
            // Each old folder keeps its path relative to the company under archives\dossiers\DELTA
            // and no longer exists in the company folder.
            Assert.All(old, f => Assert.True(File.Exists(Path.Combine(site, "archives", "dossiers", "DELTA", Path.Combine(f), "data")) && !Directory.Exists(Path.Combine(company.Repertoire, Path.Combine(f)))));
            // The 2025 period stays in place.
            Assert.True(File.Exists(Path.Combine(company.Repertoire, "compta", "01251225", "data")));
        }

        /// <summary>Ticks the site's only company in the company list and archives its accounting periods from the list's menu (its archive folder the site's "archives"); the lines of the journal.</summary>
        private static string[] ArchiveThePeriodsFromTheList(string site)
        {
            Directory.CreateDirectory(Path.Combine(site, "local", "bin"));
            File.WriteAllText(Path.Combine(site, "local", "bin", "Coala.ini"), "[Configuration]\r\nPATH_ARCHIVAGE_SUPPR=" + Path.Combine(site, "archives") + "\r\n");
            Assert.True(SiteCoala.siteCoalaClass.Connecter("ADMIN", "admin"));
            SiteFixture.PrepareCompanyList();
            using (var form = new CompaniesForm(CompaniesDataSource.Sos))
            {
                form.Show();
                Application.DoEvents();
                // Ticks the site's only company.
                form.GetCompanies().Rows.Cast<DataRow>().Single()["SelectionBy"] = true;
                EInvoicingTests.Answer((Action<Form>)null);
                // JoinsTests.Items walks nested menu items, so the archiving entry is found inside
                // the strips' menus.
                EInvoicingTests.All(form).OfType<ToolStrip>().SelectMany(t => JoinsTests.Items(t.Items)).Single(i => i.Name == "ArchivingAccountingsPeriodsSelectedCompaniesToolStripMenuItem").PerformClick();
            }
            // the journal written last (a run in the same second under the same collaborator adds to its file), deleted so that the other archiving test gets its own
            var path = Directory.GetFiles(CalneLia.Kernel.Core.Common.EnvironementHelper.NomRepertoireTemp(), "archivage_*.txt").OrderBy(File.GetLastWriteTimeUtc).Last();
            var journal = File.ReadAllLines(path, System.Text.Encoding.GetEncoding("iso-8859-1"));
            File.Delete(path);
            return journal;
        }

        [Fact]
        public void TheCompanyListTakesTheSirenFromTheSiretOfThePermanentFile()
        {
            var (_, company) = Site("SIR1");
            // A 14-digit Siret in the company's permanent file.
            company.DossierPermanent.Valeurs["Siret"] = "12345678900011";
            var view = new CompaniesView();
            new CompaniesPresenter(view).LoadData();
            var row = view.Companies.Rows.Cast<DataRow>().Single(r => (string)r["Code"] == "SIR1");
            // The Siren is the Siret's first nine digits: "12345678900011" gives "123456789".
            Assert.Equal("123456789", row["Siren"]);
            Assert.Equal("12345678900011", row["Siret"]);
            // Loading the list also copies the Siret into the company's own values.
            Assert.Equal("12345678900011", company.Valeurs["siret"]);
        }

        /// <summary>
        /// The portable mode copies a company with a part (its accounting) and one without to the laptop; the company list
        /// shows both locked by their extraction, also after a new start of the program (the site and the portable records
        /// read again from disk). There, ticked by the toolbar with the free company, the e-invoicing leaves them out with
        /// the "Dossiers extraits" warning. It lists both as extracted and brings them back: the laptop's changes reach the
        /// site and the locks and records are gone.
        /// </summary>
        [Fact]
        public void ThePortableModeExtractsCompaniesToTheLaptopAndBringsThemBackAfterARestart()
        {
            // Three companies in the group GPEX.
            var site = SiteFixture.Create("SqlServer=", "Droits.ADMIN=*", "GroupesDossiers=GPEX:Portables:PEX1,PEX2,PEX3");
            var local = Path.Combine(site, "laptop");
            // LocalSiteFolder names the laptop's copy of the site, which is where the extraction
            // writes.
            File.AppendAllText(Path.Combine(site, "site.settings"), "LocalSiteFolder=" + local + "\n");
            CalneLia.Kernel.Core.Common.SiteSettings.Use(Path.Combine(site, "site.settings"));
            Directory.CreateDirectory(Path.Combine(site, "utilisateurs"));
            Directory.CreateDirectory(Path.Combine(site, "local", "bin"));
            // A Coala.ini that has a [Portable] section.
            File.WriteAllText(Path.Combine(site, "local", "bin", "Coala.ini"), "[Portable]\r\n");
            Directory.CreateDirectory(Path.Combine(site, "dossiers", "PEX1", "compta"));
            File.WriteAllText(Path.Combine(site, "dossiers", "PEX1", "compta", "compta"), "journal");
            foreach (var code in new[] { "PEX2", "PEX3" })
                Directory.CreateDirectory(Path.Combine(site, "dossiers", code));
            foreach (var code in new[] { "PEX1", "PEX2", "PEX3" })
                File.WriteAllText(Path.Combine(site, "dossiers", code, "dossier"), "{\"nom\":\"Société " + code + "\"" + (code == "PEX3" ? ",\"siret\":\"12345678900011\"}" : "}"));
            var started = SiteCoala.siteCoalaClass.LeSite;
            // Acts as a new program start. Setting the adapter's static field to null makes the
            // next LAdaptateur read the portable records from disk again.
            Action start = () =>
            {
                SiteCoala.siteCoalaClass.LeSite = new SiteEs();
                Assert.True(SiteCoala.siteCoalaClass.Connecter("ADMIN", "admin"));
                typeof(AdaptateurPortableNG).GetField("lAdaptateur", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, null);
            };
            // The presenter's list as sorted "code:locked:holder" strings.
            Func<IEnumerable<string>> locks = () =>
            {
                var view = new CompaniesView();
                new CompaniesPresenter(view).LoadData();
                return view.Companies.Rows.Cast<DataRow>().Select(r => r["Code"] + ":" + r["Locked"] + ":" + r["LockedBy"]).OrderBy(c => c);
            };
            try
            {
                // PEX1 has a compta part and PEX2 has none.
                start();
                foreach (var code in new[] { "PEX1", "PEX2" })
                    Assert.DoesNotContain(AdaptateurPortableNG.LAdaptateur.ExtraireDossierEntier(SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(code)).ErrorList, e => e.Fatal);
                Assert.Equal("journal", File.ReadAllText(Path.Combine(local, "dossiers", "PEX1", "compta", "compta")));
                // PEX2's permanent file is copied to the laptop too.
                Assert.True(File.Exists(Path.Combine(local, "dossiers", "PEX2", "dp", "dp")));
                // The extracted companies are held under ADMIN_loc, while PEX3 stays free.
                Assert.Equal(new[] { "PEX1:1:ADMIN_loc", "PEX2:1:ADMIN_loc", "PEX3:0:" }, locks());

                // The locks are read back after a new start, so they come from disk.
                start();
                Assert.Equal(new[] { "PEX1:1:ADMIN_loc", "PEX2:1:ADMIN_loc", "PEX3:0:" }, locks());
                // Gives the site the e-invoicing services the button needs.
                JoinsTests.GiveEInvoicingServices(site);
                SiteFixture.PrepareCompanyList();
                using (var form = new CompaniesForm(CompaniesDataSource.Sos))
                {
                    form.Show();
                    Application.DoEvents();
                    var toolBar = EInvoicingTests.All(form).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).ToList();
                    toolBar.Single(i => i.Name == "selectAllCompaniesButton").PerformClick();
                    Assert.Equal(new[] { true, true, true }, form.GetCompanies().Rows.Cast<DataRow>().Select(r => (bool)r["SelectionBy"]));
                    var messages = new StringWriter();
                    var stdErr = Console.Error;
                    // The extracted-companies warning is caught from standard error, which is put
                    // back right after the click.
                    Console.SetError(messages);
                    EInvoicingTests.Answer((Action<Form>)null);
                    toolBar.Single(i => i.Name == "einvoicingButton").PerformClick();
                    Console.SetError(stdErr);
                    // The warning lists the two extracted companies by their names.
                    Assert.Contains("Dossiers extraits :" + Environment.NewLine + "Société PEX1, Société PEX2", messages.ToString());
                    var entries = Application.OpenForms.OfType<CalneLia.MireVan.Forms.EInvoicing.EInvoicingEntriesForm>().Single();
                    entries.Close();
                    // The e-invoicing window receives only the free company.
                    Assert.Equal("PEX3", entries.GetInitialCompanies().Single().Code);
                    toolBar.Single(i => i.Name == "deselectAllCompaniesButton").PerformClick();
                    Assert.Equal(new[] { false, false, false }, form.GetCompanies().Rows.Cast<DataRow>().Select(r => (bool)r["SelectionBy"]));
                }
                var portable = AdaptateurPortableNG.LAdaptateur;
                // The adapter rebuilt after the restart still lists PEX1 and PEX2 as extracted.
                Assert.Equal(new[] { "PEX1", "PEX2" }, portable.GetExtractedCompaniesCode().Cast<string>().OrderBy(c => c));
                // A change made on the laptop, which bringing the company back must carry to the
                // site.
                File.WriteAllText(Path.Combine(local, "dossiers", "PEX1", "compta", "compta"), "journal modifié");
                foreach (var code in new[] { "PEX1", "PEX2" })
                {
                    var company = SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(code);
                    // Each extracted company can be brought back.
                    Assert.True(portable.IsRapatrierDossierEntier(company));
                    Assert.DoesNotContain(portable.RapatrierDossierEntier(company).ErrorList, e => e.Fatal);
                }
                // The laptop's change has reached the site.
                Assert.Equal("journal modifié", File.ReadAllText(Path.Combine(site, "dossiers", "PEX1", "compta", "compta")));
                // No locker remains on the site's companies, and the records list no extracted
                // company.
                Assert.Empty(SiteCoala.siteCoalaClass._LeSite().Database._Locker.GetLockersOf_(Path.Combine(site, "dossiers")).Cast<string>());
                Assert.Empty(portable.GetExtractedCompaniesCode().Cast<string>());
            }
            finally
            {
                // the site the other tests share (with the services a started program set on it)
                SiteCoala.siteCoalaClass.LeSite = started;
            }
        }
    }
}
