using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Picker of a mission vintage (table MissionMillesime), written from its callers: the list
    /// comes from RenvQrySelectCtrl01.szQryCtrlMissionMillesime; the choice gives its record
    /// number and code.
    /// </summary>
    public class FrmChoixMissionMillesime01 : FrmChoixListe02
    {
        public FrmChoixMissionMillesime01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
            : base(myArgumentsDAO, myClassesDAO, "Choix d'un millésime", new[] { "mimCodeMillesime", "mimNoEnreg" }, new[] { "Millésime" })
        {
        }

        /// <summary>Adds the "&lt;Aucun&gt;" row.</summary>
        public bool gbWithProduitNullFrm;

        public int? gvlNoEnregMimResFrm;
        public string gszCodeMillesimeResFrm;

        protected override string szQryFrm()
        {
            return new RenvQrySelectCtrl01(ArgumentsDAO, ClassesDAO).szQryCtrlMissionMillesime(gbWithProduitNullFrm);
        }

        protected override void AffecterChoixFrm(object[] oRowArg)
        {
            gvlNoEnregMimResFrm = vlChampFrm(oRowArg[1]);
            gszCodeMillesimeResFrm = szChampFrm(oRowArg[0]);
        }
    }
}
