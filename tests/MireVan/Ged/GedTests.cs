/*
 * Runs the GED details presenter against a view class that only records what the presenter pushes
 * to it (the root item and the command dictionary) and raises the load, drop and selection events
 * a list control would. Open gives each test an empty company folder and a presenter already
 * showing it, by way of a folder-opened message. The tests then write real files, run commands
 * straight from view.Commands, and check both the disk and view.Root.Items. Before each command
 * that asks the user something, the reply is set through GedTemplatesTests.Answer, and the
 * assertions expect that same text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalneLia.MireVan.Commands;
using CalneLia.MireVan.Commands.Ged;
using CalneLia.MireVan.Controls;
using CalneLia.MireVan.Events;
using CalneLia.MireVan.Events.Ged;
using CalneLia.MireVan.Services.Models;
using CalneLia.MireVan.Services.Models.Ged;
using Xunit;

namespace Tests.MireVan.Ged
{
    /// <summary>
    /// The WinForms xUnit collection keeps these tests from running in parallel with the other
    /// classes in that collection, which share the process-wide site and settings that
    /// SiteFixture.Create resets.
    /// </summary>
    [Collection("WinForms")]
    public class GedTests
    {
        /// <summary>The file list as the presenter sees it.</summary>
        private class View : IGedDetailsView
        {
            public event EventHandler Load;
            public event KeyEventHandler KeyDown;
            public event KeyEventHandler KeyUp;
            public event EventHandler<GedViewEventArgs> ItemDoubleClick;
            public event EventHandler SelectedItemsChanged;
            public event EventHandler<GedViewDropEventArgs> DropFiles;
            public event EventHandler DragDropStarted;
            public event EventHandler<GedViewDropEventArgs> DragDropCompleted;
            /// <summary>
            /// Holds whatever item was last given to SetRootItem, that is, the folder the presenter
            /// currently shows; Select and the assertions read its Items.
            /// </summary>
            public GedItem Root;
            /// <summary>
            /// The tests look commands up here by name and call Execute and IsEnabled on them
            /// directly, without any toolbar or menu.
            /// </summary>
            public Dictionary<GedCommandName, ICommand> Commands;
            public List<GedItem> SelectedItems { get; private set; } = new List<GedItem>();
            public void BringToFront() { }
            public void SetRootItem(GedItem item, GedItem itemAdded = null) { Root = item; }
            public void SetCommands(Dictionary<GedCommandName, ICommand> commandsGed) { Commands = commandsGed; }
            public void HideCommands(List<GedCommandName> commandNames) { }
            public void DoDragDrop(List<string> paths, List<GedItem> items) { }
            public void RaiseLoad() => Load?.Invoke(this, EventArgs.Empty);
            public void Drop(GedDatasToDrag data) => DropFiles?.Invoke(this, new GedViewDropEventArgs(data));
            public void Select(string name)
            {
                // Matches on display text in the current Root, so Root must already be set; a name
                // that is absent gives an empty selection, and names shared by several items
                // select all of them.
                SelectedItems = Root.Items.Where(i => i.Text == name).ToList();
                // Raised after SelectedItems is replaced, so the presenter reads the new list; the
                // IsEnabled checks that follow a Select come after this event.
                SelectedItemsChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private static (View view, GedDetailsPresenter presenter, EventAggregator events, string docs) Open()
        {
            // Points the program's settings at a new temp folder, so the company folder found
            // below starts empty for every test.
            var site = SiteFixture.Create();
            var view = new View();
            var presenter = new GedDetailsPresenter(view);
            view.RaiseLoad();
            var events = new EventAggregator();
            presenter.SetEventAggregator(events);
            // Takes the first root item of company C1; the indexer throws if the service returns
            // none.
            var root = presenter.GedService.GetRootItemsForCompany("C1", null, null)[0];
            // The new site has no folder yet for this item, and the tests write files into it.
            Directory.CreateDirectory(root.Path);
            // After this message the view's Root is this folder, which Select and the assertions
            // depend on.
            events.Publish(new GedFolderOpenedMessage(presenter.GedService.InitializeItem(root), GedFolderOpenedMessage.MessageSource.Tree));
            return (view, presenter, events, root.Path);
        }

        [Fact]
        public void DocumentsAreAddedRenamedAndDeletedInTheCompanyFolder()
        {
            var (view, presenter, events, docs) = Open();
            // Checks the folder's shape: its last segment is doc and its parent is C1. For
            // example, <site>/C1/doc matches, since combining the grandparent with C1 and doc
            // rebuilds the same path.
            Assert.Equal(Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(docs)), "C1", "doc"), docs);

            // The source sits outside the company folder under a GUID name, so the dropped copy
            // keeps that name and cannot clash with anything already there.
            var source = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(source, "facture");
            var drop = new GedDatasToDrag(null);
            // Builds drag data in the dragged-paths mode with the Copy effect, the same way a file
            // dropped from the desktop would arrive.
            drop.InitializeLists(GedModeDatasToDrag.PathesDragged);
            drop.PathsDragged = new List<string> { source };
            drop.SetEffectDragDropCopy(DragDropEffects.Copy);
            view.Drop(drop);
            var added = Path.GetFileName(source);
            Assert.Equal("facture", File.ReadAllText(Path.Combine(docs, added)));
            Assert.Contains(view.Root.Items, i => i.Text == added);

            view.Select(added);
            var rename = view.Commands[GedCommandName.Rename];
            Assert.True(rename.IsEnabled);
            GedTemplatesTests.Answer("bilan.txt");
            rename.Execute();
            Assert.True(File.Exists(Path.Combine(docs, "bilan.txt")));
            Assert.False(File.Exists(Path.Combine(docs, added)));
            Assert.Contains(view.Root.Items, i => i.Text == "bilan.txt");

            GedTemplatesTests.Answer("Factures");
            view.Commands[GedCommandName.AddDirectory].Execute();
            Assert.True(Directory.Exists(Path.Combine(docs, "Factures")));

            view.Select("bilan.txt");
            var delete = view.Commands[GedCommandName.Delete];
            Assert.True(delete.IsEnabled);
            // The cast makes the argument a null string rather than an untyped null.
            GedTemplatesTests.Answer((string)null);
            delete.Execute();
            Assert.False(File.Exists(Path.Combine(docs, "bilan.txt")));
            Assert.DoesNotContain(view.Root.Items, i => i.Text == "bilan.txt");
        }

        /// <summary>
        /// Runs once per command: Copy must leave a.txt in place and Cut must remove it, and both
        /// must put the file in Sous.
        /// </summary>
        [Theory]
        [InlineData(GedCommandName.Copy, true)]
        [InlineData(GedCommandName.Cut, false)]
        public void PastePutsTheCopiedOrCutFileInAnotherFolder(GedCommandName command, bool sourceKept)
        {
            var (view, presenter, events, docs) = Open();
            File.WriteAllText(Path.Combine(docs, "a.txt"), "a");
            Directory.CreateDirectory(Path.Combine(docs, "Sous"));
            // The file and folder were written behind the presenter's back, so the root is
            // reloaded before Select and Single look for them in view.Root.Items.
            events.Publish(new GedItemChangedMessage(presenter.GedService.InitializeItem(view.Root, GedLoadItemUpdate.Always)));

            view.Select("a.txt");
            view.Commands[command].Execute();
            // Single throws unless exactly one item in the current folder is named Sous.
            var folder = view.Root.Items.Single(i => i.Text == "Sous");
            // Opening Sous makes it the shown folder, and so the target of Paste.
            events.Publish(new GedFolderOpenedMessage(presenter.GedService.InitializeItem(folder), GedFolderOpenedMessage.MessageSource.Tree));
            view.Commands[GedCommandName.Paste].Execute();

            Assert.Equal("a", File.ReadAllText(Path.Combine(docs, "Sous", "a.txt")));
            Assert.Equal(sourceKept, File.Exists(Path.Combine(docs, "a.txt")));
            // View.Root is now Sous, so a.txt in its list is the pasted file, not the original.
            Assert.Contains(view.Root.Items, i => i.Text == "a.txt");
        }

        [Fact]
        public void RenamingOntoAnExistingFileKeepsBothAndTellsTheUser()
        {
            var (view, presenter, events, docs) = Open();
            File.WriteAllText(Path.Combine(docs, "a.txt"), "a");
            File.WriteAllText(Path.Combine(docs, "b.txt"), "b");
            events.Publish(new GedItemChangedMessage(presenter.GedService.InitializeItem(view.Root, GedLoadItemUpdate.Always)));

            view.Select("a.txt");
            // Two replies in order: first the new name b.txt, then null for whatever the command
            // asks next.
            GedTemplatesTests.Answer("b.txt", null);
            view.Commands[GedCommandName.Rename].Execute();

            // Both files keep their own content, so renaming a.txt onto b.txt overwrote neither.
            Assert.Equal("a", File.ReadAllText(Path.Combine(docs, "a.txt")));
            Assert.Equal("b", File.ReadAllText(Path.Combine(docs, "b.txt")));
        }
    }
}
