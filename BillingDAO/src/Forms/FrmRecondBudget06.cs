/*
 * Collects mission filters, a renewal year and two option choices, packs them into a
 * StruRecondMission and hands it to RecondBudgets01 to renew the time budgets of every matching
 * client file. At load, one SQL connection fills nine filter combos through separate
 * ClsForDataCombo instances and is then closed. The year combo is filled afterwards, and saved
 * control values are reapplied. The caller may preset the public fields gszTypeTraitement and
 * gszTypeGestionBudgetMissionReconduitFrm before showing the form, and reads gbValiderResFrm after
 * it closes. Both Traitements menu items build their request through
 * TransfererDatasToStruRecondMission, and control states are saved again when the form closes.
 */
using BillingDAO.ConstantsTypes;
using CalneLia.BillingCore.ConstantsTypes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
namespace BillingDAO.Forms
{
	/// <summary>
	/// Window that renews closed engagement time budgets into a chosen year for every client file
	/// matching the filters. It can also open the bulk budget editor.
	/// </summary>
	public class FrmRecondBudget06 : Form
	{
		/// <summary>
		/// Every helper is built from the same ArgumentsDAO and ClassesDAO pair. Each of the nine
		/// filter combos gets its own ClsForDataCombo instance, so loading one combo's data leaves
		/// the others untouched.
		/// </summary>
		public FrmRecondBudget06(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
			RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
			LibEnregCtrlInFrm01 = new BillingDAO.Libraries.LibEnregCtrlInFrm01(myArgumentsDAO, myClassesDAO);
			// The object built here is used once, in Load, to read the main filter that every
			// request later carries.
			AppliFiltrePrcp01 = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
			clsForDataComboEntiteProd = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			clsForDataComboGrpFactProd = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			clsForDataComboDossierProd = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			clsForDataComboMissionProd = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			clsForDataComboMillesimeProd = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			clsForDataComboGrpDoss = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			clsForDataComboExpSignDos = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			clsForDataComboRspDos = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			clsForDataComboRspMis = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			// Event handlers are attached only after InitializeComponent, because the controls
			// they bind to do not exist before it runs.
			InitializeComponent();
			Icon = EnumResources.copieTableSqlSvr;
			// Load reads gszTypeGestionBudgetMissionReconduitFrm, so the caller must set that
			// field before the form is first shown for it to have any effect.
			Load += FrmRecondBudget06_Load;
			FormClosed += FrmRecondBudget06_FormClosed;
			cmdAideDbcAnneeReconduction.Click += cmdAideDbcAnneeReconduction_Click;
			cmdAideOnReconduction.Click += cmdAideOnReconduction_Click;
			mnuRecondPriberelToolStripMenuItem.Click += mnuRecondPriberelToolStripMenuItem_Click;
			mnuFermerToolStripMenuItem.Click += mnuFermerToolStripMenuItem_Click;
			mnuChoixDesCouleursToolStripMenuItem.Click += mnuChoixDesCouleursToolStripMenuItem_Click;
			mnuModifPriberelAndMissionsToolStripMenuItem.Click += mnuModifPriberelAndMissionsToolStripMenuItem_Click;
		}
		/// <summary>
		/// strArg from this object is passed to almost every library call, copied into each
		/// request, and used when control values are saved and restored.
		/// </summary>
		private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }

