/*
 * Holds the state of a Windows Forms window, FrmPriberelLettMiss01, which derives from Form and is
 * declared partial, so the compiler merges every declaration of this class into one type. The
 * state falls into a few kinds: ClsForDataCombo helpers, several of which share a name part with a
 * ComboBox control; status structures and bool flags; the controls themselves, such as tabs,
 * panels, grids, boxes and menu items; and private properties holding helper objects. No field or
 * property has an initializer, so bools start false, int? and string fields start null, and every
 * control field is null until something assigns it. Controls marked public can be reached from any
 * assembly, while those marked internal are visible only inside this one.
 */
using BillingDAO.ConstantsTypes;
using CalneLia.BillingCore.ConstantsTypes;
using System.ComponentModel;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
	public partial class FrmPriberelLettMiss01 : global::System.Windows.Forms.Form
	{
		/// <summary>
		/// Six ClsForDataCombo fields follow, one per name suffix. This one shares its Dossier
		/// suffix with the dbcDossier combo box declared further down, and none of the six has an
		/// initializer.
		/// </summary>
		private global::BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboDossier;

		private global::BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboCatRegleLettMiss;

		private global::BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboPeriodicitePlanFact;

		/// <summary>
		/// Shares its suffix with the dbcCollaborateurMission combo box, as the next field does
		/// with dbcResponsableMission.
		/// </summary>
		private global::BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboCollaborateurMission;

		private global::BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboResponsableMission;

		/// <summary>
		/// The ModeValorisation part of this name also appears in the dbcModeValorisation combo box
		/// and in the gbLoadDataComboDbcModeValorisationSqlFrm flag below.
		/// </summary>
		private global::BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboMofNoEnregPrdModeValorisation;

		/// <summary>
		/// The three gStr fields use types brought in through the using directives at the top. With
		/// no initializer, each holds its type's default value until assigned.
		/// </summary>
		private StruFiltrePrcp01 gStrFiltrePrcp01;

		private StruDroitsCollPriberel gStrDroitsCollPriberel;

		private StruCiviliteDossier gStrCiviliteDossier;

		/// <summary>
		/// From here the gb fields are plain bools with no initializer, so each is false for every
		/// new form instance and changes only when code assigns it.
		/// </summary>
		private bool gbTestZonesRgltFrm;

		private bool gbTestTypeGestionPriberelFrm;

		private bool gbAnneeSvtePcdtePriberelFrm;

		/// <summary>
		/// The gbLoad...Frm flags come one per load target named in them: datas, the tree view, the
		/// mode-valorisation combo and seven grids (ObligLegales, ActDet, PriberelGlob,
		/// FactActPrev, Regles, Valor and EltFac), ten flags in all.
		/// </summary>
		private bool gbLoadDatasOnFrm;

		private bool gbLoadTreeViewFrm;

		private bool gbLoadDataComboDbcModeValorisationSqlFrm;

		private bool gbLoadDataGridObligLegalesFrm;

		private bool gbLoadDataGridActDetFrm;

		private bool gbLoadDataGridPriberelGlobFrm;

		private bool gbLoadDataGridFactActPrevFrm;

		private bool gbLoadDataGridReglesFrm;

		private bool gbLoadDataGridValorFrm;

		private bool gbLoadDataGridEltFacFrm;

		private bool gbDoCellValueChangedOnOlg;

		/// <summary>
		/// Its name repeats that of the txtDateSignatureLettMiss masked text box declared further
		/// down, followed by Validated.
		/// </summary>
		private bool gbtxtDateSignatureLettMissValidated;

		/// <summary>
		/// Seven gbLeaveDtg flags follow, one per grid name: ActDet, PriberelGlob, FactActPrev,
		/// ObligLegales, Regles, Valor and EltsFact. The seven gbRowValidatingDtg flags after them
		/// use the same names in the same order, so the two sets line up one to one.
		/// </summary>
		private bool gbLeaveDtgGridActDetFrm;

		private bool gbLeaveDtgGridPriberelGlobFrm;

		private bool gbLeaveDtgGridFactActPrevFrm;

		private bool gbLeaveDtgGridObligLegalesFrm;

		private bool gbLeaveDtgGridReglesFrm;

		private bool gbLeaveDtgGridValorFrm;

		private bool gbLeaveDtgGridEltsFactFrm;

		/// <summary>
		/// Uses the same seven grid names, in the same order, as the Leave flags above, and each
		/// starts false.
		/// </summary>
		private bool gbRowValidatingDtgGridActDetFrm;

		private bool gbRowValidatingDtgGridPriberelGlobFrm;

		private bool gbRowValidatingDtgGridFactActPrevFrm;

		private bool gbRowValidatingDtgGridObligLegalesFrm;

		private bool gbRowValidatingDtgGridReglesFrm;

		private bool gbRowValidatingDtgGridValorFrm;

		private bool gbRowValidatingDtgGridEltsFactFrm;

		/// <summary>
		/// Control fields begin here. A type written as global::System.Windows.Forms is resolved
		/// from the root namespace, so a member or nested namespace called System or Windows in
		/// scope cannot redirect it to another type.
		/// </summary>
		internal global::System.Windows.Forms.Button cmdAideTxtRefFacActDateActivation;

		/// <summary>
		/// The numbered LabelN fields run from 1 to 58 and skip 9 and 18. Some are public and some
		/// internal, so their access differs from label to label.
		/// </summary>
		internal global::System.Windows.Forms.Label Label58;

		internal global::System.Windows.Forms.CheckBox chkAjoutMissAvecLI;

		internal global::System.Windows.Forms.CheckBox chkAjoutMissAvecBU;

		internal global::System.Windows.Forms.CheckBox chkRefActPrevBudget;

		internal global::System.Windows.Forms.Button cmdAideMisVisibleIndefini;

		internal global::System.Windows.Forms.CheckBox chkMisVisibleIndefini;

		internal global::System.Windows.Forms.Button cmdAideImprimerAnnexeFactureRARAFO;

		internal global::System.Windows.Forms.Button cmdAideMisImprFactureSansDetailLignesFOAC;

		internal global::System.Windows.Forms.Button cmdAideRenseignerPrixRevientBUMis;

		internal global::System.Windows.Forms.Button cmdAideSeuilFacturation;

		internal global::System.Windows.Forms.Button cmdAideGenererAvoirAvecRegleRA;

		internal global::System.Windows.Forms.Button cmdAideMisLimiterFraisComplAuxFO_AC;

		internal global::System.Windows.Forms.Button cmdAideActAdrMis;

		internal global::System.Windows.Forms.Button cmdAideMisImprSansNbreEtTauxLigneFactureTP;

		internal global::System.Windows.Forms.Button cmdAideAvecTvaIntraMis;

		internal global::System.Windows.Forms.CheckBox chkImprimerAnnexeFactureRARAFO;

		internal global::System.Windows.Forms.CheckBox chkMisImprFactureSansDetailLignesFOAC;

		/// <summary>
		/// A MaskedTextBox exposes its content as a string through Text, and MaskCompleted tells
		/// whether every required mask position has been filled, so a value read from it may be
		/// partial.
		/// </summary>
		internal global::System.Windows.Forms.MaskedTextBox txtRefFacActDateActivation;

		internal global::System.Windows.Forms.Button cmdAideRenseignerPrixRevientLIMis;

		internal global::System.Windows.Forms.CheckBox chkRenseignerPrixRevientLIMis;

		internal global::System.Windows.Forms.Panel panelDataGridActDet;

		/// <summary>
		/// Eight TabPageGrid fields below share the Grids part of this control's name: ActDet,
		/// PriberelGlob, FactActPrev, ObligLegales, Regles, EltFac, LstFact and ListeMission.
		/// </summary>
		internal global::System.Windows.Forms.TabControl TabControlGrids;

		internal global::System.Windows.Forms.TabPage TabPageGridActDet;

		/// <summary>
		/// Each grid tab has a button panel whose buttons repeat a naming pattern, cmdAjoutOneLine,
		/// cmdDelOneLine, cmdRaz and cmdReafficher, sometimes joined by cmdCalcValor,
		/// cmdExportExcel or cmdImprimer. The suffix carries the grid name, as ActDet does here.
		/// </summary>
		internal global::System.Windows.Forms.Panel panelButtonDatasActDet;

		internal global::System.Windows.Forms.Button cmdReafficherListeActDet;

		internal global::System.Windows.Forms.Button cmdExportExcelActDetLettMiss;

		internal global::System.Windows.Forms.Button cmdAideGridActDet;

		internal global::System.Windows.Forms.Button cmdCalcValorActDet;

		internal global::System.Windows.Forms.Button cmdRazActDet;

		internal global::System.Windows.Forms.Button cmdDelOneLineActDet;

		internal global::System.Windows.Forms.Button cmdAjoutOneLineActDet;

		internal global::System.Windows.Forms.TabPage TabPageGridPriberelGlob;

		internal global::System.Windows.Forms.Panel panelDataGridPriberelGlobal;

		internal global::System.Windows.Forms.Panel panelButtonDatasPriberelGlobal;

		internal global::System.Windows.Forms.Button cmdReafficherListePriberelGlobalPriberel;

		internal global::System.Windows.Forms.Button cmdCalcValorPriberelGlobalPriberel;

		internal global::System.Windows.Forms.Button cmdRazPriberelGlobalPriberel;

		internal global::System.Windows.Forms.Button cmdDelOneLinePriberelGlobalPriberel;

		internal global::System.Windows.Forms.Button cmdAjoutOneLinePriberelGlobalPriberel;

		internal global::System.Windows.Forms.TabPage TabPageGridFactActPrev;

		internal global::System.Windows.Forms.Panel panelDataGridFactActPrev;

		internal global::System.Windows.Forms.Panel panelButtonDatasFactActPrev;

		internal global::System.Windows.Forms.Button cmdReafficherListeFactActPrev;

		internal global::System.Windows.Forms.Button cmdRazAllLinesFactActPrev;

		internal global::System.Windows.Forms.Button cmdDelOneLineFactActPrev;

		internal global::System.Windows.Forms.Button cmdAjoutOneLineFactActPrev;

		internal global::System.Windows.Forms.TabPage TabPageGridObligLegales;

		internal global::System.Windows.Forms.Panel panelDataGridObligationsLegales;

		internal global::System.Windows.Forms.Panel PanelForLabelTitreLstObligationsLegales;

		internal global::System.Windows.Forms.Label lblTitreListeObligationsLegales;

		internal global::System.Windows.Forms.TabPage TabPageGridRegles;

		internal global::System.Windows.Forms.Panel panelDataGridRegles;

		internal global::System.Windows.Forms.Panel panelButtonDatasRegles;

		internal global::System.Windows.Forms.Button cmdImprimerPlanFact;

		internal global::System.Windows.Forms.Button cmdExportExcelPlanFact;

		internal global::System.Windows.Forms.Button cmdAideGridPlanFacturation;

		internal global::System.Windows.Forms.Button cmdRazPlanFacturation;

		internal global::System.Windows.Forms.Button cmdReafficherPlanFacturation;

		internal global::System.Windows.Forms.Button cmdDelOneLineRegle;

		internal global::System.Windows.Forms.Button cmdAjoutOneLineRegle;

		internal global::System.Windows.Forms.TabPage TabPageGridEltFac;

		internal global::System.Windows.Forms.Panel panelDataGridEltFac;

		internal global::System.Windows.Forms.Panel panelButtonDatasEltFac;

		internal global::System.Windows.Forms.Button cmdCalcValorEltFac;

		internal global::System.Windows.Forms.Button cmdImprimerEltFac;

		internal global::System.Windows.Forms.Button cmdExportExcelEltFac;

		internal global::System.Windows.Forms.Button cmdReafficherEltFac;

		internal global::System.Windows.Forms.Button cmdDelOneLineEltFac;

		internal global::System.Windows.Forms.Button cmdAjoutOneLineEltFac;

		internal global::System.Windows.Forms.TabPage TabPageGridLstFact;

		internal global::System.Windows.Forms.Panel panelDataGridAndTotauxLstFact;

		internal global::System.Windows.Forms.Panel panelDataGridAndTitreLstFact;

		internal global::System.Windows.Forms.Panel panelDataGridLstFact;

		internal global::System.Windows.Forms.Panel panelForChkGridLstFact;

		/// <summary>
		/// The only CheckBox with GridLstFact in its name. Its Checked value starts false unless it
		/// is set at creation.
		/// </summary>
		internal global::System.Windows.Forms.CheckBox chkAfficherAllFacturesInGridLstFact;

		/// <summary>
		/// The totals are shown through Label.Text, which is a string, so reading an amount back
		/// from these labels means parsing text.
		/// </summary>
		internal global::System.Windows.Forms.Panel panelTotauxLstFact;

		internal global::System.Windows.Forms.Label lblLstFactMontantTotalTTC;

		internal global::System.Windows.Forms.Label lblLstFactMontantTotalTVA;

		internal global::System.Windows.Forms.Label lblLstFactMontantTotalHT;

		internal global::System.Windows.Forms.Label lblLstFactLibelleMontantTotal;

		internal global::System.Windows.Forms.Panel panelButtonDatasLstFact;

		/// <summary>
		/// Verrou and Deverrou buttons come as a pair for the LstFact grid, next to that grid's
		/// usual add, delete, refresh, export and print buttons.
		/// </summary>
		internal global::System.Windows.Forms.Button cmdDeverrouOneLineLstFact;

		internal global::System.Windows.Forms.Button cmdVerrouOneLineLstFact;

		internal global::System.Windows.Forms.Button cmdImprimerLstFact;

		internal global::System.Windows.Forms.Button cmdExportExcelLstFact;

		internal global::System.Windows.Forms.Button cmdReafficherLstFact;

		internal global::System.Windows.Forms.Button cmdDelOneLineLstFact;

		internal global::System.Windows.Forms.Button cmdAjoutOneLineLstFact;

		internal global::System.Windows.Forms.TabPage TabPageGridListeMission;

		internal global::System.Windows.Forms.Panel panelDataGridLstMission;

		/// <summary>
		/// The ComboBox whose name the gbLoadDataComboDbcModeValorisationSqlFrm flag and the
		/// ModeValorisation combo helper repeat.
		/// </summary>
		internal global::System.Windows.Forms.ComboBox dbcModeValorisation;

		/// <summary>
		/// One of the few public label fields outside the numbered ones. Being public, code in any
		/// assembly can change its text or visibility.
		/// </summary>
		public global::System.Windows.Forms.Label lblDbcModeValorisationLM;

		internal global::System.Windows.Forms.Panel panelDbcModeValorisation;

		internal global::System.Windows.Forms.Button cmdRazAllLinesValorisation;

		internal global::System.Windows.Forms.Button cmdDelOneLineValorisation;

		internal global::System.Windows.Forms.Button cmdAjoutOneLineValorisation;

		internal global::System.Windows.Forms.Panel panelGridValorisation;

		internal global::System.Windows.Forms.Button cmdReafficherGridValor;

		internal global::System.Windows.Forms.Panel panelButtonsValorisation;

		internal global::System.Windows.Forms.Panel panelButtonsAndGridValorisation;

		internal global::System.Windows.Forms.TabPage TabPageAttribValorisation;

		internal global::System.Windows.Forms.CheckBox chkRenseignerPrixRevientBUMis;

		internal global::System.Windows.Forms.CheckBox chkSeuilFacturation;

		internal global::System.Windows.Forms.CheckBox chkGenererAvoirAvecRegleRA;

		internal global::System.Windows.Forms.CheckBox chkMisLimiterFraisComplAuxFO_AC;

		internal global::System.Windows.Forms.CheckBox chkActAdrMis;

		internal global::System.Windows.Forms.CheckBox chkMisImprSansNbreEtTauxLigneFactureTP;

		internal global::System.Windows.Forms.CheckBox chkAvecTvaIntraMis;

		internal global::System.Windows.Forms.CheckBox chkRefActPrevLettreMission;

		internal global::System.Windows.Forms.Label Label53;

		internal global::System.Windows.Forms.TabPage tabPageAttribInfoClientI;

		/// <summary>
		/// The cmdAide buttons appear beside many inputs on these tabs. Each name ends with a part
		/// that also appears in the name of a nearby input, as Dossier does in cmdAideDbcDossier
		/// and dbcDossier.
		/// </summary>
		internal global::System.Windows.Forms.Button cmdAideAdrVille;

		internal global::System.Windows.Forms.Button cmdAideAdrCodePostal;

		internal global::System.Windows.Forms.Button cmdAideAdrAdresse3;

		internal global::System.Windows.Forms.Button cmdAideAdrAdresse2;

		internal global::System.Windows.Forms.Button cmdAideAdrAdresse1;

		internal global::System.Windows.Forms.Button cmdAideCompteClient;

		/// <summary>
		/// cmdChoix buttons are public, and so is the text box each one's suffix matches. They come
		/// in pairs for CompteClient, DossierProprietaire, CompteAuxiliaireFD, CompteVenteParDefaut
		/// and four facture texts: Titre, Libelle, Pied and Commentaire.
		/// </summary>
		public global::System.Windows.Forms.Button cmdChoixCompteClient;

		public global::System.Windows.Forms.TextBox txtCompteClientMission;

		internal global::System.Windows.Forms.Label lblCompteClient;

		/// <summary>
		/// Typed as MaskedTextBox rather than TextBox like its address neighbours, so its text is
		/// shaped by a mask.
		/// </summary>
		internal global::System.Windows.Forms.MaskedTextBox txtTauxTVAMission;

		public global::System.Windows.Forms.Label Label44;

		public global::System.Windows.Forms.TextBox txtVilleMission;

		public global::System.Windows.Forms.Label Label45;

		public global::System.Windows.Forms.TextBox txtCodePostalMission;

		public global::System.Windows.Forms.Label Label46;

		public global::System.Windows.Forms.TextBox txtAdresse3Mission;

		public global::System.Windows.Forms.Label Label47;

		public global::System.Windows.Forms.TextBox txtAdresse2Mission;

		public global::System.Windows.Forms.Label Label48;

		public global::System.Windows.Forms.TextBox txtAdresse1Mission;

		public global::System.Windows.Forms.Label Label49;

		internal global::System.Windows.Forms.Button cmdAideDossierArchive;

		internal global::System.Windows.Forms.CheckBox chkDossierArchiveOnMission;

		internal global::System.Windows.Forms.ComboBox dbcCollaborateurMission;

		internal global::System.Windows.Forms.ComboBox dbcResponsableMission;

		internal global::System.Windows.Forms.Label Label50;

		internal global::System.Windows.Forms.Label Label51;

		internal global::System.Windows.Forms.Button cmdAideAdresseEmailEnvoiFacture;

		public global::System.Windows.Forms.TextBox txtAdresseEmailEnvoiFactureMission;

		public global::System.Windows.Forms.Label Label52;

		internal global::System.Windows.Forms.TabPage tabPageAttribInfoClientII;

		public global::System.Windows.Forms.TextBox txtResponsableDossierMission;

		public global::System.Windows.Forms.Button cmdChoixDossierProprietaire;

		public global::System.Windows.Forms.TextBox txtDossierProprietaireMission;

		internal global::System.Windows.Forms.Label Label54;

		internal global::System.Windows.Forms.Button cmdAideCompteAuxiliaireFD;

		internal global::System.Windows.Forms.Button cmdAideCompteVenteParDefaut;

		public global::System.Windows.Forms.Button cmdChoixCompteAuxiliaireFD;

		public global::System.Windows.Forms.TextBox txtCompteAuxiliaireFDMission;

		internal global::System.Windows.Forms.Label Label55;

		public global::System.Windows.Forms.Button cmdChoixCompteVenteParDefaut;

		public global::System.Windows.Forms.TextBox txtCompteVenteParDefautMission;

		internal global::System.Windows.Forms.Label Label56;

		internal global::System.Windows.Forms.ComboBox dbcDossier;

		/// <summary>
		/// The public text box for the commentaire pair. Its button,
		/// cmdChoixCommentaireFactureMission, is declared further down with the other
		/// cmdChoix...FactureMission buttons.
		/// </summary>
		public global::System.Windows.Forms.TextBox txtCommentaireFactureMission;

		internal global::System.Windows.Forms.CheckBox chkRefActPrevMission;

		internal global::System.Windows.Forms.Button cmdAideGenererAvoirAvecRegleRALI;

		internal global::System.Windows.Forms.CheckBox chkGenererAvoirAvecRegleRALI;

		internal global::System.Windows.Forms.Button cmdAideGenererAvoirAvecRegleRABU;

		internal global::System.Windows.Forms.CheckBox chkGenererAvoirAvecRegleRABU;

		internal global::System.Windows.Forms.GroupBox grpReferentielFactActPrev;

		internal global::System.Windows.Forms.TabPage tabPageAttribOptionsPreparation;

		internal global::System.Windows.Forms.CheckBox chkAjoutMissMissionJuridiqueInterne;

		public global::System.Windows.Forms.Label Label43;

		internal global::System.Windows.Forms.Button cmdYearPcdt;

		internal global::System.Windows.Forms.Button cmdYearSvt;

		internal global::System.Windows.Forms.Button cmdPeriodicitePriberel;

		internal global::System.Windows.Forms.Button cmdMoisSvt;

		internal global::System.Windows.Forms.Button cmdMoisPcdt;

		internal global::System.Windows.Forms.Label lblDbcMois;

		/// <summary>
		/// The month ComboBox sits among the cmdMois and cmdYear buttons and the
		/// chkAfficherToutesLesMissions check box in the declarations.
		/// </summary>
		internal global::System.Windows.Forms.ComboBox dbcMoisPlanning;

		internal global::System.Windows.Forms.CheckBox chkAfficherToutesLesMissions;

		internal global::System.Windows.Forms.Button cmdPlanChargeCollabo;

		internal global::System.Windows.Forms.Button cmdOuvrirAbsences;

		internal global::System.Windows.Forms.Button cmdAideDbcDossier;

		internal global::System.Windows.Forms.Button cmdPlanifierTachesCollabo;

		internal global::System.Windows.Forms.Label Label19;

		internal global::System.Windows.Forms.Panel panelChoixDossier;

		internal global::System.Windows.Forms.TabPage TabPageAttribPrepaFactBudget;

		internal global::System.Windows.Forms.TextBox txtPlanFactMontantHonoraires;

		internal global::System.Windows.Forms.Button cmdAideTxtPlanFactNbreMoisTrimestres;

		internal global::System.Windows.Forms.CheckBox chkAffichagePrixRevientEltFact;

		internal global::System.Windows.Forms.GroupBox grpBudgetTemps;

		internal global::System.Windows.Forms.Button cmdAideChkBudgetRecondDecalerOneYear;

		internal global::System.Windows.Forms.CheckBox chkBudgetRecondDecalerOneYear;

		internal global::System.Windows.Forms.Button cmdAideChkBudgetPriseEnCompteCongesPayesAllMonth;

		internal global::System.Windows.Forms.Button cmdAideTxtHeuresTotalesBudget;

		internal global::System.Windows.Forms.MaskedTextBox txtHeuresTotalesBudget;

		public global::System.Windows.Forms.Label lblTxtHeuresTotalesBudget;

		internal global::System.Windows.Forms.CheckBox chkPriseEnComptePeriodeConges;

		internal global::System.Windows.Forms.ComboBox dbcTypeBudgetMission;

		internal global::System.Windows.Forms.Label Label15;

		internal global::System.Windows.Forms.CheckBox chkAffichageMargePrevueParActivite;

		public global::System.Windows.Forms.Label Label14;

		internal global::System.Windows.Forms.Label Label13;

		internal global::System.Windows.Forms.ComboBox dbcPlanFactTypeRegle;

		internal global::System.Windows.Forms.MaskedTextBox txtPlanFactNbreMoisTrimestres;

		public global::System.Windows.Forms.Label Label10;

		internal global::System.Windows.Forms.Label lblDbcPlanFactPeriodicite;

		internal global::System.Windows.Forms.ComboBox dbcPlanFactPeriodicite;

		/// <summary>
		/// The masked box named in the gbtxtDateSignatureLettMissValidated flag. Like the other
		/// dates here, its value is a mask-shaped string.
		/// </summary>
		internal global::System.Windows.Forms.MaskedTextBox txtDateSignatureLettMiss;

		internal global::System.Windows.Forms.Label Label6;

		internal global::System.Windows.Forms.CheckBox chkMisProductionFacturation;

		internal global::System.Windows.Forms.CheckBox chkMiaVerrouLettreDeMission;

		internal global::System.Windows.Forms.CheckBox chkMiaLettreDeMission;

		internal global::System.Windows.Forms.CheckBox chkAnnexeObligationsLegales;

		internal global::System.Windows.Forms.CheckBox chkAnnexeActivitesTravauxMission;

		internal global::System.Windows.Forms.CheckBox chkMisVerrouillePriberel;

		internal global::System.Windows.Forms.CheckBox chkMisClotureePriberel;

		internal global::System.Windows.Forms.MaskedTextBox txtDatePropositionLettMiss;

		internal global::System.Windows.Forms.CheckBox chkMisVerrouilleeFacturation;

		internal global::System.Windows.Forms.CheckBox chkMisTransferee;

		internal global::System.Windows.Forms.Label lblDateFinBudget;

		internal global::System.Windows.Forms.MaskedTextBox txtDateFinBudget;

		internal global::System.Windows.Forms.Label lblDateDebutBudget;

		internal global::System.Windows.Forms.MaskedTextBox txtDateDebutBudget;

		internal global::System.Windows.Forms.Label Label12;

		internal global::System.Windows.Forms.MaskedTextBox txtDateFinMission;

		internal global::System.Windows.Forms.CheckBox chkLettreMissionSigneeParClient;

		internal global::System.Windows.Forms.Label Label2;

		internal global::System.Windows.Forms.CheckBox chkMisClotureeFacturation;

		internal global::System.Windows.Forms.TabPage TabPageAttribSignLettMiss;

		internal global::System.Windows.Forms.Label Label57;

		public global::System.Windows.Forms.Label Label42;

		internal global::System.Windows.Forms.CheckBox chkOlgMemoPersonnel;

		internal global::System.Windows.Forms.TabPage TabPageAttribObligLegales;

		internal global::System.Windows.Forms.CheckBox chkOlgComptables;

		internal global::System.Windows.Forms.CheckBox chkOlgSocialesTNS;

		internal global::System.Windows.Forms.CheckBox chkOlgSociales;

		internal global::System.Windows.Forms.CheckBox chkOlgFiscales;

		internal global::System.Windows.Forms.CheckBox chkOlgJuridiques;

		internal global::System.Windows.Forms.Label Label11;

		/// <summary>
		/// Holds trvMissions, the only TreeView field, whose name part TreeView also appears in the
		/// gbLoadTreeViewFrm flag.
		/// </summary>
		internal global::System.Windows.Forms.SplitContainer SplitContainerTreeView;

		internal global::System.Windows.Forms.TreeView trvMissions;

		internal global::System.Windows.Forms.SplitContainer SplitContainerAttribGrid;

		internal global::System.Windows.Forms.TabControl TabControlAttribEntDossMiss;

		internal global::System.Windows.Forms.TabPage TabPageAttribEntite;

		internal global::System.Windows.Forms.TextBox txtEntiteRaisonSociale;

		internal global::System.Windows.Forms.Label Label17;

		internal global::System.Windows.Forms.TextBox txtEntiteNomDossier;

		internal global::System.Windows.Forms.Label Label16;

		internal global::System.Windows.Forms.TabPage TabPageAttribDetailLettMiss;

		internal global::System.Windows.Forms.MaskedTextBox txtDateDebutMission;

		internal global::System.Windows.Forms.TextBox txtCodeMillesime;

		internal global::System.Windows.Forms.Label Label8;

		internal global::System.Windows.Forms.TextBox txtLibelleCodeMission;

		internal global::System.Windows.Forms.Label Label7;

		internal global::System.Windows.Forms.TextBox txtGroupeFacturation;

		internal global::System.Windows.Forms.Label Label3;

		internal global::System.Windows.Forms.TextBox txtNomDossierMission;

		internal global::System.Windows.Forms.Label Label4;

		internal global::System.Windows.Forms.TextBox txtEntiteFacturation;

		internal global::System.Windows.Forms.Label Label5;

		internal global::System.Windows.Forms.TabPage TabPageAttribDossier;

		internal global::System.Windows.Forms.CheckBox chkDossierProspectDossier;

		internal global::System.Windows.Forms.CheckBox chkDossierArchiveDossier;

		public global::System.Windows.Forms.TextBox txtRespDossierDossier;

		public global::System.Windows.Forms.Label Label24;

		public global::System.Windows.Forms.TextBox txtExpComptSignDossier;

		public global::System.Windows.Forms.Label Label23;

		public global::System.Windows.Forms.TextBox txtGroupeDossierDossier;

		public global::System.Windows.Forms.Label Label22;

		public global::System.Windows.Forms.TextBox txtEmailDossier;

		public global::System.Windows.Forms.Label Label21;

		public global::System.Windows.Forms.TextBox txtFaxDossier;

		public global::System.Windows.Forms.Label Label20;

		internal global::System.Windows.Forms.GroupBox grpAdresseDossier;

		public global::System.Windows.Forms.Label Label25;

		public global::System.Windows.Forms.TextBox txtCodePostalDossier;

		public global::System.Windows.Forms.TextBox txtAdresse1Dossier;

		public global::System.Windows.Forms.TextBox txtVilleDossier;

		public global::System.Windows.Forms.Label Label26;

		public global::System.Windows.Forms.Label Label27;

		public global::System.Windows.Forms.Label Label28;

		public global::System.Windows.Forms.TextBox txtAdresse3Dossier;

		public global::System.Windows.Forms.TextBox txtAdresse2Dossier;

		public global::System.Windows.Forms.Label Label29;

		public global::System.Windows.Forms.TextBox txtTelephoneDossier;

		public global::System.Windows.Forms.Label Label30;

		public global::System.Windows.Forms.TextBox txtRaisonSocialeDossier;

		public global::System.Windows.Forms.Label Label31;

		public global::System.Windows.Forms.TextBox txtNomDossierDossier;

		public global::System.Windows.Forms.Label Label32;

		internal global::System.Windows.Forms.TabPage TabPageAttribReglement;

		internal global::System.Windows.Forms.Label Label40;

		internal global::System.Windows.Forms.ComboBox dbcInformationsBancairesMission;

		internal global::System.Windows.Forms.Panel panelJourFactModeDelaiReglt;

		internal global::System.Windows.Forms.ComboBox dbcDelaiReglement;

		public global::System.Windows.Forms.Label Label33;

		internal global::System.Windows.Forms.MaskedTextBox txtJourFacturation;

		public global::System.Windows.Forms.Label Label34;

		internal global::System.Windows.Forms.ComboBox dbcModeReglement;

		public global::System.Windows.Forms.Label Label35;

		internal global::System.Windows.Forms.Panel PanelDateReglement;

		internal global::System.Windows.Forms.MaskedTextBox txtJourDateReglement;

		public global::System.Windows.Forms.Label Label36;

		internal global::System.Windows.Forms.GroupBox grpImpressionFactures;

		/// <summary>
		/// Seven RadioButton fields share the optDateRglt prefix. With the default AutoCheck,
		/// RadioButtons in the same container uncheck each other, so at most one of those sharing a
		/// container stays checked.
		/// </summary>
		internal global::System.Windows.Forms.RadioButton optDateRgltMoisSuivant20;

		internal global::System.Windows.Forms.RadioButton optDateRgltMoisSuivant10;

		internal global::System.Windows.Forms.RadioButton optDateRgltIndefini;

		internal global::System.Windows.Forms.RadioButton optDateRgltDateDeFacture;

		internal global::System.Windows.Forms.RadioButton optDateRgltDeCeMois;

		internal global::System.Windows.Forms.RadioButton optDateRgltMoisSuivant;

		internal global::System.Windows.Forms.RadioButton optDateRgltFinDeMois;

		internal global::System.Windows.Forms.TabPage TabPageAttribEcheancier;

		internal global::System.Windows.Forms.Panel PanelEcheancier;

		internal global::System.Windows.Forms.MaskedTextBox txtNombreEcheances;

		public global::System.Windows.Forms.Label Label37;

		internal global::System.Windows.Forms.MaskedTextBox txtSemainesJoursIntervalle;

		public global::System.Windows.Forms.Label Label38;

		internal global::System.Windows.Forms.ComboBox dbcTypeEcheance;

		public global::System.Windows.Forms.Label Label39;

		internal global::System.Windows.Forms.TabPage tabPageAttribLibelles;

		public global::System.Windows.Forms.Button cmdChoixPiedFactureMission;

		public global::System.Windows.Forms.Button cmdChoixLibelleFactureMission;

		public global::System.Windows.Forms.Button cmdChoixTitreFactureMission;

		public global::System.Windows.Forms.Button cmdChoixCommentaireFactureMission;

		public global::System.Windows.Forms.TextBox txtPiedFactureMission;

		public global::System.Windows.Forms.Label Label1;

		public global::System.Windows.Forms.TextBox txtLibelleFactureMission;

		public global::System.Windows.Forms.Label Label41;

		public global::System.Windows.Forms.TextBox txtTitreFactureMission;

		/// <summary>
		/// Menu items are declared here in no menu order. Their hierarchy comes from how they are
		/// added to MenuStrip1 and to each other's DropDownItems, not from the order in which they
		/// are declared.
		/// </summary>
		internal global::System.Windows.Forms.ToolStripMenuItem mnuAfficherLstFactBeforeLstMissToolStripMenuItem;

		internal global::System.Windows.Forms.ToolStripMenuItem mnuChoixDesCouleursToolStripMenuItem;

		/// <summary>
		/// This identifier contains the non-ASCII letter è, which C# accepts as a Unicode letter. A
		/// search or reference typed with a plain e will not match it.
		/// </summary>
		internal global::System.Windows.Forms.ToolStripMenuItem ParamètresToolStripMenuItem;

		internal global::System.Windows.Forms.ToolStripMenuItem mnuOuvrirBudgetsDesTempsToolStripMenuItem;

		internal global::System.Windows.Forms.ToolStripSeparator ToolStripSeparator1;

		internal global::System.Windows.Forms.ToolStripMenuItem mnuEtatsAccessFacturationToolStripMenuItem;

		internal global::System.Windows.Forms.ToolStripMenuItem mnuEtatsLettreMissionToolStripMenuItem;

		internal global::System.Windows.Forms.Panel PanelTreeViewAndDbComboDoss;

		internal global::System.Windows.Forms.ToolStripSeparator ToolStripSeparator2;

		internal global::System.Windows.Forms.ToolStripMenuItem mnuPlanDeChargeCollaborateurToolStripMenuItem;

		internal global::System.Windows.Forms.ToolStripMenuItem mnuModelesMissionToolStripMenuItem1;

		internal global::System.Windows.Forms.ToolStripMenuItem mnuAffecterReporterCloturerLesActivitesToolStripMenuItem;

		internal global::System.Windows.Forms.ToolStripMenuItem mnuPeriodicitePriberelToolStripMenuItem;

		internal global::System.Windows.Forms.ToolStripMenuItem TraitementsToolStripMenuItem;

		internal global::System.Windows.Forms.ToolStripMenuItem mnuImprimerListeFacturesToolStripMenuItem;

		internal global::System.Windows.Forms.ToolStripMenuItem mnuFermerToolStripMenuItem;

		internal global::System.Windows.Forms.ToolStripMenuItem FichierToolStripMenuItem;

		internal global::System.Windows.Forms.MenuStrip MenuStrip1;

		/// <summary>
		/// Nine CustomDataGridView fields follow. Unlike most controls above, they are private, so
		/// only code inside this class can reach them.
		/// </summary>
		private global::BillingDAO.Libraries.CustomDataGridView dtgGridFactActPrev;

		private global::BillingDAO.Libraries.CustomDataGridView dtgGridBudgetGlobalPriberel;

		private global::BillingDAO.Libraries.CustomDataGridView dtgGridActivitesPriberel;

		private global::BillingDAO.Libraries.CustomDataGridView dtgGridObligLegales;

		private global::BillingDAO.Libraries.CustomDataGridView dtgGridRegles;

		private global::BillingDAO.Libraries.CustomDataGridView dtgGridValor;

		private global::BillingDAO.Libraries.CustomDataGridView dtgGridEltsFact;

		private global::BillingDAO.Libraries.CustomDataGridView dtgGridLstFact;

		private global::BillingDAO.Libraries.CustomDataGridView dtgGridLstMission;

		/// <summary>
		/// The three int? fields can hold null as well as any int, so null stays distinct from 0.
		/// Each starts null.
		/// </summary>
		private int? gvlNoEnregPrdVpdForAddActivitesPriberelFrm;

		private int? gvlNoEnregPrdVpdForAddValorisationPriberelFrm;

		private int? gvlNoEnregPrdVpdForAddQualificationPriberelFrm;

		/// <summary>
		/// This string starts null, not empty. String.IsNullOrEmpty treats both cases the same,
		/// while a plain comparison with an empty string does not.
		/// </summary>
		private string gvszCodeCollaboVpdForAddActivitesPriberelFrm;

		private int? gvlNoEnregMbuVpdForAddActivitesPriberelFrm;

		/// <summary>
		/// Six default-account strings follow in three pairs, Compte and SectAna, for Vente, Tiers
		/// and AuxFD. All six start null.
		/// </summary>
		private string gszCompteVenteParDefautCompte;

		private string gszCompteVenteParDefautSectAna;

		private string gszCompteTiersParDefautCompte;

		private string gszCompteTiersParDefautSectAna;

		private string gszCompteAuxFDParDefautCompte;

		private string gszCompteAuxFDParDefautSectAna;

		/// <summary>
		/// Three more flags, each false by default. The names of the last two mention RA, BU and
		/// LI, as the chkGenererAvoirAvecRegleRABU and RALI boxes do, and SectAna, as the account
		/// strings above do.
		/// </summary>
		private bool gbFactActPrevActivationFrm;

		private bool gbReglesACRABULIActivationFrm;

		private bool gbColumnCodeSectAnaVisibleFrm;

		/// <summary>
		/// Typed as System.ComponentModel.IContainer, the interface that collects components so
		/// they can be disposed together. It starts null until assigned.
		/// </summary>
		private IContainer components;

		/// <summary>
		/// Each private auto-property here shares its name with its own type, so inside this class
		/// a bare name such as ArgumentsDAO can be read as either the property or the type, per
		/// C#'s rule for a member named like its type. Writing the full global:: form always means
		/// the type.
		/// </summary>
		private global::BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }

		private global::BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }

		private global::BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

		private global::BillingDAO.Libraries.ContextMenuStrip01 ContextMenuStrip01 { get; set; }

		private global::BillingDAO.Libraries.DataGridView01 DataGridView01 { get; set; }

		private global::BillingDAO.Others.Comptes01 Comptes01 { get; set; }

		private global::BillingDAO.ImprModeleFactAndMP100.VerrouFactures01 VerrouFactures01 { get; set; }

		/// <summary>
		/// The last of eight private auto-properties, each backed by a compiler-made field. None
		/// has an initializer, so each holds its type's default value until it is set.
		/// </summary>
		private global::BillingDAO.LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
	}
}
