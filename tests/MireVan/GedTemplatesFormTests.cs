/*
 * Opens the GED templates window on a new site that holds one template folder tree,
 * base/Comptabilite/Factures. The test finds the list, the tree, the context menu items and the
 * save button by their control names. It deletes the Comptabilite node through the menu, saves,
 * and checks that the folder and its Factures child are gone from disk. The Application.DoEvents
 * calls let queued window messages run, so the controls are filled or updated before the test
 * reads them.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalneLia.MireVan.Forms.Ged;
using Xunit;

namespace Tests.MireVan
{
    /// <summary>
    /// Shares the WinForms collection so it does not run in parallel with other tests that drive
    /// forms and the shared site.
    /// </summary>
    [Collection("WinForms")]
    public class GedTemplatesFormTests
    {
        /// <summary>The templates window opens with its presenter on the local templates; a folder deleted and the template saved leaves the disk.</summary>
        [Fact]
        public void TemplateFolderDeletedAndSaved()
        {
            var site = SiteFixture.Create();
            // One template, base, holding one child; so the list must show 1 entry and the tree's
            // first node must be base, with Comptabilite under it.
            Directory.CreateDirectory(Path.Combine(site, "modeles", "ged", "base", "Comptabilite", "Factures"));
            // Mono gives no clipboard data object while the clipboard is empty (the paste command reads it).
            Clipboard.SetText("x");
            using (var form = new GedTemplatesForm())
            {
                form.Show();
                Application.DoEvents();
                var list = form.Controls.Find("templatesListBox", true).OfType<ListBox>().Single();
                Assert.Equal(1, list.Items.Count);
                var tree = form.Controls.Find("templateTreeView", true).OfType<TreeView>().Single();
                Assert.Equal("base", tree.Nodes[0].Text);
                Assert.Equal("Comptabilite", tree.Nodes[0].Nodes[0].Text);
                // The context menu items act on the selected node, so selecting Comptabilite is
                // what makes delete target it.
                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                var menu = tree.ContextMenuStrip.Items.OfType<ToolStripMenuItem>().ToList();
                Assert.True(menu.Single(m => m.Name == "createItemMenuItem").Enabled);
                Assert.True(menu.Single(m => m.Name == "deleteItemMenuItem").Enabled);
                menu.Single(m => m.Name == "deleteItemMenuItem").PerformClick();
                Application.DoEvents();
                Assert.Equal(0, tree.Nodes[0].Nodes.Count);
                var save = form.Controls.OfType<ToolStrip>().SelectMany(t => t.Items.OfType<ToolStripButton>()).Single(b => b.Name == "saveTemplateButton");
                Assert.True(save.Enabled);
                save.PerformClick();
                // Save turns off once nothing is left to save, so this shows the deletion was
                // written.
                Assert.False(save.Enabled);
                Assert.False(Directory.Exists(Path.Combine(site, "modeles", "ged", "base", "Comptabilite")));
                form.Close();
            }
        }
    }
}
