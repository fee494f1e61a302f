/*
 * Dialog with one text box for a bank details label: Valider returns the text with gbValiderResFrm
 * true, and Annuler sets the flag false.
 */
using System;
using System.Windows.Forms;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Asks for the bank details label of the mission; returned in gszLibelleInfoBancairesMissionResFrm.
    /// </summary>
    public partial class FrmChoixInfoBancaires01 : Form
    {
        public bool gbValiderResFrm;
        public string gszLibelleInfoBancairesMissionResFrm;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// The box starts empty on each new instance, because nothing prefills it from a previous
        /// value.
        /// </summary>
        private readonly TextBox txtLibelleInfoBancaires = new TextBox { Width = 200 };
        private readonly FlowLayoutPanel pnlSaisie = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
        private readonly Button cmdValider = new Button { Text = "Valider", Dock = DockStyle.Bottom };
        private readonly Button cmdAnnuler = new Button { Text = "Annuler", Dock = DockStyle.Bottom };

        public FrmChoixInfoBancaires01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            Text = "Informations bancaires";
            // The Fill panel is added before the bottom-docked buttons, so docking lays it out in
            // the room they leave.
            Controls.Add(pnlSaisie);
            Controls.Add(cmdAnnuler);
            Controls.Add(cmdValider);
            AjouterLigne("Informations bancaires", txtLibelleInfoBancaires);
            cmdValider.Click += (s, e) => Valider();
            // Annuler leaves gszLibelleInfoBancairesMissionResFrm unchanged; only the flag tells a
            // choice from a cancel.
            cmdAnnuler.Click += (s, e) => { gbValiderResFrm = false; Close(); };
        }

        private void AjouterLigne(string szLibelleArg, Control ctlArg)
        {
            pnlSaisie.Controls.Add(new Label { Text = szLibelleArg, AutoSize = true });
            pnlSaisie.Controls.Add(ctlArg);
        }

        private void Valider()
        {
            // The text is returned exactly as typed, with no trim and no check, so an empty label
            // is a valid result.
            gszLibelleInfoBancairesMissionResFrm = txtLibelleInfoBancaires.Text;
            gbValiderResFrm = true;
            Close();
        }
    }
}
