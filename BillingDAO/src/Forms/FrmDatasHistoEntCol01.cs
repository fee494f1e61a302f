/*
 * Runs a window that edits dated history rows for entities, collaborators, qualifications and
 * vehicle fiscal power, chosen from a tree on the left and shown in tab pages and grids. The
 * constructor builds helper objects that share one ArgumentsDAO/ClassesDAO pair and wires the
 * designer controls. Load then reads the user's billing rights, builds the grids, loads the tree
 * and hides the tabs. Edits in the qualification grid all go through one shared method, which
 * rebuilds the data structures and hands the row to GestionDatasHistoEntCol05. Closing is vetoed
 * unless the current data may be left, and the SQL Server connection is closed only after the form
 * has really closed.
 */
namespace BillingDAO.Forms
{
	using DataGridView = System.Windows.Forms.DataGridView;
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Drawing;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;
    using BillingDAO.Libraries;
    using BillingDAO.ConstantsTypes;
    using Microsoft.VisualBasic;
    using BillingDAO.LibrariesBdd;
    using CustomDataGridView = BillingDAO.Libraries.CustomDataGridView;
    using CalneLia.BillingCore.ConstantsTypes;
    using CalneLia.BillingCore;

    public partial class FrmDatasHistoEntCol01 : System.Windows.Forms.Form
	{
		private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
		private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
		private TreeView01 TreeView01 { get; set; }
		private Forms01 Forms01 { get; set; }
		/// <summary>
		/// Each wrapper is bound to its TabPage in the Load handler, before HideAllOnglets runs, so
		/// it has no page until the form has loaded.
		/// </summary>
		private BillingDAO.Libraries.ClsTabControl clsTabEntite01 = new BillingDAO.Libraries.ClsTabControl();
		private BillingDAO.Libraries.ClsTabControl clsTabEntite02 = new BillingDAO.Libraries.ClsTabControl();
		private BillingDAO.Libraries.ClsTabControl clsTabCollabo = new BillingDAO.Libraries.ClsTabControl();
		private BillingDAO.Libraries.ClsTabControl clsTabQualification = new BillingDAO.Libraries.ClsTabControl();
		private BillingDAO.Libraries.ClsTabControl clsTabPuissFiscaleVehic = new BillingDAO.Libraries.ClsTabControl();
		private ContextMenuStrip contextMenuQualFrm = new ContextMenuStrip();
		private ContextMenuStrip contextMenuPuissFiscaleVehicFrm = new ContextMenuStrip();

		/// <summary>
		/// The grids are not designer controls: the AddDataGridViewes…OnForm methods create them at
		/// load time and attach their event handlers there.
		/// </summary>
		private CustomDataGridView dtgDataHistoCol;
		private CustomDataGridView dtgDataOrdreRegle;
		private CustomDataGridView dtgDataHistoQual;
		private CustomDataGridView dtgDataHistoPuissFiscaleVehic;

		/// <summary>
		/// The load flags mark grids that are being filled, and the modified flags track unsaved
		/// edits per grid; the Load handler resets the modified flags through
		/// SetFlagsDataGridModifiedToFalseFrm.
		/// </summary>
		private bool gbLoadDataGridHistoEnt = false;
		private bool gbLoadDataGridOrdreRegle = false;
		private bool gbModifDataGridHistoCol = false;
		private bool gbModifDataGridHistoEnt = false;
		private bool gbModifDataGridOrdreRegle = false;
		private bool gbModifDataGridHistoQual = false;
		private bool gbModifDataGridHistoPuissFiscaleVehic = false;
		/// <summary>
		/// Both rights flags are copied in LoadCollaboAndDroitUtilisateurFrm. Read-only makes the
		/// grids built afterwards non-editable, and "no rights" makes the Load handler hide the
		/// tree and tabs.
		/// </summary>
		private bool gbDroitsLectureSeuleFrm = false;
		private bool gbDroitsAucunFrm = false;
		private bool gbTrvReselectPcdtFrm = false;
		private bool gbTrvAfterSelectFrm = false;
		private bool gbAffDatasEntiteFrm = false;
		private bool gbAffDatasCollabFrm = false;
		private bool gbLoadTreeViewFrm = false;
		/// <summary>
		/// The Load handler resets this to none and sets the selected-node key to null, so code
		/// that reads the key must cope with null as well as with the empty initial value.
		/// </summary>
		private EnumTypeDataSelectEntCol gEnumTypeDataSelectEntCol = EnumTypeDataSelectEntCol.none;
		private string gszKeyNodeSelect = "";
		/// <summary>
		/// Read at load from a Jalterio parameter; when false, the two devis LM check boxes stay
		/// hidden.
		/// </summary>
		private bool gbAfficherOptionsLettreMissionDevisPM = false;
		private ClsForDataCombo clsForDataComboPteNoEnregPrdModeValorisation;
		private ClsForDataCombo clsForDataComboSiteGeoCollab;
		//
		StruFiltrePrcp01 gStrFiltrePrcp01;
		//
		private bool gbFactActPrevActivationFrm = false;
		private bool gbReglesACRABULIActivationFrm = false;

