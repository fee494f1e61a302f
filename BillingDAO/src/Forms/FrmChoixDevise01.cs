/*
 * Dialog with one text box for a currency code: Valider trims and upper-cases the code, or returns
 * null for a blank box when the caller allows that through gbWithDeviseNullVpdFrm.
 */
using System;
using System.Windows.Forms;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Asks for an ISO currency code; returned in gszCodeISODeviseResFrm, which may stay empty only when gbWithDeviseNullVpdFrm.
    /// </summary>
    public partial class FrmChoixDevise01 : Form
    {
        public bool gbValiderResFrm;
        public bool gbWithDeviseLocaliseeFrm;
        public bool gbWithDeviseNullVpdFrm;
        public string gszCodeISODeviseResFrm;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private readonly TextBox txtCodeISODevise = new TextBox { Width = 200 };
        private readonly FlowLayoutPanel pnlSaisie = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
        private readonly Button cmdValider = new Button { Text = "Valider", Dock = DockStyle.Bottom };
        private readonly Button cmdAnnuler = new Button { Text = "Annuler", Dock = DockStyle.Bottom };

        public FrmChoixDevise01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            Text = "Choix d'une devise";
            Controls.Add(pnlSaisie);
            Controls.Add(cmdAnnuler);
            Controls.Add(cmdValider);
            AjouterLigne("Code ISO de la devise", txtCodeISODevise);
            cmdValider.Click += (s, e) => Valider();
            // Annuler does not touch gszCodeISODeviseResFrm; only gbValiderResFrm tells a choice
            // from a cancel.
            cmdAnnuler.Click += (s, e) => { gbValiderResFrm = false; Close(); };
        }

        private void AjouterLigne(string szLibelleArg, Control ctlArg)
        {
            pnlSaisie.Controls.Add(new Label { Text = szLibelleArg, AutoSize = true });
            pnlSaisie.Controls.Add(ctlArg);
        }

        private void Valider()
        {
            // A blank code is refused without a message unless the caller allowed none; the dialog
            // then stays open.
            if (txtCodeISODevise.Text.Trim() == "" && !gbWithDeviseNullVpdFrm) return;
            // For example, " eur " is stored as "EUR". Spaces only, when allowed, give null rather
            // than an empty string, and ToUpperInvariant keeps the result independent of the
            // user's culture.
            gszCodeISODeviseResFrm = txtCodeISODevise.Text.Trim() == "" ? null : txtCodeISODevise.Text.Trim().ToUpperInvariant();
            gbValiderResFrm = true;
            Close();
        }
    }
}
