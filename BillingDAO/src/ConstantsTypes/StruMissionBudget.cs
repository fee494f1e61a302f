/*
 * Holds mission and budget working state as public fields: WinForms controls and grids, one-line
 * Stru records, mission-related Table records, three ADO recordsets, flags, counters, query
 * strings and nullable dates and amounts. The constructor stores only ArgumentsDAO and ClassesDAO.
 * Initialize must then run to build and initialize the records and recordsets and to set two fixed
 * application codes, while the controls and grids are left for callers to assign.
 * RensStruFiltrePrcp01 swaps in a caller's StruArg and a filter built from ArgumentsDAO, and
 * SetCodePaysAndDecimalesForMonnaie fills strDecimalisation. Both belong after Initialize, since a
 * later Initialize replaces their results.
 */
using System;
using System.Windows.Forms;
using ADODB;
using BillingDAO.Libraries;
using BillingDAO.Missions;
using BillingDAO.Tables;

namespace BillingDAO.ConstantsTypes
{
    public class StruMissionBudget
    {
        /// <summary>
        /// Kept from the constructor. Initialize passes both to StruArg and StruDossMissGraphique,
        /// and RensStruFiltrePrcp01 reads the data source and the shared filter from ArgumentsDAO.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        public StruArg strArg;
        /// <summary>
        /// Fully qualified type; RensStruFiltrePrcp01 replaces this instance with the record
        /// AppliFiltrePrcp01 returns.
        /// </summary>
        public CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01;
        /// <summary>
        /// The tree view and the three context menus are never created in this class, so they stay
        /// null until a caller assigns them.
        /// </summary>
        public TreeView trvTreeView;
        public ContextMenuStrip contextMenuMission;
        public ContextMenuStrip contextMenuDossier;
        public ContextMenuStrip contextMenuEntite;
        /// <summary>
        /// Nine one-line records; Initialize creates each one and then calls its Initialize in its
        /// second pass.
        /// </summary>
        public StruOneLineMissBudgDet strOneLineMissBudgDet;
        public StruOneLineMissBudgGlob strOneLineMissBudgGlob;
        public StruOneLineLettMissActDet strOneLineLettMissActDet;
        public StruOneLineValorLettMiss strOneLineValorLettMiss;
        public StruOneLineLstFactLettMiss strOneLineLstFactLettMiss;
        public StruOneLineLettMissFactActPrev strOneLineLettMissFactActPrev;
        public StruOneLineLettMissPriberelGlob strOneLineLettMissPriberelGlob;
        public StruOneLineLettMissRegle strOneLineLettMissRegle;
        public StruOneLineLettMissEltFac strOneLineLettMissEltFac;
        public StruValoLettMiss strValoLettMiss;
        public StruPropagRegles strPropagRegles;
        public StruDroitsCollPriberel strDroitsCollPriberel;
        public StruDossMissGraphique strDossMissGraphique;
        public StruRecPriberelMiss strRecPriberelMiss;
        public StruLettMissLstFact strLettMissLstFact;
        public StruEnableCtrlLettMiss strEnableCtrlLettMiss;
        public StruFiltreDosMisFac strFiltreDosMisFac;
        public StruCiviliteDossier strCiviliteDossier;
        public BillingDAO.Missions.ClsAugmentHonor clsAugmentHonor01;
        /// <summary>
        /// Nine grids, none built here; like the controls above, they stay null until assigned from
        /// outside.
        /// </summary>
        public Libraries.CustomDataGridView grdDataGridFactActPrev;
        public Libraries.CustomDataGridView grdDataGridPriberelGlob;
        public Libraries.CustomDataGridView grdDataGridPriberelDet;
        public Libraries.CustomDataGridView grdDataGridObligLegales;
        public Libraries.CustomDataGridView grdDataGridRegles;
        public Libraries.CustomDataGridView grdDataGridEltsFact;
        public Libraries.CustomDataGridView grdDataGridLstFact;
        public Libraries.CustomDataGridView grdDataGridLstMiss;
        public Libraries.CustomDataGridView grdDataGridValor;
        /// <summary>
        /// Initialize gives these two their fixed application code strings, and no other member
        /// here changes them.
        /// </summary>
        public string szCodeAppliForPriberelGlob;
        public string szCodeAppliForPriberelDet;
        public bool bLettMissDossierEstModifiable;
        public bool bModifModeleBudgetTempsFrm;
        public bool bFactActPrevActivation;
        public bool bReglesACRABULIActivation;
        public bool bColumnCodeSectAnaVisible;
        /// <summary>
        /// These indexes start at 0 and Initialize does not reset them, so a second Initialize
        /// keeps their previous values.
        /// </summary>
        public int lNoEnregLigne;
        public int lIndiceLigne;
        public int lNoZoneInError;
        public int lNoColumn;
        public int vlTcaMogNumeroMois;
        public DateTime? vTcaDatePourColonne;
        /// <summary>
        /// Current mission tables. strTablesMissionPcdtSvt is a separate instance, so filling one
        /// leaves the other as it was.
        /// </summary>
        public StruTablesMission strTablesMission;
        public TablePeriodicite strMbu;
        public TableMissionsActivitesPrevues strMpi;
        public TableMissionActPrev strMct;
        public TableModeleActPrev strMoa;
        /// <summary>
        /// Two distinct TableCollaborateurs records, created separately in Initialize, so
        /// strColRspMiss and strColCollMiss can hold different data.
        /// </summary>
        public TableCollaborateurs strColRspMiss;
        public TableCollaborateurs strColCollMiss;
        public TableGroupes strGrp;
        public TableMissionCode strMic;
        public TableMissionMillesime strMim;
        public TableRegles strReg;
        public TableCategorieFamille strCaf;
        public TableSectionsAnalytiques strSea;
        public TableTempDicoVal strTcv;
        public TableProduits strPrdModeValor;
        public TableProduitTer strPteModeValor;
        public TableProduitAutre strPraModeValor;
        /// <summary>
        /// Created by Initialize as new, unopened ADO recordsets, which must be opened before any
        /// read.
        /// </summary>
        public Recordset rcdMiss;
        public Recordset rcdColumn;
        public Recordset rcdTcv;
        public DateTime? vDateDebutMonthOfDbComboFrm;
        public DateTime? vDateFinMonthOfDbComboFrm;
        public DateTime? vDateForValorisation;
        /// <summary>
        /// The PcdtSvt fields form their own set beside the current ones (strTablesMissionPcdtSvt
        /// next to strTablesMission, lNoMillPcdtSvt next to lNoMillCourant). Of them, Initialize
        /// touches only strTablesMissionPcdtSvt.
        /// </summary>
        public string szTypeGestionBudgetMissionPcdtSvt;
        public StruTablesMission strTablesMissionPcdtSvt;
        public string szCodeMillPcdtSvt;
        public int? vlNoEnregMisPcdtSvt;
        public int lNoMillPcdtSvt;
        public int lNoMillCourant;
        public bool bMillPcdtSvtCree;
        /// <summary>
        /// The nullable year and amounts start as null, which is distinct from 0; Initialize does
        /// not set them.
        /// </summary>
        public int? vlYearPriberel;
        public double? vlfSoldeReportSolde;
        public double? vlfSoldeReportSoldeNegatif;
        public double? vlfSumANouveauxMissionSvte;
        public EnumReportSoldeMission enumReportSoldeMission01;
        public bool bAffAllMissionWithoutDate;
        public bool bAfficherMargeLettMiss;
        public bool bAfficherPrixRevientEltFact;
        public string szCodeDossierPriberel;
        public string szCodeEntiteForTreeView;
        /// <summary>
        /// szQryForTreeViewOrderBy and szQryForTreeViewWithoutOrderBy keep the ordering part apart
        /// from the rest of the query; this class sets none of the three query strings.
        /// </summary>
        public string szQryForTreeViewOrderBy;
        public string szQryForTreeViewWithoutOrderBy;
        public string szQryForTreeView;
        public string szNewCodeModeGestionBudget;
        public int? vlNombreMinutesTotalesBudgetRepartition;
        public DateTime? vDateSignatureLettreMissionParClient;
        public bool bLettreMissionSigneeParClient;
        public bool bBudgetRecondDecalerOneYear;
        /// <summary>
        /// Two separate StruTestDateDebFinMiss records, one for the mission and one for the budget,
        /// both initialized in Initialize.
        /// </summary>
        public StruTestDateDebFinMiss strTestDateDebFinMissMission;
        public StruTestDateDebFinMiss strTestDateDebFinMissBudget;
        /// <summary>
        /// Boolean flags start false and Initialize leaves them unchanged.
        /// </summary>
        public bool bReaffDates;
        public bool bUpdateOnSql;
        public bool bRechargerTableauPlanFact;
        public bool bRechargerTableauEltFac;
        public bool bRechargerTableauLstFact;
        public bool bRechargerTableauValor;
        public bool bRecalculValorisation;
        public bool bCollaboObligatoire;
        /// <summary>
        /// Controls handed in by a caller; they are null until then.
        /// </summary>
        public MaskedTextBox txtHeuresTotalesBudget;
        public MaskedTextBox txtDateSignatureLettMiss;
        public CheckBox chkLettreMissionSigneeParClient;
        /// <summary>
        /// These nullable record numbers and codes stay null until set, because this class never
        /// assigns them.
        /// </summary>
        public int? vlNoEnregPrdVpdForActivitesPriberelAdd;
        public int? vlNoEnregPrdVpdForValorisationLettMissAdd;
        public int? vlNoEnregPrdVpdForQualificationLettMissAdd;
        public string vszCodeCollaboVpdForActivitesPriberelAdd;
        public int? vlNoEnregMbuVpdForActivitesPriberelAdd;
        public string szCodeEntiteForCreateLM;
        public string szCodeGroupeForCreateLM;
        public int? vlNoEnregEntiteForCreateLMVpd;
        public int? vlNoEnregGroupeForCreateLMVpd;
        public double? vlfSumPrixVenteActPriberel;
        /// <summary>
        /// Created first in Initialize but given no Initialize call there.
        /// </summary>
        public ClsDatasExeCpt01 clsDatasExeCpt01;
        public int lNoLineRechOnGrid;
        public int lNbreMissFacturablesOnDossier;
        public int lNoEnregTcv;
        /// <summary>
        /// Filter codes stored next to strFiltreDosMisFac; this class never assigns them.
        /// </summary>
        public string szCodeEntiteForFiltreDosMisFac;
        public string szCodeGroupeForFiltreDosMisFac;
        public string szCodeDossierForFiltreDosMisFac;
        public string szCodeAppliForFiltreDosMisFac;
        /// <summary>
        /// Filled by reference through SetCodePaysAndDecimalesForMonnaie, after Initialize has
        /// created and initialized it.
        /// </summary>
        public StruDecimalisation strDecimalisation;