		internal TreeView trvEntCol;
		internal TabControl onglet01;
		internal TabPage tabEntite01;
		internal TabPage tabCollabo;
		internal Button cmdSauverPeriodeHistoEnt;
		internal Button cmdAjoutPeriodeHistoEnt;
		internal Button cmdSupprPeriodeHistoEnt;
		internal GroupBox grpDatasHistoCollabo;
		internal Button cmdSauverPeriodeHistoCol;
		internal Button cmdAjoutPeriodeHistoCol;
		internal Button cmdSupprPeriodeHistoCol;
		internal SplitContainer splitContainer001;
		internal Panel panelButtonDatasEntite;
		internal Panel panelDatasEntite;
		internal CheckBox chkDossierArchive;
		public TextBox txtCodeEntite;
		public Label Label2;
		public TextBox txtRaisonSocialeEntite;
		public Label Label7;
		public TextBox txtNomEntite;
		public Label Label1;
		internal Panel panelButtonHistoCollabos;
		internal Panel panelDonneesCollabo;
		internal CheckBox chkColBloqueArchive;
		public TextBox txtProfilCollabo;
		public Label Label3;
		public TextBox txtNumeroCollabo;
		public Label Label4;
		public TextBox txtNomCollabo;
		public Label Label6;
		public TextBox txtCodeCollabo;
		public Label Label5;
		internal Panel panelGridDataHistoCollabo;
		internal Panel panelDataHistoGridEntite;
		internal TabPage tabQualification;
		internal Panel panelDatasEntiteQual;
		public TextBox txtCodeQualification;
		public Label Label8;
		public TextBox txtNomQualification;
		public Label Label10;
		internal GroupBox grpDatasHistoQualification;
		internal Panel panelDataHistoGridQual;
		internal Panel panelButtonDatasQual;
		internal Button cmdSauverPeriodeHistoQual;
		internal Button cmdSupprPeriodeHistoQual;
		internal Button cmdAjoutPeriodeHistoQual;
		internal MenuStrip MenuStrip1;
		internal ToolStripMenuItem FichierToolStripMenuItem;
		internal ToolStripMenuItem mnuFermerToolStripMenuItem;
		internal ToolStripMenuItem TraitementsToolStripMenuItem;
		internal TabPage tabPuissFiscaleVehic;
		internal GroupBox grpDatasHistoPuissFiscaleVehic;
		internal Panel panelDataHistoGridPuissFiscaleVehic;
		internal Panel panelButtonDatasPuissFiscaleVehic;
		internal Button cmdSauverPeriodeHistoPuissFiscaleVehic;
		internal Button cmdSupprPeriodeHistoPuissFiscaleVehic;
		internal Button cmdAjoutPeriodeHistoPuissFiscaleVehic;
		internal Panel panelDatasEntitePuissFiscaleVehic;
		public TextBox txtCodePuissFiscaleVehic;
		public Label Label9;
		public TextBox txtNomPuissFiscaleVehic;
		public Label Label11;
		public Button cmdChgtCodeQualification;
		public Button cmdChgtCodePuissFiscaleVehic;
		public TextBox txtCommentaireQualification;
		public Label Label12;
		public TextBox txtCommentairePuissFiscaleVehic;
		public Label Label13;
		public Label lblDbcModeValorisationLM;
		internal ComboBox dbcModeValorisationLM;
		internal GroupBox GroupBox1;
		internal CheckBox chkEntiteActiveForDevisLM;
		internal CheckBox chkEntiteParDefautForDevisLM;
		internal TabPage tabEntite02;
		internal Panel panelGridOrdreRegle;
		internal Panel panelButtonsOrdreRegle;
		internal Button cmdSauverOrdreRegle;
		internal Panel panlButtonMajOrdreRegle;
		internal Button cmdMajOrdreRegle;
		public Label Label15;
		internal Button cmdAideDbcModeValorisationLM;
		internal ToolStripMenuItem mnuReafficherDonneesToolStripMenuItem;
		internal Button cmdAideTxtNomPuissFiscaleVehic;
		internal Button cmdRazDatasHistoPuissFiscVehic;
		internal Button cmdRazDatasHistoQualification;
		internal Button cmdRazDatasHistoEntite;
		internal Button cmdRazDatasHistoCollaborateur;
		internal Button cmdReafficherPeriodeHistoEnt;
		internal Button cmdReafficherPeriodeHistoCol;
		internal Button cmdReafficherPeriodeHistoQual;
		internal Button cmdReafficherPeriodeHistoPuissFiscaleVehic;
		internal Button cmdReafficherOrdreRegle;
		internal ToolStripMenuItem ParamètresToolStripMenuItem;
		internal ToolStripMenuItem mnuChoixDesCouleursToolStripMenuItem;
		internal ToolStripMenuItem mnuAddQualificationToolStripMenuItem;
		internal ToolStripMenuItem mnuAjouterUnePuissanceFiscaleToolStripMenuItem;
		internal ToolStripMenuItem mnuGererSitesGeoToolStripMenuItem;
		internal ComboBox dbcSiteGeoCollab;
		public Label Label14;
		public TextBox txtColAdresseEmail;
		public Label Label16;

