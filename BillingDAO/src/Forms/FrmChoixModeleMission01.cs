/*
 * Asks for a mission template code in a single text box. Valider copies the text as typed, sets
 * gbValiderResFrm and closes; Annuler only clears the flag. No query or check is made on the code.
 */
using System;
using System.Windows.Forms;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Asks for the code of the mission template to apply; returned in gszCodeModeleResFrm (empty when cancelled).
    /// </summary>
    public partial class FrmChoixModeleMission01 : Form
    {
        public bool gbValiderResFrm;
        public string gszCodeModeleResFrm;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private readonly TextBox txtCodeModele = new TextBox { Width = 200 };
        private readonly FlowLayoutPanel pnlSaisie = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
        private readonly Button cmdValider = new Button { Text = "Valider", Dock = DockStyle.Bottom };
        private readonly Button cmdAnnuler = new Button { Text = "Annuler", Dock = DockStyle.Bottom };

        public FrmChoixModeleMission01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            Text = "Choix d'un modèle de mission";
            // The Fill panel is added before the bottom-docked buttons, so it fills the space they
            // leave.
            Controls.Add(pnlSaisie);
            Controls.Add(cmdAnnuler);
            Controls.Add(cmdValider);
            AjouterLigne("Code du modèle", txtCodeModele);
            cmdValider.Click += (s, e) => Valider();
            cmdAnnuler.Click += (s, e) => { gbValiderResFrm = false; Close(); };
        }

        /// <summary>
        /// In the top-down panel, each label sits directly above its field.
        /// </summary>
        private void AjouterLigne(string szLibelleArg, Control ctlArg)
        {
            pnlSaisie.Controls.Add(new Label { Text = szLibelleArg, AutoSize = true });
            pnlSaisie.Controls.Add(ctlArg);
        }

        private void Valider()
        {
            // The text is taken untrimmed, so an empty box still validates with an empty code.
            gszCodeModeleResFrm = txtCodeModele.Text;
            gbValiderResFrm = true;
            Close();
        }
    }
}
