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
        /// <summary>Behind the purchase check: the GED window of a company opens on its folder with its three controls.</summary>
        [Fact]
        public void GedFormOpensOnTheCompanyFolder()
        {
            SiteFixture.Create();
            Assert.True(SiteCoala.siteCoalaClass.Connecter("ADMIN", "admin"));
            SiteCoala.siteCoalaClass._CollaborateurConnecte().Valeurs["sGuid"] = "g1";

            using (var form = new GedForm("C1"))
            {
                form.Show();
                Application.DoEvents();
                var tree = form.Controls.Find("gedTreeControl1", true).OfType<GedTreeControl>().Single();
                var nodes = tree.Controls.Find("treeView1", true).OfType<TreeView>().Single().Nodes;
                Assert.NotEmpty(nodes);
                Assert.Contains(nodes.Cast<TreeNode>(), n => ((CalneLia.MireVan.Services.Models.GedItem)n.Tag).Path.Contains("C1"));
                Assert.NotNull(form.Controls.Find("gedDetailsControl1", true).SingleOrDefault());
                form.Close();
            }
        }
    }
}
