/*
 * Builds the billing-mission form's shared helpers from one ArgumentsDAO/ClassesDAO pair, sets the
 * toolbar button icons and attaches every control event to its handler, all in the constructor.
 * Order matters there: the helpers are created before InitializeComponent, while icons and
 * subscriptions must follow it because the controls only exist afterwards. The four invoice-text
 * buttons share one path: open a modal comment picker, copy the confirmed text (cut to 500
 * characters) into the matching text box, then save the mission record at once. The colour menu
 * reloads the tree only after confirmation, and two rights helpers decide whether mission or
 * billing data may be edited.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.ImprModeleFactAndMP100;
using BillingDAO.LibrariesBdd;
using DocumentFormat.OpenXml.Spreadsheet;

namespace BillingDAO.Forms
{
  public partial class FrmPriberelLettMiss01 : Form
  {
    /// <summary>
    /// One ClsTabControl per attribute panel, each created eagerly with the form so none is null
    /// when the constructor or a handler reaches it.
    /// </summary>
    private ClsTabControl clsTabAttributsEntite = new ClsTabControl();
    private ClsTabControl clsTabAttributsDetailLettMiss = new ClsTabControl();
    private ClsTabControl clsTabAttributsSignLettMiss = new ClsTabControl();
    private ClsTabControl clsTabAttributsPrepaFactBudget = new ClsTabControl();
    private ClsTabControl clsTabAttributsObligLegales = new ClsTabControl();
    private ClsTabControl clsTabAttributsReglement = new ClsTabControl();
    private ClsTabControl clsTabAttributsEcheancier = new ClsTabControl();
    private ClsTabControl clsTabAttributsLibelles = new ClsTabControl();
    private ClsTabControl clsTabAttributsInfoClientI = new ClsTabControl();
    private ClsTabControl clsTabAttributsInfoClientII = new ClsTabControl();
    private ClsTabControl clsTabAttributsOptionPrepa = new ClsTabControl();
    private ClsTabControl clsTabAttributsValorisation = new ClsTabControl();
    private ClsTabControl clsTabAttributsDossier = new ClsTabControl();
    /// <summary>
    /// Same pattern for the grid areas: one instance per grid, built at field initialisation before
    /// the constructor body runs.
    /// </summary>
    private ClsTabControl clsTabGridActDet = new ClsTabControl();
    private ClsTabControl clsTabGridPriberelGlob = new ClsTabControl();
    private ClsTabControl clsTabGridFactActPrev = new ClsTabControl();
    private ClsTabControl clsTabGridObligLegales = new ClsTabControl();
    private ClsTabControl clsTabGridRegles = new ClsTabControl();
    private ClsTabControl clsTabGridEltFac = new ClsTabControl();
    private ClsTabControl clsTabGridLstFact = new ClsTabControl();
    private ClsTabControl clsTabGridLstMission = new ClsTabControl();
    /// <summary>
    /// The three context menus start empty; they exist from construction, so code that fills or
    /// shows them never sees a null reference.
    /// </summary>
    private ContextMenuStrip contextMenuMission = new ContextMenuStrip();
    private ContextMenuStrip contextMenuDossier = new ContextMenuStrip();
    private ContextMenuStrip contextMenuEntite = new ContextMenuStrip();
    /// <summary>
    /// readonly fixes the reference for the form's lifetime; the object it points to can still
    /// change state.
    /// </summary>
    private readonly ClsDatasExeCpt01 gClsDatasExeCpt01 = new ClsDatasExeCpt01();
    /// <summary>
    /// Both arguments are the shared context for the whole form: every helper below and every child
    /// dialog opened by the handlers receives this same pair.
    /// </summary>
    public FrmPriberelLettMiss01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
    {
      // Stored first because the lines below read the ArgumentsDAO and ClassesDAO properties as
      // well as the parameters; both name the same references once these two assignments have run.
      ArgumentsDAO = myArgumentsDAO;
      ClassesDAO = myClassesDAO;
      // Helper objects built from the shared pair; each is created once here and kept for the
      // form's lifetime.
      RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
      ContextMenuStrip01 = new ContextMenuStrip01(myArgumentsDAO, myClassesDAO);
      DataGridView01 = new DataGridView01(ArgumentsDAO, ClassesDAO);
      Comptes01 = new Others.Comptes01(ArgumentsDAO, ClassesDAO);
      VerrouFactures01 = new VerrouFactures01(myArgumentsDAO, myClassesDAO);
      ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
      // A separate ClsForDataCombo instance for each combo box rather than one shared instance.
      clsForDataComboDossier = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
      clsForDataComboCatRegleLettMiss = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
      clsForDataComboPeriodicitePlanFact = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
      clsForDataComboCollaborateurMission = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
      clsForDataComboResponsableMission = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

      clsForDataComboMofNoEnregPrdModeValorisation = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

      // Must run before the image assignments and event subscriptions below, because it creates
      // the controls they reference; moving those lines above it would dereference null controls.
      InitializeComponent();

      // Form icon taken from the shared EnumResources set, like every button image below.
      Icon = EnumResources.copieTableSqlSvr;

      //activites et depenses
      cmdReafficherGridValor.Image = EnumResources.ReinialiserCalendar;
      cmdRazAllLinesValorisation.Image = EnumResources.SupprCroixRouge;
      cmdDelOneLineValorisation.Image = EnumResources.Supprimer;
      cmdAjoutOneLineValorisation.Image = EnumResources.Ajouter;
      //activites par collaborateur
      cmdReafficherListeActDet.Image = EnumResources.ReinialiserCalendar;
      cmdExportExcelActDetLettMiss.Image = EnumResources.ExcelSmall;
      cmdCalcValorActDet.Image = EnumResources.Monnaie_Euro;
      cmdRazActDet.Image = EnumResources.SupprCroixRouge;
      cmdDelOneLineActDet.Image = EnumResources.Supprimer;
      cmdAjoutOneLineActDet.Image = EnumResources.Ajouter;
      //budget par mois par collaborateur
      cmdReafficherListePriberelGlobalPriberel.Image = EnumResources.ReinialiserCalendar;
      cmdCalcValorPriberelGlobalPriberel.Image = EnumResources.Monnaie_Euro;
      cmdRazPriberelGlobalPriberel.Image = EnumResources.SupprCroixRouge;
      cmdDelOneLinePriberelGlobalPriberel.Image = EnumResources.Supprimer;
      cmdAjoutOneLinePriberelGlobalPriberel.Image = EnumResources.Ajouter;
      //plan de facturation
      cmdReafficherListeFactActPrev.Image = EnumResources.ReinialiserCalendar;
      cmdRazAllLinesFactActPrev.Image = EnumResources.SupprCroixRouge;
      cmdDelOneLineFactActPrev.Image = EnumResources.Supprimer;
      cmdAjoutOneLineFactActPrev.Image = EnumResources.Ajouter;
      //escomptes et remises = regles
      cmdImprimerPlanFact.Image = EnumResources.imprimante;
      cmdExportExcelPlanFact.Image = EnumResources.ExcelSmall;
      cmdRazPlanFacturation.Image = EnumResources.SupprCroixRouge;
      cmdReafficherPlanFacturation.Image = EnumResources.ReinialiserCalendar;
      cmdDelOneLineRegle.Image = EnumResources.Supprimer;
      cmdAjoutOneLineRegle.Image = EnumResources.Ajouter;
      //Postes de frais
      cmdCalcValorEltFac.Image = EnumResources.Monnaie_Euro;
      cmdImprimerEltFac.Image = EnumResources.imprimante;
      cmdExportExcelEltFac.Image = EnumResources.ExcelSmall;
      cmdReafficherEltFac.Image = EnumResources.ReinialiserCalendar;
      cmdDelOneLineEltFac.Image = EnumResources.Supprimer;
      cmdAjoutOneLineEltFac.Image = EnumResources.Ajouter;
      //factures
      cmdDeverrouOneLineLstFact.Image = EnumResources.CadenaOuvert;
      cmdVerrouOneLineLstFact.Image = EnumResources.Cadena;
      cmdImprimerLstFact.Image = EnumResources.imprimante;
      cmdExportExcelLstFact.Image = EnumResources.ExcelSmall;
      cmdReafficherLstFact.Image = EnumResources.ReinialiserCalendar;
      cmdDelOneLineLstFact.Image = EnumResources.Supprimer;
      cmdAjoutOneLineLstFact.Image = EnumResources.Ajouter;

      cmdPeriodicitePriberel.Image = EnumResources.horizontal;
      cmdPlanChargeCollabo.Image = EnumResources.Collabo;
      cmdOuvrirAbsences.Image = EnumResources.Absences;
      cmdPlanifierTachesCollabo.Image = EnumResources.agenda;

      // Attached in the constructor so the Load handler is in place before the form is first shown
      // and runs on that first display.
      FormClosed += FrmPriberelLettMiss01_FormClosed;
      Load += FrmPriberelLettMiss01_Load;
      //folder infos clients
      cmdChoixCommentaireFactureMission.Click += cmdChoixCommentaireFactureMission_Click;
      cmdChoixLibelleFactureMission.Click += cmdChoixLibelleFactureMission_Click;
      cmdChoixPiedFactureMission.Click += cmdChoixPiedFactureMission_Click;
      cmdChoixTitreFactureMission.Click += cmdChoixTitreFactureMission_Click;
      //Toolbar FrmPrincipal
      mnuChoixDesCouleursToolStripMenuItem.Click += mnuChoixDesCouleursToolStripMenuItem_Click;
      // The tree view handles two events: a mouse click on a node and the completed change of
      // selected node.
      trvMissions.NodeMouseClick += trvMissions_NodeMouseClick;
      trvMissions.AfterSelect += trvMissions_AfterSelect;

      // These three controls drive which dossier, month and missions are listed, so each change
      // raises its handler immediately instead of waiting for focus loss.
      dbcDossier.SelectedValueChanged += dbcDossier_SelectedValueChanged;
      dbcMoisPlanning.SelectedValueChanged += dbcMoisPlanning_SelectedValueChanged;
      chkAfficherToutesLesMissions.CheckStateChanged += chkAfficherToutesLesMissions_CheckStateChanged;

      cmdAideTxtPlanFactNbreMoisTrimestres.Click += cmdAideTxtPlanFactNbreMoisTrimestres_Click;
      cmdAideTxtHeuresTotalesBudget.Click += cmdAideTxtHeuresTotalesBudget_Click;
      cmdAideChkBudgetPriseEnCompteCongesPayesAllMonth.Click += cmdAideChkBudgetPriseEnCompteCongesPayesAllMonth_Click;
      cmdAideChkBudgetRecondDecalerOneYear.Click += cmdAideChkBudgetRecondDecalerOneYear_Click;
      // Navigation buttons carry both a Click and a MouseHover handler; the hover handler runs
      // when the pointer rests on the button, with no click needed.
      cmdYearPcdt.Click += cmdYearPcdt_Click;
      cmdYearPcdt.MouseHover += cmdYearPcdt_MouseHover;
      cmdYearSvt.Click += cmdYearSvt_Click;
      cmdYearSvt.MouseHover += cmdYearSvt_MouseHover;
      cmdMoisPcdt.Click += cmdMoisPcdt_Click;
      cmdMoisPcdt.MouseHover += cmdMoisPcdt_MouseHover;
      cmdMoisSvt.Click += cmdMoisSvt_Click;
      cmdMoisSvt.MouseHover += cmdMoisSvt_MouseHover;
      cmdAideDbcDossier.Click += cmdAideDbcDossier_Click;
      cmdPlanifierTachesCollabo.Click += cmdPlanifierTachesCollabo_Click;
      cmdPlanifierTachesCollabo.MouseHover += cmdPlanifierTachesCollabo_MouseHover;
      cmdPlanChargeCollabo.Click += cmdPlanChargeCollabo_Click;
      cmdPlanChargeCollabo.MouseHover += cmdPlanChargeCollabo_MouseHover;
      cmdPeriodicitePriberel.Click += cmdPeriodicitePriberel_Click;
      cmdPeriodicitePriberel.MouseHover += cmdPeriodicitePriberel_MouseHover;
      cmdOuvrirAbsences.Click += cmdOuvrirAbsences_Click;
      cmdOuvrirAbsences.MouseHover += cmdOuvrirAbsences_MouseHover;

      mnuModelesMissionToolStripMenuItem1.Click += mnuModelesMissionToolStripMenuItem1_Click;
      mnuImprimerListeFacturesToolStripMenuItem.Click += mnuImprimerListeFacturesToolStripMenuItem_Click;
      mnuPeriodicitePriberelToolStripMenuItem.Click += mnuPeriodicitePriberelToolStripMenuItem_Click;
      mnuAffecterReporterCloturerLesActivitesToolStripMenuItem.Click += mnuAffecterReporterCloturerLesActivitesToolStripMenuItem_Click;
      mnuFermerToolStripMenuItem.Click += mnuFermerToolStripMenuItem_Click;
      mnuAfficherLstFactBeforeLstMissToolStripMenuItem.Click += mnuAfficherLstFactBeforeLstMissToolStripMenuItem_Click;
      mnuEtatsAccessFacturationToolStripMenuItem.Click += mnuEtatsAccessFacturationToolStripMenuItem_Click;
      mnuEtatsLettreMissionToolStripMenuItem.Click += mnuEtatsLettreMissionToolStripMenuItem_Click;
      mnuPlanDeChargeCollaborateurToolStripMenuItem.Click += mnuPlanDeChargeCollaborateurToolStripMenuItem_Click;
      mnuOuvrirBudgetsDesTempsToolStripMenuItem.Click += mnuOuvrirBudgetsDesTempsToolStripMenuItem_Click;

      dbcModeValorisation.SelectedValueChanged += dbcModeValorisation_SelectedValueChanged;

      // The archive checkbox on the mission panel is wired to chkDossierArchive_CheckStateChanged,
      // whose name differs from the control's; keep that in mind when searching for the handler.
      chkDossierArchiveOnMission.CheckStateChanged += chkDossierArchive_CheckStateChanged;
      chkSeuilFacturation.CheckStateChanged += chkSeuilFacturation_CheckStateChanged;

      //lost focus on these textboxes, save on database table lettmiss !!
      cmdChoixCompteClient.Click += cmdChoixCompteClient_Click;
      cmdChoixCompteVenteParDefaut.Click += cmdChoixCompteVenteParDefaut_Click;
      cmdChoixCompteAuxiliaireFD.Click += cmdChoixCompteAuxiliaireFD_Click;
      cmdChoixDossierProprietaire.Click += cmdChoixDossierProprietaire_Click;
      // Validating runs before focus leaves the text box and can cancel the move through its
      // CancelEventArgs, which suits checking an e-mail entry; the Validated handlers below run
      // only once validation has passed.
      txtAdresseEmailEnvoiFactureMission.Validating += txtAdresseEmailEnvoiFacture_Validating;
      chkAffichagePrixRevientEltFact.CheckStateChanged += chkAffichagePrixRevientEltFact_CheckStateChanged;
      chkAffichageMargePrevueParActivite.CheckStateChanged += chkAffichageMargePrevueParActivite_CheckStateChanged;
      txtDateDebutMission.Validated += txtDateDebutMission_Validated;
      txtDateFinMission.Validated += txtDateFinMission_Validated;

      //lost focus on these textboxes, save on database table billinglettmiss !!
      chkLettreMissionSigneeParClient.CheckStateChanged += chkLettreMissionSigneeParClient_CheckStateChanged;
      txtDateSignatureLettMiss.Validated += txtDateSignatureLettMiss_Validated;

      txtDateDebutBudget.Validated += txtDateDebutBudget_Validated;
      txtDateFinBudget.Validated += txtDateFinBudget_Validated;
      txtHeuresTotalesBudget.Validated += txtHeuresTotalesBudget_Validated;
      // These two checkboxes use Validated rather than CheckStateChanged, so their handlers run
      // when focus leaves the box, not on each toggle.
      chkPriseEnComptePeriodeConges.Validated += chkPriseEnComptePeriodeConges_Validated;
      chkBudgetRecondDecalerOneYear.Validated += chkBudgetRecondDecalerOneYear_Validated;
      // Budget type reacts at once to a new selection, unlike the budget dates and hours above,
      // which wait for validation.
      dbcTypeBudgetMission.SelectedValueChanged += dbcTypeBudgetMission_SelectedValueChanged;

      dbcDelaiReglement.SelectedValueChanged += dbcDelaiReglement_SelectedValueChanged;
      // When the option buttons share a container, changing the choice raises CheckedChanged on
      // both the button being cleared and the one being set, so each handler sees two kinds of
      // call.
      optDateRgltDateDeFacture.CheckedChanged += optDateRgltDateDeFacture_CheckedChanged;
      optDateRgltDeCeMois.CheckedChanged += optDateRgltDeCeMois_CheckedChanged;
      optDateRgltFinDeMois.CheckedChanged += optDateRgltFinDeMois_CheckedChanged;
      optDateRgltIndefini.CheckedChanged += optDateRgltIndefini_CheckedChanged;
      optDateRgltMoisSuivant.CheckedChanged += optDateRgltMoisSuivant_CheckedChanged;
      optDateRgltMoisSuivant10.CheckedChanged += optDateRgltMoisSuivant10_CheckedChanged;
      optDateRgltMoisSuivant20.CheckedChanged += optDateRgltMoisSuivant20_CheckedChanged;
      // Validating lets these numeric and amount fields reject bad input before focus moves on.
      txtJourDateReglement.Validating += txtJourDateReglement_Validating;
      txtJourFacturation.Validating += txtJourFacturation_Validating;
      txtPlanFactMontantHonoraires.Validating += txtPlanFactMontantHonoraires_Validating;
      dbcTypeEcheance.SelectedValueChanged += dbcTypeEcheance_SelectedValueChanged;

      // Grid toolbars follow a common pattern: add one line, delete one line, reset, redisplay
      // and, for some grids, compute values or export to Excel, each with a hover handler.
      cmdAjoutOneLineActDet.Click += cmdAjoutOneLineActDet_Click;
      cmdAjoutOneLineActDet.MouseHover += cmdAjoutOneLineActDet_MouseHover;
      cmdDelOneLineActDet.Click += cmdDelOneLineActDet_Click;
      cmdDelOneLineActDet.MouseHover += cmdDelOneLineActDet_MouseHover;
      cmdRazActDet.MouseHover += cmdRazActDet_MouseHover;
      cmdRazActDet.Click += cmdRazActDet_Click;
      cmdReafficherListeActDet.Click += cmdReafficherListeActDet_Click;
      cmdCalcValorActDet.MouseHover += cmdCalcValorActDet_MouseHover;
      cmdCalcValorActDet.Click += cmdCalcValorActDet_Click;
      cmdAideGridActDet.Click += cmdAideGridActDet_Click;
      cmdExportExcelActDetLettMiss.Click += cmdExportExcelActDetLettMiss_Click;
      cmdExportExcelActDetLettMiss.MouseHover += cmdExportExcelActDetLettMiss_MouseHover;

      cmdAjoutOneLineFactActPrev.Click += cmdAjoutOneLineFactActPrev_Click;
      cmdAjoutOneLineFactActPrev.MouseHover += cmdAjoutOneLineFactActPrev_MouseHover;
      cmdDelOneLineFactActPrev.Click += cmdDelOneLineFactActPrev_Click;
      cmdDelOneLineFactActPrev.MouseHover += cmdDelOneLineFactActPrev_MouseHover;
      cmdRazAllLinesFactActPrev.MouseHover += cmdRazAllLinesFactActPrev_MouseHover;
      cmdRazAllLinesFactActPrev.Click += cmdRazAllLinesFactActPrev_Click;
      cmdReafficherListeFactActPrev.Click += cmdReafficherListeFactActPrev_Click;

      cmdAjoutOneLinePriberelGlobalPriberel.Click += cmdAjoutOneLinePriberelGlobalPriberel_Click;
      cmdAjoutOneLinePriberelGlobalPriberel.MouseHover += cmdAjoutOneLinePriberelGlobalPriberel_MouseHover;
      cmdDelOneLinePriberelGlobalPriberel.Click += cmdDelOneLinePriberelGlobalPriberel_Click;
      cmdDelOneLinePriberelGlobalPriberel.MouseHover += cmdDelOneLinePriberelGlobalPriberel_MouseHover;
      cmdRazPriberelGlobalPriberel.MouseHover += cmdRazPriberelGlobalPriberel_MouseHover;
      cmdRazPriberelGlobalPriberel.Click += cmdRazPriberelGlobalPriberel_Click;
      cmdReafficherListePriberelGlobalPriberel.Click += cmdReafficherListePriberelGlobalPriberel_Click;
      cmdCalcValorPriberelGlobalPriberel.MouseHover += cmdCalcValorPriberelGlobalPriberel_MouseHover;
      cmdCalcValorPriberelGlobalPriberel.Click += cmdCalcValorPriberelGlobalPriberel_Click;

      cmdAjoutOneLineValorisation.Click += cmdAjoutOneLineValorisation_Click;
      cmdAjoutOneLineValorisation.MouseHover += cmdAjoutOneLineValorisation_MouseHover;
      cmdDelOneLineValorisation.Click += cmdDelOneLineValorisation_Click;
      cmdDelOneLineValorisation.MouseHover += cmdDelOneLineValorisation_MouseHover;
      cmdRazAllLinesValorisation.Click += cmdRazAllLinesValorisation_Click;
      cmdReafficherGridValor.Click += cmdReafficherGridValor_Click;
      cmdReafficherGridValor.MouseHover += cmdReafficherGridValor_MouseHover;

      cmdAjoutOneLineRegle.Click += cmdAjoutOneLineRegle_Click;
      cmdAjoutOneLineRegle.MouseHover += cmdAjoutOneLineRegle_MouseHover;
      cmdDelOneLineRegle.Click += cmdDelOneLineRegle_Click;
      cmdDelOneLineRegle.MouseHover += cmdDelOneLineRegle_MouseHover;
      cmdRazPlanFacturation.Click += cmdRazPlanFacturation_Click;
      cmdReafficherPlanFacturation.Click += cmdReafficherPlanFacturation_Click;
      cmdExportExcelPlanFact.Click += cmdExportExcelPlanFact_Click;
      cmdExportExcelPlanFact.MouseHover += cmdExportExcelPlanFact_MouseHover;
      cmdImprimerPlanFact.Click += cmdImprimerPlanFact_Click;
      cmdImprimerPlanFact.MouseHover += cmdImprimerPlanFact_MouseHover;
      cmdAideGridPlanFacturation.Click += cmdAideGridPlanFacturation_Click;

      // The invoice list adds lock and unlock buttons, plus a checkbox that changes which invoices
      // are shown.
      cmdDelOneLineLstFact.Click += cmdDelOneLineLstFact_Click;
      cmdDelOneLineLstFact.MouseHover += cmdDelOneLineLstFact_MouseHover;
      cmdDeverrouOneLineLstFact.Click += cmdDeverrouOneLineLstFact_Click;
      cmdDeverrouOneLineLstFact.MouseHover += cmdDeverrouOneLineLstFact_MouseHover;
      cmdVerrouOneLineLstFact.Click += cmdVerrouOneLineLstFact_Click;
      cmdVerrouOneLineLstFact.MouseHover += cmdVerrouOneLineLstFact_MouseHover;
      cmdAjoutOneLineLstFact.Click += cmdAjoutOneLineLstFact_Click;
      cmdAjoutOneLineLstFact.MouseHover += cmdAjoutOneLineLstFact_MouseHover;
      chkAfficherAllFacturesInGridLstFact.CheckStateChanged += chkAfficherAllFacturesInGridLstFact_CheckStateChanged;
      cmdReafficherLstFact.Click += cmdReafficherLstFact_Click;
      cmdReafficherLstFact.MouseHover += cmdReafficherLstFact_MouseHover;
      cmdExportExcelLstFact.Click += cmdExportExcelLstFact_Click;
      cmdExportExcelLstFact.MouseHover += cmdExportExcelLstFact_MouseHover;
      cmdImprimerLstFact.Click += cmdImprimerLstFact_Click;
      cmdImprimerLstFact.MouseHover += cmdImprimerLstFact_MouseHover;

      cmdReafficherEltFac.Click += cmdReafficherEltFac_Click;
      cmdReafficherEltFac.MouseHover += cmdReafficherEltFac_MouseHover;
      cmdExportExcelEltFac.Click += cmdExportExcelEltFac_Click;
      cmdExportExcelEltFac.MouseHover += cmdExportExcelEltFac_MouseHover;
      cmdImprimerEltFac.Click += cmdImprimerEltFac_Click;
      cmdImprimerEltFac.MouseHover += cmdImprimerEltFac_MouseHover;
      cmdAjoutOneLineEltFac.Click += cmdAjoutOneLineEltFac_Click;
      cmdAjoutOneLineEltFac.MouseHover += cmdAjoutOneLineEltFac_MouseHover;
      cmdDelOneLineEltFac.Click += cmdDelOneLineEltFac_Click;
      cmdDelOneLineEltFac.MouseHover += cmdDelOneLineEltFac_MouseHover;
      cmdCalcValorEltFac.MouseHover += cmdCalcValorEltFac_MouseHover;
      cmdCalcValorEltFac.Click += cmdCalcValorEltFac_Click;
    }

    #region EventHandlers

    /// <summary>
    /// Opens a modal picker and, on confirmation, writes the chosen text into txtControlArg, cut to
    /// lLenghtMaxArg characters, then saves the mission record. The text box is passed by ref, but
    /// only its Text property is set; the reference itself is not replaced.
    /// </summary>
    private void ChoiceLibelleCommentaireOnFrm(ref TextBox txtControlArg, string szTypeCommentaireArg, int lLenghtMaxArg)
    {
      var myFrmChoixCommentaire01 = new FrmChoixCommentaire01(ArgumentsDAO, ClassesDAO);
      // The dossier entity number passed to the picker comes from the tree node currently
      // selected.
      var strRenvStruMissionTmpTrvNodeSelected =
          strRenvStruMissionBudgetNodeSelected();
      var strMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);

      // The budget structure is filled from the current form state before the dialog opens.
      TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, true);

      // The type code comes from the caller: "L" for the invoice label, "C" for comment, footer
      // and title.
      myFrmChoixCommentaire01.gszTypeCommentaireVpdFrm = szTypeCommentaireArg;
      myFrmChoixCommentaire01.gvlNoEnregEntiteVpdFrm =
          strRenvStruMissionTmpTrvNodeSelected.strTablesMission.strDosEntite
              .vlDosNoEnreg;
      // Both flags are set to true on every call, whatever the type code.
      myFrmChoixCommentaire01.gbCommentaireObligatoireVpdFrm = true;
      myFrmChoixCommentaire01.gbOpenCloseDatabaseFrm = true;

      // ShowDialog blocks until the picker closes, so the result fields read below are final.
      myFrmChoixCommentaire01.ShowDialog();

      // Only a confirmed choice changes anything; on cancel the text box keeps its value and
      // nothing is saved.
      if (myFrmChoixCommentaire01.gbValiderResFrm)
      {
        // Strings.Left keeps at most lLenghtMaxArg leading characters and returns the whole string
        // if it is shorter: with a limit of 500, a 620-character choice keeps its first 500, and a
        // 120-character one is copied unchanged.
        txtControlArg.Text =
            Microsoft.VisualBasic.Strings.Left(
             ClassesDAO.CopyLibrary.szNullVide(
                 myFrmChoixCommentaire01.gszLibelleCommentaireResFrm),
                lLenghtMaxArg);

        // Saved right after the text is set, so the save sees the new value without waiting for a
        // focus-loss event.
        bEnregistrerOneLettMissFrm();
      }
    }

    /// <summary>
    /// Passes the invoice comment box with type "C" and a 500-character limit.
    /// </summary>
    private void cmdChoixCommentaireFactureMission_Click(
      object sender,
      EventArgs e)
    {
      ChoiceLibelleCommentaireOnFrm(
        ref txtCommentaireFactureMission,
        "C",
        500);
    }

    private void cmdChoixLibelleFactureMission_Click(object sender, EventArgs e)
    {
      // The only one of the four buttons that asks the picker for type "L".
      ChoiceLibelleCommentaireOnFrm(ref txtLibelleFactureMission, "L", 500);
    }
    private void cmdChoixPiedFactureMission_Click(object sender, EventArgs e)
    {
      ChoiceLibelleCommentaireOnFrm(ref txtPiedFactureMission, "C", 500);
    }
    private void cmdChoixTitreFactureMission_Click(object sender, EventArgs e)
    {
      ChoiceLibelleCommentaireOnFrm(ref txtTitreFactureMission, "C", 500);
    }
    /// <summary>
    /// Opens the grid colour picker for the current user, whose code comes from GetUserIdCoalaFrm.
    /// </summary>
    private void mnuChoixDesCouleursToolStripMenuItem_Click(
      object sender,
      EventArgs e)
    {
      var myFrmChoixDesCouleurs01 = new FrmChoiceColorsGrid01(
                                      ArgumentsDAO,
                                      ClassesDAO)
      {
        gszCodeCollaboFrm = ArgumentsDAO.strArg.GetUserIdCoalaFrm()
      };

      myFrmChoixDesCouleurs01.ShowDialog();

      // The tree is rebuilt only when the user confirms, so a cancelled colour choice costs no
      // reload.
      if (myFrmChoixDesCouleurs01.gbValiderFrm)
      {
        //display datas
        LoadTreeViewAfterSelectionCollOrMonthFrm();
      }
    }
    #endregion


    #region SmallSpecialized_Methods_But_It_Could_Be_Overloaded
    /// <summary>
    /// Billing rights come entirely from ClassesDAO.LettMiss01; the structure is passed on by ref,
    /// so the callee can change the caller's copy.
    /// </summary>
    private bool bDroitModifDatasFacturationFrm(ref StruMissionBudget
        strMissionBudgetArg)
    {
      return ClassesDAO.LettMiss01
          .bDroitModifDatasEltFacOrReglesOnLettMiss(ref strMissionBudgetArg);
    }

    /// <summary>
    /// Mission-edit rights come from the collaborator's rights flags and the disconnected-mode
    /// flag, checked in a fixed order.
    /// </summary>
    private bool bDroitModifDatasLettMissFrm(ref StruMissionBudget
        strMissionBudgetArg)
    {
      bool functionReturnValue;
      // The "no rights" flag is checked first and wins over everything else: when it is set, the
      // result is false whatever the other flags say.
      if (gStrDroitsCollPriberel.bDroitsAucunPriberelFrm)
      {
        //aucun droit
        functionReturnValue = false;
      }
      else if (
          !gStrDroitsCollPriberel.bDroitsLectureSeulePriberelFrm
          && !strMissionBudgetArg.strArg.strArgConst.bModeDeconnecteFrm)
      {
        //acces en lecture ecriture globale
        functionReturnValue = true;
      }
      else
      {
        // Reached when the user is read-only or the form runs in disconnected mode; editing is
        // refused in both cases.
        functionReturnValue = false;
      }
      return functionReturnValue;
    }
    #endregion
  }
}
