/*
 * Shows a small modal window with one text box for the label of a mission budget type. On Valider
 * the typed text goes to gszLibelleTypeBudgetMissionResFrm and gbValiderResFrm becomes true;
 * Annuler only sets the flag to false. The caller reads both public fields after the window
 * closes.
 */
using System;
using System.Windows.Forms;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Asks for the label of the mission budget type; returned in gszLibelleTypeBudgetMissionResFrm.
    /// </summary>
    public partial class FrmChoixTypeBudgetMission01 : Form
    {
        public bool gbValiderResFrm;
        public string gszLibelleTypeBudgetMissionResFrm;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private readonly TextBox txtLibelleTypeBudget = new TextBox { Width = 200 };
        private readonly FlowLayoutPanel pnlSaisie = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
        private readonly Button cmdValider = new Button { Text = "Valider", Dock = DockStyle.Bottom };
        private readonly Button cmdAnnuler = new Button { Text = "Annuler", Dock = DockStyle.Bottom };

        public FrmChoixTypeBudgetMission01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            Text = "Type de budget de la mission";
            // The fill panel is added before the bottom-docked buttons. Docking runs from the
            // last-added control back to the first, so the two buttons take the bottom edge first
            // and the panel fills the space left.
            Controls.Add(pnlSaisie);
            Controls.Add(cmdAnnuler);
            Controls.Add(cmdValider);
            AjouterLigne("Type de budget", txtLibelleTypeBudget);
            cmdValider.Click += (s, e) => Valider();
            cmdAnnuler.Click += (s, e) => { gbValiderResFrm = false; Close(); };
        }

        private void AjouterLigne(string szLibelleArg, Control ctlArg)
        {
            pnlSaisie.Controls.Add(new Label { Text = szLibelleArg, AutoSize = true });
            pnlSaisie.Controls.Add(ctlArg);
        }

        private void Valider()
        {
            // The text is taken exactly as typed, empty included, so only the flag tells the
            // caller that the window was validated.
            gszLibelleTypeBudgetMissionResFrm = txtLibelleTypeBudget.Text;
            gbValiderResFrm = true;
            Close();
        }
    }
}
