/*
 * Tests GED templates on a site whose only local template, base, holds Comptabilite/Factures and
 * whose company list names C1. The tests cover the new-template dialog's name checks, saving a
 * template into its folders and the company's doc folder, and creating and deleting templates and
 * items. A last test cuts and pastes a folder into its own sub-folder. The commands open modal
 * dialogs, so Answer must be called before the command runs. A Forms timer then finds each dialog
 * and clicks it from inside the dialog's own message loop.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalneLia.MireVan.Commands.Ged;
using CalneLia.MireVan.Forms.Ged;
using CalneLia.MireVan.Services;
using CalneLia.MireVan.Services.Models;
using Xunit;

namespace Tests.MireVan.Ged
{
    [Collection("WinForms")]
    public class GedTemplatesTests
    {
        /// <summary>Answers the next modal dialogs in turn: types the text (if any) and presses OK / Yes.</summary>
        internal static void Answer(params string[] texts)
        {
            // Each new dialog consumes one answer in order; a null answer leaves the text box
            // unchanged and only presses a button.
            var answers = new Queue<string>(texts);
            Form answered = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The last visible modal form is taken as the dialog now waiting for an answer.
                var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                // Remembering the answered dialog keeps later ticks from answering it twice while
                // its click is still pending.
                if (dialog == null || dialog == answered) return;
                answered = dialog;
                var text = answers.Dequeue();
                // The timer stops once the last answer is taken, so a dialog that opens after that
                // is left alone.
                if (answers.Count == 0) timer.Stop();
                var box = dialog.Controls.OfType<TextBox>().FirstOrDefault();
                if (box != null && text != null) box.Text = text;
                // Buttons are searched on the dialog and one level of child controls, so buttons
                // inside a panel are found.
                var buttons = dialog.Controls.OfType<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>())).OfType<Button>().Where(b => b.Visible).ToList();
                // An OK or Yes button is preferred; otherwise the first visible one is used, and
                // First throws if none is visible.
                var button = buttons.FirstOrDefault(b => b.DialogResult == DialogResult.OK || b.DialogResult == DialogResult.Yes) ?? buttons.First();
                // Clicked after this tick returns, so the timer still ticks while the click opens another dialog.
                dialog.BeginInvoke(new System.Action(button.PerformClick));
            };
            timer.Start();
        }

        private static (string site, GedTemplatesManager manager) Site()
        {
            var site = SiteFixture.Create();
            Directory.CreateDirectory(Path.Combine(site, "modeles", "ged", "base", "Comptabilite", "Factures"));
            // Writing C1 in dossiers.txt links the base template to the company that the save test
            // later checks.
            File.WriteAllText(Path.Combine(site, "modeles", "ged", "base", "dossiers.txt"), "C1\n");
            return (site, new GedTemplatesManager(null, null, null));
        }

        /// <summary>The new-template dialog, with its presenter, keeps itself open on a used or invalid name.</summary>
        [Fact]
        public void NewTemplateDialogRefusesUsedAndInvalidNames()
        {
            var (site, manager) = Site();
            using (var dialog = new NewGedTemplateDialog())
            {
                dialog.SetPresenter(new NewGedTemplatePresenter(dialog, manager));
                dialog.Show();
                Assert.Equal("base", dialog.BaseTemplate.Name);
                var name = dialog.Controls.OfType<TextBox>().Single();
                // BASE differs from the existing base only by case, Bi/lan holds a slash, and the
                // last name is empty. Each one must leave DialogResult at None.
                foreach (var refused in new[] { "BASE", "Bi/lan", "" })
                {
                    name.Text = refused;
                    // Each refused name is expected to show a modal message, which is answered
                    // with its default button.
                    Answer((string)null);
                    dialog.Button2.PerformClick();
                    Assert.Equal(DialogResult.None, dialog.DialogResult);
                }
                name.Text = "Bilan 2026";
                dialog.Button2.PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Equal("Bilan 2026", dialog.TemplateName);
                dialog.Close();
            }
        }

        [Fact]
        public void SavingATemplateWritesItsFoldersAndAppliesItToItsCompanies()
        {
            var (site, manager) = Site();
            var template = manager.GetLocalTemplates().Single();
            template.Root.Add(new GedTemplateItem(template, "Banque"));
            template.Root.Items.Single(i => i.Text == "Comptabilite").Remove(template.FindItem(new List<string> { "base", "Comptabilite", "Factures" }));
            Assert.True(template.IsDirty);

            var command = new SaveGedTemplateCommand(new GedTemplatesDialogBoxDisplayService(manager), manager) { Template = template };
            // Saving is expected to show two dialogs, and both are accepted.
            Answer(null, null);
            command.Execute();

            Assert.False(template.IsDirty);
            Assert.True(Directory.Exists(Path.Combine(site, "modeles", "ged", "base", "Banque")));
            Assert.False(Directory.Exists(Path.Combine(site, "modeles", "ged", "base", "Comptabilite", "Factures")));
            Assert.True(Directory.Exists(Path.Combine(site, "dossiers", "C1", "doc", "Banque")));
            // After the save, the company's Comptabilite folder is still expected to exist.
            Assert.True(Directory.Exists(Path.Combine(site, "dossiers", "C1", "doc", "Comptabilite")));
        }

        [Fact]
        public void TemplatesAndTheirFoldersAreCreatedAndDeleted()
        {
            var (site, manager) = Site();
            var dialogs = new GedTemplatesDialogBoxDisplayService(manager);
            GedTemplate created = null;
            System.Action<CalneLia.MireVan.Events.Ged.GedTemplateCreatedMessage> onCreated = m => created = m.Template;
            // The aggregator Instance is shared, so the handler is unsubscribed right after the
            // command to keep it out of other tests.
            CalneLia.MireVan.Events.EventAggregator.Instance.Subscribe(onCreated);

            // The name Bilan is typed into the new-template dialog that the create command opens.
            Answer("Bilan");
            new CreateGedTemplateCommand(dialogs, manager).Execute();
            CalneLia.MireVan.Events.EventAggregator.Instance.Unsubscribe(onCreated);
            Assert.Equal("Bilan", created.Name);
            // The new template copies the structure of base, as its Comptabilite/Factures folder
            // shows.
            Assert.True(Directory.Exists(Path.Combine(site, "modeles", "ged", "Bilan", "Comptabilite", "Factures")));

            var add = new CreateGedTemplateItemCommand { TemplateItem = created.Root };
            add.Execute();
            add.Execute();
            // Each added folder takes the next free default name, so the second add gets the
            // suffix (1).
            Assert.Equal(new[] { "Comptabilite", "Nouveau répertoire", "Nouveau répertoire (1)" }, created.Root.Items.Select(i => i.Text));
            new DeleteGedTemplateItemCommand { TemplateItem = created.Root.Items[1] }.Execute();
            // Deleting the first new folder does not rename the second, which keeps its (1)
            // suffix.
            Assert.Equal(new[] { "Comptabilite", "Nouveau répertoire (1)" }, created.Root.Items.Select(i => i.Text));
            Assert.True(created.IsDirty);

            Answer((string)null);
            // The delete command is expected to show one confirmation, which is accepted.
            new DeleteGedTemplateCommand(dialogs, manager) { Template = created }.Execute();
            Assert.False(Directory.Exists(Path.Combine(site, "modeles", "ged", "Bilan")));
            Assert.Equal(new[] { "base" }, manager.GetLocalTemplates().Select(t => t.Name));
        }

        /// <summary>A folder cut and pasted into its own sub-folder stays where it was, with its sub-folder.</summary>
        [Fact]
        public void AFolderCutIntoItsOwnSubFolderStaysInPlace()
        {
            var (_, manager) = Site();
            var template = manager.GetLocalTemplates().Single();
            var accounting = template.Root.Items.Single(i => i.Text == "Comptabilite");
            new CutGedTemplateItemCommand { TemplateItem = accounting }.Execute();
            new PasteGedTemplateItemCommand { TemplateItem = accounting.Items.Single() }.Execute();
            // Pasting a cut folder into its own child leaves it as the root's only item.
            Assert.Same(accounting, template.Root.Items.Single());
            Assert.Equal("Factures", accounting.Items.Single().Text);
            // Factures has no sub-folders, so its Items is null rather than an empty list.
            Assert.Null(accounting.Items.Single().Items);
        }
    }
}