		/// <summary>
		/// The helpers are created before InitializeComponent, but the handlers can only be
		/// subscribed after it, because until then the control fields are null and "+=" on them
		/// would throw.
		/// </summary>
		public FrmDatasHistoEntCol01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
			// Every helper receives the same ArgumentsDAO and ClassesDAO instances, so they all
			// work on shared arguments and shared DAO objects.
			RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(ArgumentsDAO, ClassesDAO);
			DataGridView01 = new DataGridView01(ArgumentsDAO, ClassesDAO);
			ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(ArgumentsDAO, ClassesDAO);
			TreeView01 = new TreeView01(ArgumentsDAO, ClassesDAO);
			Forms01 = new Forms01(ArgumentsDAO, ClassesDAO);
			// There are two separate ClsForDataCombo instances, one for the valuation-mode combo
			// and one for the geographic-site combo, so the two lists do not share state.
			clsForDataComboPteNoEnregPrdModeValorisation = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			clsForDataComboSiteGeoCollab = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			//
			InitializeComponent();
			Icon = EnumResources.copieTableSqlSvr;
			//
			FormClosed += FrmDatasHistoEntCol01_FormClosed;
			FormClosing += FrmDatasHistoEntCol01_FormClosing;
			Load += FrmDatasHistoEntCol01_Load;
			//
			mnuChoixDesCouleursToolStripMenuItem.Click += mnuChoixDesCouleursToolStripMenuItem_Click;
			mnuFermerToolStripMenuItem.Click += mnuFermerToolStripMenuItem_Click;
			mnuReafficherDonneesToolStripMenuItem.Click += mnuReafficherDonneesToolStripMenuItem_Click;
			//
			trvEntCol.NodeMouseClick += trvEntCol_NodeMouseClick;
			trvEntCol.AfterSelect += trvEntCol_AfterSelect;
			//
			cmdRazDatasHistoCollaborateur.MouseHover += cmdRazDatasHistoCollaborateur_MouseHover;
			cmdRazDatasHistoCollaborateur.Click += cmdRazDatasHistoCollaborateur_Click;
			cmdSauverPeriodeHistoCol.Click += cmdSauverPeriodeHistoCol_Click;
			cmdAjoutPeriodeHistoCol.Click += cmdAjoutPeriodeHistoCol_Click;
			cmdReafficherPeriodeHistoCol.Click += cmdReafficherPeriodeHistoCol_Click;
			cmdSupprPeriodeHistoCol.Click += cmdSupprPeriodeHistoCol_Click;
			dbcSiteGeoCollab.SelectedValueChanged += dbcSiteGeoCollab_SelectedValueChanged;
			//
			cmdAjoutPeriodeHistoQual.Click += cmdAjoutPeriodeHistoQual_Click;
			cmdReafficherPeriodeHistoQual.Click += cmdReafficherPeriodeHistoQual_Click;
			cmdRazDatasHistoQualification.Click += cmdRazDatasHistoQualification_Click;
			cmdRazDatasHistoQualification.MouseHover += cmdRazDatasHistoQualification_MouseHover;
			//
			cmdSauverPeriodeHistoPuissFiscaleVehic.Click += cmdSauverPeriodeHistoPuissFiscaleVehic_Click;
			cmdAjoutPeriodeHistoPuissFiscaleVehic.Click += cmdAjoutPeriodeHistoPuissFiscaleVehic_Click;
			cmdSupprPeriodeHistoPuissFiscaleVehic.Click += cmdSupprPeriodeHistoPuissFiscaleVehic_Click;
			cmdReafficherPeriodeHistoPuissFiscaleVehic.Click += cmdReafficherPeriodeHistoPuissFiscaleVehic_Click;
			cmdRazDatasHistoPuissFiscVehic.Click += cmdRazDatasHistoPuissFiscVehic_Click;
			cmdRazDatasHistoPuissFiscVehic.MouseHover += cmdRazDatasHistoPuissFiscVehic_MouseHover;
			//
			mnuAjouterUnePuissanceFiscaleToolStripMenuItem.Click += mnuAjouterUnePuissanceFiscaleToolStripMenuItem_Click;
			cmdAideTxtNomPuissFiscaleVehic.Click += cmdAideTxtNomPuissFiscaleVehic_Click;
			//
			cmdChgtCodeQualification.Click += cmdChgtCodeQualification_Click;
			cmdChgtCodePuissFiscaleVehic.Click += cmdChgtCodePuissFiscaleVehic_Click;
			//
			mnuGererSitesGeoToolStripMenuItem.Click += mnuGererSitesGeoToolStripMenuItem_Click;
			mnuAddQualificationToolStripMenuItem.Click += mnuAddQualificationToolStripMenuItem_Click;
			//
			cmdSauverPeriodeHistoQual.Click += cmdSauverPeriodeHistoQual_Click;
			cmdSupprPeriodeHistoQual.Click += cmdSupprPeriodeHistoQual_Click;
			cmdAideDbcModeValorisationLM.Click += cmdAideDbcModeValorisationLM_Click;
			dbcModeValorisationLM.SelectedValueChanged += dbcModeValorisationLM_SelectedValueChanged;
			chkEntiteActiveForDevisLM.Validating += chkEntiteActiveForDevisLM_Validating;
			chkEntiteParDefautForDevisLM.Validating += chkEntiteParDefautForDevisLM_Validating;
			//
			cmdMajOrdreRegle.Click += cmdMajOrdreRegle_Click;
			cmdSauverOrdreRegle.Click += cmdSauverOrdreRegle_Click;
			cmdSauverPeriodeHistoEnt.Click += cmdSauverPeriodeHistoEnt_Click;
			cmdAjoutPeriodeHistoEnt.Click += cmdAjoutPeriodeHistoEnt_Click;
			//
			cmdReafficherOrdreRegle.Click += cmdReafficherOrdreRegle_Click;
			cmdReafficherPeriodeHistoEnt.Click += cmdReafficherPeriodeHistoEnt_Click;
			cmdRazDatasHistoEntite.Click += cmdRazDatasHistoEntite_Click;
			cmdRazDatasHistoEntite.MouseHover += cmdRazDatasHistoEntite_MouseHover;
			cmdSupprPeriodeHistoEnt.Click += cmdSupprPeriodeHistoEnt_Click;
		}

