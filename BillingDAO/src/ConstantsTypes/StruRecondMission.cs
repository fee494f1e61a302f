/*
 * Holds the state used to carry a mission forward: mission and billing-plan structures, rule,
 * valuation and history rows, millesime numbers, amounts for the rule being applied, and the
 * form's entity, dossier and group codes. The constructor only stores the DAO objects, and
 * Initialize creates and resets the nested structures. SetCodePaysAndDecimalesForMonnaie and
 * RensStruFiltrePrcp01 fill in structures that Initialize would replace, so both belong after it.
 */
using CalneLia.BillingCore.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.Tables;

namespace BillingDAO.ConstantsTypes
{
    public class StruRecondMission
    {
        #region Declaration de variables

        public StruArg strArg;
        public StruDateDelaiRglt strDateDelaiRglt;
        public CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01;
        public StruModifyMission strModifyMission;
        public StruModifyFacture strModifyFacture;
        public StruRecPriberelMiss strRecPriberelMiss;
        public StruDroitsCollPriberel strDroitsCollPriberel;
        public StruDecimalisation strDecimalisation;

        /// <summary>
        /// Of the table rows below, Initialize constructs strTablesMission and then calls its
        /// Initialize, but strReg, strVao, strMct, strHdoEntite and strMof are only constructed.
        /// </summary>
        public StruTablesMission strTablesMission;
        public TableRegles strReg;
        public TableValorisations strVao;
        public TableMissionActPrev strMct;
        public TableHistoDossier strHdoEntite;
        public TableModPlanFact strMof;
        public bool bMissionExiste;
        public bool bMillesimeOK;
        public bool bReconduirePlanFacturation;
        /// <summary>
        /// vlNoEnregMisSuppr is not touched by Initialize, while the old and new mission numbers
        /// are reset to null there.
        /// </summary>
        public int? vlNoEnregMisSuppr;
        public int? vlNoEnregMisOld;
        public int? vlNoEnregMisNew;

        public int lNoMillPcdtSvt;
        public int lNoMillCourant;
        public string szCodeMillPcdtSvt;
        public string szMessErrDebut;

        public string szCodeAppliForErreur;
        public bool bOkCreerMission;

        /// <summary>
        /// The current and future amounts, the rule label and the percentage flag are not set in
        /// this class; callers fill them.
        /// </summary>
        public double? vlfMontantActuelRec;
        public double? vlfMontantFuturRec;
        public string szLibelleRegleRec;
        public bool bPourcentageRec;
        public int? vlNoEnregCafRec;

        public string szCodeEntiteFrm;
        public string szCodeDossierFrm;
        public string szCodeGroupeFrm;

        #endregion

        #region Accesseurs

        /// <summary>
        /// Les arguments passés en paramètre de la DAO
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }

        /// <summary>
        /// Les class de la DAO
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        #endregion

        /// <summary>
        /// Stores the DAO objects only; the nested structures stay null until Initialize.
        /// </summary>
        public StruRecondMission( ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        #region Rens structures generales

        /// <summary>
        /// Passes strDecimalisation by ref to the shared library, which fills in the country code
        /// and the decimals; a later Initialize would overwrite the result with a fresh
        /// StruDecimalisation.
        /// </summary>
        public void SetCodePaysAndDecimalesForMonnaie()
        {
            ClassesDAO.Library.SetCodePaysAndDecimalesForMonnaieDec(ref strDecimalisation);
        }

        /// <summary>
        /// strArgArg is taken by ref, but only its value is copied into strArg; the filter comes
        /// from a new AppliFiltrePrcp01 built on the ODBC data object.
        /// </summary>
        public void RensStruFiltrePrcp01(ref StruArg strArgArg)
        {
            strArg = strArgArg;
            CalneLia.BillingCore.Database.AppliFiltrePrcp01 myAppliFiltrePrcp01 = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            // The shared ArgumentsDAO.strFiltrePrcp01 goes by ref, so the library may update it as
            // well as return the value kept here.
            strFiltrePrcp01 = myAppliFiltrePrcp01.RensStruFiltrePrcp01Library(ref ArgumentsDAO.strFiltrePrcp01);
        }
        #endregion

        /// <summary>
        /// Constructs every nested structure, clears the three flags and the old and new mission
        /// numbers, then sets the error application code.
        /// </summary>
        public void Initialize()
        {
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strDateDelaiRglt  = new StruDateDelaiRglt();
            strFiltrePrcp01 = new CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01();
            strModifyMission = new StruModifyMission();
            strModifyFacture = new StruModifyFacture();
            strRecPriberelMiss = new StruRecPriberelMiss();
            strDroitsCollPriberel = new StruDroitsCollPriberel();
            strDecimalisation = new StruDecimalisation();
            strTablesMission = new StruTablesMission();
            strReg = new TableRegles();
            strVao = new TableValorisations();
            strMct = new TableMissionActPrev();
            strHdoEntite = new TableHistoDossier();
            strMof = new TableModPlanFact();

            bMissionExiste = false;
            bMillesimeOK = false;
            bReconduirePlanFacturation = false;

            vlNoEnregMisOld = null;
            vlNoEnregMisNew = null;

            // Reset to this fixed code on every Initialize, replacing any value a caller set
            // earlier.
            szCodeAppliForErreur = "IMP_PLAN_FACT";

            // The nested Initialize calls run only after all constructions above, in the same
            // order.
            strArg.Initialize();
            strDateDelaiRglt .Initialize();
            strFiltrePrcp01.Initialize();
            strModifyMission.Initialize();
            strModifyFacture.Initialize();
            strRecPriberelMiss.Initialize();
            strDroitsCollPriberel.Initialize();
            strDecimalisation.Initialize();
            strTablesMission.Initialize();
        }

    }
}
