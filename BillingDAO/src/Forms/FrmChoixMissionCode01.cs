using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Picker of a mission code (table MissionCode), written from its callers: the list comes from
    /// RenvQrySelectCtrl01.szQryCtrlMissionCode; the choice gives its record number and label.
    /// </summary>
    public class FrmChoixMissionCode01 : FrmChoixListe02
    {
        public FrmChoixMissionCode01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
            : base(myArgumentsDAO, myClassesDAO, "Choix d'une mission", new[] { "micNomCodeMission001", "micNoEnreg", "micLibelleMission" }, new[] { "Mission" })
        {
        }

        /// <summary>Adds the "&lt;Aucun&gt;" row.</summary>
        public bool gbWithProduitNullFrm;
        /// <summary>1: engagement-letter missions only, 2: the others, 3: all.</summary>
        public int? gviChoixLettreMissionFrm;

        public int? gvlNoEnregMissionCodeResFrm;
        public string gszLibelleMissionCodeResFrm;

        protected override string szQryFrm()
        {
            return new RenvQrySelectCtrl01(ArgumentsDAO, ClassesDAO).szQryCtrlMissionCode(gviChoixLettreMissionFrm, gbWithProduitNullFrm);
        }

        protected override void AffecterChoixFrm(object[] oRowArg)
        {
            gvlNoEnregMissionCodeResFrm = vlChampFrm(oRowArg[1]);
            gszLibelleMissionCodeResFrm = szChampFrm(oRowArg[2]);
        }
    }
}