        public StruMissionBudget(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        public void SetCodePaysAndDecimalesForMonnaie()
        {
            ClassesDAO.Library.SetCodePaysAndDecimalesForMonnaieDec(ref strDecimalisation);
        }

        /// <summary>
        /// Takes the caller's StruArg in place of the one Initialize built. It then asks
        /// AppliFiltrePrcp01, opened on ArgumentsDAO's data source, for the filter record.
        /// ArgumentsDAO.strFiltrePrcp01 goes by ref, so the shared field itself may be updated
        /// along the way.
        /// </summary>
        public void RensStruFiltrePrcp01(StruArg strArgArg)
        {
            strArg = strArgArg;
            var myAppliFiltrePrcp01 = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            strFiltrePrcp01 = myAppliFiltrePrcp01.RensStruFiltrePrcp01Library(
                ref ArgumentsDAO.strFiltrePrcp01);
        }

        public void Initialize()
        {
            // The first pass creates all records, table objects and recordsets. The second pass
            // calls Initialize on most Stru records and on clsAugmentHonor01, but never on Table
            // objects or recordsets.
            clsDatasExeCpt01 = new ClsDatasExeCpt01();
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strFiltrePrcp01 = new CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01();
            strDecimalisation = new StruDecimalisation();
            strOneLineMissBudgDet = new StruOneLineMissBudgDet();
            strOneLineMissBudgGlob = new StruOneLineMissBudgGlob();
            strOneLineLettMissActDet = new StruOneLineLettMissActDet();
            strOneLineValorLettMiss = new StruOneLineValorLettMiss();
            strOneLineLstFactLettMiss = new StruOneLineLstFactLettMiss();
            strOneLineLettMissFactActPrev = new StruOneLineLettMissFactActPrev();
            strOneLineLettMissPriberelGlob = new StruOneLineLettMissPriberelGlob();
            strOneLineLettMissRegle = new StruOneLineLettMissRegle();
            strOneLineLettMissEltFac = new StruOneLineLettMissEltFac();
            strValoLettMiss = new StruValoLettMiss();
            strPropagRegles = new StruPropagRegles();
            strDroitsCollPriberel = new StruDroitsCollPriberel();
            // Besides strArg, StruDossMissGraphique is the only record built with the two
            // dependencies.
            strDossMissGraphique = new StruDossMissGraphique(ArgumentsDAO, ClassesDAO);
            strRecPriberelMiss = new StruRecPriberelMiss();
            strLettMissLstFact = new StruLettMissLstFact();
            strEnableCtrlLettMiss = new StruEnableCtrlLettMiss();
            strFiltreDosMisFac = new StruFiltreDosMisFac();
            strCiviliteDossier = new StruCiviliteDossier();
            // default(EnumReportSoldeMission) gives the enum its 0 value, whether or not a member
            // is declared with that number.
            enumReportSoldeMission01 = default(EnumReportSoldeMission);
            clsAugmentHonor01 = new BillingDAO.Missions.ClsAugmentHonor();
            strTestDateDebFinMissMission = new StruTestDateDebFinMiss();
            strTestDateDebFinMissBudget = new StruTestDateDebFinMiss();
            strTablesMission = new StruTablesMission();
            strTablesMissionPcdtSvt = new StruTablesMission();
            strMbu = new TablePeriodicite();
            strMpi = new TableMissionsActivitesPrevues();
            strMct = new TableMissionActPrev();
            strMoa = new TableModeleActPrev();
            strColRspMiss = new TableCollaborateurs();
            strColCollMiss = new TableCollaborateurs();
            strGrp = new TableGroupes();
            strMic = new TableMissionCode();
            strMim = new TableMissionMillesime();
            strReg = new TableRegles();
            strCaf = new TableCategorieFamille();
            strTcv = new TableTempDicoVal();
            strSea = new TableSectionsAnalytiques();
            strPrdModeValor = new TableProduits();
            strPteModeValor = new TableProduitTer();
            strPraModeValor = new TableProduitAutre();
            rcdMiss = new Recordset();
            rcdColumn = new Recordset();
            rcdTcv = new Recordset();

            strArg.Initialize();
            strFiltrePrcp01.Initialize();
            strDecimalisation.Initialize();
            strOneLineMissBudgDet.Initialize();
            strOneLineMissBudgGlob.Initialize();
            strOneLineLettMissActDet.Initialize();
            strOneLineValorLettMiss.Initialize();
            strOneLineLstFactLettMiss.Initialize();
            strOneLineLettMissFactActPrev.Initialize();
            strOneLineLettMissPriberelGlob.Initialize();
            strOneLineLettMissRegle.Initialize();
            strOneLineLettMissEltFac.Initialize();
            strValoLettMiss.Initialize();
            strPropagRegles.Initialize();
            strDroitsCollPriberel.Initialize();
            strTestDateDebFinMissMission.Initialize();
            strTestDateDebFinMissBudget.Initialize();
            strDossMissGraphique.Initialize();
            strRecPriberelMiss.Initialize();
            strLettMissLstFact.Initialize();
            strEnableCtrlLettMiss.Initialize();
            strCiviliteDossier.Initialize();
            clsAugmentHonor01.Initialize();
            strTablesMission.Initialize();
            strTablesMissionPcdtSvt.Initialize();
            // Fixed application code strings, set again each time Initialize runs.
            szCodeAppliForPriberelDet = "CALC_PERIODE_MISS_PRIBEREL_DET";
            szCodeAppliForPriberelGlob = "MISS_PRIBEREL_GLOB";
            // Reset to 0 on every Initialize, unlike the other counters.
            lNoEnregTcv = 0;
        }
    }
}
