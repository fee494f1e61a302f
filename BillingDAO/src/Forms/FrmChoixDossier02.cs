using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Picker of a file (Dossiers/ClsChoixDossier02.cs), as FrmChoixDossier01: the files of the query its caller
    /// hands (gszQryForDossiersVpdFrm); the caller reads gbValiderResFrm and the chosen code in gvszCodeDossierResFrm.
    /// </summary>
    public partial class FrmChoixDossier02 : FrmChoixListe01
    {
        public bool gbDossierObligatoireVpdFrm;
        public string gszQryForDossiersVpdFrm;
        public bool gbValiderResFrm;
        public string gvszCodeDossierResFrm;

        public FrmChoixDossier02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
            : base(myArgumentsDAO, myClassesDAO, "Choix du dossier", "Dossier")
        {
        }

        protected override void LoadChoixFrm()
        {
            gbValiderResFrm = false;
            gvszCodeDossierResFrm = null;
            LoadListeWithQry(gszQryForDossiersVpdFrm, "Dossiers", "dosNomCodeDossier001", "dosCodeDossier");
        }

        protected override bool bValiderChoixFrm()
        {
            string szCode = szValeurChoisie();
            if (szCode.Length == 0 && gbDossierObligatoireVpdFrm)
            {
                ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner un dossier", this.Text);
                return false;
            }
            gvszCodeDossierResFrm = szCode.Length == 0 ? null : szCode;
            gbValiderResFrm = true;
            return true;
        }
    }
}
