using System;
using System.Windows.Forms;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Asks for the entity and billing group codes; returned in gszCodeEntiteResFrm and gszCodeGroupeFacturationResFrm, gbOkChoixGrpResFrm telling whether they were validated.
    /// </summary>
    public partial class FrmChoixGroupeFacturation01 : Form
    {
        public bool gbValiderResFrm;
        public bool gbOkChoixGrpResFrm;
        public bool gbCloseDatabaseOnCloseForm;
        public bool gbEnableDbcEntiteForm;
        public int? gvlNoEnregEntVpdFrm;
        public int? gvlNoEnregGrpVpdFrm;
        public string gszCodeEntiteResFrm;
        public string gszCodeGroupeFacturationResFrm;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private readonly TextBox txtCodeEntite = new TextBox { Width = 200 };
        private readonly TextBox txtCodeGroupeFacturation = new TextBox { Width = 200 };
        private readonly FlowLayoutPanel pnlSaisie = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
        private readonly Button cmdValider = new Button { Text = "Valider", Dock = DockStyle.Bottom };
        private readonly Button cmdAnnuler = new Button { Text = "Annuler", Dock = DockStyle.Bottom };

        public FrmChoixGroupeFacturation01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            Text = "Choix d'un groupe de facturation";
            Controls.Add(pnlSaisie);
            Controls.Add(cmdAnnuler);
            Controls.Add(cmdValider);
            AjouterLigne("Entité", txtCodeEntite);
            AjouterLigne("Groupe de facturation", txtCodeGroupeFacturation);
            Load += (s, e) => txtCodeEntite.Enabled = gbEnableDbcEntiteForm;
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
            gszCodeEntiteResFrm = txtCodeEntite.Text;
            gszCodeGroupeFacturationResFrm = txtCodeGroupeFacturation.Text;
            gbOkChoixGrpResFrm = true;
            gbValiderResFrm = true;
            Close();
        }
    

        public void RazElementsForResultat()
        {
            gszCodeEntiteResFrm = null;
            gszCodeGroupeFacturationResFrm = null;
            gbOkChoixGrpResFrm = false;
        }
    }
}
