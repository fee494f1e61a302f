// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Gui.Editors
{
    public class EditeurDeListeFiltree : EditeurGOO
    {
        /// <summary>The class object: makes the instances.</summary>
        public static readonly EditeurDeListeFiltreeClass editeurDeListeFiltreeClass = new EditeurDeListeFiltreeClass();

        public class EditeurDeListeFiltreeClass : CalneLia.Kernel.Core.CoalaType.CoalaClassOf<EditeurDeListeFiltree>
        {
            /// <summary>Lets the user pick one of the texts in a list that a typed text filters; the text picked, or null when cancelled.</summary>
            public string _List_title_from_(System.Collections.IEnumerable items, string title, object from)
            {
                var all = items.Cast<object>().Select(i => i?.ToString()).ToList();
                using (var form = new Form { Text = title, Name = "EditeurDeListeFiltree", StartPosition = FormStartPosition.CenterScreen, ClientSize = new Size(360, 300), MinimizeBox = false, MaximizeBox = false })
                {
                    var filter = new TextBox { Dock = DockStyle.Top };
                    var list = new ListBox { Dock = DockStyle.Fill };
                    var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32, FlowDirection = FlowDirection.RightToLeft };
                    var cancel = new Button { Text = "Annuler", DialogResult = DialogResult.Cancel };
                    var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                    buttons.Controls.AddRange(new Control[] { cancel, ok });
                    list.Items.AddRange(all.Cast<object>().ToArray());
                    if (list.Items.Count > 0) list.SelectedIndex = 0;
                    filter.TextChanged += (s, e) =>
                    {
                        list.Items.Clear();
                        list.Items.AddRange(all.Where(t => t != null && t.IndexOf(filter.Text, StringComparison.OrdinalIgnoreCase) >= 0).Cast<object>().ToArray());
                        if (list.Items.Count > 0) list.SelectedIndex = 0;
                    };
                    list.DoubleClick += (s, e) => form.DialogResult = DialogResult.OK;
                    form.Controls.Add(list);
                    form.Controls.Add(filter);
                    form.Controls.Add(buttons);
                    form.AcceptButton = ok;
                    form.CancelButton = cancel;
                    return form.ShowDialog() == DialogResult.OK ? list.SelectedItem as string : null;
                }
            }
        }
    }
}
