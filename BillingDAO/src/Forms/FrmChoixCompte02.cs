/*
 * Account list picker built on FrmChoixListe01. On Load it clears the results, names the analytic
 * section in the list label when one is given, and fills the list from the caller's query.
 * Validating checks that a line is chosen before storing its account.
 */
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Picker of an account (Others/Comptes01.cs): the accounts of the query its caller hands (gszQryForComptesVpdFrm),
    /// with the analytic section it was entered with; the caller reads gbValiderResFrm and the account in gszCompteResFrm.
    /// </summary>
    public partial class FrmChoixCompte02 : FrmChoixListe01
    {
        public string gszCodeEntiteVpdFrm;
        public string gszCodeSectionAnalytiqueVpdFrm;
        public string gszLibelleSectionAnalytiqueVpdFrm;
        public int giTypeChoixCompteVpdFrm;
        public ClsDatasExeCpt01 gClsDatasExeCpt01;
        public string gszQryForComptesVpdFrm;
        public bool gbValiderResFrm;
        public string gszCompteResFrm;

        public FrmChoixCompte02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
            : base(myArgumentsDAO, myClassesDAO, "Choix du compte", "Compte")
        {
        }

        protected override void LoadChoixFrm()
        {
            // These are cleared on every Load, so a reused dialog never returns the previous
            // choice after a cancel.
            gbValiderResFrm = false;
            gszCompteResFrm = null;
            if (ClassesDAO.CopyLibrary.szNullVide(gszCodeSectionAnalytiqueVpdFrm).Length > 0)
            {
                lblListe.Text = "Compte (section analytique " + ClassesDAO.Library.szRenvChaineWith2Chaines(ClassesDAO.CopyLibrary.szNullVide(gszLibelleSectionAnalytiqueVpdFrm), gszCodeSectionAnalytiqueVpdFrm) + ")";
            }
            // Lines show cptLibelleCompte001 and carry cptCompte as their value, which
            // szValeurChoisie returns.
            LoadListeWithQry(gszQryForComptesVpdFrm, "Comptes", "cptLibelleCompte001", "cptCompte");
        }

        protected override bool bValiderChoixFrm()
        {
            string szCompte = szValeurChoisie();
            // Nothing chosen gives an empty string; returning false keeps the dialog open after
            // the message.
            if (szCompte.Length == 0)
            {
                ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner un compte", this.Text);
                return false;
            }
            gszCompteResFrm = szCompte;
            gbValiderResFrm = true;
            return true;
        }
    }
}