		/// <summary>
		/// Asks CoalaIni02 for the current collaborator and their Facturation rights, with error
		/// messages enabled and a title suffix requested. It then keeps the two rights flags and
		/// sets the caption to the fixed title plus that suffix.
		/// </summary>
		private void LoadCollaboAndDroitUtilisateurFrm()
		{
			bool withMsgErreur = true;
			bool withFinFenetreTitre = true;
			StruGestCollOnLoadForm strStruGestCollOnLoadForm = new StruGestCollOnLoadForm();
			strStruGestCollOnLoadForm.Initialize();
			ClassesDAO.CoalaIni02.LoadCollaboAndDroitUtilisateurForForm(ArgumentsDAO.strArg, ref strStruGestCollOnLoadForm, EnumDroitsUser.Facturation, withMsgErreur, withFinFenetreTitre);
			this.gbDroitsAucunFrm = strStruGestCollOnLoadForm.bDroitsAucunAdmFact;
			this.gbDroitsLectureSeuleFrm = strStruGestCollOnLoadForm.bDroitsLectureSeuleAdmFact;
			string szTitreFen = "Données historiques entités / collaborateurs" + strStruGestCollOnLoadForm.szFinTitreFenForFact;
			this.Text = szTitreFen;
		}
         
		/// <summary>
		/// Runs only when closing was not cancelled in FormClosing. It clears the tree-load flag
		/// and closes the SQL Server ADO connection named by strTbaSql.
		/// </summary>
		private void FrmDatasHistoEntCol01_FormClosed(object sender, FormClosedEventArgs e)
		{
			gbLoadTreeViewFrm = false;
			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
		}

