using BillingDAO.Dossiers;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Picker of a dossier, written from its callers: they set the criteria on
    /// clsChoixDossier03VpdFrm, whose szQryCtrlDossiers gives the list; the choice gives the
    /// dossier's code.
    /// </summary>
    public class FrmChoixDossier01 : FrmChoixListe01
    {
        public FrmChoixDossier01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
            : base(myArgumentsDAO, myClassesDAO, "Choix d'un dossier", new[] { "dosNomCodeDossier001", "dosCodeDossier", "dosNoEnreg" }, new[] { "Dossier" })
        {
            clsChoixDossier03VpdFrm = new ClsChoixDossier03(myArgumentsDAO, myClassesDAO);
            FormClosed += (s, e) => gbValider = gbValiderResFrm;
        }

        public ClsChoixDossier03 clsChoixDossier03VpdFrm;

        public bool gbValider;
        public string gszCodeDossier;

        protected override bool bChoixObligatoireFrm() => clsChoixDossier03VpdFrm.gbDossierObligatoireVpdFrm;

        protected override string szQryFrm() => clsChoixDossier03VpdFrm.szQryCtrlDossiers();

        protected override void AffecterChoixFrm(object[] oRowArg)
        {
            gszCodeDossier = szChampFrm(oRowArg[1]);
        }
    }
}
