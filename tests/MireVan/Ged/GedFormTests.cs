/*
 * Builds a site with two text files under company C1's Factures folder and logs in. It then opens
 * the company's GED window and checks the tree and details controls that the window builds.
 * Selecting that folder in the tree is expected to fill the details grid. Closing the window with
 * a row selected must raise no thread exception.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalneLia.MireVan.Controls;
using CalneLia.MireVan.Forms.Ged;
using CalneLia.Kernel.Model.Site;
using Xunit;

namespace Tests.MireVan.Ged
{
    [Collection("WinForms")]
    public class GedFormTests
    {
        /// <summary>Behind the purchase check: the GED window of a company opens on its folder with its three controls, and a folder opened from the tree shows its items; closed with a file selected, only the window ends.</summary>
        [Fact]
        public void GedFormOpensOnTheCompanyFolder()
        {
            var site = SiteFixture.Create();
            Directory.CreateDirectory(Path.Combine(site, "dossiers", "C1", "doc", "Factures"));
            File.WriteAllText(Path.Combine(site, "dossiers", "C1", "doc", "Factures", "f1.txt"), "facture");
            File.WriteAllText(Path.Combine(site, "dossiers", "C1", "doc", "Factures", "f2.txt"), "avoir");
            // The test stops here if the ADMIN login is refused, because the next line reads the
            // connected collaborator's values.
            Assert.True(SiteCoala.siteCoalaClass.Connecter("ADMIN", "admin"));
            SiteCoala.siteCoalaClass._CollaborateurConnecte().Valeurs["sGuid"] = "g1";

            using (var form = new GedForm("C1"))
            {
                form.Show();
                // DoEvents lets the shown form handle its pending messages before the tests search
                // its controls.
                Application.DoEvents();
                // Find with true searches all nested controls, and Single fails if the name is
                // missing or used twice.
                var tree = form.Controls.Find("gedTreeControl1", true).OfType<GedTreeControl>().Single();
                var nodes = tree.Controls.Find("treeView1", true).OfType<TreeView>().Single().Nodes;
                Assert.NotEmpty(nodes);
                Assert.Contains(nodes.Cast<TreeNode>(), n => ((CalneLia.MireVan.Services.Models.GedItem)n.Tag).Path.Contains("C1"));
                Assert.NotNull(form.Controls.Find("gedDetailsControl1", true).SingleOrDefault());

                // Each node's Tag holds a GedItem, and the company folder is the first root whose
                // path contains C1.
                var folder = nodes.Cast<TreeNode>().First(n => ((CalneLia.MireVan.Services.Models.GedItem)n.Tag).Path.Contains("C1"));
                folder.Expand();
                // The sub-folder is found by its text among the expanded node's children, and
                // selecting it is what fills the grid.
                tree.Controls.Find("treeView1", true).OfType<TreeView>().Single().SelectedNode = folder.Nodes.Cast<TreeNode>().Single(n => n.Text == "Factures");
                Application.DoEvents();
                var grid = form.Controls.Find("gedDetailsControl1", true).Single().Controls.Find("wGrid1", true).OfType<DataGridView>().Single();
                // The first row is expected to be f1.txt, so the grid lists f1.txt before f2.txt.
                Assert.Equal("f1.txt", grid.Rows[0].Cells["FileNameGedColumn"].Value);
                // Drawing the grid into a bitmap makes it paint its rows before the selection
                // changes.
                using (var bitmap = new System.Drawing.Bitmap(grid.Width, grid.Height))
                    grid.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, grid.Width, grid.Height));
                // Closed with a file selected, the window ends with no error for the program's handler (Program.CatchException ends the program).
                grid.Rows[1].Selected = true;
                Application.DoEvents();
                System.Exception error = null;
                // The handler records any exception that WinForms routes to ThreadException while
                // the form closes.
                System.Threading.ThreadExceptionEventHandler caught = (s, e) => error = e.Exception;
                Application.ThreadException += caught;
                // The handler is removed in finally, even if Close throws, so it does not outlive
                // this test.
                try { form.Close(); Application.DoEvents(); }
                finally { Application.ThreadException -= caught; }
                Assert.Null(error);
                // A form opened with Show is disposed when it closes, which this asserts.
                Assert.True(form.IsDisposed);
            }
        }
    }
}
