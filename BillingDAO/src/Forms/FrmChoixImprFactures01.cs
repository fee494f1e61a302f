/*
 * Builds a small two-option dialog in code, with radio buttons in a panel that fills the form and
 * buttons in a bottom panel. Valider writes the choice through ContenuRepertoire01, then closes.
 * Annuler, Escape or the title-bar close only close the form.
 */
using System.Windows.Forms;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Choice of how invoices are printed when the GI/IMPRESSIONFACTURE setting is CHOIX, written
    /// from its caller ImprFact05: "PS" or "MOD" (model) is written to the result file, as the
    /// caller does itself for the other settings. Closing without a choice writes nothing.
    /// </summary>
    public class FrmChoixImprFactures01 : Form
    {
        public FrmChoixImprFactures01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            // PS starts checked, so validating without a change writes "PS".
            optImprPS = new RadioButton { Text = "Impression en PS", Checked = true, AutoSize = true };
            optImprModele = new RadioButton { Text = "Impression en modèle", AutoSize = true };
            cmdValider = new Button { Text = "Valider", Width = 90 };
            cmdAnnuler = new Button { Text = "Annuler", Width = 90, DialogResult = DialogResult.Cancel };
            FlowLayoutPanel panelChoix = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(12) };
            panelChoix.Controls.Add(optImprPS);
            panelChoix.Controls.Add(optImprModele);
            FlowLayoutPanel panelButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            // In a right-to-left flow the first control added sits rightmost, so Annuler is on the
            // right and Valider to its left.
            panelButtons.Controls.Add(cmdAnnuler);
            panelButtons.Controls.Add(cmdValider);
            // The Fill panel is added first so it stays in front in the z-order. The bottom panel
            // is then docked first, and the fill takes only the space left.
            Controls.Add(panelChoix);
            Controls.Add(panelButtons);
            Text = "Impression des factures";
            Size = new System.Drawing.Size(320, 170);
            StartPosition = FormStartPosition.CenterScreen;
            // Enter clicks Valider and Escape clicks Annuler.
            AcceptButton = cmdValider;
            CancelButton = cmdAnnuler;

            cmdValider.Click += cmdValider_Click;
            cmdAnnuler.Click += (s, e) => Close();
        }

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        internal RadioButton optImprPS;
        internal RadioButton optImprModele;
        internal Button cmdValider;
        internal Button cmdAnnuler;

        private void cmdValider_Click(object sender, System.EventArgs e)
        {
            // The two radio buttons share one panel, so only one is checked. Anything other than
            // the model option gives "PS".
            ClassesDAO.ContenuRepertoire01.LancerEcrireResultStringInFileNameResultTest(ArgumentsDAO.strArg, optImprModele.Checked ? "MOD" : "PS");
            Close();
        }
    }
}
