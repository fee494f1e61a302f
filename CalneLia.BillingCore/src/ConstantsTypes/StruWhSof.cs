/*
 * Holds WHERE fragments, flags and gap settings as public fields. Each szWhereSql field has a
 * plain szWhere companion, for example szWhereSqlBal03 and szWhereBal03. All of them start null,
 * so any code that joins them into SQL must handle null. Initialize sets nothing. Clone makes a
 * member-wise copy whose string, bool, nullable int and nullable double fields are independent of
 * the original.
 */
namespace CalneLia.BillingCore.ConstantsTypes
{
    public class StruWhSof
    {
        public string szWhereSqlBalLiv;
        public string szWhereSqlBal03;
        public string szWhereSqlBal10;
        public string szWhereSqlBal11;
        public string szWhereSqlBal12;
        public string szWhereSqlProd;
        public string szWhereSqlColl;
        public string szWhereSqlMiss;
        public string szWhereSqlEcart01;
        public string szWhereSqlEcart02;
        public string szWhereColl;
        public string szWhereMiss;
        public string szWhereBalLiv;
        public string szWhereBal03;
        public string szWhereBal010;
        public string szWhereBal11;
        public string szWhereBal12;
        public string szWhereEcart01;
        public string szWhereEcart02;
        public string szWhereProd;
        /// <summary>
        /// Starts false, and nothing in this class sets it.
        /// </summary>
        public bool bOk;
        public string szNomTableWhSof;
        public string szCategorieReglesDouble;
        public bool bEcartWhSof;
        public bool bDateFinMission;//mbWch12
        public bool bDateDebutMission;//mbWch13
        public bool bMillesimeOne;//mbWch14
        public bool bMissionDebFin;//mbRpt07 Mission Début Fin
        public bool bDossierClient;//mbRpt05
        /// <summary>
        /// The gap is held both as text and as a nullable double, and neither value is derived from
        /// the other here.
        /// </summary>
        public string vszEcartNbreWhSof;//mszEcartNbreWhSof
        public double? vlfEcartWhSof;//mvlfEcartWhSof
        public int? viGrpEcartWhSof;//mvlGrpEcartWhSof
        public int? viGrpLancerFrm;//mvlGrpLancer
        public int? viGrpDataEtatSortie;//mvlGrpData
        public bool bRptDetailWhSof;
        public string vszEcartOperateur;
        /// <summary>
        /// Starts false like every bool here, because Initialize sets nothing.
        /// </summary>
        public bool bCalcPrixRevientNoIfLigneNonFacturableFrm;//mbChk05 = True
        public bool bPrendreEnCompteMontantTVAPourFMFrm;//mbChk09 = False
        public bool bComparerToutesReglesFrm;
        public bool bCompAllFieldsReglesFrm;

        public void Initialize()
        {
        }

        public StruWhSof Clone()
        {
            return (StruWhSof)this.MemberwiseClone();
        }
    }
}