		/// <summary>
		/// If the current tree data cannot be left for the closeForm action, the close is
		/// cancelled, so FormClosed and its connection close do not run.
		/// </summary>
		private void FrmDatasHistoEntCol01_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (!bCanLeaveCurrentDataOnTreeViewFrm(EnumUserActionOnForm.closeForm))
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// The order matters here: the filter and rights are resolved first, and the grids are
		/// built after that so the read-only flag can apply to them. The tree is loaded only once
		/// the grids and their handlers exist, and the tab wrappers are bound before the tabs are
		/// hidden.
		/// </summary>
		private void FrmDatasHistoEntCol01_Load(object sender, EventArgs e)
		{
			StruDatasHistoEntCol strDatasHistoEntCol = new StruDatasHistoEntCol(this.ArgumentsDAO, this.ClassesDAO);
			strDatasHistoEntCol.Initialize();
			SetFlagsDataGridModifiedToFalseFrm();
			gbTrvReselectPcdtFrm = false;
			gbLoadTreeViewFrm = false;
			gEnumTypeDataSelectEntCol = EnumTypeDataSelectEntCol.none;
			gszKeyNodeSelect = null;
			//
			strDatasHistoEntCol.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
			gStrFiltrePrcp01 = strDatasHistoEntCol.strFiltrePrcp01;
			//
			TesterRefacturationActiviteNonPrevueSaisieTempsFrm(ref strDatasHistoEntCol);
			// Sets gbDroitsAucunFrm and gbDroitsLectureSeuleFrm, which the branch below and the
			// grid builders depend on.
			LoadCollaboAndDroitUtilisateurFrm();
			//
			grpDatasHistoPuissFiscaleVehic.Text = "Données historiques de la puissance fiscale";
			grpDatasHistoQualification.Text = "Données historiques de la qualification";
			grpDatasHistoEntite.Text = "Données historiques de l'entité";
			grpDatasHistoCollabo.Text = "Données historiques du collaborateur";
			//
			if (!gbDroitsAucunFrm)
			{
				TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntCol);
				//
				gbAfficherOptionsLettreMissionDevisPM = ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(BillingDAO.ConstantsTypes.Enums.EnumJalterioCodeParametre.DevisPMAffichageOptionsInCoala, EnumCloseDatabase.Yes);
				//
				AddDataGridViewesCollaboOnForm();
				AddDataGridViewesEntiteOnForm();
				AddDataGridViewesOrdreRegleOnForm();
				AddDataGridViewesQualificationOnForm();
				AddDataGridViewesPuissFiscaleVehicOnForm();
				InitialiseContextMenuStripQual();
				InitialiseContextMenuStripPuissFiscaleVehic();
				AddHandlerToControls();
				//
				LancerChargerTreeViewForGestionDatasHistoColEntFrm(ref strDatasHistoEntCol, false);
				//
				clsTabEntite01.tabPage = tabEntite01;
				clsTabEntite02.tabPage = tabEntite02;
				clsTabCollabo.tabPage = tabCollabo;
				clsTabQualification.tabPage = tabQualification;
				clsTabPuissFiscaleVehic.tabPage = tabPuissFiscaleVehic;
				//
				if (!gbAfficherOptionsLettreMissionDevisPM)
				{
					chkEntiteActiveForDevisLM.Visible = false;
					chkEntiteParDefautForDevisLM.Visible = false;
				}
				HideAllOnglets();
				//
				cmdReafficherOrdreRegle.MouseHover += infoBulleReafficherLignesTableauPlus;
				cmdReafficherPeriodeHistoCol.MouseHover += infoBulleReafficherLignesTableauPlus;
				cmdReafficherPeriodeHistoEnt.MouseHover += infoBulleReafficherLignesTableauPlus;
				cmdReafficherPeriodeHistoPuissFiscaleVehic.MouseHover += infoBulleReafficherLignesTableauPlus;
				cmdReafficherPeriodeHistoQual.MouseHover += infoBulleReafficherLignesTableauPlus;
				//
				cmdSupprPeriodeHistoPuissFiscaleVehic.MouseHover += infoBulleSupprimerUneLigneTableauPlus;
				cmdSupprPeriodeHistoEnt.MouseHover += infoBulleSupprimerUneLigneTableauPlus;
				cmdSupprPeriodeHistoQual.MouseHover += infoBulleSupprimerUneLigneTableauPlus;
				cmdSupprPeriodeHistoCol.MouseHover += infoBulleSupprimerUneLigneTableauPlus;
				//
				cmdAjoutPeriodeHistoPuissFiscaleVehic.MouseHover += infoBulleAjouterUneLigneTableauPlus;
				cmdAjoutPeriodeHistoEnt.MouseHover += infoBulleAjouterUneLigneTableauPlus;
				cmdAjoutPeriodeHistoQual.MouseHover += infoBulleAjouterUneLigneTableauPlus;
				cmdAjoutPeriodeHistoCol.MouseHover += infoBulleAjouterUneLigneTableauPlus;
				//
				cmdSauverPeriodeHistoPuissFiscaleVehic.MouseHover += infoBulleEnregistrerLignesTableauPlus;
				cmdSauverPeriodeHistoEnt.MouseHover += infoBulleEnregistrerLignesTableauPlus;
				cmdSauverPeriodeHistoQual.MouseHover += infoBulleEnregistrerLignesTableauPlus;
				cmdSauverPeriodeHistoCol.MouseHover += infoBulleEnregistrerLignesTableauPlus;
				//
				if (!strDatasHistoEntCol.strFiltrePrcp01.strFlagsDroitsAppli.bDroitsGenerationExpertFrm)
				{
					mnuGererSitesGeoToolStripMenuItem.Visible = false;
				}
			}
			else
			{
				// Without rights, the tree, the tab control and the three add/manage menus are
				// hidden, and no grid is ever created.
				trvEntCol.Visible = false;
				onglet01.Visible = false;
				mnuAddQualificationToolStripMenuItem.Visible = false;
				mnuAjouterUnePuissanceFiscaleToolStripMenuItem.Visible = false;
				mnuGererSitesGeoToolStripMenuItem.Visible = false;
			}
		}

		/// <summary>
		/// Creates the qualification grid, making it read-only for read-only users. Adding it to
		/// the panel after the form moves it there, since a WinForms control has a single parent.
		/// Dock.Fill then overrides the location and size set above. Generic handlers cover dirty
		/// state, keys, cell leave, formatting and parsing; three qualification-specific handlers
		/// feed CellValueChangedOrValidedHistoQual.
		/// </summary>
		private void AddDataGridViewesQualificationOnForm()
		{
			dtgDataHistoQual = new CustomDataGridView(ArgumentsDAO, ClassesDAO);
			dtgDataHistoQual.Enabled = true;
			if (gbDroitsLectureSeuleFrm)
			{
				dtgDataHistoQual.ReadOnly = true;
			}
			this.Controls.Add(dtgDataHistoQual);
			panelDataHistoGridQual.Controls.Add(dtgDataHistoQual);
			dtgDataHistoQual.Location = new System.Drawing.Point(28, 25);
			dtgDataHistoQual.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
			dtgDataHistoQual.Size = new System.Drawing.Size(663, 330);
			dtgDataHistoQual.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;
			dtgDataHistoQual.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
			dtgDataHistoQual.CellLeave += dtgDataGridView_CellLeave;
			dtgDataHistoQual.CellFormatting += dtgDataGridView_CellFormatting;
			dtgDataHistoQual.CellParsing += dtgDataGridView_CellParsing;
			dtgDataHistoQual.CellValueChanged += dtgViewForHistoQualif_CellValueChanged;
			dtgDataHistoQual.CellValidated += dtgViewForHistoQualif_CellValidated;
			dtgDataHistoQual.RowValidating += dtgViewForHistoQualif_RowValidating;
			dtgDataHistoQual.Visible = true;
			dtgDataHistoQual.Dock = DockStyle.Fill;
		}

		/// <summary>
		/// Shared path for qualification edits. While the grid is loading it does nothing. For a
		/// real row it rebuilds a fresh StruDatasHistoEntCol, fills it from the form and from the
		/// selected node's structure, and passes the row and column to GestionDatasHistoEntCol05. A
		/// null column means the whole row is being validated.
		/// </summary>
		private void CellValueChangedOrValidedHistoQual(object sender, int lRowIndexArg, int? vlColumnIndexArg)
		{
			if (!gbLoadDataGridHistoQual)
			{
				StruDatasHistoEntCol strDatasHistoEntCol = new StruDatasHistoEntCol(this.ArgumentsDAO, this.ClassesDAO);
				// The grid's placeholder new row is skipped, so an empty trailing row is never
				// processed. This check applies only when a sender is given; a null sender
				// continues to the processing below.
				if (!ClassesDAO.CopyLibrary.bTesteIsNull(sender)
						&& ((BillingDAO.Libraries.CustomDataGridView)sender).Rows[lRowIndexArg].IsNewRow)
				{
					return;
				}
				// Gets the structure returned for the selected tree node. Both transfer overloads
				// then run in order: the first fills the general form data, and the second adds
				// the node-specific data.
				StruGestionHistoEntCol strGestionHistoEntCol = strRenvStruGestionHistoEntColNodeSelected();
				strDatasHistoEntCol.Initialize();
				TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntCol);
				TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntCol, ref strGestionHistoEntCol);
				ClassesDAO.GestionDatasHistoEntCol05.dtgViewForDatasHistoQualCellValueChanged01(ref strDatasHistoEntCol, ref strGestionHistoEntCol, lRowIndexArg, vlColumnIndexArg);
				// After the row is processed and stored, the grid's modified flag takes the row's
				// own flag, which is set only when the row really changed.
				SetFlagsDataGridModifiedFromDataGridFrm(ref strDatasHistoEntCol, EnumGridEntCol.HistoQual, EnumSetFlagDataGrid.ToFalse);
			}
		}

		/// <summary>
		/// Row-level validation passes a null column index so the shared method handles the row as
		/// a whole; e.g. leaving row 3 calls it with (3, null).
		/// </summary>
		private void dtgViewForHistoQualif_RowValidating(System.Object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs args)
		{
			if (!gbLoadDataGridHistoQual)
			{
				CellValueChangedOrValidedHistoQual(sender, args.RowIndex, null);
			}
		}

		/// <summary>
		/// The same method serves both value-changed and validated events, so one edit can reach it
		/// twice, once per event, with the same row and column indexes.
		/// </summary>
		private void dtgViewForHistoQualif_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			CellValueChangedOrValidedHistoQual(sender, e.RowIndex, e.ColumnIndex);
		}

		/// <summary>
		/// Uses the same call as the value-changed handler; any load-time suppression comes from
		/// the flag check inside the shared method.
		/// </summary>
		private void dtgViewForHistoQualif_CellValidated(object sender, DataGridViewCellEventArgs e)
		{
			CellValueChangedOrValidedHistoQual(sender, e.RowIndex, e.ColumnIndex);
		}

	}
}
