/*
 * Exercises the e-invoicing windows (entries list, invoices list, invoice viewer and entry alerts)
 * by opening them directly over an invoice service bound to a fresh site folder for each test.
 * Data comes from the service's own generator, and the tests press toolbar buttons and grid menu
 * items, then read results back from the service as well as from the grid. Answer handles the
 * modal dialogs those clicks open and must be armed before the click, since the click blocks until
 * the dialog closes. Accounting and HostObject proxies stand in for the host's accounting by
 * answering interface calls by member name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Serialization;
using CalneLia.Core.Model.Accounting;
using System.Windows.Forms;
using CalneLia.Kernel.Invoices;
using CalneLia.Kernel.Invoices.Models;
using CalneLia.Kernel.Invoices.Models.Entry;
using CalneLia.Kernel.Invoices.Repositories;
using CalneLia.Kernel.Model.Site;
using CalneLia.MireVan;
using CalneLia.MireVan.Forms;
using CalneLia.MireVan.Forms.EInvoicing;
using CalneLia.MireVan.Services.Models.EInvoicing;
using Xunit;

namespace Tests.MireVan
{
    /// <summary>The e-invoicing windows, created directly (behind the purchase check) on a site of their own.</summary>
    [Collection("WinForms")]
    public class EInvoicingTests
    {
        /// <summary>
        /// Root folder of this test's site.
        /// </summary>
        private readonly string site;
        private readonly InvoicesService service;
        /// <summary>
        /// The company every window is opened for, with a new InstitutionId for each test instance.
        /// </summary>
        private readonly EInvoicingCompany company = new EInvoicingCompany { Code = "C1", Name = "Dossier 1", InstitutionId = Guid.NewGuid(), Siren = "111222333" };

        /// <summary>
        /// xUnit creates one instance per test, so this runs before each test. It makes a new site
        /// folder with the company's folder dossiers/C1 and an invoice service over it, and
        /// installs that service on the current site object.
        /// </summary>
        public EInvoicingTests()
        {
            site = SiteFixture.Create();
            Directory.CreateDirectory(Path.Combine(site, "dossiers", "C1"));
            service = new InvoicesService(null, new InvoicesServiceConfig(site), new InvoicesRepository(null));
            SiteCoala.siteCoalaClass._LeSite().SetInvoicesService(service);
            SiteCoala.siteCoalaClass._LeSite().SetInvoiceDocumentService(new InvoicesDocumentsService(site));
            // The windows take the program's icon from its presenter (set at the program's start).
            if (App.Instance.MireVanPresenter == null)
                App.Instance.MireVanPresenter = (MireVanPresenter)FormatterServices.GetUninitializedObject(typeof(MireVanPresenter));
        }

        /// <summary>
        /// Builds a new service-side Company from the e-invoicing one on each access, with the same
        /// id, code, name and SIREN.
        /// </summary>
        private Company Company => new Company { InstitutionId = company.InstitutionId, Code = company.Code, Name = company.Name, Siren = company.Siren };

        /// <summary>Two invoices of the company with their entries (one TTC, one HT, one VAT line each).</summary>
        private List<string> TwoInvoicesWithEntries()
        {
            // One month at two invoices per month gives two invoices; their entries have three
            // lines each, so the entries grid shows six rows.
            var ids = service.CreateInvoicesForCompany(Company, new CreateInvoicesParameters { StartDate = new DateTime(2026, 3, 1), EndDate = new DateTime(2026, 3, 31), InvoicesPerMonth = 2 });
            service.CreateInvoiceEntriesForCompanies(new List<Company> { Company }, ids);
            return ids;
        }

        /// <summary>Answers the next modal dialogs in turn, each with its own action, then presses OK / Yes.</summary>
        internal static void Answer(params Action<Form>[] actions)
        {
            // Actions are used in order, one for each new dialog; a null action means only the
            // default button is pressed.
            var answers = new Queue<Action<Form>>(actions);
            Form answered = null;
            // A WinForms timer ticks on the UI thread, so it keeps running inside the modal loop
            // that ShowDialog starts after the click.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The last visible modal form among the open forms is taken as the dialog on top.
                // The same form seen again on a later tick is skipped, so each dialog uses one
                // action.
                var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (dialog == null || dialog == answered) return;
                answered = dialog;
                var action = answers.Dequeue();
                // Stopping after the last action keeps later ticks from dequeuing an empty queue,
                // so a test passes exactly one action for each dialog it expects.
                if (answers.Count == 0) timer.Stop();
                action?.Invoke(dialog);
                // An action that set DialogResult has closed the dialog itself, so no button is
                // pressed.
                if (dialog.DialogResult != DialogResult.None) return;
                var buttons = All(dialog).OfType<Button>().Where(b => b.Visible).ToList();
                // Picks a visible button whose DialogResult is OK or Yes, else one labelled Save
                // or OK, else the first visible button.
                var button = buttons.FirstOrDefault(b => b.DialogResult == DialogResult.OK || b.DialogResult == DialogResult.Yes) ?? buttons.FirstOrDefault(b => b.Text == "Save" || b.Text == "OK") ?? buttons.First();
                // The click is posted with BeginInvoke so it runs after this tick handler returns.
                dialog.BeginInvoke(new Action(button.PerformClick));
            };
            timer.Start();
        }

        /// <summary>
        /// Depth-first list of all descendants of a control, excluding the control itself; the
        /// company wizard tests' Field reuses it.
        /// </summary>
        internal static IEnumerable<Control> All(Control control) => control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        /// <summary>
        /// Searches by Name anywhere under the form; Single throws unless exactly one control of
        /// that type has that name.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control => form.Controls.Find(name, true).OfType<T>().Single();

        /// <summary>
        /// Toolbar buttons are ToolStripItems, not Controls, so they are looked up by Name through
        /// the form's ToolStrips.
        /// </summary>
        private static ToolStripButton Button(Form form, string name) => All(form).OfType<ToolStrip>().SelectMany(t => t.Items.OfType<ToolStripButton>()).Single(b => b.Name == name);

        private static void Close(Form form)
        {
            // Other open forms, such as an entries window opened from the invoices window, are
            // closed first; ToList snapshots OpenForms, which changes as forms close.
            foreach (var other in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                other.Close();
            form.Close();
        }

        /// <summary>
        /// Clicks an item of the entries grid's context menu, matched by its Name or its visible
        /// text.
        /// </summary>
        private static void Menu(Form form, string name) => Find<DataGridView>(form, "entriesGrid").ContextMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Name == name || i.Text == name).PerformClick();

        /// <summary>
        /// The grid is bound to a data view, so each row's bound item is a DataRowView indexed by
        /// column name.
        /// </summary>
        private static System.Data.DataRowView Row(DataGridView grid, int index) => (System.Data.DataRowView)grid.Rows[index].DataBoundItem;

        /// <summary>
        /// Reads the entry of one invoice back from the service rather than from the grid.
        /// </summary>
        private InvoiceEntry Entry(string invoiceId) => service.GetInvoiceEntriesForCompaniesByInstitutionId(new List<Company> { Company }, null).Single(e => e.InvoiceId == invoiceId);

        /// <summary>An accounting period or account of the host, answering the members the commands call.</summary>
        private class HostObject<T> : RealProxy
        {
            /// <summary>
            /// Receives the called member's name and arguments and returns the result; property
            /// getters arrive as get_ followed by the property name.
            /// </summary>
            private readonly Func<string, object[], object> answer;

            public HostObject(Func<string, object[], object> answer) : base(typeof(T))
            {
                this.answer = answer;
            }

            /// <summary>
            /// The transparent proxy casts to T and routes every member call to Invoke.
            /// </summary>
            public T Object => (T)GetTransparentProxy();

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                // Returns the function's answer as the call's result, with no out arguments.
                return new ReturnMessage(answer(call.MethodName, call.Args), null, 0, call.LogicalCallContext, call);
            }
        }

        /// <summary>The host's accounting: one open period, or the first open date given.</summary>
        private class Accounting : IAccountingService
        {
            /// <summary>
            /// Returned by GetPeriodAt for any company and date.
            /// </summary>
            public IAccountingPeriod Period;
            /// <summary>
            /// Returned by GetFirstOpenAccountingPeriod for any company and date: the date an entry
            /// moves to and the error kind that comes with it.
            /// </summary>
            public Tuple<DateTime, NextOpenFollowingPeriodError> FirstOpen;

            public IAccountingPeriod GetPeriodAt(string companyCode, DateTime date) => Period;

            public Tuple<DateTime, NextOpenFollowingPeriodError> GetFirstOpenAccountingPeriod(string companyCode, DateTime date) => FirstOpen;
        }

        /// <summary>The entries window opens with its presenter and lists the entries; creating invoices for a company makes their entries.</summary>
        [Fact]
        public void EntriesWindowListsTheEntriesOfTheInvoicesItCreates()
        {
            using (var form = new EInvoicingEntriesForm(new List<EInvoicingCompany> { company }, CustomerOrAccountingFirm.Customer))
            {
                form.Show();
                Application.DoEvents();
                var grid = Find<DataGridView>(form, "entriesGrid");
                // The window starts empty because this test creates no invoices before opening it.
                Assert.Equal(0, grid.Rows.Count);

                // Two dialogs are expected. The first gets only its default button; the second is
                // filled as the invoice creation dialog, with start and end pickers and a count
                // per month.
                Answer(null, dialog =>
                {
                    var pickers = All(dialog).OfType<DateTimePicker>().ToList();
                    // The span covers two calendar months at two invoices each.
                    pickers[0].Value = new DateTime(2026, 1, 1);
                    pickers[1].Value = new DateTime(2026, 2, 15);
                    All(dialog).OfType<NumericUpDown>().Single().Value = 2;
                });
                Button(form, "createInvoicesButton").PerformClick();
                Application.DoEvents();

                // Two months at two invoices each gives four invoices, and four entries of three
                // lines give twelve rows.
                Assert.Equal(4, service.InvoicesRepository.GetInvoicesForCompaniesByInstitutionId(new List<Guid> { company.InstitutionId }, false).Count);
                Assert.Equal(12, grid.Rows.Count);
                // Newly created entries all show as Rejected.
                Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("Rejected", ((System.Data.DataRowView)r.DataBoundItem)["Status"]));
                Close(form);
            }
        }

        /// <summary>An entry whose HT account is typed in becomes valid, then is recorded; the filters then show it as recorded only.</summary>
        [Fact]
        public void AnEntryGivenItsAccountIsRecorded()
        {
            var ids = TwoInvoicesWithEntries();
            using (var form = new EInvoicingEntriesForm(new List<EInvoicingCompany> { company }, CustomerOrAccountingFirm.Customer))
            {
                form.Show();
                Application.DoEvents();
                var grid = Find<DataGridView>(form, "entriesGrid");
                // Takes the first HT line, the line whose account is typed in.
                int row = grid.Rows.Cast<DataGridViewRow>().First(r => (string)((System.Data.DataRowView)r.DataBoundItem)["LineType"] == "HT").Index;
                string invoiceId = (string)((System.Data.DataRowView)grid.Rows[row].DataBoundItem)["InvoiceId"];
                // Editing through the cell's editing control and EndEdit commits the value as
                // typing would.
                grid.CurrentCell = grid["AccountCode", row];
                grid.BeginEdit(false);
                grid.EditingControl.Text = "706000";
                grid.EndEdit();
                Application.DoEvents();
                Application.DoEvents();

                // Read back from the service: typing the account saved it and made the entry
                // Accepted.
                var entry = service.GetInvoiceEntriesForCompaniesByInstitutionId(new List<Company> { Company }, null).Single(e => e.InvoiceId == invoiceId);
                Assert.Equal(InvoiceEntryStatus.Accepted, entry.Status);
                Assert.Equal("Accepted", ((System.Data.DataRowView)grid.Rows[row].DataBoundItem)["Status"]);

                // Selecting one cell of the row gives the record button something to act on; it
                // must be enabled before the click.
                grid.ClearSelection();
                grid.CurrentCell = grid["Label", row];
                grid[grid.CurrentCell.ColumnIndex, row].Selected = true;
                Assert.True(Button(form, "recordButton").Enabled);
                // The cast is needed because a bare null would bind to the params array itself
                // rather than to one null action.
                Answer((Action<Form>)null);
                Button(form, "recordButton").PerformClick();
                Application.DoEvents();

                entry = service.GetInvoiceEntriesForCompaniesByInstitutionId(new List<Company> { Company }, null).Single(e => e.InvoiceId == invoiceId);
                Assert.Equal(InvoiceEntryStatus.Recorded, entry.Status);
                // The errors filter then hides the recorded entry and leaves the other entry's
                // three lines.
                Button(form, "errorButton").PerformClick();
                Application.DoEvents();
                Assert.Equal(3, grid.Rows.Count);
                Assert.NotEqual(invoiceId, ((System.Data.DataRowView)grid.Rows[0].DataBoundItem)["InvoiceId"]);
                Close(form);
            }
        }

        /// <summary>A line is added to an entry after the current one; the entry's only TTC line cannot be removed.</summary>
        [Fact]
        public void LinesAreAddedAndTheLastTtcLineIsKept()
        {
            TwoInvoicesWithEntries();
            using (var form = new EInvoicingEntriesForm(new List<EInvoicingCompany> { company }, CustomerOrAccountingFirm.Customer))
            {
                form.Show();
                Application.DoEvents();
                var grid = Find<DataGridView>(form, "entriesGrid");
                // With row 1 current, the new line goes right after it.
                grid.CurrentCell = grid["Label", 1];
                // The add-line dialog's first text box takes the account and the second the
                // amount.
                Answer(dialog =>
                {
                    var boxes = All(dialog).OfType<TextBox>().ToList();
                    boxes[0].Text = "706100";
                    boxes[1].Text = "10";
                });
                Button(form, "addLineButton").PerformClick();
                Application.DoEvents();
                // Six rows plus the added line gives seven; the new line sits at index 2 and
                // becomes current.
                Assert.Equal(7, grid.Rows.Count);
                var added = (System.Data.DataRowView)grid.Rows[2].DataBoundItem;
                Assert.Equal("706100", added["AccountCode"]);
                Assert.Equal(10m, added["Credit"]);
                Assert.Equal(2, grid.CurrentCell.RowIndex);

                // Row 0 is the first entry's only TTC line, so removing it after confirmation
                // leaves seven rows with row 0 still TTC.
                grid.CurrentCell = grid["Label", 0];
                Answer((Action<Form>)null);
                Button(form, "removeLineButton").PerformClick();
                Application.DoEvents();
                Assert.Equal(7, grid.Rows.Count);
                Assert.Equal("TTC", ((System.Data.DataRowView)grid.Rows[0].DataBoundItem)["LineType"]);
                Close(form);
            }
        }

        /// <summary>The side panel folds and unfolds, the view is restored, the settings are shown, and the company filter comes back to every company.</summary>
        [Fact]
        public void SidePanelTogglesAndCompanyFilterResets()
        {
            TwoInvoicesWithEntries();
            using (var form = new EInvoicingEntriesForm(new List<EInvoicingCompany> { company }, CustomerOrAccountingFirm.Customer))
            {
                form.Show();
                Application.DoEvents();
                var split = Find<SplitContainer>(form, "splitContainer");
                // Each click flips the left panel.
                Button(form, "toggleLeftPanelButton").PerformClick();
                Assert.True(split.Panel1Collapsed);
                Button(form, "toggleLeftPanelButton").PerformClick();
                Assert.False(split.Panel1Collapsed);

                // Folded once more so that the reset can be seen to unfold it.
                Button(form, "toggleLeftPanelButton").PerformClick();
                Button(form, "resetViewButton").PerformClick();
                Assert.False(split.Panel1Collapsed);
                string settings = null;
                // The settings window is modal; only its title is read before its default button
                // closes it.
                Answer(d => settings = d.Text);
                Button(form, "settingsButton").PerformClick();
                Assert.Equal("Paramétrage", settings);

                var companies = Find<CheckedListBox>(form, "companiesList");
                // Unchecking the only company leaves no entries; the reset checks every company
                // again and the six rows return.
                companies.SetItemChecked(0, false);
                Application.DoEvents();
                Assert.Equal(0, Find<DataGridView>(form, "entriesGrid").Rows.Count);
                Button(form, "resetCompaniesButton").PerformClick();
                Application.DoEvents();
                Assert.Equal(6, Find<DataGridView>(form, "entriesGrid").Rows.Count);
                Close(form);
            }
        }

        /// <summary>An account asked for from an entry line is created in the period (numeric code within its length) and becomes the line's account.</summary>
        [Fact]
        public void AccountCreatedFromALineBecomesItsAccount()
        {
            var id = TwoInvoicesWithEntries()[0];
            var created = new List<string>();
            // The created account answers its code and label, and every other member returns null.
            var account = new HostObject<IAccountingAccount>((name, args) =>
                name == "get_Code" ? "70610000" : name == "GetStringValue" ? null : name == "get_Label" ? "Ventes" : (object)null);
            // The period reports eight-digit account codes and refuses alphanumeric creation; each
            // CreateAccount call is logged as code and label.
            var period = new HostObject<IAccountingPeriod>((name, args) =>
            {
                switch (name)
                {
                    case "GetAccountCodeLength": return 8;
                    case "GetAlphanumericAccountCreation": return false;
                    case "CreateAccount": created.Add((string)args[0] + " " + args[1]); return account.Object;
                    case "get_IsReadOnly": case "get_IsLocked": return false;
                    default: return null;
                }
            });
            // Every period lookup returns this proxy.
            service.AccountingService = new Accounting { Period = period.Object };
            using (var form = new EInvoicingEntriesForm(new List<EInvoicingCompany> { company }, CustomerOrAccountingFirm.Customer))
            {
                form.Show();
                Application.DoEvents();
                var grid = Find<DataGridView>(form, "entriesGrid");
                grid.CurrentCell = grid["Label", 1];
                // Three dialogs are expected. The first attempt types a code containing a letter,
                // the second dialog gets its default button, and the second attempt types an
                // eight-digit code.
                Answer(d => { var boxes = All(d).OfType<TextBox>().ToList(); boxes[0].Text = "7061A"; boxes[1].Text = "Ventes"; },
                    null,
                    d => { var boxes = All(d).OfType<TextBox>().ToList(); boxes[0].Text = "70610000"; boxes[1].Text = "Ventes"; });
                Menu(form, "Créer un compte...");
                // The code with a letter creates nothing, because the period refuses alphanumeric
                // codes.
                Assert.Empty(created);
                Menu(form, "Créer un compte...");
                Application.DoEvents();
                // Only the second attempt reached CreateAccount, and the returned account is set
                // on the first entry's HT line in the service and in row 1 of the grid.
                Assert.Equal(new[] { "70610000 Ventes" }, created);
                Assert.Equal("70610000", Entry(id).Lines.Single(l => l.Type == InvoiceEntryLineType.HT).AccountCode);
                Assert.Equal("70610000", Row(grid, 1)["AccountCode"]);
                Close(form);
            }
        }

        /// <summary>An entry in a locked period moves to the first open day after it, with a comment, and its invoice too.</summary>
        [Fact]
        public void EntryInALockedPeriodMovesToTheFirstOpenDay()
        {
            var id = TwoInvoicesWithEntries()[0];
            // Every first-open lookup answers with this date and the locked-period error kind.
            service.AccountingService = new Accounting { FirstOpen = Tuple.Create(new DateTime(2026, 4, 1), NextOpenFollowingPeriodError.LockedOpenedPeriodInCurrentProfile) };
            using (var form = new EInvoicingEntriesForm(new List<EInvoicingCompany> { company }, CustomerOrAccountingFirm.Customer))
            {
                form.Show();
                Application.DoEvents();
                var grid = Find<DataGridView>(form, "entriesGrid");
                grid.CurrentCell = grid["Label", 0];
                Menu(form, "Reporter sur la période ouverte");
                Application.DoEvents();
                // Both the entry and its invoice take the first open date, and the entry gets a
                // comment.
                Assert.Equal(new DateTime(2026, 4, 1), Entry(id).Date);
                Assert.StartsWith("La période correspondant", Entry(id).Comment);
                Assert.Equal(new DateTime(2026, 4, 1), service.InvoicesRepository.GetInvoiceById(id).Date);
                Close(form);
            }
        }

        /// <summary>An entry's account recorded as the model of its third party updates that third party's other entries.</summary>
        [Fact]
        public void EntryModelAppliesToTheThirdPartysOtherEntries()
        {
            // Two months at three invoices each gives six invoices; the first and sixth share a
            // third party, as asserted next.
            var ids = service.CreateInvoicesForCompany(Company, new CreateInvoicesParameters { StartDate = new DateTime(2026, 3, 1), EndDate = new DateTime(2026, 4, 30), InvoicesPerMonth = 3 });
            service.CreateInvoiceEntriesForCompanies(new List<Company> { Company }, ids);
            Assert.Equal(Entry(ids[0]).ThirdPartyName, Entry(ids[5]).ThirdPartyName);
            // Gives the line with id 2 of the first entry the account that the model should
            // spread.
            service.UpdateInvoiceEntryForCompany(Company, ids[0], Entry(ids[0]).Date, "2", "AccountCode", "706200");
            using (var form = new EInvoicingEntriesForm(new List<EInvoicingCompany> { company }, CustomerOrAccountingFirm.Customer))
            {
                form.Show();
                Application.DoEvents();
                var grid = Find<DataGridView>(form, "entriesGrid");
                grid.CurrentCell = grid["Label", 1];
                // Saving the model from row 1 brings up two dialogs, and both get their default
                // buttons.
                Answer(null, null);
                Menu(form, "Enregistrer le modèle");
                Application.DoEvents();
                // The sixth entry takes the account and becomes Accepted, while the second entry's
                // HT account stays empty.
                Assert.Equal("706200", Entry(ids[5]).Lines.Single(l => l.Type == InvoiceEntryLineType.HT).AccountCode);
                Assert.Equal(InvoiceEntryStatus.Accepted, Entry(ids[5]).Status);
                Assert.Null(Entry(ids[1]).Lines.Single(l => l.Type == InvoiceEntryLineType.HT).AccountCode);
                Close(form);
            }
        }

        /// <summary>Updating the selected entries builds them again from their invoices and the third parties' models.</summary>
        [Fact]
        public void UpdatingSelectedEntriesRebuildsThem()
        {
            var id = TwoInvoicesWithEntries()[0];
            // Changes the label of line id 1 so that a rebuild can be seen to replace it.
            service.UpdateInvoiceEntryForCompany(Company, id, Entry(id).Date, "1", "Label", "changé");
            using (var form = new EInvoicingEntriesForm(new List<EInvoicingCompany> { company }, CustomerOrAccountingFirm.Customer))
            {
                form.Show();
                Application.DoEvents();
                var grid = Find<DataGridView>(form, "entriesGrid");
                // Only a cell of the first row is selected, so the command acts on the first
                // entry.
                grid.ClearSelection();
                grid.CurrentCell = grid["Label", 0];
                grid.CurrentCell.Selected = true;
                Assert.True(Button(form, "createEntryButton").Enabled);
                Answer((Action<Form>)null);
                Button(form, "createEntryButton").PerformClick();
                Application.DoEvents();
                // The rebuilt label differs from the edited one both in the service and in the
                // grid.
                Assert.NotEqual("changé", Entry(id).Lines[0].Label);
                Assert.NotEqual("changé", Row(grid, 0)["Label"]);
                Close(form);
            }
        }

        /// <summary>The alerts of the current entry open from the grid's menu.</summary>
        [Fact]
        public void AlertsOpenFromTheEntry()
        {
            TwoInvoicesWithEntries();
            using (var form = new EInvoicingEntriesForm(new List<EInvoicingCompany> { company }, CustomerOrAccountingFirm.Customer))
            {
                form.Show();
                Application.DoEvents();
                Find<DataGridView>(form, "entriesGrid").CurrentCell = Find<DataGridView>(form, "entriesGrid")["Label", 0];
                string title = null;
                // Captures the alerts window's title; its default button then closes it.
                Answer(d => title = d.Text);
                Menu(form, "Alertes et erreurs...");
                Assert.Contains("alertes et erreurs", title);
                Close(form);
            }
        }

        /// <summary>
        /// The invoice files of a folder chosen from the entries window are taken in (CalneLia.Tools.Invoice.Model's integration) and filed away;
        /// an invoice sold or bought by a company of the site (its SIREN or SIRET) gets its entry, listed and built again
        /// from the window; one of no company stays unattached, and its log says so.
        /// </summary>
        [Fact]
        public void InvoiceFilesOfAFolderAreTakenIn()
        {
            // A files group whose file C1 has a SIRET and the company's institution id is added to
            // the site, so an invoice naming that SIRET can be matched to the company.
            var groupe = new CalneLia.Kernel.Model.Dossier.GroupeDeDossiers { Code = "G1", Nom = "Groupe 1", Repertoire = Path.Combine(site, "dossiers") };
            var dossier = groupe.AjouterDossierDeNom_("C1");
            dossier.Repertoire = Path.Combine(site, "dossiers", "C1");
            dossier.Siret_("12345678900011");
            dossier.Valeurs["idEtablissement"] = company.InstitutionId.ToString();
            SiteCoala.siteCoalaClass._LeSite().GroupesDossiers.Add(groupe);
            var input = Path.Combine(site, "entrants");
            Directory.CreateDirectory(input);
            // The sample CII invoice gets a tax block after its currency code: VAT of 120.00 on a
            // base of 600.00 at 20 percent.
            var cii = Tests.InvoiceModel.Samples.Cii.Replace("<ram:InvoiceCurrencyCode>EUR</ram:InvoiceCurrencyCode>", "<ram:InvoiceCurrencyCode>EUR</ram:InvoiceCurrencyCode><ram:ApplicableTradeTax>"
                + "<ram:CalculatedAmount>120.00</ram:CalculatedAmount><ram:BasisAmount>600.00</ram:BasisAmount><ram:CategoryCode>S</ram:CategoryCode><ram:RateApplicablePercent>20</ram:RateApplicablePercent></ram:ApplicableTradeTax>");
            File.WriteAllText(Path.Combine(input, "a.xml"), cii);
            // b.xml gets its own reference, replaces the value 123456789 throughout, and gives its
            // buyer a global id equal to the file's SIRET. c.xml only changes the reference and
            // that value, so nothing ties it to a company.
            File.WriteAllText(Path.Combine(input, "b.xml"), cii.Replace("FA-CII-1", "FA-CII-2").Replace("123456789", "999888777").Replace("<ram:Name>Client Dupont</ram:Name>", "<ram:Name>Client Dupont</ram:Name><ram:GlobalID schemeID=\"0009\">12345678900011</ram:GlobalID>"));
            File.WriteAllText(Path.Combine(input, "c.xml"), cii.Replace("FA-CII-1", "FA-CII-3").Replace("123456789", "999888777"));
            // Points the database directory at the site, under which the import's processed logs
            // are read below.
            SiteCoala.siteCoalaClass._LeSite().Database.Directory = new DirectoryInfo(site);
            using (var form = new EInvoicingEntriesForm(new List<EInvoicingCompany> { company }, CustomerOrAccountingFirm.Customer))
            {
                form.Show();
                Application.DoEvents();
                var messages = new StringWriter();
                // Console.Error is redirected to capture the import's messages and restored right
                // after.
                var stdErr = Console.Error;
                Console.SetError(messages);
                // The first dialog is the folder browser: its folder is set and its default button
                // pressed. The second dialog gets only its default button.
                Answer(d =>
                {
                    // The folder is given to the dialog as a click in its tree would (Mono's folder browser).
                    var tree = All(d).Single(c => c.GetType().Name == "FolderBrowserTreeView");
                    // The tree's private parentDialog field holds the browser, whose private
                    // selectedPath is set to the input folder.
                    var browser = (FolderBrowserDialog)tree.GetType().GetField("parentDialog", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(tree);
                    typeof(FolderBrowserDialog).GetField("selectedPath", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(browser, input);
                }, null);
                Button(form, "integrateButton").PerformClick();
                Application.DoEvents();
                Console.SetError(stdErr);
                // All three files are imported and then moved out of the input folder.
                Assert.Contains("3 facture(s) externe(s) importée(s).", messages.ToString());
                Assert.Empty(Directory.GetFiles(input));
                // The call with an empty id list and true must return exactly one invoice, the one
                // from c.xml.
                var unattached = service.InvoicesRepository.GetInvoicesForCompaniesByInstitutionId(new List<Guid>(), true).Single();
                Assert.Equal("FA-CII-3", unattached.Reference);
                Assert.Contains("rattachée à aucun dossier", File.ReadAllText(Path.Combine(site, "local", "bases", "factures", "imports", "Traites", "c.log")));

                var grid = Find<DataGridView>(form, "entriesGrid");
                var rows = grid.Rows.Cast<DataGridViewRow>().Select(r => (System.Data.DataRowView)r.DataBoundItem).ToList();
                // Sorted so the grid order does not matter: the two attached invoices give six
                // lines, two of them without an account.
                Assert.Equal(new[] { "", "", "401000", "411000", "445660", "445710" }, rows.Select(r => r["AccountCode"] as string ?? "").OrderBy(a => a));
                // The purchase entry is found by its 401000 line, and rebuilding it must keep that
                // account.
                int purchase = rows.FindIndex(r => r["AccountCode"] as string == "401000");
                grid.ClearSelection();
                grid.CurrentCell = grid["Label", purchase];
                grid.CurrentCell.Selected = true;
                Answer((Action<Form>)null);
                Console.SetError(messages);
                Button(form, "createEntryButton").PerformClick();
                Application.DoEvents();
                Console.SetError(stdErr);
                Assert.Contains("Ecriture(s) créée(s) avec succès", messages.ToString());
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => ((System.Data.DataRowView)r.DataBoundItem)["AccountCode"] as string == "401000");
                Close(form);
            }
        }

        /// <summary>The invoices window lists the company's invoices, edits one, deletes one with its entry, and opens the entries window.</summary>
        [Fact]
        public void InvoicesWindowEditsAndDeletesInvoices()
        {
            var ids = TwoInvoicesWithEntries();
            using (var form = new EInvoicingForm(new List<EInvoicingCompany> { company }))
            {
                form.Show();
                Application.DoEvents();
                var grid = Find<DataGridView>(form, "invoicesGrid");
                // One row for each invoice.
                Assert.Equal(2, grid.Rows.Count);

                // Column 1 holds the invoice id.
                grid.CurrentCell = grid[1, 0];
                var id = (string)grid.CurrentRow.Cells[1].Value;
                // The edit dialog's first text box is the reference.
                Answer(dialog => All(dialog).OfType<TextBox>().First().Text = "REF-1");
                Button(form, "editButton").PerformClick();
                Application.DoEvents();
                Assert.Equal("REF-1", service.InvoicesRepository.GetInvoiceById(id).Reference);

                // The delete confirmation gets its default button; the invoice and its entry both
                // go.
                Answer((Action<Form>)null);
                Button(form, "deleteButton").PerformClick();
                Application.DoEvents();
                Assert.Null(service.InvoicesRepository.GetInvoiceById(id));
                Assert.DoesNotContain(service.GetInvoiceEntriesForCompaniesByInstitutionId(new List<Company> { Company }, null), e => e.InvoiceId == id);
                // The grid drops the deleted row only after a reload.
                Button(form, "reloadButton").PerformClick();
                Assert.Equal(1, grid.Rows.Count);

                // The entries window opens without blocking and shows the remaining invoice's
                // three lines; Close then shuts it along with the invoices window.
                Button(form, "entriesButton").PerformClick();
                Application.DoEvents();
                var entries = Application.OpenForms.OfType<EInvoicingEntriesForm>().Single();
                Assert.Equal(3, Find<DataGridView>(entries, "entriesGrid").Rows.Count);
                Close(form);
            }
        }

        /// <summary>The viewer shows the invoice's rebuilt document, switches to the original one and saves it as a PDF.</summary>
        [Fact]
        public void ViewerShowsTheInvoiceDocument()
        {
            var id = TwoInvoicesWithEntries()[0];
            using (var form = new InvoiceViewerForm(id))
            {
                form.Show();
                Application.DoEvents();
                // The rebuilt document is rendered, starting on page 1.
                Assert.NotNull(form.Document);
                Assert.Equal(1, form.PageNumber);
                Assert.NotNull(Find<PictureBox>(form, "renderedDocPictureBox").Image);
                var viewFile = Button(form, "displayFilePdfToolStripButton");
                Assert.False(viewFile.Checked);
                // Switching to the original file is also stored as a setting in the service.
                viewFile.PerformClick();
                Assert.True(form.OriginalInvoiceView);
                Assert.True(service.GetAssetOriginalInvoiceViewSettings());
                Assert.True(viewFile.Checked);

                var pdf = Path.Combine(site, "facture.pdf");
                // In the first dialog, the file-name combo showing Facture is set to the target
                // path; the second dialog is refused with No.
                Answer(d => All(d).OfType<ComboBox>().Single(c => c.Text == "Facture").Text = pdf, d => d.DialogResult = DialogResult.No);
                Button(form, "saveAsToolStripButton").PerformClick();
                // A PDF file starts with the %PDF- header.
                Assert.StartsWith("%PDF-", File.ReadAllText(pdf));
                Close(form);
            }
        }

        /// <summary>The alerts window shows an entry's errors and alerts; the approvals given are kept on OK.</summary>
        [Fact]
        public void AlertsWindowKeepsTheApprovals()
        {
            var id = TwoInvoicesWithEntries()[0];
            // The test expects this change to leave the entry with two alert controls, one of them
            // checkable.
            service.UpdateInvoiceEntryForCompany(Company, id, new DateTime(2026, 3, 1), null, "Type", "Undefined");
            var date = service.GetInvoiceEntriesForCompaniesByInstitutionId(new List<Company> { Company }, null).Single(e => e.InvoiceId == id).Date;
            int shown = 0;
            // The window is shown with ShowDialog, so Answer is armed first; its action ticks the
            // single checkable alert before OK is pressed.
            using (var form = new EInvoicingEntryAlertsForm(Company, id, date, 0))
            {
                Answer(dialog =>
                {
                    var alerts = All(dialog).OfType<CalneLia.MireVan.Controls.EInvoicing.EInvoicingEntryAlertControl>().ToList();
                    shown = alerts.Count;
                    alerts.Single(a => a.Checkable).Checked = true;
                });
                Assert.Equal(DialogResult.OK, form.ShowDialog());
            }
            // Checked after disposal: two alerts were shown, and the approval of the Alert type
            // was saved.
            Assert.Equal(2, shown);
            var entry = service.GetInvoiceEntriesForCompaniesByInstitutionId(new List<Company> { Company }, null).Single(e => e.InvoiceId == id);
            Assert.True(entry.Alerts.Single(a => a.Type == InvoiceEntryErrorType.Alert).Checked);
        }
    }
}
