/*
 * Lets the caller prefill an account and an analytic section, edits them in two text boxes, and
 * hands them back on Valider. The caller sets gszCompteVpdFrm and gszCodeSectionAnalytiqueVpdFrm
 * before showing the dialog. The Load handler copies them into the boxes. Valider copies the box
 * texts into the *ResFrm fields and sets gbValiderResFrm true, while Annuler sets the flag false.
 */
using System;
using System.Windows.Forms;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Asks for an account and an analytic section of the entity gszCodeEntiteVpdFrm, starting from the values given; returned in gszCompteResFrm and gszCodeSectionAnalytiqueResFrm.
    /// </summary>
    public partial class FrmChoixCompte01 : Form
    {
        public bool gbValiderResFrm;
        public Libraries.ClsDatasExeCpt01 gClsDatasExeCpt01;
        public ConstantsTypes.EnumCodeSectionAnalytiqueSaisie gEnumCodeSectionAnalytiqueSaisieVpdFrm;
        public int giTypeChoixCompteVpdFrm;
        public string gszCodeEntiteVpdFrm;
        public string gszCompteVpdFrm;
        public string gszCodeSectionAnalytiqueVpdFrm;
        public string gszCompteResFrm;
        public string gszCodeSectionAnalytiqueResFrm;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private readonly TextBox txtCompte = new TextBox { Width = 200 };
        private readonly TextBox txtCodeSectionAnalytique = new TextBox { Width = 200 };
        private readonly FlowLayoutPanel pnlSaisie = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
        private readonly Button cmdValider = new Button { Text = "Valider", Dock = DockStyle.Bottom };
        private readonly Button cmdAnnuler = new Button { Text = "Annuler", Dock = DockStyle.Bottom };

        public FrmChoixCompte01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            Text = "Choix d'un compte";
            // The Fill panel is added first so docking lays it out last, in the room left by the
            // two bottom-docked buttons; Valider, added last, ends up lowest.
            Controls.Add(pnlSaisie);
            Controls.Add(cmdAnnuler);
            Controls.Add(cmdValider);
            AjouterLigne("Compte", txtCompte);
            AjouterLigne("Section analytique", txtCodeSectionAnalytique);
            // The prefill runs on Load, not here, because the caller sets the Vpd fields after
            // construction; a null value leaves the box empty.
            Load += (s, e) => { txtCompte.Text = gszCompteVpdFrm; txtCodeSectionAnalytique.Text = gszCodeSectionAnalytiqueVpdFrm; };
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
            // There is no check on the text, so empty or untrimmed input is returned as typed.
            gszCompteResFrm = txtCompte.Text;
            gszCodeSectionAnalytiqueResFrm = txtCodeSectionAnalytique.Text;
            gbValiderResFrm = true;
            Close();
        }
    }
}