		private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }

		private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

		private BillingDAO.Libraries.LibEnregCtrlInFrm01 LibEnregCtrlInFrm01 { get; set; }

		private CalneLia.BillingCore.Database.AppliFiltrePrcp01 AppliFiltrePrcp01 { get; set; }

		private CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 gStrFiltrePrcp01;
		private BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboEntiteProd;
		private BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboGrpFactProd;
		private BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboDossierProd;
		private BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboMissionProd;
		private BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboMillesimeProd;
		private BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboGrpDoss;
		private BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboExpSignDos;
		private BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboRspDos;
		private BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboRspMis;

		/// <summary>
		/// The caller reads this after the form closes. Load and the Fermer menu set it to false
		/// and the renewal menu sets it to true, while closing from the window frame leaves
		/// whatever value it last held.
		/// </summary>
		public bool gbValiderResFrm;

		/// <summary>
		/// Set only by the caller; the form copies it unchanged into szTypeTraitement of the
		/// renewal request.
		/// </summary>
		public string gszTypeTraitement;

		/// <summary>
		/// Read only in Load. "PRIBEREL_DETAILLE" or "PRIBEREL_GLOBAL" checks the matching radio;
		/// null, "PRIBEREL_SANS" or any other value leaves the radio state as it was.
		/// </summary>
		public string gszTypeGestionBudgetMissionReconduitFrm;

		private IContainer components;
		internal GroupBox grpTypeGestionBudgetMission;
		internal RadioButton optTypeGestionBudgetMissionDetaille;
		internal RadioButton optTypeGestionBudgetMissionGlobal;
		internal GroupBox grpOrigData;
		internal RadioButton optTempsSaisisBudgetes;
		internal RadioButton optTempsSaisis;
		internal RadioButton optBudgetExistant;
		internal Button cmdAideOnReconduction;
		internal ToolStripMenuItem FichierToolStripMenuItem;
		internal ToolStripMenuItem mnuFermerToolStripMenuItem;
		internal ToolStripMenuItem TraitementsToolStripMenuItem;
		internal ToolStripMenuItem mnuRecondPriberelToolStripMenuItem;
		internal ToolStripMenuItem mnuModifPriberelAndMissionsToolStripMenuItem;
		internal Label Label3;
		internal Button cmdAideDbcAnneeReconduction;
		internal ComboBox dbcAnneeReconduction;
		internal Label lblDbcAnneeReconduction;
		internal Label Label2;
		internal ComboBox dbcResponsableMission;
		internal Label Label10;
		internal ToolStripMenuItem ParamètresToolStripMenuItem;
		internal ToolStripMenuItem mnuChoixDesCouleursToolStripMenuItem;
		internal Label Label4;
		internal MenuStrip MenuStrip1;
		internal ComboBox dbcDosExpertComptable;
		internal Label Label17;
		internal ComboBox dbcDosResponsableDossier;
		internal Label Label1;
		internal GroupBox grpFiltreOnMission;
		internal ComboBox dbcGroupeDossier;
		internal ComboBox dbcMillesimeSelProd;
		internal Label Label16;
		internal ComboBox dbcCodeEntiteSelProd;
		internal Label Label15;
		internal Label Label19;
		internal Label Label14;
		internal ComboBox dbcDossierClientSelProd;
		internal Label Label18;
		internal ComboBox dbcCodeLibelleMissionSelProd;
		internal ComboBox dbcGroupeFacturationSelProd;

		/// <summary>
		/// The ClsChoixDossier03 helper is reset before its file query is requested for the file
		/// combo further down.
		/// </summary>
		private void FrmRecondBudget06_Load(object sender, EventArgs e)
		{
			BillingDAO.Dossiers.ClsChoixDossier03 objChoixDossier03 = new BillingDAO.Dossiers.ClsChoixDossier03(ArgumentsDAO, ClassesDAO);
			objChoixDossier03.RazElementsForResultat();
			// The main filter is read once at load and carried into every renewal request through
			// TransfererDatasToStruRecondMission.
			gStrFiltrePrcp01 = AppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);
			// Reset on each load so that a form closed without running the renewal reports false.
			gbValiderResFrm = false;
			// The connection is filled in by reference and shared by all nine LoadDatas calls,
			// then closed before the year combo and saved values are handled.
			SqlConnection mySqlConnection = null;
			ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref mySqlConnection, 3);
			// Entité du produit sélectionné
			clsForDataComboEntiteProd.LoadDatas(mySqlConnection, RenvQrySelectCtrl01.szQryCtrlEntites(false, BillingDAO.ConstantsTypes.EnumChoixDossierWithMission.Autre), "Dossiers");
			// The entity and file combos use the same display and value columns but load from
			// different queries, so the lists can differ while the selected value is still a file
			// code.
			clsForDataComboEntiteProd.ConnectDbComboToDatas(dbcCodeEntiteSelProd, "dosNomCodeDossier001", "dosCodeDossier");
						// Groupe de facturation du produit sélectionné
						clsForDataComboGrpFactProd.LoadDatas(mySqlConnection, RenvQrySelectCtrl01.szQryCtrlGroupeFacturation(true, false), "Groupes");
			clsForDataComboGrpFactProd.ConnectDbComboToDatas(dbcGroupeFacturationSelProd, "grpLibCodeGroupe0001", "grpCodeGroupe");
						// Dossier du produit sélectionné
						clsForDataComboDossierProd.LoadDatas(mySqlConnection, objChoixDossier03.szQryCtrlDossiers(), "Dossiers");
			clsForDataComboDossierProd.ConnectDbComboToDatas(dbcDossierClientSelProd, "dosNomCodeDossier001", "dosCodeDossier");
			// Only the file combo is given this limit; it shows 15 entries before the list
			// scrolls.
			dbcDossierClientSelProd.MaxDropDownItems = 15;
			// Code mission du produit sélectionné
			clsForDataComboMissionProd.LoadDatas(mySqlConnection, RenvQrySelectCtrl01.szQryCtrlCodeLibelleMission(true), "MissionCode");
			clsForDataComboMissionProd.ConnectDbComboToDatas(dbcCodeLibelleMissionSelProd, "micLibCodeMission001", "micNoEnreg");
			// Millesime du produit sélectionné
			clsForDataComboMillesimeProd.LoadDatas(mySqlConnection, RenvQrySelectCtrl01.szQryCtrlMillesime(true), "MissionMillesime");
			clsForDataComboMillesimeProd.ConnectDbComboToDatas(dbcMillesimeSelProd, "mimCodeMillesime001", "mimCodeMillesime");
			// Groupe dossier
			clsForDataComboGrpDoss.LoadDatas(mySqlConnection, RenvQrySelectCtrl01.szQryCtrlGroupeDossier(true), "Dossiers");
			// Group codes have no separate label, so the same column serves as both display and
			// value.
			clsForDataComboGrpDoss.ConnectDbComboToDatas(dbcGroupeDossier, "dosGroupeDossier", "dosGroupeDossier");
						// Expert Comptable signataire
						clsForDataComboExpSignDos.LoadDatas(mySqlConnection, RenvQrySelectCtrl01.szQryCtrlExpertComptableSignataire(true), "DossierSuppl");
			clsForDataComboExpSignDos.ConnectDbComboToDatas(dbcDosExpertComptable, "colNomCodeCollabo0001", "colCodeCollabo");
						// Responsable dossier
						clsForDataComboRspDos.LoadDatas(mySqlConnection, RenvQrySelectCtrl01.szQryCtrlResponsableDossier(true), "Dossiers");
			// The three collaborator combos share the display column colNomCodeCollabo0001 but
			// take their value from different columns, so each filter returns the code from its
			// own table.
			clsForDataComboRspDos.ConnectDbComboToDatas(dbcDosResponsableDossier, "colNomCodeCollabo0001", "dosResponsableDossier");
			// Responsable missions du dossier sélectionné
			clsForDataComboRspMis.LoadDatas(mySqlConnection, RenvQrySelectCtrl01.szQryCtrlResponsableMission(true), "Missions");
			clsForDataComboRspMis.ConnectDbComboToDatas(dbcResponsableMission, "colNomCodeCollabo0001", "misResponsableMission");
			ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(mySqlConnection);
			// The year list is filled by RecondBudgets01 outside the shared connection block; the
			// combo is passed by reference with a null second argument.
			ClassesDAO.RecondBudgets01.LoadDbcComboAnneesForPriberel(ref dbcAnneeReconduction, null);
			// This runs after every combo is filled, and its counterpart in FormClosed saves under
			// the same Name key, so the two calls must keep matching arguments.
			LibEnregCtrlInFrm01.LancerAppliquerDicoValOnControlsOnForm(ArgumentsDAO.strArg, this, Name, "");
			// The switch runs after saved values are applied, so for the two recognized values it
			// decides the final radio state. Checking one radio unchecks its sibling in the same
			// group.
			switch (gszTypeGestionBudgetMissionReconduitFrm ?? "")
			{
				case  "PRIBEREL_DETAILLE":
					{
						optTypeGestionBudgetMissionDetaille.Checked = true;
						break;
					}

				case  "PRIBEREL_GLOBAL":
					{
						optTypeGestionBudgetMissionGlobal.Checked = true;
						break;
					}

				case  "PRIBEREL_SANS":
					{
						break;
					}
			}
		}

		private void FrmRecondBudget06_FormClosed(object sender, FormClosedEventArgs e)
		{
			// This runs on every close path, including the one after a successful renewal. It
			// receives the Controls collection, whereas Load passed the form itself.
			LibEnregCtrlInFrm01.LancerEnregistrerControlsFromForm(ArgumentsDAO.strArg, Controls, Name, "");
		}

		private void cmdAideDbcAnneeReconduction_Click(object sender, EventArgs e)
		{
			// The label text is passed so that the help refers to the field by its on-screen name.
			ClassesDAO.RecondBudgets01.AideDbcAnneeReconduction(lblDbcAnneeReconduction.Text);
		}

		private void cmdAideOnReconduction_Click(object sender, EventArgs e)
		{
			// Each pair of "\r\n" inserts a blank line between paragraphs of the help text.
			string szChaineATraiter = "Il existe une fenêtre pour verrouiller / clôturer les budgets des missions en rafale. ";
			szChaineATraiter += "\r\n" + "\r\n";
			szChaineATraiter += "Elle est accessible depuis cette fenêtre : menu 'Traitements / Modifier " + "les budgets et les missions'." + "\r\n" + "\r\n";
			szChaineATraiter += "Vous pouvez également accéder à cette fonctionnalité " + "via le menu de la fenêtre d'entrée de '" + "Sage Production Experts' : Administration / Administrer budgets des " + "temps et planning / Modèle et création en rafale de budgets des temps. Dans la " + "fenêtre de modèles de budgets, exécuter le menu 'Traitements / Modifier " + "les budgets et les missions'.";
			ClassesDAO.Library.AppelFenetreAideContextuelle(szChaineATraiter);
		}

		/// <summary>
		/// This replaces whatever instance the caller passed. The object built by the caller before
		/// this call is discarded.
		/// </summary>
		private void TransfererDatasToStruRecondMission(ref StruRecondMission strRecondMissionArg)
		{
			strRecondMissionArg = new StruRecondMission(ArgumentsDAO, ClassesDAO);
			strRecondMissionArg.Initialize();
			// Keep these assignments after Initialize. If they came before it, any default it sets
			// would replace them.
			strRecondMissionArg.strArg = ArgumentsDAO.strArg;
			strRecondMissionArg.strFiltrePrcp01 = gStrFiltrePrcp01;
			// Etat de la reconduction des budgets : 3 : affichage résultat
			strRecondMissionArg.strRecPriberelMiss.iTraitCreerRecondMiss = 3;
		}

		/// <summary>
		/// The flow is: build the request, record the two option groups, copy the filter codes,
		/// look up the mission, read the year, then either run the renewal or warn, and close only
		/// on success.
		/// </summary>
		private void mnuRecondPriberelToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Only the mission record number is set on this table object before the lookup, which
			// then fills the mission code and label read a few lines below.
			BillingDAO.Tables.TableMissionCode myTableMissionCode = new BillingDAO.Tables.TableMissionCode();
			StruRecondMission strRecondMission = new StruRecondMission(ArgumentsDAO, ClassesDAO);
			TransfererDatasToStruRecondMission(ref strRecondMission);
			// This is set before the year check, so it reads true after this menu is used even
			// when no year was chosen or the renewal did not complete.
			gbValiderResFrm = true;
			// Each radio group has exactly one button checked by the designer, so at most one
			// branch per group assigns a value.
			if (optBudgetExistant.Checked == true)
			{
				strRecondMission.strRecPriberelMiss.szOrigDataRecondBudgetBudget = "BudgetExistant";
			}
			if (optTempsSaisis.Checked == true)
			{
				strRecondMission.strRecPriberelMiss.szOrigDataRecondBudgetBudget = "TempsSaisis";
			}
			if (optTempsSaisisBudgetes.Checked == true)
			{
				strRecondMission.strRecPriberelMiss.szOrigDataRecondBudgetBudget = "TempsSaisisEtBudgetes";
			}
			if (optTypeGestionBudgetMissionDetaille.Checked == true)
			{
				strRecondMission.strRecPriberelMiss.szTypeGestionBudgetMissionReconduit = "PRIBEREL_DETAILLE";
			}
			if (optTypeGestionBudgetMissionGlobal.Checked == true)
			{
				strRecondMission.strRecPriberelMiss.szTypeGestionBudgetMissionReconduit = "PRIBEREL_GLOBAL";
			}
			// The filters are read by selected value, so the request receives codes from each
			// combo's value column rather than the displayed text.
			strRecondMission.strRecPriberelMiss.szCodeEntiteRecondPriberel = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeEntiteSelProd);
			strRecondMission.strRecPriberelMiss.szGroupeFacturationRecondPriberel = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcGroupeFacturationSelProd);
			strRecondMission.strRecPriberelMiss.szCodeDossierClientRecondPriberel = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDossierClientSelProd);
			// The mission combo's value column is micNoEnreg, so the selected value is turned into
			// the record number used by the lookup below.
			myTableMissionCode.vlMicNoEnreg = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeLibelleMissionSelProd), true);
			strRecondMission.strRecPriberelMiss.szCodeMillesimeRecondPriberel = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcMillesimeSelProd);
			strRecondMission.strRecPriberelMiss.szGroupeDossierRecondPriberel = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcGroupeDossier);
			strRecondMission.strRecPriberelMiss.szCodeExpSignRecondPriberel = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDosExpertComptable);
			strRecondMission.strRecPriberelMiss.szCodeRspDossRecondPriberel = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDosResponsableDossier);
			strRecondMission.strRecPriberelMiss.szCodeRspMissRecondPriberel = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcResponsableMission);
			// The mission lookup needs the GI base opened through ADO. It is closed right after,
			// so the renewal below does not rely on this connection.
			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);
			ClassesDAO.RechEnregTables.bRechEnregTableMissionCodeWithNoEnreg(ArgumentsDAO.strArg, myTableMissionCode);
			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
			strRecondMission.strRecPriberelMiss.szCodeMissionRecondPriberel = myTableMissionCode.vszMicCodeMission;
			strRecondMission.strRecPriberelMiss.szLibelleMissionRecondPriberel = myTableMissionCode.vszMicLibelleMission;
			// The year is taken from the combo text, not a selected value. The DropDownList style
			// means only a listed year can be there.
			strRecondMission.strRecPriberelMiss.vlYearForRecondPriberel = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithText(dbcAnneeReconduction), true);
			// The processing type comes only from the caller-set field, never from a control on
			// this form.
			strRecondMission.strRecPriberelMiss.szTypeTraitement = gszTypeTraitement;
			// A year that is missing or cannot be parsed comes back as 0. In that case the user
			// gets a message and no renewal runs.
			if (ClassesDAO.CopyLibrary.lNullZero(strRecondMission.strRecPriberelMiss.vlYearForRecondPriberel) != 0L)
			{
				// The request is passed by reference, so bOkCreerMission is read below from
				// whatever instance the renewal leaves in the variable.
				ClassesDAO.RecondBudgets01.LancerReconduireBudgetDossAllDossWithStruRecondMission(ref strRecondMission);
			}
			else
			{
				ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner une année à reconduire", "Sage Gestion Cabinet Experts");
			}
			// The form closes only when the renewal reports bOkCreerMission true. Otherwise it
			// stays open with its filters so the user can try again.
			if (strRecondMission.bOkCreerMission == true)
			{
				Close();
			}
		}

		private void mnuFermerToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Closing from the menu always reports the form as not validated.
			gbValiderResFrm = false;
			Close();
		}

		private void mnuChoixDesCouleursToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The dialog is modal. Nothing is read back from it here, and the combos are not
			// reloaded afterwards.
			var objFrmChoiceColorsGrid01 = new FrmChoiceColorsGrid01(ArgumentsDAO, ClassesDAO);
			// The color choice is stored per user, keyed by the current user's id.
			objFrmChoiceColorsGrid01.gszCodeCollaboFrm = ArgumentsDAO.strArg.GetUserIdCoalaFrm();
			objFrmChoiceColorsGrid01.ShowDialog();
		}

		private void mnuModifPriberelAndMissionsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The instance built here is replaced inside TransfererDatasToStruRecondMission. This
			// handler leaves gbValiderResFrm unchanged and does not close the form.
			StruRecondMission strRecondMission = new StruRecondMission(ArgumentsDAO, ClassesDAO);
			TransfererDatasToStruRecondMission(ref strRecondMission);
			// Only strArg is passed on. The filters, year and options chosen on this form do not
			// reach the editor.
			ClassesDAO.BudgetsActivites03.LancerOuvrirModifActAnnuellePriberel01(strRecondMission.strArg);
		}

		/// <summary>
		/// components is disposed only on an explicit dispose and only when it is not null. The
		/// base call then disposes the form and its child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The designer defaults are Global and Budget existant checked, which gives each radio
		/// group one checked button. The year combo uses DropDownList, while the nine filter combos
		/// keep the default editable style, so the user can type text into them. Each set of radios
		/// sits in its own group box, which keeps their choices independent.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpTypeGestionBudgetMission = new GroupBox();
			this.optTypeGestionBudgetMissionDetaille = new RadioButton();
			this.optTypeGestionBudgetMissionGlobal = new RadioButton();
			this.grpOrigData = new GroupBox();
			this.optTempsSaisisBudgetes = new RadioButton();
			this.optTempsSaisis = new RadioButton();
			this.optBudgetExistant = new RadioButton();
			this.cmdAideOnReconduction = new Button();
			this.FichierToolStripMenuItem = new ToolStripMenuItem();
			this.mnuFermerToolStripMenuItem = new ToolStripMenuItem();
			this.TraitementsToolStripMenuItem = new ToolStripMenuItem();
			this.mnuRecondPriberelToolStripMenuItem = new ToolStripMenuItem();
			this.mnuModifPriberelAndMissionsToolStripMenuItem = new ToolStripMenuItem();
			this.Label3 = new Label();
			this.cmdAideDbcAnneeReconduction = new Button();
			this.dbcAnneeReconduction = new ComboBox();
			this.lblDbcAnneeReconduction = new Label();
			this.Label2 = new Label();
			this.dbcResponsableMission = new ComboBox();
			this.Label10 = new Label();
			this.ParamètresToolStripMenuItem = new ToolStripMenuItem();
			this.mnuChoixDesCouleursToolStripMenuItem = new ToolStripMenuItem();
			this.Label4 = new Label();
			this.MenuStrip1 = new MenuStrip();
			this.dbcDosExpertComptable = new ComboBox();
			this.Label17 = new Label();
			this.dbcDosResponsableDossier = new ComboBox();
			this.Label1 = new Label();
			this.grpFiltreOnMission = new GroupBox();
			this.dbcGroupeDossier = new ComboBox();
			this.dbcMillesimeSelProd = new ComboBox();
			this.Label16 = new Label();
			this.dbcCodeEntiteSelProd = new ComboBox();
			this.Label15 = new Label();
			this.Label19 = new Label();
			this.Label14 = new Label();
			this.dbcDossierClientSelProd = new ComboBox();
			this.Label18 = new Label();
			this.dbcCodeLibelleMissionSelProd = new ComboBox();
			this.dbcGroupeFacturationSelProd = new ComboBox();
			this.grpTypeGestionBudgetMission.SuspendLayout();
			this.grpOrigData.SuspendLayout();
			this.MenuStrip1.SuspendLayout();
			this.grpFiltreOnMission.SuspendLayout();
			this.SuspendLayout();
			//
			// grpTypeGestionBudgetMission
			//
			this.grpTypeGestionBudgetMission.Controls.Add(this.optTypeGestionBudgetMissionDetaille);
			this.grpTypeGestionBudgetMission.Controls.Add(this.optTypeGestionBudgetMissionGlobal);
			this.grpTypeGestionBudgetMission.Location = new Point(276, 384);
			this.grpTypeGestionBudgetMission.Name = "grpTypeGestionBudgetMission";
			this.grpTypeGestionBudgetMission.Size = new Size(238, 72);
			this.grpTypeGestionBudgetMission.TabIndex = 25;
			this.grpTypeGestionBudgetMission.TabStop = false;
			this.grpTypeGestionBudgetMission.Text = "Type de gestion du budget des temps";
			//
			// optTypeGestionBudgetMissionDetaille
			//
			this.optTypeGestionBudgetMissionDetaille.AutoSize = true;
			this.optTypeGestionBudgetMissionDetaille.Location = new Point(11, 42);
			this.optTypeGestionBudgetMissionDetaille.Name = "optTypeGestionBudgetMissionDetaille";
			this.optTypeGestionBudgetMissionDetaille.Size = new Size(60, 17);
			this.optTypeGestionBudgetMissionDetaille.TabIndex = 1;
			this.optTypeGestionBudgetMissionDetaille.Text = "Détaillé";
			this.optTypeGestionBudgetMissionDetaille.UseVisualStyleBackColor = true;
			//
			// optTypeGestionBudgetMissionGlobal
			//
			this.optTypeGestionBudgetMissionGlobal.AutoSize = true;
			this.optTypeGestionBudgetMissionGlobal.Checked = true;
			this.optTypeGestionBudgetMissionGlobal.Location = new Point(11, 19);
			this.optTypeGestionBudgetMissionGlobal.Name = "optTypeGestionBudgetMissionGlobal";
			this.optTypeGestionBudgetMissionGlobal.Size = new Size(55, 17);
			this.optTypeGestionBudgetMissionGlobal.TabIndex = 0;
			this.optTypeGestionBudgetMissionGlobal.TabStop = true;
			this.optTypeGestionBudgetMissionGlobal.Text = "Global";
			this.optTypeGestionBudgetMissionGlobal.UseVisualStyleBackColor = true;
			//
			// grpOrigData
			//
			this.grpOrigData.Controls.Add(this.optTempsSaisisBudgetes);
			this.grpOrigData.Controls.Add(this.optTempsSaisis);
			this.grpOrigData.Controls.Add(this.optBudgetExistant);
			this.grpOrigData.Location = new Point(34, 384);
			this.grpOrigData.Name = "grpOrigData";
			this.grpOrigData.Size = new Size(207, 99);
			this.grpOrigData.TabIndex = 24;
			this.grpOrigData.TabStop = false;
			this.grpOrigData.Text = "Origine des données";
			//
			// optTempsSaisisBudgetes
			//
			this.optTempsSaisisBudgetes.AutoSize = true;
			this.optTempsSaisisBudgetes.Location = new Point(11, 65);
			this.optTempsSaisisBudgetes.Name = "optTempsSaisisBudgetes";
			this.optTempsSaisisBudgetes.Size = new Size(144, 17);
			this.optTempsSaisisBudgetes.TabIndex = 2;
			this.optTempsSaisisBudgetes.Text = "Temps saisis et budgétés";
			this.optTempsSaisisBudgetes.UseVisualStyleBackColor = true;
			//
			// optTempsSaisis
			//
			this.optTempsSaisis.AutoSize = true;
			this.optTempsSaisis.Location = new Point(11, 42);
			this.optTempsSaisis.Name = "optTempsSaisis";
			this.optTempsSaisis.Size = new Size(85, 17);
			this.optTempsSaisis.TabIndex = 1;
			this.optTempsSaisis.Text = "Temps saisis";
			this.optTempsSaisis.UseVisualStyleBackColor = true;
			//
			// optBudgetExistant
			//
			this.optBudgetExistant.AutoSize = true;
			this.optBudgetExistant.Checked = true;
			this.optBudgetExistant.Location = new Point(11, 19);
			this.optBudgetExistant.Name = "optBudgetExistant";
			this.optBudgetExistant.Size = new Size(98, 17);
			this.optBudgetExistant.TabIndex = 0;
			this.optBudgetExistant.TabStop = true;
			this.optBudgetExistant.Text = "Budget existant";
			this.optBudgetExistant.UseVisualStyleBackColor = true;
			//
			// cmdAideOnReconduction
			//
			this.cmdAideOnReconduction.Location = new Point(377, 295);
			this.cmdAideOnReconduction.Name = "cmdAideOnReconduction";
			this.cmdAideOnReconduction.Size = new Size(19, 19);
			this.cmdAideOnReconduction.TabIndex = 22;
			this.cmdAideOnReconduction.Text = "?";
			this.cmdAideOnReconduction.UseVisualStyleBackColor = true;
			//
			// FichierToolStripMenuItem
			//
			this.FichierToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.mnuFermerToolStripMenuItem });
			this.FichierToolStripMenuItem.Name = "FichierToolStripMenuItem";
			this.FichierToolStripMenuItem.Size = new Size(54, 20);
			this.FichierToolStripMenuItem.Text = "Fichier";
			//
			// mnuFermerToolStripMenuItem
			//
			this.mnuFermerToolStripMenuItem.Name = "mnuFermerToolStripMenuItem";
			this.mnuFermerToolStripMenuItem.Size = new Size(111, 22);
			this.mnuFermerToolStripMenuItem.Text = "Fermer";
			//
			// TraitementsToolStripMenuItem
			//
			this.TraitementsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.mnuRecondPriberelToolStripMenuItem, this.mnuModifPriberelAndMissionsToolStripMenuItem });
			this.TraitementsToolStripMenuItem.Name = "TraitementsToolStripMenuItem";
			this.TraitementsToolStripMenuItem.Size = new Size(80, 20);
			this.TraitementsToolStripMenuItem.Text = "Traitements";
			//
			// mnuRecondPriberelToolStripMenuItem
			//
			this.mnuRecondPriberelToolStripMenuItem.Name = "mnuRecondPriberelToolStripMenuItem";
			this.mnuRecondPriberelToolStripMenuItem.Size = new Size(261, 22);
			this.mnuRecondPriberelToolStripMenuItem.Text = "Reconduire les budgets";
			//
			// mnuModifPriberelAndMissionsToolStripMenuItem
			//
			this.mnuModifPriberelAndMissionsToolStripMenuItem.Name = "mnuModifPriberelAndMissionsToolStripMenuItem";
			this.mnuModifPriberelAndMissionsToolStripMenuItem.Size = new Size(261, 22);
			this.mnuModifPriberelAndMissionsToolStripMenuItem.Text = "Modifier les budgets et les missions";
			//
			// Label3
			//
			this.Label3.AutoSize = true;
			this.Label3.BorderStyle = BorderStyle.FixedSingle;
			this.Label3.Location = new Point(29, 298);
			this.Label3.Name = "Label3";
			this.Label3.Size = new Size(312, 15);
			this.Label3.TabIndex = 21;
			this.Label3.Text = "Seules les missions ayant leur budget clôturé seront reconduites.";
			//
			// cmdAideDbcAnneeReconduction
			//
			this.cmdAideDbcAnneeReconduction.Location = new Point(495, 265);
			this.cmdAideDbcAnneeReconduction.Name = "cmdAideDbcAnneeReconduction";
			this.cmdAideDbcAnneeReconduction.Size = new Size(19, 19);
			this.cmdAideDbcAnneeReconduction.TabIndex = 20;
			this.cmdAideDbcAnneeReconduction.Text = "?";
			this.cmdAideDbcAnneeReconduction.UseVisualStyleBackColor = true;
			//
			// dbcAnneeReconduction
			//
			this.dbcAnneeReconduction.DropDownStyle = ComboBoxStyle.DropDownList;
			this.dbcAnneeReconduction.FormattingEnabled = true;
			this.dbcAnneeReconduction.Location = new Point(173, 265);
			this.dbcAnneeReconduction.Name = "dbcAnneeReconduction";
			this.dbcAnneeReconduction.Size = new Size(311, 21);
			this.dbcAnneeReconduction.TabIndex = 19;
			//
			// lblDbcAnneeReconduction
			//
			this.lblDbcAnneeReconduction.AutoSize = true;
			this.lblDbcAnneeReconduction.Location = new Point(20, 268);
			this.lblDbcAnneeReconduction.Name = "lblDbcAnneeReconduction";
			this.lblDbcAnneeReconduction.Size = new Size(100, 13);
			this.lblDbcAnneeReconduction.TabIndex = 18;
			this.lblDbcAnneeReconduction.Text = "Année à reconduire";
			//
			// Label2
			//
			this.Label2.AutoSize = true;
			this.Label2.Location = new Point(20, 238);
			this.Label2.Name = "Label2";
			this.Label2.Size = new Size(106, 13);
			this.Label2.TabIndex = 16;
			this.Label2.Text = "Responsable mission";
			//
			// dbcResponsableMission
			//
			this.dbcResponsableMission.FormattingEnabled = true;
			this.dbcResponsableMission.Location = new Point(173, 235);
			this.dbcResponsableMission.Name = "dbcResponsableMission";
			this.dbcResponsableMission.Size = new Size(311, 21);
			this.dbcResponsableMission.TabIndex = 17;
			//
			// Label10
			//
			this.Label10.AutoSize = true;
			this.Label10.Location = new Point(20, 211);
			this.Label10.Name = "Label10";
			this.Label10.Size = new Size(85, 13);
			this.Label10.TabIndex = 14;
			this.Label10.Text = "Expert signataire";
			//
			// ParamètresToolStripMenuItem
			//
			this.ParamètresToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.mnuChoixDesCouleursToolStripMenuItem });
			this.ParamètresToolStripMenuItem.Name = "ParamètresToolStripMenuItem";
			this.ParamètresToolStripMenuItem.Size = new Size(78, 20);
			this.ParamètresToolStripMenuItem.Text = "Paramètres";
			//
			// mnuChoixDesCouleursToolStripMenuItem
			//
			this.mnuChoixDesCouleursToolStripMenuItem.Name = "mnuChoixDesCouleursToolStripMenuItem";
			this.mnuChoixDesCouleursToolStripMenuItem.Size = new Size(174, 22);
			this.mnuChoixDesCouleursToolStripMenuItem.Text = "Choix des couleurs";
			//
			// Label4
			//
			this.Label4.AutoSize = true;
			this.Label4.BorderStyle = BorderStyle.FixedSingle;
			this.Label4.Location = new Point(45, 489);
			this.Label4.Name = "Label4";
			this.Label4.Size = new Size(294, 15);
			this.Label4.TabIndex = 27;
			this.Label4.Text = "Cliquer sur le menu 'Traitements' pour reconduire les budgets";
			//
			// MenuStrip1
			//
			this.MenuStrip1.Items.AddRange(new ToolStripItem[] { this.FichierToolStripMenuItem, this.TraitementsToolStripMenuItem, this.ParamètresToolStripMenuItem });
			this.MenuStrip1.Location = new Point(0, 0);
			this.MenuStrip1.Name = "MenuStrip1";
			this.MenuStrip1.Size = new Size(573, 24);
			this.MenuStrip1.TabIndex = 26;
			this.MenuStrip1.Text = "MenuStrip1";
			//
			// dbcDosExpertComptable
			//
			this.dbcDosExpertComptable.FormattingEnabled = true;
			this.dbcDosExpertComptable.Location = new Point(173, 208);
			this.dbcDosExpertComptable.Name = "dbcDosExpertComptable";
			this.dbcDosExpertComptable.Size = new Size(311, 21);
			this.dbcDosExpertComptable.TabIndex = 15;
			//
			// Label17
			//
			this.Label17.AutoSize = true;
			this.Label17.Location = new Point(20, 184);
			this.Label17.Name = "Label17";
			this.Label17.Size = new Size(105, 13);
			this.Label17.TabIndex = 12;
			this.Label17.Text = "Responsable dossier";
			//
			// dbcDosResponsableDossier
			//
			this.dbcDosResponsableDossier.FormattingEnabled = true;
			this.dbcDosResponsableDossier.Location = new Point(173, 181);
			this.dbcDosResponsableDossier.Name = "dbcDosResponsableDossier";
			this.dbcDosResponsableDossier.Size = new Size(311, 21);
			this.dbcDosResponsableDossier.TabIndex = 13;
			//
			// Label1
			//
			this.Label1.AutoSize = true;
			this.Label1.Location = new Point(20, 157);
			this.Label1.Name = "Label1";
			this.Label1.Size = new Size(93, 13);
			this.Label1.TabIndex = 10;
			this.Label1.Text = "Groupe de dossier";
			//
			// grpFiltreOnMission
			//
			this.grpFiltreOnMission.Controls.Add(this.cmdAideOnReconduction);
			this.grpFiltreOnMission.Controls.Add(this.Label3);
			this.grpFiltreOnMission.Controls.Add(this.cmdAideDbcAnneeReconduction);
			this.grpFiltreOnMission.Controls.Add(this.dbcAnneeReconduction);
			this.grpFiltreOnMission.Controls.Add(this.lblDbcAnneeReconduction);
			this.grpFiltreOnMission.Controls.Add(this.Label2);
			this.grpFiltreOnMission.Controls.Add(this.dbcResponsableMission);
			this.grpFiltreOnMission.Controls.Add(this.Label10);
			this.grpFiltreOnMission.Controls.Add(this.dbcDosExpertComptable);
			this.grpFiltreOnMission.Controls.Add(this.Label17);
			this.grpFiltreOnMission.Controls.Add(this.dbcDosResponsableDossier);
			this.grpFiltreOnMission.Controls.Add(this.Label1);
			this.grpFiltreOnMission.Controls.Add(this.dbcGroupeDossier);
			this.grpFiltreOnMission.Controls.Add(this.dbcMillesimeSelProd);
			this.grpFiltreOnMission.Controls.Add(this.Label16);
			this.grpFiltreOnMission.Controls.Add(this.dbcCodeEntiteSelProd);
			this.grpFiltreOnMission.Controls.Add(this.Label15);
			this.grpFiltreOnMission.Controls.Add(this.Label19);
			this.grpFiltreOnMission.Controls.Add(this.Label14);
			this.grpFiltreOnMission.Controls.Add(this.dbcDossierClientSelProd);
			this.grpFiltreOnMission.Controls.Add(this.Label18);
			this.grpFiltreOnMission.Controls.Add(this.dbcCodeLibelleMissionSelProd);
			this.grpFiltreOnMission.Controls.Add(this.dbcGroupeFacturationSelProd);
			this.grpFiltreOnMission.Location = new Point(13, 45);
			this.grpFiltreOnMission.Name = "grpFiltreOnMission";
			this.grpFiltreOnMission.Size = new Size(540, 326);
			this.grpFiltreOnMission.TabIndex = 23;
			this.grpFiltreOnMission.TabStop = false;
			this.grpFiltreOnMission.Text = "Filtre sur les missions";
			//
			// dbcGroupeDossier
			//
			this.dbcGroupeDossier.FormattingEnabled = true;
			this.dbcGroupeDossier.Location = new Point(173, 154);
			this.dbcGroupeDossier.Name = "dbcGroupeDossier";
			this.dbcGroupeDossier.Size = new Size(311, 21);
			this.dbcGroupeDossier.TabIndex = 11;
			//
			// dbcMillesimeSelProd
			//
			this.dbcMillesimeSelProd.FormattingEnabled = true;
			this.dbcMillesimeSelProd.Location = new Point(173, 127);
			this.dbcMillesimeSelProd.Name = "dbcMillesimeSelProd";
			this.dbcMillesimeSelProd.Size = new Size(311, 21);
			this.dbcMillesimeSelProd.TabIndex = 9;
			//
			// Label16
			//
			this.Label16.AutoSize = true;
			this.Label16.Location = new Point(20, 49);
			this.Label16.Name = "Label16";
			this.Label16.Size = new Size(110, 13);
			this.Label16.TabIndex = 2;
			this.Label16.Text = "Groupe de facturation";
			//
			// dbcCodeEntiteSelProd
			//
			this.dbcCodeEntiteSelProd.FormattingEnabled = true;
			this.dbcCodeEntiteSelProd.Location = new Point(173, 19);
			this.dbcCodeEntiteSelProd.Name = "dbcCodeEntiteSelProd";
			this.dbcCodeEntiteSelProd.Size = new Size(311, 21);
			this.dbcCodeEntiteSelProd.TabIndex = 1;
			//
			// Label15
			//
			this.Label15.AutoSize = true;
			this.Label15.Location = new Point(20, 130);
			this.Label15.Name = "Label15";
			this.Label15.Size = new Size(49, 13);
			this.Label15.TabIndex = 8;
			this.Label15.Text = "Millésime";
			//
			// Label19
			//
			this.Label19.AutoSize = true;
			this.Label19.Location = new Point(20, 22);
			this.Label19.Name = "Label19";
			this.Label19.Size = new Size(34, 13);
			this.Label19.TabIndex = 0;
			this.Label19.Text = "Entité";
			//
			// Label14
			//
			this.Label14.AutoSize = true;
			this.Label14.Location = new Point(20, 103);
			this.Label14.Name = "Label14";
			this.Label14.Size = new Size(42, 13);
			this.Label14.TabIndex = 6;
			this.Label14.Text = "Mission";
			//
			// dbcDossierClientSelProd
			//
			this.dbcDossierClientSelProd.FormattingEnabled = true;
			this.dbcDossierClientSelProd.Location = new Point(173, 73);
			this.dbcDossierClientSelProd.Name = "dbcDossierClientSelProd";
			this.dbcDossierClientSelProd.Size = new Size(311, 21);
			this.dbcDossierClientSelProd.TabIndex = 5;
			//
			// Label18
			//
			this.Label18.AutoSize = true;
			this.Label18.Location = new Point(20, 74);
			this.Label18.Name = "Label18";
			this.Label18.Size = new Size(42, 13);
			this.Label18.TabIndex = 4;
			this.Label18.Text = "Dossier";
			//
			// dbcCodeLibelleMissionSelProd
			//
			this.dbcCodeLibelleMissionSelProd.FormattingEnabled = true;
			this.dbcCodeLibelleMissionSelProd.Location = new Point(173, 100);
			this.dbcCodeLibelleMissionSelProd.Name = "dbcCodeLibelleMissionSelProd";
			this.dbcCodeLibelleMissionSelProd.Size = new Size(311, 21);
			this.dbcCodeLibelleMissionSelProd.TabIndex = 7;
			//
			// dbcGroupeFacturationSelProd
			//
			this.dbcGroupeFacturationSelProd.FormattingEnabled = true;
			this.dbcGroupeFacturationSelProd.Location = new Point(173, 46);
			this.dbcGroupeFacturationSelProd.Name = "dbcGroupeFacturationSelProd";
			this.dbcGroupeFacturationSelProd.Size = new Size(311, 21);
			this.dbcGroupeFacturationSelProd.TabIndex = 3;
			//
			// FrmRecondBudget06
			//
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(573, 512);
			this.Controls.Add(this.grpTypeGestionBudgetMission);
			this.Controls.Add(this.grpOrigData);
			this.Controls.Add(this.Label4);
			this.Controls.Add(this.MenuStrip1);
			this.Controls.Add(this.grpFiltreOnMission);
			this.Name = "FrmRecondBudget06";
			this.Text = "Reconduction des budgets : tous dossiers confondus";
			this.grpTypeGestionBudgetMission.ResumeLayout(false);
			this.grpTypeGestionBudgetMission.PerformLayout();
			this.grpOrigData.ResumeLayout(false);
			this.grpOrigData.PerformLayout();
			this.MenuStrip1.ResumeLayout(false);
			this.MenuStrip1.PerformLayout();
			this.grpFiltreOnMission.ResumeLayout(false);
			this.grpFiltreOnMission.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
