/*
 * Shows one tab per entry of the parameters' tab dictionary, each holding a checked list of that
 * tab's applications, ticked from their Visible flag. An application whose CanBeGrey is false
 * keeps its box as loaded. OK copies every box back into Visible and Enable, saves the parameters
 * and closes with OK.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.MireVan.Models;

namespace CalneLia.MireVan.Forms
{
    /// <summary>
    /// "Mon Mirevan": the tiles of each tab, which the collaborator ticks to show; OK saves them.
    /// Tiles the collaborator has no right to stay unticked and cannot be changed.
    /// </summary>
    public class ParametersForm : WWindow
    {
        private readonly MireVanParameter parameters;
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };

        /// <summary>
        /// The parameterless form works on the instance that MireVanParameter.GetInstance returns.
        /// </summary>
        public ParametersForm() : this(MireVanParameter.GetInstance)
        {
        }

        public ParametersForm(MireVanParameter parameters)
        {
            this.parameters = parameters;
            Text = "Mon Mirevan";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 400);
            foreach (var tab in parameters.DicoOngletsApplis)
            {
                var list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, DisplayMember = nameof(MireVanApplication.Label) };
                foreach (var application in tab.Value)
                {
                    list.Items.Add(application, application.Visible);
                }
                // Setting NewValue back to CurrentValue cancels the click, so a locked application
                // stays ticked or unticked as it was loaded.
                list.ItemCheck += (s, e) =>
                {
                    if (!((MireVanApplication)list.Items[e.Index]).CanBeGrey)
                    {
                        e.NewValue = e.CurrentValue;
                    }
                };
                var page = new TabPage(tab.Key);
                page.Controls.Add(list);
                tabs.TabPages.Add(page);
            }
            var okButton = new Button { Text = "OK", Dock = DockStyle.Right, Width = 80 };
            // Apply runs before DialogResult is set, so the parameters are saved before the window
            // closes.
            okButton.Click += (s, e) => { Apply(); DialogResult = DialogResult.OK; };
            var bar = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            bar.Controls.Add(okButton);
            Controls.Add(tabs);
            Controls.Add(bar);
            AcceptButton = okButton;
        }

        /// <summary>Takes the ticks into the tiles and saves them.</summary>
        public void Apply()
        {
            foreach (TabPage page in tabs.TabPages)
            {
                // Each page holds the one checked list that the constructor added to it, so First
                // finds that list.
                var list = page.Controls.OfType<CheckedListBox>().First();
                for (int i = 0; i < list.Items.Count; i++)
                {
                    var application = (MireVanApplication)list.Items[i];
                    application.Visible = list.GetItemChecked(i);
                    // Enable follows Visible, so an unticked application is also disabled; locked
                    // applications have both flags rewritten from their unchanged box.
                    application.Enable = application.Visible;
                }
            }
            parameters.Save();
        }
    }
}
