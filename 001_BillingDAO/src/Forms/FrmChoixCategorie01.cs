using System;
using System.Windows.Forms;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Asks for a category code; the category record is loaded into gClsChoixCategorie01Frm.strCaf.
    /// </summary>
    public partial class FrmChoixCategorie01 : Form
    {
        public bool gbValiderResFrm;
        public ProduitsCategorie.ClsChoixCategorie01 gClsChoixCategorie01Frm;
        public ProduitsCategorie.ClsChoixCategorie03 gClsChoixCategorie03Frm = new ProduitsCategorie.ClsChoixCategorie03();

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private readonly TextBox txtCodeCategorie = new TextBox { Width = 200 };
        private readonly FlowLayoutPanel pnlSaisie = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
        private readonly Button cmdValider = new Button { Text = "Valider", Dock = DockStyle.Bottom };
        private readonly Button cmdAnnuler = new Button { Text = "Annuler", Dock = DockStyle.Bottom };

        public FrmChoixCategorie01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            Text = "Choix d'une catégorie";
            Controls.Add(pnlSaisie);
            Controls.Add(cmdAnnuler);
            Controls.Add(cmdValider);
            AjouterLigne("Code de la catégorie", txtCodeCategorie);
            gClsChoixCategorie01Frm = new ProduitsCategorie.ClsChoixCategorie01(ArgumentsDAO, ClassesDAO);
            Load += (s, e) => txtCodeCategorie.Text = gClsChoixCategorie03Frm.gszCodeCategorieVpdFrm;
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
            if (txtCodeCategorie.Text.Trim() == "" && gClsChoixCategorie03Frm.gbCategorieObligatoireVpdFrm) return;
            gClsChoixCategorie01Frm.RazElementsForResultat();
            gClsChoixCategorie01Frm.strCaf.vszCafCodeCategorie = txtCodeCategorie.Text;
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            gClsChoixCategorie01Frm.LoadElementsResFrm();
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
            gbValiderResFrm = true;
            Close();
        }
    }
}
