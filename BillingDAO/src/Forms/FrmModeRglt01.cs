/*
 * Shows the predefined payment modes stored as products under the category code "MODEREGLTNAM".
 * The user can browse them in a tree, edit one, add one through FrmAjoutProduit01, and delete one
 * from a right-click menu. On load, the form first reads the user's rights, then fills the combos,
 * then builds the tree. Selecting a node copies the node's Tag data into the form controls. Each
 * payment-date control handler rebuilds a StruRecondMission that points at the live controls and
 * hands it to the Missions06 routines. Two flags, gbLoadTreeViewFrm and gbTestZonesRgltFrm, stop
 * those handlers from running while the code itself is filling controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
using CalneLia.Billing;

namespace BillingDAO.Forms
{
	public partial class FrmModeRglt01
	{

		/// <summary>
		/// Shared argument and class holders passed in by the caller; the constructor hands them on
		/// to every helper and structure this form builds.
		/// </summary>
		private ArgumentsDAO ArgumentsDAO { get; set; }

		private ClassesDAO ClassesDAO { get; set; }

		/// <summary>
		/// Helpers built in the constructor from the same two holders; only ReecritAjoutEnreg01 is
		/// called here, to write the edited record in cmdEnregistrer_Click.
		/// </summary>
		private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

		private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

		// Déclaration des variables pour le formulaire frmModeRglt01
		private ContextMenuStrip contextMenuModeRgltFrm = new ContextMenuStrip();
		/// <summary>
		/// Filled by LoadCollaboAndDroitUtilisateurFrm; the read-only flag is copied into
		/// StruDatasModeRglt for the tree loader, and the no-rights flag makes FrmModeRglt01_Load
		/// hide the whole editor.
		/// </summary>
		private bool gbDroitsLectureSeuleFrm;
		private bool gbDroitsAucunFrm;

		/// <summary>
		/// Starts false and is raised only at the end of FrmModeRglt01_Load, so handlers fired
		/// while the combos are first filled skip the payment-date recalculation; AfterSelect
		/// lowers it again while it loads a mode.
		/// </summary>
		private bool gbTestZonesRgltFrm; // Indiquer si c'est utile d'effectuer les contrôles de tests des zones de la Date de règlement de la facture
		/// <summary>
		/// While true, trvModeReglt_AfterSelect does nothing, so nodes selected during a tree
		/// rebuild do not load data into the panel.
		/// </summary>
		private bool gbLoadTreeViewFrm; // Tester qu'on se trouve en phase de chargement du TreeView des données

		public FrmModeRglt01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
			// The helpers are built before InitializeComponent because they only need the two
			// holders, not the controls.
			RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO: myArgumentsDAO, myClassesDAO: myClassesDAO);
			ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO: myArgumentsDAO, myClassesDAO: myClassesDAO);

			// This call is required by the designer.
			InitializeComponent();

			// Add any initialization after the InitializeComponent() call.

			// Icon
			Icon = EnumResources.copieTableSqlSvr;

			// Evènements
			Load += new EventHandler(FrmModeRglt01_Load);
			// Handlers are attached only after InitializeComponent, since every control referenced
			// here is created there.
			FormClosed += new FormClosedEventHandler(FrmModeRglt01_FormClosed);
			trvModeReglt.NodeMouseClick += new TreeNodeMouseClickEventHandler(trvModeReglt_NodeMouseClick);
			trvModeReglt.AfterSelect += new TreeViewEventHandler(trvModeReglt_AfterSelect);
			mnuFermerToolStripMenuItem.Click += new EventHandler(mnuFermerToolStripMenuItem_Click);
			mnuAddModeRgltToolStripMenuItem.Click += new EventHandler(mnuAddModeRgltToolStripMenuItem_Click);
			cmdEnregistrer.Click += new EventHandler(cmdEnregistrer_Click);
			dbcDelaiReglement.SelectedValueChanged += new EventHandler(dbcDelaiReglement_SelectedValueChanged);
			optDateRgltDateDeFacture.CheckedChanged += new EventHandler(optDateRgltDateDeFacture_CheckedChanged);
			optDateRgltDeCeMois.CheckedChanged += new EventHandler(optDateRgltDeCeMois_CheckedChanged);
			optDateRgltFinDeMois.CheckedChanged += new EventHandler(optDateRgltFinDeMois_CheckedChanged);
			optDateRgltIndefini.CheckedChanged += new EventHandler(optDateRgltIndefini_CheckedChanged);
			optDateRgltMoisSuivant.CheckedChanged += new EventHandler(optDateRgltMoisSuivant_CheckedChanged);
			optDateRgltMoisSuivant10.CheckedChanged += new EventHandler(optDateRgltMoisSuivant10_CheckedChanged);
			optDateRgltMoisSuivant20.CheckedChanged += new EventHandler(optDateRgltMoisSuivant20_CheckedChanged);
			txtJourDateReglement.Validating += new CancelEventHandler(txtJourDateReglement_Validating);
			txtJourFacturation.Validating += new CancelEventHandler(txtJourFacturation_Validating);
			dbcTypeEcheance.SelectedValueChanged += new EventHandler(dbcTypeEcheance_SelectedValueChanged);
		}

		/// <summary>
		/// Builds the right-click menu that the tree loader receives through
		/// StruDatasModeRglt.contextMenuModeRglt.
		/// </summary>
		private void InitialiseContextMenuStrip()
		{
			ToolStripMenuItem mnuToolStripMenuItem;

			// Création des menus du ContextMenuStrip

			contextMenuModeRgltFrm.Items.Clear();

			// Supprimer le mode de règlement
			mnuToolStripMenuItem = new ToolStripMenuItem()
			{
				Name = "supprimerModeRglt",
				Text = "Supprimer le mode de règlement"
			};
			// The Items.Clear above keeps repeated calls from stacking duplicate entries, and the
			// Name set here is the key that contextMenuModeRgltFrm_Click tests before deleting.
			contextMenuModeRgltFrm.Items.Add(mnuToolStripMenuItem);
			// On demande le traitement de l'évènement click
			mnuToolStripMenuItem.Click += new EventHandler(contextMenuModeRgltFrm_Click);

		}

		/// <summary>
		/// Rebuilds the tree through GestionDatasModeRglt01. bSupprTreeViewArg is true on first
		/// load and after a deletion, and false after an addition.
		/// </summary>
		private void LoadTreeViewModeRgltFrm(ref StruDatasModeRglt strDatasModeRgltArg, bool bSupprTreeViewArg)
		{
			// Charger le TreeView

			gbLoadTreeViewFrm = true;
			// The detail panel stays hidden until a node is selected after the rebuild, so it
			// never shows the data of a node that may no longer exist.
			panelDescrModeRglt.Visible = false;
			ClassesDAO.GestionDatasModeRglt01.LancerChargerTreeViewForGestionDatasModeRglt(ref strDatasModeRgltArg, bSupprTreeViewArg);
			// Lowered again so that later user selections reach trvModeReglt_AfterSelect.
			gbLoadTreeViewFrm = false;

		}

		/// <summary>
		/// Reads the current collaborator and their billing rights, keeps the two rights flags, and
		/// appends a suffix to the window title.
		/// </summary>
		private void LoadCollaboAndDroitUtilisateurFrm()
		{
			StruGestCollOnLoadForm strGestCollOnLoadFormLoc = new StruGestCollOnLoadForm();

			// The structure is initialized before CoalaIni02 fills it by ref.
			strGestCollOnLoadFormLoc.Initialize();

			// Collaborateur + Droit de l'utilisateur

			ClassesDAO.CoalaIni02.LoadCollaboAndDroitUtilisateurForForm(ArgumentsDAO.strArg, ref strGestCollOnLoadFormLoc, EnumDroitsUser.Facturation, true, true);

			// Droits de lecture seule ou Aucun droits
			gbDroitsAucunFrm = strGestCollOnLoadFormLoc.bDroitsAucunAdmFact;
			// Only the billing-administration flags are kept, so these decide whether the form is
			// usable and whether it is read-only.
			gbDroitsLectureSeuleFrm = strGestCollOnLoadFormLoc.bDroitsLectureSeuleAdmFact;

			// Changement du titre de la fenêtre
			string szLibTitreWindowFrm = "Modes de règlement prédéfinis";
			// The suffix comes from the rights lookup; for example, a suffix " - Lecture" gives
			// "Modes de règlement prédéfinis - Lecture".
			szLibTitreWindowFrm = szLibTitreWindowFrm + strGestCollOnLoadFormLoc.szFinTitreFenForFact;
			Text = szLibTitreWindowFrm;

		}

		/// <summary>
		/// Copies the form's tree, context menu, read-only flag and shared arguments into the
		/// structure, so the tree loader can work on this form's controls.
		/// </summary>
		private void TransfererDatasToStruDatasModeRglt(ref StruDatasModeRglt strDatasModeRgltArg)
		{
			// Passer les structures en paramètres
			strDatasModeRgltArg.strArg = ArgumentsDAO.strArg;

			// Transfert de quelques variables du formulaire vers la structure pour valeurs nécessaires au fonctionnement du programme
			strDatasModeRgltArg.trvTreeView = this.trvModeReglt;
			// Passes the read-only rights to the tree loader; the flag must already have been set
			// by LoadCollaboAndDroitUtilisateurFrm.
			strDatasModeRgltArg.bDroitsLectureSeule = this.gbDroitsLectureSeuleFrm;
			strDatasModeRgltArg.contextMenuModeRglt = this.contextMenuModeRgltFrm;

			// Datas spécifiques pour cette form : Choix des données affichées
			strDatasModeRgltArg.szCodeCategorie = "MODEREGLTNAM"; // Mode de règlement que pour facture = Modes de règlement prédéfinis

		}

		/// <summary>
		/// Fills the payment-mode, delay, due-date-type and bank-information combos by passing them
		/// to Missions06 through a StruRecondMission.
		/// </summary>
		private void LoadDataComboWithSqlFrm()
		{
			// Chargement des datas des combo avec les procédures stockées 

			StruRecondMission strRecondMissionLoc = new StruRecondMission(myArgumentsDAO: ArgumentsDAO, myClassesDAO: ClassesDAO);
			strRecondMissionLoc.Initialize();
			// Binds the structure to the form's controls before Missions06 fills them.
			AffecterDatasToStruRecondMissionAfterInitializeFrm(strRecondMissionArg: ref strRecondMissionLoc);

			// gbTestZonesRgltFrm is still false at this point in Load, so the SelectedValueChanged
			// handlers fired by the filling skip their recalculation.
			ClassesDAO.Missions06.LoadControlesDelaiDateReglement(strRecondMissionArg: ref strRecondMissionLoc);
			// This is a fixed initial label; LoadDatasForOneModeRglt replaces it whenever a mode
			// is displayed.
			dbcInformationsBancairesMission.Text = "Banque Gestion Cabinet";

		}

		/// <summary>
		/// The order matters here: rights first, then the data structure and context menu, then the
		/// combos, and the tree last, because the tree loader uses the menu and the rights flag.
		/// </summary>
		private void FrmModeRglt01_Load(object sender, EventArgs e)
		{
			StruDatasModeRglt strDatasModeRgltLoc = new StruDatasModeRglt(myArgumentsDAO: ArgumentsDAO, myClassesDAO: ClassesDAO);

			strDatasModeRgltLoc.Initialize();
			// Makes sure the first AfterSelect raised by the user is handled.
			gbLoadTreeViewFrm = false;

			// Collaborateur + Droit de l'utilisateur
			LoadCollaboAndDroitUtilisateurFrm();

			// Users with no rights get no tree or combos loaded at all.
			if (!gbDroitsAucunFrm)
			{
				// Transférert des datas de la form vers la structure strDatasModeRgltLoc
				TransfererDatasToStruDatasModeRglt(strDatasModeRgltArg: ref strDatasModeRgltLoc);

				// Charger le context Menu du navigator
				InitialiseContextMenuStrip();

				// Chargement des datas des combo avec les procédures stockées 
				LoadDataComboWithSqlFrm();


				// Affichage du treeView
				LoadTreeViewModeRgltFrm(ref strDatasModeRgltLoc, true);
			}
			else
			{
				// Droits à aucun en accès dans ce formulaire
				SplitContainer1111.Visible = false;
				// Hiding the split container removes both the tree and the editor; only the
				// Fichier menu stays usable.
				mnuAddModeRgltToolStripMenuItem.Enabled = false;
			}

			// Turns on the handler recalculations only now that the combos and the tree are
			// loaded, whichever branch was taken.
			gbTestZonesRgltFrm = true;

		}

		/// <summary>
		/// Clears both flags so that any late events raised while the form closes do no
		/// recalculation.
		/// </summary>
		private void FrmModeRglt01_FormClosed(object sender, FormClosedEventArgs e)
		{
			gbLoadTreeViewFrm = false;
			gbTestZonesRgltFrm = false;

		}

		/// <summary>
		/// Points a StruRecondMission at this form's payment controls and clears the entity,
		/// folder, group and model codes, so the Missions06 routines read and write the form's
		/// controls directly.
		/// </summary>
		private void AffecterDatasToStruRecondMissionAfterInitializeFrm(ref StruRecondMission strRecondMissionArg)
		{
			strRecondMissionArg.strArg = ArgumentsDAO.strArg;

			// No entity, folder or group is attached to a predefined mode, so these codes stay
			// null.
			strRecondMissionArg.szCodeEntiteFrm = null;
			strRecondMissionArg.szCodeDossierFrm = null;
			strRecondMissionArg.szCodeGroupeFrm = null;

			strRecondMissionArg.strModifyMission.szCodeModeleFrm = null;
			strRecondMissionArg.strModifyMission.bAvecChoixModeleMissionFrm = false;

			// Marks the payment data as mission-level data rather than invoice-level data.
			strRecondMissionArg.strDateDelaiRglt.bDatasFromMission = true;

			// The period end date is taken from the shared arguments and is given to Missions06
			// with the other payment settings.
			strRecondMissionArg.strDateDelaiRglt.vDatePeriodeFin = ClassesDAO.Library.vRenvDatePeriodeFinCoalaWithStruArgTrait(strArgConstArg: strRecondMissionArg.strArg.strArgConst);

			strRecondMissionArg.strDateDelaiRglt.dbcInformationsBancairesMission = dbcInformationsBancairesMission;

			strRecondMissionArg.strDateDelaiRglt.dbcDelaiReglement = dbcDelaiReglement;
			strRecondMissionArg.strDateDelaiRglt.dbcModeReglement = dbcModeReglement;
			strRecondMissionArg.strDateDelaiRglt.dbcTypeEcheance = dbcTypeEcheance;
			strRecondMissionArg.strDateDelaiRglt.txtJourDateReglement = txtJourDateReglement;
			strRecondMissionArg.strDateDelaiRglt.txtSemainesJoursIntervalle = txtSemainesJoursIntervalle;
			strRecondMissionArg.strDateDelaiRglt.txtNombreEcheances = txtNombreEcheances;
			strRecondMissionArg.strDateDelaiRglt.txtJourFacturation = txtJourFacturation;
			// This form has no invoice-date or due-date boxes, so these two references stay null.
			strRecondMissionArg.strDateDelaiRglt.txtFacDateFacture = null;
			strRecondMissionArg.strDateDelaiRglt.txtFacDateEcheance = null;

			strRecondMissionArg.strDateDelaiRglt.optDateRgltMoisSuivant20 = optDateRgltMoisSuivant20;
			strRecondMissionArg.strDateDelaiRglt.optDateRgltMoisSuivant10 = optDateRgltMoisSuivant10;
			strRecondMissionArg.strDateDelaiRglt.optDateRgltIndefini = optDateRgltIndefini;
			strRecondMissionArg.strDateDelaiRglt.optDateRgltDateDeFacture = optDateRgltDateDeFacture;
			strRecondMissionArg.strDateDelaiRglt.optDateRgltDeCeMois = optDateRgltDeCeMois;
			strRecondMissionArg.strDateDelaiRglt.optDateRgltMoisSuivant = optDateRgltMoisSuivant;
			strRecondMissionArg.strDateDelaiRglt.optDateRgltFinDeMois = optDateRgltFinDeMois;
		}

		// Permet de charger l'ensemble des datas pour le mode de règlement sélectionné
		private void LoadDatasForOneModeRglt(ref StruDatasModeRglt strDatasModeRgltArg, ref StruGestionModeRglt strGestionModeRgltArg)
		{
			// Builds the text for the read-only code box: the product code alone, or extra
			// identifiers when running in development mode.
			string szCodeActiviteLoc;

			// Gets a fresh structure bound to the controls, which the stored payment settings fill
			// before Missions06 displays them.
			StruRecondMission strRecondMissionLoc = new StruRecondMission(myArgumentsDAO: ArgumentsDAO, myClassesDAO: ClassesDAO);
			strRecondMissionLoc.Initialize();
			AffecterDatasToStruRecondMissionAfterInitializeFrm(strRecondMissionArg: ref strRecondMissionLoc);

			// Affichage du IdNumeric du produit (dev)
			szCodeActiviteLoc = strGestionModeRgltArg.strPrd.vszPrdCodeProduit;
			// In development mode, the box shows, for example, code "VIR", record 12, category
			// "MODEREGLTNAM" and category record 3 as "VIR / 12 / MODEREGLTNAM / 3".
			if (ArgumentsDAO.strArg.GetCoalaEnDevFrm())
			{
				szCodeActiviteLoc = szCodeActiviteLoc + Strings.Space(1) + "/" + Strings.Space(1) + ClassesDAO.CopyLibrary.lNullZero(strGestionModeRgltArg.strPrd.vlPrdNoEnreg);
				szCodeActiviteLoc = szCodeActiviteLoc + Strings.Space(1) + "/" + Strings.Space(1) + strGestionModeRgltArg.strCaf.vszCafCodeCategorie;
				szCodeActiviteLoc = szCodeActiviteLoc + Strings.Space(1) + "/" + Strings.Space(1) + ClassesDAO.CopyLibrary.lNullZero(strGestionModeRgltArg.strCaf.vlCafNoEnreg);
			}

			txtCodeActivite.Text = szCodeActiviteLoc;
			txtLibelleActivite.Text = strGestionModeRgltArg.strPrd.vszPrdLibelleProduit;
			txtCommentaireProduit.Text = strGestionModeRgltArg.strPte.vszPteCommentaire;
			// A non-empty stored bank code is turned into its display label; an empty or null one
			// falls back to a fixed default label.
			if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strGestionModeRgltArg.strPte.vszPteRegltInformationsBancaires)) > 0)
			{
				dbcInformationsBancairesMission.Text = ClassesDAO.Missions06.szRenvLibelleInformationsBancairesWithCode(ClassesDAO.CopyLibrary.szNullVide(strGestionModeRgltArg.strPte.vszPteRegltInformationsBancaires));
			}
			else
			{
				dbcInformationsBancairesMission.Text = "Banque Virement paye";
			}

			// The stored integer flags go through bRenvBooleanWithInteger and bChkNullFalse to
			// become the checkbox states.
			chkPrdVerrouille.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionModeRgltArg.strPrd.viPrdVerrou));
			chkPrdLettreDeMission.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionModeRgltArg.strPrd.viPrdLettreDeMission));


			// The stored PTE payment fields are copied into strDateDelaiRglt; the saved day and
			// the week/day interval each feed both the entered value and the stored value.
			strRecondMissionLoc.strDateDelaiRglt.vszCodeModeReglement = ClassesDAO.CopyLibrary.szNullVide(strGestionModeRgltArg.strPte.vszPteRegltModeReglement);

			strRecondMissionLoc.strDateDelaiRglt.vlNbreDelaiReglementNew = strGestionModeRgltArg.strPte.vlPteRegltDelaiReglement;

			strRecondMissionLoc.strDateDelaiRglt.vlJourDateRgltSaisi = strGestionModeRgltArg.strPte.vlPteRegltDateReglement;
			strRecondMissionLoc.strDateDelaiRglt.vlJourDateRgltSql = strGestionModeRgltArg.strPte.vlPteRegltDateReglement;
			strRecondMissionLoc.strDateDelaiRglt.viMisDeCeMoisSql = strGestionModeRgltArg.strPte.viPteRegltDeCeMois;
			strRecondMissionLoc.strDateDelaiRglt.viEchJourDateFactureSql = strGestionModeRgltArg.strPte.viPteRegltEchJourDateFacture;

			strRecondMissionLoc.strDateDelaiRglt.vlJourFacturationSqlNew = strGestionModeRgltArg.strPte.vlPteRegltJourFacturation;

			strRecondMissionLoc.strDateDelaiRglt.vszCodeTypeEcheance = strGestionModeRgltArg.strPte.vszPteRegltTypeEcheance;
			strRecondMissionLoc.strDateDelaiRglt.vlNombreEcheance = strGestionModeRgltArg.strPte.vlPteRegltNombreEcheance;
			strRecondMissionLoc.strDateDelaiRglt.vlNbreSemJrsEcheanceSql = strGestionModeRgltArg.strPte.vlPteRegltNbreJoursMoisSemEcheance;
			strRecondMissionLoc.strDateDelaiRglt.vlNbreSemJrsEcheanceSaisis = strGestionModeRgltArg.strPte.vlPteRegltNbreJoursMoisSemEcheance;

			// Sets the payment-date label from the structure first; then the next call fills the
			// controls and receives gbTestZonesRgltFrm by ref.
			ClassesDAO.Missions06.RensLibelleDateReglementWithStruRecondMission(strRecondMissionArg: ref strRecondMissionLoc);

			ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMissionLoc, ref gbTestZonesRgltFrm);

		}

		/// <summary>
		/// Returns the StruGestionModeRglt kept in the selected node's Tag, or a fresh empty one
		/// when no node is selected.
		/// </summary>
		private StruGestionModeRglt strRenvStruGestionModeRgltNodeSelected()
		{
			// ***
			// *** Renvoyer la structure struGestionModeRglt du node du TreeView selectionné
			// ***

			StruGestionModeRglt strGestionModeRgltLoc = new StruGestionModeRglt();
			TreeNode trvTreeViewNodeLoc;

			// The selected node decides which record is shown, saved or deleted, so every caller
			// depends on what the user last selected.
			trvTreeViewNodeLoc =  this.trvModeReglt.SelectedNode;
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(trvTreeViewNodeLoc))
			{

				// Each node's Tag must hold a StruGestionModeRglt; the tree loader puts it there
				// and cmdEnregistrer_Click replaces it after a save.
				strGestionModeRgltLoc = (StruGestionModeRglt)trvTreeViewNodeLoc.Tag;
			}

			return strGestionModeRgltLoc;

		}

		/// <summary>
		/// Remembers the right-clicked node in the tree's own Tag for the context menu, and clears
		/// it on any other button.
		/// </summary>
		private void trvModeReglt_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			// *** Instructions à effectuer quand j'utilise le clic droit sur le TreeView

			if (e.Button == MouseButtons.Right)
			{
				// A right-click does not by itself change SelectedNode in WinForms, so the node is
				// stored here for contextMenuModeRgltFrm_Click to compare with the selection.
				trvModeReglt.Tag = e.Node;
			}
			else
			{
				trvModeReglt.Tag = null;
			}

		}

		/// <summary>
		/// Loads the selected mode into the detail panel, but not during a tree rebuild.
		/// </summary>
		private void trvModeReglt_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Affichage du mode de règlement

			if (!gbLoadTreeViewFrm)
			{
				//-Affichage des datas
				StruDatasModeRglt strDatasModeRgltLoc = new StruDatasModeRglt(myArgumentsDAO: ArgumentsDAO, myClassesDAO: ClassesDAO);
				// Lowered while the controls are being filled, so their change and check handlers
				// do not recalculate from half-loaded values.
				gbTestZonesRgltFrm = false;
				StruGestionModeRglt strGestionModeRgltLoc = this.strRenvStruGestionModeRgltNodeSelected();
				strDatasModeRgltLoc.Initialize();
				// Transférer les datas de la form (dont le menu click-droit du navigator) vers la structure
				TransfererDatasToStruDatasModeRglt(strDatasModeRgltArg: ref strDatasModeRgltLoc);
				// The panel is made visible before loading, since LoadTreeViewModeRgltFrm hid it.
				panelDescrModeRglt.Visible = true;
				LoadDatasForOneModeRglt(ref strDatasModeRgltLoc, ref strGestionModeRgltLoc);

				// Raised again so that edits the user makes afterwards trigger the recalculations.
				gbTestZonesRgltFrm = true;

			}

		}

		/// <summary>
		/// Deletes a payment mode, but only when the right-clicked node is also the selected node;
		/// the two are matched by product record number.
		/// </summary>
		private void contextMenuModeRgltFrm_Click(object sender, EventArgs e)
		{
			StruDatasModeRglt strDatasModeRgltLoc = new StruDatasModeRglt(myArgumentsDAO: ArgumentsDAO, myClassesDAO: ClassesDAO);
			StruGestionModeRglt strGestionModeRgltRightClickLoc = new StruGestionModeRglt();
			StruGestionModeRglt strGestionModeRgltSelectedLoc = new StruGestionModeRglt();

			// Tester si je suis sur le bon NODE avant de d'effectuer le programme context menu click droit
			bool bFirstZoneOkLoc = true;
			// With no stored right-clicked node, nothing happens.
			if (ClassesDAO.CopyLibrary.bTesteIsNull(trvModeReglt.Tag))
			{
				bFirstZoneOkLoc = false;
			}

			if (bFirstZoneOkLoc)
			{
				// Je calcule le modèle du click droit
				strGestionModeRgltRightClickLoc = (StruGestionModeRglt)((TreeNode)trvModeReglt.Tag).Tag;

				// Je calcule le bon modèle sélectionné
				strGestionModeRgltSelectedLoc = this.strRenvStruGestionModeRgltNodeSelected();

				// For example, if the user right-clicks record 7 while record 5 is selected, a
				// message asks them to select the mode first, and nothing is deleted.
				if (ClassesDAO.CopyLibrary.lNullZero(strGestionModeRgltRightClickLoc.strPrd.vlPrdNoEnreg) != ClassesDAO.CopyLibrary.lNullZero(strGestionModeRgltSelectedLoc.strPrd.vlPrdNoEnreg))
				{
					ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner le mode de règlement à supprimer.", "Sage Gestion Cabinet Experts");
					// Stops the run so that no deletion takes place after the warning.
					bFirstZoneOkLoc = false;
				}
			}

			// Only the menu item named "supprimerModeRglt" acts, which is the only item
			// InitialiseContextMenuStrip creates.
			if (bFirstZoneOkLoc)
			{
				strDatasModeRgltLoc.Initialize();
				TransfererDatasToStruDatasModeRglt(strDatasModeRgltArg: ref strDatasModeRgltLoc);
				// ...Context Menu
				if (((ToolStripMenuItem)sender).Name == "supprimerModeRglt")
				{

					// Supprimer le mode de règlement
					StruChgtMis strChgtMisLoc = new StruChgtMis(myArgumentsDAO: ArgumentsDAO, myClassesDAO: ClassesDAO);
					strChgtMisLoc.Initialize();
					strChgtMisLoc.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
					// Asks Produits01 to show its confirmation dialog before it deletes the
					// product with this record number.
					strChgtMisLoc.strMaintSql.strSupprOneData.bDialogBoxForSuppr = true;
					strChgtMisLoc.strMaintSql.strSupprOneData.vlPrdNoEnregSuppr = strGestionModeRgltSelectedLoc.strPrd.vlPrdNoEnreg;

					ClassesDAO.Produits01.LancerSuppressionOneProduitWithStruChgtMis(ref strChgtMisLoc, true, true);

					// The tree is rebuilt only when Produits01 reports that the deletion
					// succeeded.
					if (strChgtMisLoc.strMaintSql.strSupprOneData.bOkSupprPrd)
					{
						// Charger le TreeView si suppresion effectuée
						LoadTreeViewModeRgltFrm(ref strDatasModeRgltLoc, true);
						trvModeReglt.Refresh();
					}
				}
			}
		}

		private void mnuFermerToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Opens the product-add dialog with the same category code as the tree, with no family or
		/// folder, and rebuilds the tree only when the dialog was validated.
		/// </summary>
		private void mnuAddModeRgltToolStripMenuItem_Click(object sender, EventArgs e)
		{
			StruDatasModeRglt strDatasModeRgltLoc = new StruDatasModeRglt(myArgumentsDAO: ArgumentsDAO, myClassesDAO: ClassesDAO);
			FrmAjoutProduit01 frmAjoutProduit01Loc = new FrmAjoutProduit01(myArgumentsDAO: ArgumentsDAO, myClassesDAO: ClassesDAO);
			strDatasModeRgltLoc.Initialize();
			TransfererDatasToStruDatasModeRglt(strDatasModeRgltArg: ref strDatasModeRgltLoc);
			// Has to match the szCodeCategorie set in TransfererDatasToStruDatasModeRglt, so that
			// added products belong to the category the tree shows.
			frmAjoutProduit01Loc.gszCodeCategorieProduit = "MODEREGLTNAM";
			frmAjoutProduit01Loc.gszCodeFamilleProduit = null;
			frmAjoutProduit01Loc.gszCodeDossier = null;
			frmAjoutProduit01Loc.gbVpfDatasForEntite = false;
			frmAjoutProduit01Loc.ShowDialog();
			// ShowDialog is modal, so gbValiderResFrm is read only after the dialog has closed.
			if (frmAjoutProduit01Loc.gbValiderResFrm)
			{
				// Charger le TreeView si ajout
				LoadTreeViewModeRgltFrm(ref strDatasModeRgltLoc, false);
				trvModeReglt.Refresh();
			}

		}

		
		/// <summary>
		/// Saves the edited mode. It computes the payment settings from the controls, opens the
		/// database, reloads the record, writes the new values, reloads the record again to refresh
		/// the panel and the node Tag, then closes the database.
		/// </summary>
		private void cmdEnregistrer_Click(object sender, EventArgs e)
		{
			// Enregistrer les modifications effectuées

			StruRecondMission strRecondMissionLoc = new StruRecondMission(myArgumentsDAO: ArgumentsDAO, myClassesDAO: ClassesDAO);
			StruDatasModeRglt strDatasModeRgltLoc = new StruDatasModeRglt(myArgumentsDAO: ArgumentsDAO, myClassesDAO: ClassesDAO);

			// Reads the node's data before anything else, so the record number used below is the
			// one of the current selection.
			StruGestionModeRglt strGestionModeRgltLoc = this.strRenvStruGestionModeRgltNodeSelected();

			strDatasModeRgltLoc.Initialize();
			TransfererDatasToStruDatasModeRglt(strDatasModeRgltArg: ref strDatasModeRgltLoc);

			//--------
			// Calcul de la date de règlement
			//--------

			// Affectation des datas pour date de règlement
			strRecondMissionLoc.Initialize();
			// The date settings are computed from the current controls before the record is
			// reloaded, and their results are copied into PTE below.
			AffecterDatasToStruRecondMissionAfterInitializeFrm(strRecondMissionArg: ref strRecondMissionLoc);
			// ..On calculle ici dans cette fonction la date de règlement
			ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(strRecondMissionArg: ref strRecondMissionLoc);

			//==========================
			// Ouvrir la base
			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasModeRgltLoc.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

			// Reloads the product, PTE and PRA data by record number before the form's values are
			// applied over them.
			ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strDatasModeRgltLoc.strArg, strGestionModeRgltLoc.strPrd, strGestionModeRgltLoc.strPte, strGestionModeRgltLoc.strPra);

			//-Affectation des nouvelles valeurs saisies
			strGestionModeRgltLoc.strPrd.vszPrdLibelleProduit = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtLibelleActivite.Text, true);
			// The label, comment and the two checkboxes are applied before the label check, so a
			// rejected save still leaves them in the local copy.
			strGestionModeRgltLoc.strPte.vszPteCommentaire = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtCommentaireProduit.Text, true);
			// Each checkbox becomes a boolean and then an integer flag, the reverse of the
			// conversion used in LoadDatasForOneModeRglt.
			strGestionModeRgltLoc.strPrd.viPrdVerrou = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrdVerrouille, false));
			strGestionModeRgltLoc.strPrd.viPrdLettreDeMission = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrdLettreDeMission, false));
			// An empty label blocks the write; the record is still reloaded, the panel refreshed
			// and the database closed below.
			if (Strings.Len(strGestionModeRgltLoc.strPrd.vszPrdLibelleProduit) != 0)
			{
				// ...type de produit Activité (encours travaux facturation) - relation table PTE_PrcpTexte
				strGestionModeRgltLoc.strPte.vszPteRegltModeReglement = strRecondMissionLoc.strDateDelaiRglt.vszCodeModeReglement;
				strGestionModeRgltLoc.strPte.vszPteRegltTypeEcheance = strRecondMissionLoc.strDateDelaiRglt.vszCodeTypeEcheance;
				strGestionModeRgltLoc.strPte.vlPteRegltNombreEcheance = strRecondMissionLoc.strDateDelaiRglt.vlNombreEcheance;
				strGestionModeRgltLoc.strPte.vlPteRegltNbreJoursMoisSemEcheance = strRecondMissionLoc.strDateDelaiRglt.vlNbreSemJrsEcheanceSql;
				strGestionModeRgltLoc.strPte.vlPteRegltJourFacturation = strRecondMissionLoc.strDateDelaiRglt.vlJourFacturationSqlNew;
				strGestionModeRgltLoc.strPte.vlPteRegltDelaiReglement = strRecondMissionLoc.strDateDelaiRglt.vlNbreDelaiReglementNew;
				strGestionModeRgltLoc.strPte.vlPteRegltDateReglement = strRecondMissionLoc.strDateDelaiRglt.vlJourDateRgltSql;
				strGestionModeRgltLoc.strPte.viPteRegltDeCeMois = strRecondMissionLoc.strDateDelaiRglt.viMisDeCeMoisSql;
				strGestionModeRgltLoc.strPte.viPteRegltEchJourDateFacture = strRecondMissionLoc.strDateDelaiRglt.viEchJourDateFactureSql;
				// The bank combo text is turned back into its code, the reverse of the lookup in
				// LoadDatasForOneModeRglt.
				strGestionModeRgltLoc.strPte.vszPteRegltInformationsBancaires = ClassesDAO.Missions06.szRenvCodeInformationsBancairesWithLibelle(ClassesDAO.Library.szRenvContenuDbComboWithText(strRecondMissionLoc.strDateDelaiRglt.dbcInformationsBancairesMission));

				// ...Déjà renseigner 
				strGestionModeRgltLoc.strPte.vlPteNoEnregPrd = strGestionModeRgltLoc.strPrd.vlPrdNoEnreg;
				// Links the PTE text record to its product by record number and GUID before the
				// update.
				strGestionModeRgltLoc.strPte.vszPteRefGuidPrd = strGestionModeRgltLoc.strPrd.vszPrdGuid;

				// Faire la mise à jour de la table
				ReecritAjoutEnreg01.bUpdateEnregTableProduits(ref strDatasModeRgltLoc.strArg, ref strGestionModeRgltLoc.strPrd, ref strGestionModeRgltLoc.strPte, ref strGestionModeRgltLoc.strPra);
			}
			else
			{
				// Libellé du mode de règlement doit être renseigné
				string szMessageLoc;
				// Shown instead of writing whenever the label is empty.
				szMessageLoc = "Le libellé doit être renseigné.";
				ClassesDAO.CopyLibrary.DialogMess(true, szMessageLoc, "Sage Gestion Cabinet Experts");
			}

			// Reloads from the database so that the panel and the node Tag show what was stored,
			// not what was typed.
			ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strDatasModeRgltLoc.strArg, strGestionModeRgltLoc.strPrd, strGestionModeRgltLoc.strPte, strGestionModeRgltLoc.strPra);

			// Affectation des datas
			this.LoadDatasForOneModeRglt(ref strDatasModeRgltLoc,ref strGestionModeRgltLoc);

			// ...Mettre à jour les datas produit dans le tag du TreeView
			trvModeReglt.SelectedNode.Tag = strGestionModeRgltLoc;

			//==========================
			// Fermer la base
			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasModeRgltLoc.strArg.strTbaSql);


		}

		// Paramétrages de la date de règlement


		private void SetTxtJourDateReglementFrm(int lNbreJours)
		{
			// Lowers the flag while the day box is written and then always leaves it true, so the
			// code write does not start recalculation.
			gbTestZonesRgltFrm = false;
			txtJourDateReglement.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(lNbreJours));
			gbTestZonesRgltFrm = true;
		}

		/// <summary>
		/// When the delay changes, Missions06 recomputes the payment settings, applies the delay
		/// change, and refreshes the controls; this is skipped while the flag is down.
		/// </summary>
		private void dbcDelaiReglement_SelectedValueChanged(object sender, EventArgs e)
		{
			StruRecondMission strRecondMissionLoc = new StruRecondMission(myArgumentsDAO: ArgumentsDAO, myClassesDAO: ClassesDAO);
			strRecondMissionLoc.Initialize();
			AffecterDatasToStruRecondMissionAfterInitializeFrm(strRecondMissionArg: ref strRecondMissionLoc);
			// The structure is built even when the flag is down; only the Missions06 calls are
			// skipped.
			if (gbTestZonesRgltFrm)
			{
				ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(strRecondMissionArg: ref strRecondMissionLoc);
				ClassesDAO.Missions06.ApresModifDelaiReglement(strRecondMissionArg: ref strRecondMissionLoc);
				ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMissionLoc, ref gbTestZonesRgltFrm);
			}

		}

		/// <summary>
		/// CheckedChanged fires on the button that is unchecked as well as on the one that is
		/// checked; testing Checked means only the newly chosen option recalculates.
		/// </summary>
		private void optDateRgltDateDeFacture_CheckedChanged(object sender, EventArgs e)
		{
			StruRecondMission strRecondMissionLoc = new StruRecondMission(myArgumentsDAO: ArgumentsDAO, myClassesDAO:ClassesDAO);
			strRecondMissionLoc.Initialize();
			AffecterDatasToStruRecondMissionAfterInitializeFrm(strRecondMissionArg: ref strRecondMissionLoc);
			// Each date-option handler follows the same three steps: compute from the controls,
			// apply the date change, then refresh the controls.
			if (this.optDateRgltDateDeFacture.Checked && gbTestZonesRgltFrm)
			{
				ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(strRecondMissionArg: ref strRecondMissionLoc);
				ClassesDAO.Missions06.ApresModifDateReglement(strRecondMissionArg: ref strRecondMissionLoc);
				ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMissionLoc, ref gbTestZonesRgltFrm);
			}

		}

		private void optDateRgltDeCeMois_CheckedChanged(object sender, EventArgs e)
		{
			StruRecondMission strRecondMissionLoc = new StruRecondMission(myArgumentsDAO: ArgumentsDAO, myClassesDAO: ClassesDAO);
			strRecondMissionLoc.Initialize();
			AffecterDatasToStruRecondMissionAfterInitializeFrm(strRecondMissionArg: ref strRecondMissionLoc);
			if (this.optDateRgltDeCeMois.Checked && gbTestZonesRgltFrm)
			{
				ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(strRecondMissionArg: ref strRecondMissionLoc);
				ClassesDAO.Missions06.ApresModifDateReglement(strRecondMissionArg: ref strRecondMissionLoc);
				ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMissionLoc, ref gbTestZonesRgltFrm);
			}

		}

		private void optDateRgltFinDeMois_CheckedChanged(object sender, EventArgs e)
		{
			StruRecondMission strRecondMissionLoc = new StruRecondMission(myArgumentsDAO: ArgumentsDAO, myClassesDAO: ClassesDAO);
			strRecondMissionLoc.Initialize();
			AffecterDatasToStruRecondMissionAfterInitializeFrm(strRecondMissionArg: ref strRecondMissionLoc);
			// The day box is cleared before the Checked test, so it is emptied whether this option
			// is being chosen or left.
			txtJourDateReglement.Text = "";
			if (this.optDateRgltFinDeMois.Checked && gbTestZonesRgltFrm)
			{
				ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(strRecondMissionArg: ref strRecondMissionLoc);
				ClassesDAO.Missions06.ApresModifDateReglement(strRecondMissionArg: ref strRecondMissionLoc);
				ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMissionLoc, ref gbTestZonesRgltFrm);
			}

		}

		private void optDateRgltIndefini_CheckedChanged(object sender, EventArgs e)
		{
			StruRecondMission strRecondMissionLoc = new StruRecondMission(myArgumentsDAO: ArgumentsDAO, myClassesDAO: ClassesDAO);
			strRecondMissionLoc.Initialize();
			AffecterDatasToStruRecondMissionAfterInitializeFrm(strRecondMissionArg: ref strRecondMissionLoc);
			// The same unconditional clearing as for the end-of-month option.
			txtJourDateReglement.Text = "";
			if (this.optDateRgltIndefini.Checked && gbTestZonesRgltFrm)
			{
				ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(strRecondMissionArg: ref strRecondMissionLoc);
				ClassesDAO.Missions06.ApresModifDateReglement(strRecondMissionArg: ref strRecondMissionLoc);
				ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMissionLoc, ref gbTestZonesRgltFrm);
			}

		}

		private void optDateRgltMoisSuivant_CheckedChanged(object sender, EventArgs e)
		{
			StruRecondMission strRecondMissionLoc = new StruRecondMission(myArgumentsDAO: ArgumentsDAO, myClassesDAO: ClassesDAO);
			strRecondMissionLoc.Initialize();
			AffecterDatasToStruRecondMissionAfterInitializeFrm(strRecondMissionArg: ref strRecondMissionLoc);
			if (this.optDateRgltMoisSuivant.Checked && gbTestZonesRgltFrm)
			{
				ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(strRecondMissionArg: ref strRecondMissionLoc);
				ClassesDAO.Missions06.ApresModifDateReglement(strRecondMissionArg: ref strRecondMissionLoc);
				ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMissionLoc, ref gbTestZonesRgltFrm);
			}

		}

		private void optDateRgltMoisSuivant10_CheckedChanged(object sender, EventArgs e)
		{
			StruRecondMission strRecondMissionLoc = new StruRecondMission(myArgumentsDAO: ArgumentsDAO, myClassesDAO: ClassesDAO);
			strRecondMissionLoc.Initialize();
			AffecterDatasToStruRecondMissionAfterInitializeFrm(strRecondMissionArg: ref strRecondMissionLoc);
			if (this.optDateRgltMoisSuivant10.Checked && gbTestZonesRgltFrm)
			{
				// Writes the fixed day 10 into the day box before the recalculation, so the
				// computation reads it from the control.
				SetTxtJourDateReglementFrm(10);
				ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(strRecondMissionArg: ref strRecondMissionLoc);
				ClassesDAO.Missions06.ApresModifDateReglement(strRecondMissionArg: ref strRecondMissionLoc);
				ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMissionLoc, ref gbTestZonesRgltFrm);
			}

		}

		private void optDateRgltMoisSuivant20_CheckedChanged(object sender, EventArgs e)
		{
			StruRecondMission strRecondMissionLoc = new StruRecondMission(myArgumentsDAO: ArgumentsDAO, myClassesDAO: ClassesDAO);
			strRecondMissionLoc.Initialize();
			AffecterDatasToStruRecondMissionAfterInitializeFrm(strRecondMissionArg: ref strRecondMissionLoc);
			if (this.optDateRgltMoisSuivant20.Checked && gbTestZonesRgltFrm)
			{
				SetTxtJourDateReglementFrm(20);
				ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(strRecondMissionArg: ref strRecondMissionLoc);
				ClassesDAO.Missions06.ApresModifDateReglement(strRecondMissionArg: ref strRecondMissionLoc);
				ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMissionLoc, ref gbTestZonesRgltFrm);
			}

		}

		/// <summary>
		/// Runs when the day box loses focus, and applies the entered day through the same
		/// date-change step as the option buttons.
		/// </summary>
		private void txtJourDateReglement_Validating(object sender, CancelEventArgs e)
		{
			StruRecondMission strRecondMissionLoc = new StruRecondMission(myArgumentsDAO: ArgumentsDAO, myClassesDAO: ClassesDAO);
			strRecondMissionLoc.Initialize();
			AffecterDatasToStruRecondMissionAfterInitializeFrm(strRecondMissionArg: ref strRecondMissionLoc);
			if (gbTestZonesRgltFrm)
			{
				ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(strRecondMissionArg: ref strRecondMissionLoc);
				ClassesDAO.Missions06.ApresModifDateReglement(strRecondMissionArg: ref strRecondMissionLoc);
				ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMissionLoc, ref gbTestZonesRgltFrm);
			}

		}

		/// <summary>
		/// Validating the billing day triggers the billing-day step instead of the date step.
		/// </summary>
		private void txtJourFacturation_Validating(object sender, CancelEventArgs e)
		{
			StruRecondMission strRecondMissionLoc = new StruRecondMission(myArgumentsDAO: ArgumentsDAO, myClassesDAO: ClassesDAO);
			strRecondMissionLoc.Initialize();
			AffecterDatasToStruRecondMissionAfterInitializeFrm(strRecondMissionArg: ref strRecondMissionLoc);
			if (gbTestZonesRgltFrm)
			{
				ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(strRecondMissionArg: ref strRecondMissionLoc);
				// Only this handler calls ApresModifJourFacturation; the others use the delay or
				// date steps.
				ClassesDAO.Missions06.ApresModifJourFacturation(strRecondMissionArg: ref strRecondMissionLoc);
				ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMissionLoc, ref gbTestZonesRgltFrm);
			}

		}

		/// <summary>
		/// A change in due-date type recomputes and refreshes the controls without any extra change
		/// step in between.
		/// </summary>
		private void dbcTypeEcheance_SelectedValueChanged(object sender, EventArgs e)
		{
			StruRecondMission strRecondMissionLoc = new StruRecondMission(myArgumentsDAO: ArgumentsDAO, myClassesDAO: ClassesDAO);
			strRecondMissionLoc.Initialize();
			AffecterDatasToStruRecondMissionAfterInitializeFrm(strRecondMissionArg: ref strRecondMissionLoc);
			if (gbTestZonesRgltFrm)
			{
				ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(strRecondMissionArg: ref strRecondMissionLoc);
				ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMissionLoc, ref gbTestZonesRgltFrm);
			}

		}
	}
}
