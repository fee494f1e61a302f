using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Picker of a time-budget periodicity (table Periodicite, those marked mbuBudgetsTemps),
    /// written from its callers: the list comes from
    /// RenvQrySelectCtrl01.szQryCtrlPeriodicitePriberelOrFacturation; the choice gives its record
    /// number.
    /// </summary>
    public class FrmChoixPeriodicitePRIBEREL01 : FrmChoixListe01
    {
        public FrmChoixPeriodicitePRIBEREL01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
            : base(myArgumentsDAO, myClassesDAO, "Choix d'une périodicité", new[] { "mbuNomCodePeriodicite001", "mbuNoEnreg" }, new[] { "Périodicité" })
        {
        }

        public int? gvlMbuNoEnregResFrm;

        protected override string szQryFrm()
        {
            gvlMbuNoEnregResFrm = null;
            return new RenvQrySelectCtrl01(ArgumentsDAO, ClassesDAO).szQryCtrlPeriodicitePriberelOrFacturation(1, null, false);
        }

        protected override void AffecterChoixFrm(object[] oRowArg)
        {
            gvlMbuNoEnregResFrm = vlChampFrm(oRowArg[1]);
        }
    }
}
