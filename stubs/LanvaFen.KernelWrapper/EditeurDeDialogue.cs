// Stand-in for the maker's LanvaFen kernel wrapper: only the members this project calls.
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalneLia.Kernel.CoalaScript.Type;
using CalneLia.Kernel.Model.Common;

namespace LanvaFen.KernelWrapper
{
    /// <summary>The framework's dialog editor: a Windows Forms dialog with a text box for each text variable of the drawer.</summary>
    public class EditeurDeDialogue
    {
        public static readonly EditeurDeDialogueClass editeurDeDialogueClass = new EditeurDeDialogueClass();

        public class EditeurDeDialogueClass
        {
            public object NewInstance()
            {
                return new EditeurDeDialogue();
            }
        }

        public bool IsWizard { get; set; }
        public bool IsLastWizard { get; set; }
        public int HMin { get; set; }
        public int LMin { get; set; }

        /// <summary>Shows the drawer's variables with the object's values; on OK the values typed are put back in the object.</summary>
        public bool OuvrirFrom_variables_valeurs_date_horloge_(object from, Tiroir variables, ObjetLangageGOO valeurs, int date, object horloge, object parent)
        {
            var fields = variables.Variables.OfType<VariableChaine>().ToList();
            using (var dialog = new Form { Text = variables.Nom, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false })
            {
                var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
                var boxes = fields.Select(f => new TextBox { Name = f.Nom, Width = 200, Text = valeurs.Valeurs[f.Nom] as string }).ToList();
                for (int i = 0; i < fields.Count; i++)
                {
                    table.Controls.Add(new Label { Text = fields[i].Intitule ?? fields[i].Nom, AutoSize = true });
                    table.Controls.Add(boxes[i]);
                }
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                var cancel = new Button { Text = "Annuler", DialogResult = DialogResult.Cancel };
                table.Controls.Add(ok);
                table.Controls.Add(cancel);
                dialog.Controls.Add(table);
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                dialog.ClientSize = new Size(System.Math.Max(LMin, 340), System.Math.Max(HMin, 40 + 30 * (fields.Count + 1)));
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                for (int i = 0; i < fields.Count; i++)
                {
                    valeurs.Valeurs[fields[i].Nom] = boxes[i].Text;
                }
                return true;
            }
        }
    }
}
