/*
 * Gathers shared working state in one object: filter and argument structures, single-line and
 * other structures for each planning feature, table row objects, ADODB recordsets and loose scalar
 * flags. The constructor only stores the ArgumentsDAO and ClassesDAO, and every structure field
 * stays null until Initialize creates and initializes it, so Initialize must run before those
 * fields are used. RensStruFiltrePrcp01 stores the caller's StruArg and fills strFiltrePrcp01
 * through the BillingCore filter library. A later call to Initialize replaces both again.
 */
using System;
using ADODB;
using BillingDAO.Libraries;
using BillingDAO.Tables;

namespace BillingDAO.ConstantsTypes
{
    public class StruPlannCollPriberel
    {
        /// <summary>
        /// This field is assigned in two places. RensStruFiltrePrcp01 assigns the caller's StruArg,
        /// and Initialize assigns a fresh StruArg built on this object's ArgumentsDAO and
        /// ClassesDAO, so whichever ran last wins.
        /// </summary>
        public StruArg strArg;
        public CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01;
        public StruOneLinePlannCollPriberel01 strOneLinePlannCollPriberel01;
        public StruOneLinePlannCollPriberel02 strOneLinePlannCollPriberel02;
        public StruOneLinePlannSaisTps strOneLinePlannSaisTps;
        public StruOneLineModifLigPriberelDet strOneLineModifLigPriberelDet;
        public StruOneLinePlannAlertes strOneLinePlannAlertes;
        public StruOneLinePlannCalendColl strOneLinePlannCalendColl;
        public StruOneLinePlannCalendCld strOneLinePlannCalendCld;
        public StruOneLinePlannCalendSem strOneLinePlannCalendSem;
        public StruOneLineSaisieTemps strOneLineSaisieTemps;
        public StruPlannCollForTcr strPlannCollForTcr;
        public StruPlannForRepPlan strPlannForRepPlan;
        public StruPlannForAffecter strPlannForAffecter;
        public StruPlannSaisTps strPlannSaisTps;
        public StruPlannAlertes strPlannAlertes;
        public StruPlannAbsences strPlannAbsences;
        public StruPlannMotifAbsence strPlannMotifAbsence;
        public StruPlannCalendColl strPlannCalendColl;
        public StruModifLigPriberelDet strModifLigPriberelDet;
        public StruRecondCldOneColl strRecondCldOneColl;
        public StruPlannCalendCld strPlannCalendCld;
        public StruRecondCldOneCld strRecondCldOneCld;
        public StruPlannAddOneCld strPlannAddOneCld;
        public StruPlannCalendSem strPlannCalendSem;
        public StruPlannAddOnePtt strPlannAddOnePtt;
        public StruPlannReportHeures strPlannReportHeures;
        public StruPlannMultiColl strPlannMultiColl;
        public StruModifyModeAffPlann strModifyModeAffPlann;
        public StruDroitsCollPriberel strDroitsCollPriberel;
        public StruNameSemaine strNameSemaine;
        public StruSaisieTemps strSaisieTemps;
        public StruPlannAlertesEnreg strPlannAlertesEnregActuel;
        public StruPlannAlertesEnreg strPlannAlertesEnregPcdt;

        /// <summary>
        /// These are set only by the constructor. Initialize hands them on to StruArg and
        /// StruPlannCollForTcr, which receive these same references.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public string szCodeAppliBua;
        public string szCodeCollaboBua;
        public string vszCodeApplicationForTba;
        public DateTime? vDateDebutBua;
        public DateTime? vDateFinBua;
        public int? vlYearBua;
        /// <summary>
        /// Initialize leaves unchanged viGrpColArchiveForFrm, the three ForFrm rights flags,
        /// bAfficheCollaboPlanningGlobalBua, the grid fields, szNewGuidPam and the three ForReport
        /// fields. They carry over a reset and must be set by the caller.
        /// </summary>
        public int? viGrpColArchiveForFrm;
        public bool bTousDroitsOnPriberelForFrm;
        public bool bTousDroitsOnFacturationForFrm;
        public bool bDroitsResponsableEquipeForFrm;
        public string szCodeDossierForQryCtrlColl;
        public bool bWithDossierPriberelForQryCtrlColl;
        public bool bAfficheCollaboPlanningGlobalBua;
        public DateTime? vDateReportDuMois;
        public int lMinutesReporteesActivite;
        public int lMinutesAffichageGrid;
        public string szLibelleOrigineDateGrid;
        public string szOrigDataGrid;
        public string szNewGuidPam;
        public int lNbreActivites;
        public bool bActiviteModifieeForBua;
        public bool bActiviteModifOrSupprForTac;
        public string szCodeCollaboForReport;
        public int? vlDureeMinutesReport;
        public DateTime? vMoisForReport;

