/*
 * A modal product picker: the user picks a product type (category family) and then a product,
 * which is shown in two linked combo boxes, one by code and label and one by label only. On Load
 * the form reads billing parameters and the main filter, may open the ADO base, fills the type
 * combo and both product combos, and then applies any preselected ids. Changing the type reloads
 * both product lists, and changing one product combo copies its selection into the other; the load
 * and guard flags stop these handlers from firing each other in a loop. The caller sets the public
 * fields before showing the form and reads gbOkChoixProdResFrm and clsChoixProduit01Frm after it
 * closes.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
	public class FrmChoixProduit01 : Form
	{
		private IContainer components;

		internal Button cmdValider;

		internal Button cmdAnnuler;

		internal Panel panelCtrls;

		internal Label lblActiviteSelectCode;

		internal ComboBox dbcActiviteSelectCode;

		internal Label lblActiviteSelectLibelle;

		internal ComboBox dbcActiviteSelectLibelle;

		internal Label Label19;

		internal ComboBox dbcTypeProduitSelProd;

		internal Label Label20;

		internal Panel panelButtons;

		private ArgumentsDAO ArgumentsDAO { get; set; }

		private ClassesDAO ClassesDAO { get; set; }

		private LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

		private LibrariesBdd.ClsForDataCombo clsForDataComboTypeProdSelProd;

		private LibrariesBdd.ClsForDataCombo clsForDataComboActiviteLibelle;

		private LibrariesBdd.ClsForDataCombo clsForDataComboActiviteCode;

		private CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 gStrFiltrePrcp01;

		/// <summary>
		/// Read from the parameter store in Load and passed on to the category query; it must be
		/// set before LoadDbComboTypeProduit runs.
		/// </summary>
		private bool gbFactActPrevActivationFrm;

		private bool gbReglesACRABULIActivationFrm;

		private string gszFieldNameActForDbCombo;

		/// <summary>
		/// Filled by reference in Load; when it is Libelle, AfficherDbComboCodeActiviteFrm hides
		/// the code combo.
		/// </summary>
		private ConstantsTypes.EnumCodeProduitSaisie gEnumCodeProduitSaisie;

		/// <summary>
		/// True while Load runs, so the SelectedValueChanged handlers neither reload nor mirror
		/// while the combos are bound and preselected.
		/// </summary>
		private bool gbLoadFormFrm;

		/// <summary>
		/// When the code handler writes into the label combo, it clears this flag so the label
		/// handler does not write back; the same holds for the code-side flag.
		/// </summary>
		private bool gbOnValidatedDbComboLibelle;

		private bool gbOnValidatedDbComboCode;

		/// <summary>
		/// When true, validation refuses to close unless both a type and a product are selected.
		/// </summary>
		public bool gbChoixProduitObligatoireVpdFrm;

		public bool gbWithProduitNullVpdFrm;

		/// <summary>
		/// Optional preselections, applied in Load after the combos are filled; a null value leaves
		/// the bound default in place.
		/// </summary>
		public int? gvlNoEnregCafVpdFrm;

		public int? gvlNoEnregPrdVpdFrm;

		public ConstantsTypes.EnumSaisieCodeActivite gEnumSaisieColumnCodeActiviteVpdFrm;

		/// <summary>
		/// The result flag: it is false unless OnValidateFrm accepts the selection.
		/// </summary>
		public bool gbOkChoixProdResFrm;

		public int? gviChoixLettreMissionVpdFrm;

		public int? gviChoixVerrouProduitVpdFrm;

		public bool gbCategorieProductionVpdFrm;

		public bool gbLibelleCategorieFamilleDeBaseVpdFrm;

		/// <summary>
		/// Receives the chosen type and product ids on validation, then LoadElementsResFrm loads
		/// the rest.
		/// </summary>
		public ProduitsCategorie.ClsChoixProduit01 clsChoixProduit01Frm;

		/// <summary>
		/// Copied into the category query's selection structure in LoadDbComboTypeProduit.
		/// </summary>
		public ProduitsCategorie.ClsSelProd01 gClsSelProd01VpdFrm = new ProduitsCategorie.ClsSelProd01();

		/// <summary>
		/// Closes the ADO base in FormClosed; the flag below opens it in Load.
		/// </summary>
		public bool gbCloseDatabaseAdoVpdFrm;

		public bool gbOpenDatabaseAdoVpdFrm;

		/// <summary>
		/// The data helpers are created before InitializeComponent, and the handlers are wired
		/// after it, because the controls exist only once it has run.
		/// </summary>
		public FrmChoixProduit01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
			RenvQrySelectCtrl01 = new LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
			clsForDataComboTypeProdSelProd = new LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			clsForDataComboActiviteLibelle = new LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			clsForDataComboActiviteCode = new LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			clsChoixProduit01Frm = new ProduitsCategorie.ClsChoixProduit01(ArgumentsDAO, ClassesDAO);
			InitializeComponent();
			Icon = EnumResources.copieTableSqlSvr;
			FormClosed += FrmChoixProduit01_FormClosed;
			Load += FrmChoixProduit01_Load;
			cmdAnnuler.Click += cmdAnnuler_Click;
			cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;
			cmdValider.Click += cmdValider_Click;
			cmdValider.KeyDown += cmdValider_KeyDown;
			dbcActiviteSelectCode.KeyDown += dbcActiviteSelectCode_KeyDown;
			dbcActiviteSelectCode.SelectedValueChanged += dbcActiviteSelectCode_SelectedValueChanged;
			dbcActiviteSelectCode.Validated += dbcActiviteSelectCode_Validated;
			dbcActiviteSelectLibelle.KeyDown += dbcActiviteSelectLibelle_KeyDown;
			dbcActiviteSelectLibelle.SelectedValueChanged += dbcActiviteSelectLibelle_SelectedValueChanged;
			dbcActiviteSelectLibelle.Validated += dbcActiviteSelectLibelle_Validated;
			dbcTypeProduitSelProd.KeyDown += dbcTypeProduitSelProd_KeyDown;
			dbcTypeProduitSelProd.SelectedValueChanged += dbcTypeProduitSelProd_SelectedValueChanged;
		}

		/// <summary>
		/// Sets both mirroring guards together, so a product combo that is being refilled does not
		/// push its value into the other.
		/// </summary>
		private void SetValueToOnValidatedDbCombo(bool bValueArg)
		{
			gbOnValidatedDbComboCode = bValueArg;
			gbOnValidatedDbComboLibelle = bValueArg;
		}

		private void FrmChoixProduit01_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (gbCloseDatabaseAdoVpdFrm)
			{
				ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
			}
		}

		/// <summary>
		/// Builds a category query that orders by code, displays code and label, and uses the main
		/// filter and parameter flags. It then opens its own SqlConnection, loads the
		/// "CategorieFamille" rows, binds them with display cafNomCodeCategorie001 and value
		/// cafNoEnreg, and closes that connection.
		/// </summary>
		private void LoadDbComboTypeProduit()
		{
			ProduitsCategorie.clsChoixCategorie03 clsChoixCategorie03 = new ProduitsCategorie.clsChoixCategorie03(ArgumentsDAO, ClassesDAO);
			clsChoixCategorie03.RazElementsForResultat();
			clsChoixCategorie03.gEnumOrderByChoixCategorieFamilleVpdFrm = ConstantsTypes.EnumOrderByChoixCategorieFamille.WithCode;
			clsChoixCategorie03.gEnumCodeCategorieFamilleSaisieVpdFrm = ConstantsTypes.EnumCodeCategorieFamilleSaisie.CodeLibelle;
			clsChoixCategorie03.gStrFiltrePrcp01 = gStrFiltrePrcp01;
			clsChoixCategorie03.gbWithCategorieNullVpdFrm = false;
			clsChoixCategorie03.gbLibelleDeBaseVpdFrm = gbLibelleCategorieFamilleDeBaseVpdFrm;
			clsChoixCategorie03.gbFactActPrevActivationVpdFrm = gbFactActPrevActivationFrm;
			clsChoixCategorie03.gbReglesACRABULIActivationVpdFrm = gbReglesACRABULIActivationFrm;
			ClassesDAO.Produits03.CopyDatasToStruSelProdCatForForm(ref clsChoixCategorie03.gStrSelProdCat, ref gClsSelProd01VpdFrm, true, false);
			SqlConnection sqlCnx = null;
			ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref sqlCnx, 3);
			// In production mode the query is restricted to production categories; otherwise it is
			// driven by the copied selection structure.
			if (gbCategorieProductionVpdFrm)
			{
				clsChoixCategorie03.gEnumChoixCategorieFamilleVpdFrm = ConstantsTypes.EnumChoixCategorieFamille.ForProduction;
			}
			else
			{
				clsChoixCategorie03.gEnumChoixCategorieFamilleVpdFrm = ConstantsTypes.EnumChoixCategorieFamille.WithStruSelProdCat;
			}
			clsForDataComboTypeProdSelProd.LoadDatas(sqlCnx, clsChoixCategorie03.szQryCtrlCategorie(), "CategorieFamille");
			clsForDataComboTypeProdSelProd.ConnectDbComboToDatas(dbcTypeProduitSelProd, "cafNomCodeCategorie001", "cafNoEnreg", null);
			ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(sqlCnx);
		}

		/// <summary>
		/// In label-only mode the label combo and its caption move up to the code row and the code
		/// controls are hidden. The buttons panel, the controls panel and the form then shrink by
		/// the vertical gap. For example, with captions at Y 61 and 88 the gap is 27, so
		/// panelButtons moves from Y 132 to 105 and panelCtrls drops from a height of 116 to 89.
		/// Calling this twice would shift the controls again.
		/// </summary>
		private void AfficherDbComboCodeActiviteFrm()
		{
			if (gEnumCodeProduitSaisie == ConstantsTypes.EnumCodeProduitSaisie.Libelle)
			{
				int lDecalageY = lblActiviteSelectLibelle.Location.Y - lblActiviteSelectCode.Location.Y;
				lblActiviteSelectLibelle.Location = lblActiviteSelectCode.Location;
				lblActiviteSelectLibelle.Text = "Produit";
				lblActiviteSelectCode.Visible = false;
				dbcActiviteSelectLibelle.Location = dbcActiviteSelectCode.Location;
				dbcActiviteSelectCode.Visible = false;
				Point location = panelButtons.Location;
				location.Y -= lDecalageY;
				panelButtons.Location = location;
				Size size = panelCtrls.Size;
				size.Height -= lDecalageY;
				panelCtrls.Size = size;
				size = Size;
				size.Height -= lDecalageY;
				Size = size;
			}
		}

		private void FrmChoixProduit01_Load(object sender, EventArgs e)
		{
			gbOkChoixProdResFrm = false;
			gbLoadFormFrm = true;
			gbOnValidatedDbComboCode = false;
			gbOnValidatedDbComboLibelle = false;
			// This sets gEnumCodeProduitSaisie, which the layout step just after it depends on.
			gszFieldNameActForDbCombo = RenvQrySelectCtrl01.szRenvFieldNameForSelectActiviteNomCodeType(ArgumentsDAO.strArg, gEnumSaisieColumnCodeActiviteVpdFrm, ref gEnumCodeProduitSaisie);
			AfficherDbComboCodeActiviteFrm();
			gStrFiltrePrcp01 = new CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01();
			gStrFiltrePrcp01.Initialize();
			CalneLia.BillingCore.Database.AppliFiltrePrcp01 appliFiltrePrcp = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
			// The filter has to be ready before LoadDbComboTypeProduit copies it into the category
			// query.
			gStrFiltrePrcp01 = appliFiltrePrcp.RensStruFiltrePrcp01Library(ref ArgumentsDAO.strFiltrePrcp01);
			gbFactActPrevActivationFrm = ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.RefacturationActivitesNonPrevues, ConstantsTypes.EnumCloseDatabase.Yes);
			gbReglesACRABULIActivationFrm = ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.GestionAcomptesOnDatasBULI, ConstantsTypes.EnumCloseDatabase.Yes);
			if (gbOpenDatabaseAdoVpdFrm)
			{
				ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI);
			}
			// The type combo is loaded first because both product queries read its selected value.
			// They are loaded with whatever type is selected at this point.
			LoadDbComboTypeProduit();
			loadDbComboLibelleActiviteFrm(1);
			loadDbComboLibelleActiviteFrm(2);
			// The type preselection is applied after the product lists are loaded; since
			// gbLoadFormFrm is still true, it triggers no reload.
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(gvlNoEnregCafVpdFrm))
			{
				dbcTypeProduitSelProd.SelectedValue = gvlNoEnregCafVpdFrm;
			}
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(gvlNoEnregPrdVpdFrm))
			{
				// Both product combos are set explicitly because mirroring is off during load.
				dbcActiviteSelectLibelle.SelectedValue = gvlNoEnregPrdVpdFrm;
				dbcActiviteSelectCode.SelectedValue = gvlNoEnregPrdVpdFrm;
			}
			// From here on, user changes trigger reloads and mirroring.
			gbLoadFormFrm = false;
			gbOnValidatedDbComboCode = true;
			gbOnValidatedDbComboLibelle = true;
		}

		/// <summary>
		/// Reads the selected type id from the type combo as a nullable int and builds a product
		/// query. The query is filtered by that type, by the lock and mission-letter choices and by
		/// the null-product option, in the given entry mode. The "Produits" rows are bound with a
		/// display field that depends on the mode and the value prdNoEnreg, over a connection
		/// opened and closed here.
		/// </summary>
		private void loadDbComboActiviteCodeOrLibelleFrm(ref LibrariesBdd.ClsForDataCombo clsForDataComboProdSelActArg, ref ComboBox dbcProduitSelActAffecterArg, ConstantsTypes.EnumCodeProduitSaisie enumCodeProduitSaisieArg)
		{
			SqlConnection sqlCnx = null;
			ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref sqlCnx, 3);
			int? vlNoEnregCafArg = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcTypeProduitSelProd), true, true);
			string szQry = RenvQrySelectCtrl01.szQryCtrlProduitsWithNoEnregCafAndNoEnregFam(vlNoEnregCafArg, null, gviChoixVerrouProduitVpdFrm, gviChoixLettreMissionVpdFrm, gbWithProduitNullVpdFrm, enumCodeProduitSaisieArg, false, null);
			clsForDataComboProdSelActArg.LoadDatas(sqlCnx, szQry, "Produits");
			clsForDataComboProdSelActArg.ConnectDbComboToDatas(dbcProduitSelActAffecterArg, RenvQrySelectCtrl01.szRenvFieldNameTypeForSelectActivite(enumCodeProduitSaisieArg), "prdNoEnreg", null);
			ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(sqlCnx);
		}

		private void AbortAndCloseForm()
		{
			gbOkChoixProdResFrm = false;
			Close();
		}

		/// <summary>
		/// Reads the type id and the product id; the product comes from the label combo, which
		/// mirroring keeps equal to the code combo. If either is missing and a choice is mandatory,
		/// a message is shown and the form stays open. If a type is chosen without a product, a
		/// second message is shown. Otherwise the result is loaded and the form closes with
		/// success. For example, with no type, no product and no mandatory choice, the form closes
		/// with both ids null.
		/// </summary>
		private void OnValidateFrm()
		{
			clsChoixProduit01Frm.strCafPrd.vlCafNoEnreg = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcTypeProduitSelProd), true, true);
			clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcActiviteSelectLibelle), true, true);
			bool bProduitChoisi = true;
			if (ClassesDAO.CopyLibrary.bTesteIsNull(clsChoixProduit01Frm.strCafPrd.vlCafNoEnreg))
			{
				bProduitChoisi = false;
			}
			if (ClassesDAO.CopyLibrary.bTesteIsNull(clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg))
			{
				bProduitChoisi = false;
			}
			if (!bProduitChoisi && gbChoixProduitObligatoireVpdFrm)
			{
				ClassesDAO.CopyLibrary.DialogMess(true, "Vous n'avez pas sélectionné de produit", "Choix du produit");
			}
			else if (!ClassesDAO.CopyLibrary.bTesteIsNull(clsChoixProduit01Frm.strCafPrd.vlCafNoEnreg) && ClassesDAO.CopyLibrary.bTesteIsNull(clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg))
			{
				string szMessageArg = "Si vous choisissez un type de produit, \r\nil faut aussi sélectionner un produit.";
				ClassesDAO.CopyLibrary.DialogMess(true, szMessageArg, "Choix du produit");
			}
			else
			{
				clsChoixProduit01Frm.LoadElementsResFrm(ArgumentsDAO.strArg);
				gbOkChoixProdResFrm = true;
				Close();
			}
		}

		private void cmdAnnuler_Click(object sender, EventArgs e)
		{
			AbortAndCloseForm();
		}

		private void cmdValider_Click(object sender, EventArgs e)
		{
			OnValidateFrm();
		}

		/// <summary>
		/// Enter validates and Escape cancels; other keys pass through. The buttons and all three
		/// combos share this handler.
		/// </summary>
		private void KeyDownOnListAndValider(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				OnValidateFrm();
			}
			if (e.KeyCode == Keys.Escape)
			{
				AbortAndCloseForm();
			}
		}

		private void cmdAnnuler_KeyDown(object sender, KeyEventArgs e)
		{
			// On the cancel button, any key for which bKeyDownEscapeOrEnter returns true closes
			// the form without a result.
			if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e))
			{
				AbortAndCloseForm();
			}
		}

		private void cmdValider_KeyDown(object sender, KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		}

		private void dbcActiviteSelectCode_KeyDown(object sender, KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		}

		private void dbcActiviteSelectLibelle_KeyDown(object sender, KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		}

		private void dbcTypeProduitSelProd_KeyDown(object sender, KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		}

		/// <summary>
		/// Once loading is over, a new type refills both product lists with the guards off, so
		/// rebinding one list does not overwrite the other.
		/// </summary>
		private void dbcTypeProduitSelProd_SelectedValueChanged(object sender, EventArgs e)
		{
			if (!gbLoadFormFrm)
			{
				SetValueToOnValidatedDbCombo(false);
				loadDbComboLibelleActiviteFrm(1);
				loadDbComboLibelleActiviteFrm(2);
				SetValueToOnValidatedDbCombo(true);
			}
		}

		/// <summary>
		/// 1 loads the code combo in CodeLibelle mode and 2 loads the label combo in Libelle mode;
		/// any other number does nothing.
		/// </summary>
		private void loadDbComboLibelleActiviteFrm(int lNoDbComboArg)
		{
			ConstantsTypes.EnumCodeProduitSaisie enumCodeProduitSaisieArg;
			if (lNoDbComboArg != 1)
			{
				if (lNoDbComboArg == 2)
				{
					enumCodeProduitSaisieArg = ConstantsTypes.EnumCodeProduitSaisie.Libelle;
					loadDbComboActiviteCodeOrLibelleFrm(ref clsForDataComboActiviteLibelle, ref dbcActiviteSelectLibelle, enumCodeProduitSaisieArg);
				}
			}
			else
			{
				enumCodeProduitSaisieArg = ConstantsTypes.EnumCodeProduitSaisie.CodeLibelle;
				loadDbComboActiviteCodeOrLibelleFrm(ref clsForDataComboActiviteCode, ref dbcActiviteSelectCode, enumCodeProduitSaisieArg);
			}
		}

		/// <summary>
		/// An empty label selection reloads the code combo; otherwise the code combo takes the same
		/// prdNoEnreg. The code guard stays off during this, so the echo event does nothing. This
		/// runs on both SelectedValueChanged and Validated.
		/// </summary>
		private void AfterChangedValueOnDbComboLibelleFrm()
		{
			if (!gbLoadFormFrm && gbOnValidatedDbComboLibelle)
			{
				gbOnValidatedDbComboCode = false;
				if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcActiviteSelectLibelle)) == "")
				{
					loadDbComboLibelleActiviteFrm(1);
				}
				else
				{
					dbcActiviteSelectCode.SelectedValue = dbcActiviteSelectLibelle.SelectedValue;
				}
				gbOnValidatedDbComboCode = true;
			}
		}

		/// <summary>
		/// This mirrors the label handler: an empty code selection reloads the label combo, and
		/// otherwise the label combo takes the code combo's value.
		/// </summary>
		private void AfterChangedValueOnDbComboCodeFrm()
		{
			if (!gbLoadFormFrm && gbOnValidatedDbComboCode)
			{
				gbOnValidatedDbComboLibelle = false;
				if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcActiviteSelectCode)) == "")
				{
					loadDbComboLibelleActiviteFrm(2);
				}
				else
				{
					dbcActiviteSelectLibelle.SelectedValue = dbcActiviteSelectCode.SelectedValue;
				}
				gbOnValidatedDbComboLibelle = true;
			}
		}

		private void dbcActiviteSelectLibelle_SelectedValueChanged(object sender, EventArgs e)
		{
			AfterChangedValueOnDbComboLibelleFrm();
		}

		private void dbcActiviteSelectCode_SelectedValueChanged(object sender, EventArgs e)
		{
			AfterChangedValueOnDbComboCodeFrm();
		}

		private void dbcActiviteSelectLibelle_Validated(object sender, EventArgs e)
		{
			AfterChangedValueOnDbComboLibelleFrm();
		}

		private void dbcActiviteSelectCode_Validated(object sender, EventArgs e)
		{
			AfterChangedValueOnDbComboCodeFrm();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The Y positions set here (captions at 61 and 88, panelButtons at 132) are the values
		/// AfficherDbComboCodeActiviteFrm reads to compute how far to shrink the form.
		/// </summary>
		private void InitializeComponent()
		{
			cmdValider = new Button();
			cmdAnnuler = new Button();
			panelCtrls = new Panel();
			lblActiviteSelectCode = new Label();
			dbcActiviteSelectCode = new ComboBox();
			lblActiviteSelectLibelle = new Label();
			dbcActiviteSelectLibelle = new ComboBox();
			Label19 = new Label();
			dbcTypeProduitSelProd = new ComboBox();
			Label20 = new Label();
			panelButtons = new Panel();
			panelCtrls.SuspendLayout();
			panelButtons.SuspendLayout();
			SuspendLayout();
			cmdValider.Location = new Point(92, 2);
			cmdValider.Name = "cmdValider";
			cmdValider.Size = new Size(115, 29);
			cmdValider.TabIndex = 0;
			cmdValider.Text = "&Valider";
			cmdValider.UseVisualStyleBackColor = true;
			cmdAnnuler.Location = new Point(260, 2);
			cmdAnnuler.Name = "cmdAnnuler";
			cmdAnnuler.Size = new Size(115, 29);
			cmdAnnuler.TabIndex = 1;
			cmdAnnuler.Text = "&Annuler";
			cmdAnnuler.UseVisualStyleBackColor = true;
			panelCtrls.BorderStyle = BorderStyle.FixedSingle;
			panelCtrls.Controls.Add(lblActiviteSelectCode);
			panelCtrls.Controls.Add(dbcActiviteSelectCode);
			panelCtrls.Controls.Add(lblActiviteSelectLibelle);
			panelCtrls.Controls.Add(dbcActiviteSelectLibelle);
			panelCtrls.Controls.Add(Label19);
			panelCtrls.Controls.Add(dbcTypeProduitSelProd);
			panelCtrls.Controls.Add(Label20);
			panelCtrls.Location = new Point(12, 10);
			panelCtrls.Name = "panelCtrls";
			panelCtrls.Size = new Size(459, 116);
			panelCtrls.TabIndex = 2;
			lblActiviteSelectCode.AutoSize = true;
			lblActiviteSelectCode.Location = new Point(12, 61);
			lblActiviteSelectCode.Name = "lblActiviteSelectCode";
			lblActiviteSelectCode.Size = new Size(67, 13);
			lblActiviteSelectCode.TabIndex = 3;
			lblActiviteSelectCode.Text = "Code produit";
			dbcActiviteSelectCode.FormattingEnabled = true;
			dbcActiviteSelectCode.Location = new Point(110, 58);
			dbcActiviteSelectCode.Name = "dbcActiviteSelectCode";
			dbcActiviteSelectCode.Size = new Size(335, 21);
			dbcActiviteSelectCode.TabIndex = 4;
			lblActiviteSelectLibelle.AutoSize = true;
			lblActiviteSelectLibelle.Location = new Point(12, 88);
			lblActiviteSelectLibelle.Name = "lblActiviteSelectLibelle";
			lblActiviteSelectLibelle.Size = new Size(72, 13);
			lblActiviteSelectLibelle.TabIndex = 5;
			lblActiviteSelectLibelle.Text = "Libellé produit";
			dbcActiviteSelectLibelle.FormattingEnabled = true;
			dbcActiviteSelectLibelle.Location = new Point(110, 85);
			dbcActiviteSelectLibelle.Name = "dbcActiviteSelectLibelle";
			dbcActiviteSelectLibelle.Size = new Size(335, 21);
			dbcActiviteSelectLibelle.TabIndex = 6;
			Label19.AutoSize = true;
			Label19.Location = new Point(12, 34);
			Label19.Name = "Label19";
			Label19.Size = new Size(81, 13);
			Label19.TabIndex = 1;
			Label19.Text = "Type de produit";
			dbcTypeProduitSelProd.FormattingEnabled = true;
			dbcTypeProduitSelProd.Location = new Point(110, 31);
			dbcTypeProduitSelProd.Name = "dbcTypeProduitSelProd";
			dbcTypeProduitSelProd.Size = new Size(335, 21);
			dbcTypeProduitSelProd.TabIndex = 2;
			Label20.AutoSize = true;
			Label20.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			Label20.Location = new Point(3, 9);
			Label20.Name = "Label20";
			Label20.Size = new Size(121, 13);
			Label20.TabIndex = 0;
			Label20.Text = "Sélection du produit";
			panelButtons.Controls.Add(cmdValider);
			panelButtons.Controls.Add(cmdAnnuler);
			panelButtons.Location = new Point(12, 132);
			panelButtons.Name = "panelButtons";
			panelButtons.Size = new Size(459, 37);
			panelButtons.TabIndex = 3;
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(483, 178);
			Controls.Add(panelCtrls);
			Controls.Add(panelButtons);
			Name = "FrmChoixProduit01";
			Text = "Choix du produit";
			panelCtrls.ResumeLayout(false);
			panelCtrls.PerformLayout();
			panelButtons.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