        /// <summary>
        /// Only stores the two DAO objects, so the structure and table fields read as null until
        /// Initialize runs. A null ArgumentsDAO only fails once RensStruFiltrePrcp01 reads from it.
        /// </summary>
        public StruPlannCollPriberel(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Stores the given StruArg as is, then builds an AppliFiltrePrcp01 on
        /// ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR and lets RensStruFiltrePrcp01Library produce the
        /// filter stored in strFiltrePrcp01. ArgumentsDAO.strFiltrePrcp01 is passed by ref, so the
        /// library call can also replace that field on the shared ArgumentsDAO. Calling Initialize
        /// afterwards discards both results held here.
        /// </summary>
        public void RensStruFiltrePrcp01(StruArg strArgArg)
        {
            strArg = strArgArg;
            var appliFiltrePrcp01 = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            strFiltrePrcp01 = appliFiltrePrcp01.RensStruFiltrePrcp01Library(ref ArgumentsDAO.strFiltrePrcp01);
        }

        /// <summary>
        /// Some of these are pairs: strTba and strTbaPcdt, strCalOld and strCalNew, and strPttOld
        /// and strPttNew. Each pair is two separate instances, so one can be changed while the
        /// other keeps its values.
        /// </summary>
        public StruTablesMission strTablesMission;
        public TableTempBudgAct01 strTba;
        public TableTempBudgAct01 strTbaPcdt;
        public TableTempBudgAct09 strTbm;
        public TableCommentaireTache strCoa;
        public TableTachesCollaborateurs strTac;
        public TableTachesCollaborateursGlobal strTag;
        public TableAlertesNonPlanifiees strAnp;
        public TablePeriodicite strMbu;
        public TableBudgetsActivites strBua;
        public TableCollaborateurs strCol;
        public TableProduits strPrd;
        public TableProduitTer strPte;
        public TableProduitAutre strPra;
        public TableProduction strPro;
        public TableParametresAlertes strPar;
        public TablePlanningActiviteModif strPam;
        public TablePlageTpsCalendColl strPtc;
        public TablePlageTpsCalendrier strPta;
        public TablePlageTpsSemLig strPsc;
        public TableCategorieFamille strCaf;
        public TableCalendrier strCalOld;
        public TableCalendrier strCalNew;
        public TablePlageTempsSemType strPttOld;
        public TablePlageTempsSemType strPttNew;
        /// <summary>
        /// Initialize never assigns rcdTba or vlNoLigneForAffSem, so they keep their values across
        /// a reset; rcdForAff is replaced there.
        /// </summary>
        public Recordset rcdTba;
        public Recordset rcdForAff;
        public int? vlNoLigneForAffSem;

        /// <summary>
        /// Works in three passes: it creates a new instance for each structure and table field,
        /// calls Initialize on the structures, then resets the scalar fields. Creation must come
        /// first because each Initialize call runs on the new instance. The old instances are
        /// dropped, so any reference taken before the call no longer matches these fields.
        /// </summary>
        public void Initialize()
        {
            // strArg and strPlannCollForTcr are the only structures built with this object's
            // ArgumentsDAO and ClassesDAO. All the others use parameterless constructors.
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strFiltrePrcp01 = new CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01();
            strOneLinePlannCollPriberel01 = new StruOneLinePlannCollPriberel01();
            strOneLinePlannCollPriberel02 = new StruOneLinePlannCollPriberel02();
            strOneLinePlannSaisTps = new StruOneLinePlannSaisTps();
            strOneLineModifLigPriberelDet = new StruOneLineModifLigPriberelDet();
            strOneLinePlannAlertes = new StruOneLinePlannAlertes();
            strOneLinePlannCalendColl = new StruOneLinePlannCalendColl();
            strOneLinePlannCalendCld = new StruOneLinePlannCalendCld();
            strOneLinePlannCalendSem = new StruOneLinePlannCalendSem();
            strOneLineSaisieTemps = new StruOneLineSaisieTemps();
            strPlannCollForTcr = new StruPlannCollForTcr(ArgumentsDAO, ClassesDAO);
            strPlannForRepPlan = new StruPlannForRepPlan();
            strPlannForAffecter = new StruPlannForAffecter();
            strPlannSaisTps = new StruPlannSaisTps();
            strPlannAlertes = new StruPlannAlertes();
            strPlannAbsences = new StruPlannAbsences();
            strPlannMotifAbsence = new StruPlannMotifAbsence();
            strPlannCalendColl = new StruPlannCalendColl();
            strModifLigPriberelDet = new StruModifLigPriberelDet();
            strRecondCldOneColl = new StruRecondCldOneColl();
            strPlannCalendCld = new StruPlannCalendCld();
            strRecondCldOneCld = new StruRecondCldOneCld();
            strPlannAddOneCld = new StruPlannAddOneCld();
            strPlannCalendSem = new StruPlannCalendSem();
            strPlannAddOnePtt = new StruPlannAddOnePtt();
            strPlannReportHeures = new StruPlannReportHeures();
            strPlannMultiColl = new StruPlannMultiColl();
            strModifyModeAffPlann = new StruModifyModeAffPlann();
            strDroitsCollPriberel = new StruDroitsCollPriberel();
            strNameSemaine = new StruNameSemaine();
            strSaisieTemps = new StruSaisieTemps();
            strPlannAlertesEnregActuel = new StruPlannAlertesEnreg();
            strPlannAlertesEnregPcdt = new StruPlannAlertesEnreg();

            // Of these table objects, only strTablesMission has Initialize called on it below. The
            // Table instances start in whatever state their constructors give.
            strTablesMission = new StruTablesMission();
            strTba = new TableTempBudgAct01();
            strTbaPcdt = new TableTempBudgAct01();
            strTbm = new TableTempBudgAct09();
            strCoa = new TableCommentaireTache();
            strTac = new TableTachesCollaborateurs();
            strTag = new TableTachesCollaborateursGlobal();
            strAnp = new TableAlertesNonPlanifiees();
            strMbu = new TablePeriodicite();
            strBua = new TableBudgetsActivites();
            strCol = new TableCollaborateurs();
            strPrd = new TableProduits();
            strPte = new TableProduitTer();
            strPra = new TableProduitAutre();
            strPro = new TableProduction();
            strPar = new TableParametresAlertes();
            strPam = new TablePlanningActiviteModif();
            strPtc = new TablePlageTpsCalendColl();
            strPta = new TablePlageTpsCalendrier();
            strPsc = new TablePlageTpsSemLig();
            strCaf = new TableCategorieFamille();
            strCalOld = new TableCalendrier();
            strCalNew = new TableCalendrier();
            strPttOld = new TablePlageTempsSemType();
            strPttNew = new TablePlageTempsSemType();

            // Each structure is initialized only after all of them exist. The order follows the
            // creation order above.
            strArg.Initialize();
            strFiltrePrcp01.Initialize();
            strOneLinePlannCollPriberel01.Initialize();
            strOneLinePlannCollPriberel02.Initialize();
            strOneLinePlannSaisTps.Initialize();
            strOneLineModifLigPriberelDet.Initialize();
            strOneLinePlannAlertes.Initialize();
            strOneLinePlannCalendColl.Initialize();
            strOneLinePlannCalendCld.Initialize();
            strOneLinePlannCalendSem.Initialize();
            strOneLineSaisieTemps.Initialize();
            strPlannCollForTcr.Initialize();
            strPlannForRepPlan.Initialize();
            strPlannForAffecter.Initialize();
            strPlannSaisTps.Initialize();
            strPlannAlertes.Initialize();
            strPlannAbsences.Initialize();
            strPlannMotifAbsence.Initialize();
            strPlannCalendColl.Initialize();
            strModifLigPriberelDet.Initialize();
            strRecondCldOneColl.Initialize();
            strPlannCalendCld.Initialize();
            strRecondCldOneCld.Initialize();
            strPlannAddOneCld.Initialize();
            strPlannCalendSem.Initialize();
            strPlannAddOnePtt.Initialize();
            strPlannReportHeures.Initialize();
            strPlannMultiColl.Initialize();
            strModifyModeAffPlann.Initialize();
            strDroitsCollPriberel.Initialize();
            strNameSemaine.Initialize();
            strSaisieTemps.Initialize();
            strPlannAlertesEnregActuel.Initialize();
            strPlannAlertesEnregPcdt.Initialize();

            strTablesMission.Initialize();

            // Dates, the year and the collaborator code go back to null, and the counters go back
            // to 0. The bActiviteModifieeForBua and bActiviteModifOrSupprForTac flags start false
            // again.
            vDateDebutBua = null;
            vDateFinBua = null;
            vlYearBua = null;
            vDateReportDuMois = null;
            szCodeCollaboBua = null;
            lMinutesReporteesActivite = 0;
            szCodeDossierForQryCtrlColl = null;
            bWithDossierPriberelForQryCtrlColl = false;
            bActiviteModifieeForBua = false;
            bActiviteModifOrSupprForTac = false;
            // A new, unopened ADODB recordset replaces whatever rcdForAff held.
            rcdForAff = new RecordsetClass();
            lNbreActivites = 0;

            // After Initialize, szCodeAppliBua always holds this fixed code, while
            // vszCodeApplicationForTba is left null for the caller to fill.
            szCodeAppliBua = "PLANN_UN_COLLABO_VB";
            vszCodeApplicationForTba = null;
        }
    }
}
