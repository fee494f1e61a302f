/*
 * Shows a dialog where the user picks a collaborator, a periodicity and an activity (a product
 * record), and hands the chosen records back through public result fields. The caller sets the
 * input fields before showing the form. Load opens one SqlConnection, fills the four combo boxes
 * from queries, preselects any values the caller supplied, then closes the connection. The two
 * activity combos list the same products keyed on prdNoEnreg and are kept in step through three
 * boolean flags that stop their change events from bouncing between them. OnValidateFrm checks
 * each choice against the database, shows a message on the first failure and closes only on
 * success, leaving gbValider for the caller to read.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.LibrariesBdd;
using BillingDAO.ProduitsCategorie;
using Microsoft.VisualBasic;
using BillingDAO.Libraries;
using BillingDAO.Tables;
using BillingDAO.Dossiers;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Forms
{
    public partial class FrmRepartBudget02 : Form
    {
        /// <summary>
        /// Result fields for the collaborator, filled by OnValidateFrm from the collaborator record
        /// it looked up; AbortAndCloseForm clears only the code.
        /// </summary>
        public System.Nullable<int> gvlColNoEnregResFrm;
        public System.Nullable<int> gvlMbuNoEnregResFrm;
        public string gszCodeCollaboResFrm;
        public string gszNomCollaboResFrm;
        //GUID
        public string gszColGuidResFrm;
        /// <summary>
        /// Passed as-is to both collaborator queries in Load.
        /// </summary>
        public System.Nullable<int> gviGrpColArchive;
        /// <summary>
        /// When true, a collaborator code that matches no record blocks validation; when false,
        /// validation goes on and the result fields take whatever the lookup left in the record.
        /// </summary>
        public bool gbCollaboObligatoireFrm;
        /// <summary>
        /// Options passed unchanged to the product query built in
        /// loadDbComboActiviteCodeOrLibelleFrm.
        /// </summary>
        public bool gbWithProduitNullFrm;
        public int? gviChoixLettreMissionFrm;
        public System.Nullable<int> gviChoixVerrouProduitFrm;
        /// <summary>
        /// Receives the selected product number in OnValidateFrm and then loads its own result
        /// elements from it.
        /// </summary>
        public ClsChoixProduit01 clsChoixProduit01Frm;
        /// <summary>
        /// Periodicity results copied from the record found by OnValidateFrm.
        /// </summary>
        public string gszCodePeriodiciteResFrm;
        public string gszLibellePeriodiciteResFrm;
        //GUID
        public string gszMbuGuidResFrm;
        /// <summary>
        /// Set true at the start of OnValidateFrm and back to false by any failed check; Load and
        /// every product combo load also reset it to false.
        /// </summary>
        public bool gbValider;
        /// <summary>
        /// Input: product number to preselect in both activity combos; null or 0 means no
        /// preselection.
        /// </summary>
        public int? gvlNoEnregPrdVpdFrm;
        /// <summary>
        /// Input: collaborator code to preselect; an empty or null value means no preselection.
        /// </summary>
        public string gvszCodeCollaboVpdFrm;
        public int? gvlNoEnregMbuVpdFrm;
        /// <summary>
        /// Input passed to the field-name lookup in Load, which also decides
        /// gEnumCodeProduitSaisie.
        /// </summary>
        public BillingDAO.ConstantsTypes.EnumSaisieCodeActivite gEnumSaisieColumnCodeActiviteVpdFrm;
        /// <summary>
        /// Input: replaces the form caption when not empty.
        /// </summary>
        public string gvszTitleVpdFrm;

        /// <summary>
        /// True only while Load runs, so change events raised by binding and preselection skip the
        /// syncing code.
        /// </summary>
        private bool gbLoadFormFrm;
        private string gszFieldNameActForDbCombo;
        /// <summary>
        /// Filled by reference in Load; the Libelle value hides the code combo.
        /// </summary>
        private BillingDAO.ConstantsTypes.EnumCodeProduitSaisie gEnumCodeProduitSaisie;
        /// <summary>
        /// Each flag is cleared while the other combo's handler writes into this combo, so the
        /// change event that follows does not write back.
        /// </summary>
        private bool gbOnValidatedDbComboLibelle;
        private bool gbOnValidatedDbComboCode;
        /// <summary>
        /// When its rights value is BudgetTemps and it holds a non-empty dossier code, Load limits
        /// the collaborator list to that dossier.
        /// </summary>
        public ClsDroitsPriberelFacturation clsDroitsPriberelFacturationVpdFrm = new ClsDroitsPriberelFacturation();
        /// <summary>
        /// Opened in Load for the combo queries, closed at the end of Load and again on FormClosed.
        /// </summary>
        SqlConnection ObjetConnection;
        private Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private Libraries.ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private CalneLia.BillingCore.Database.AppliFiltrePrcp01 AppliFiltrePrcp01 { get; set; }
        private RazStructTables RazStructTables { get; set; }
        /// <summary>
        /// One data holder per combo, so each combo keeps its own loaded rows.
        /// </summary>
        private ClsForDataCombo clsForDataComboCollabo;
        private ClsForDataCombo clsForDataComboActiviteCode;
        private ClsForDataCombo clsForDataComboActiviteLibelle;
        private ClsForDataCombo clsForDataComboPeriodicite;
        /// <summary>
        /// Helpers are built before InitializeComponent; the handlers are attached after it,
        /// because the controls do not exist until it has run.
        /// </summary>
        public FrmRepartBudget02(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            AppliFiltrePrcp01 = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            RazStructTables = new BillingDAO.LibrariesBdd.RazStructTables();
            clsForDataComboCollabo = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboActiviteCode = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboActiviteLibelle = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboPeriodicite = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsChoixProduit01Frm = new ClsChoixProduit01(ArgumentsDAO, ClassesDAO);

            InitializeComponent();
            this.Icon = EnumResources.copieTableSqlSvr;
            this.Load += new System.EventHandler(FrmRepartBudget02_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmRepartBudget02_FormClosed);
            this.cmdValider.Click += new System.EventHandler(this.cmdValider_Click);
            this.cmdValider.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdValider_KeyDown);
            this.cmdAnnuler.Click += new System.EventHandler(this.cmdAnnuler_Click);
            this.cmdAnnuler.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdAnnuler_KeyDown);
            this.dbcActiviteSelectCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dbcActiviteSelectCode_KeyDown);
            this.dbcActiviteSelectCode.SelectedValueChanged += new System.EventHandler(this.dbcActiviteSelectCode_SelectedValueChanged);
            this.dbcActiviteSelectCode.Validated += new System.EventHandler(this.dbcActiviteSelectCode_Validated);
            this.dbcActiviteSelectLibelle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dbcActiviteSelectLibelle_KeyDown);
            this.dbcActiviteSelectLibelle.SelectedValueChanged += new System.EventHandler(this.dbcActiviteSelectLibelle_SelectedValueChanged);
            this.dbcActiviteSelectLibelle.Validated += new System.EventHandler(this.dbcActiviteSelectLibelle_Validated);
            dbcCollaborateur.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dbcCollaborateur_KeyDown);
            dbcPeriodicitePRIBEREL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dbcPeriodicitePRIBEREL_KeyDown);
        }
        /// <summary>
        /// Turns off every production and other category flag and then turns on only bSelProdTP, so
        /// the product query is limited to that single flag.
        /// </summary>
        private void CopyDatasToStruSelProdCatFrm(ref CalneLia.BillingCore.ConstantsTypes.StruSelProdCat strSelProdCatArg)
        {
            AppliFiltrePrcp01.SetFlagsCategoriesProductionTrueFalse(ref strSelProdCatArg, false);
            AppliFiltrePrcp01.SetFlagsCategoriesOthersTrueFalse(ref strSelProdCatArg, false);
            strSelProdCatArg.bSelProdTP = true;
        }
        /// <summary>
        /// In label-only entry mode, hides the code row, moves the label row into its place and
        /// raises the panel and the form by the gap. Example: label Y 39, code Y 12 gives a gap of
        /// 27, so the panel moves from Y 63 to 36 and the form loses 27 pixels of height.
        /// </summary>
        private void AfficherDbComboCodeActiviteFrm()
        {
            if (gEnumCodeProduitSaisie == BillingDAO.ConstantsTypes.EnumCodeProduitSaisie.Libelle)
            {

                // Measured before the label is moved, since the move makes both Y values equal.
                int lGapYForAllCtrls = lblActiviteSelectLibelle.Location.Y - lblActiviteSelectCode.Location.Y;

                lblActiviteSelectLibelle.Location = lblActiviteSelectCode.Location;
                lblActiviteSelectLibelle.Text = "Activité";
                lblActiviteSelectCode.Visible = false;
                dbcActiviteSelectLibelle.Location = dbcActiviteSelectCode.Location;
                dbcActiviteSelectCode.Visible = false;

                // Point and Size are structs, so a copy is changed and assigned back.
                Point pt = panelOtherCtrls.Location;
                pt.Y = pt.Y - lGapYForAllCtrls;
                panelOtherCtrls.Location = pt; ;
                Size sz = this.Size;
                sz.Height = sz.Height - lGapYForAllCtrls;
                this.Size = sz;
            }
        }
        private void FrmRepartBudget02_Load(object sender, EventArgs e)
        {
            // Suppresses the combo syncing until the end of Load.
            gbLoadFormFrm = true;

            gbOnValidatedDbComboCode = false;
            gbOnValidatedDbComboLibelle = false;

            gbValider = false;

            // Must run before AfficherDbComboCodeActiviteFrm, because it sets
            // gEnumCodeProduitSaisie by reference.
            gszFieldNameActForDbCombo = RenvQrySelectCtrl01.szRenvFieldNameForSelectActiviteNomCode(ArgumentsDAO.strArg, gEnumSaisieColumnCodeActiviteVpdFrm, ref gEnumCodeProduitSaisie);
            AfficherDbComboCodeActiviteFrm();
            // All LoadDatas calls below use this connection; it is closed once the combos are
            // filled.
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref ObjetConnection, 3);

            string szQry;
            // Restricts the list to the dossier's collaborators only under BudgetTemps rights with
            // a non-empty dossier code; every other case uses the general query.
            if (clsDroitsPriberelFacturationVpdFrm.gEnumDroitsPriberelFacturationVpdFrm == BillingDAO.ConstantsTypes.EnumDroitsPriberelFacturation.BudgetTemps && (ClassesDAO.CopyLibrary.szNullVide(clsDroitsPriberelFacturationVpdFrm.gszCodeDossierForCollaboFrm)).Length > 0)
            {
                szQry = RenvQrySelectCtrl01.szQryCtrlCollaborateurForPRIBERELWithCodeDossier(null, gviGrpColArchive, false, clsDroitsPriberelFacturationVpdFrm.gszCodeDossierForCollaboFrm, null);
            }
            else
            {
                szQry = RenvQrySelectCtrl01.szQryCtrlCollaborateur(null, gviGrpColArchive, false);
            }
            clsForDataComboCollabo.LoadDatas(ObjetConnection, szQry, "Collaborateurs");
            // Shows colNomCodeCollabo0001 and keys on colCodeCollabo, so SelectedValue takes a
            // collaborator code.
            clsForDataComboCollabo.ConnectDbComboToDatas(dbcCollaborateur, "colNomCodeCollabo0001", "colCodeCollabo");
            if(ClassesDAO.CopyLibrary.szNullVide(gvszCodeCollaboVpdFrm) != "")
            {
                dbcCollaborateur.SelectedValue = gvszCodeCollaboVpdFrm;
            }

            clsForDataComboPeriodicite.LoadDatas(ObjetConnection, RenvQrySelectCtrl01.szQryCtrlPeriodicitePriberelOrFacturation(1, 3, false), "Periodicite");
            clsForDataComboPeriodicite.ConnectDbComboToDatas(dbcPeriodicitePRIBEREL, "mbuNomCodePeriodicite001", "mbuNoEnreg");
            // lNullZero maps null to 0, so both null and 0 skip the preselection.
            if(ClassesDAO.CopyLibrary.lNullZero(gvlNoEnregMbuVpdFrm) != 0)
            {
                dbcPeriodicitePRIBEREL.SelectedValue = gvlNoEnregMbuVpdFrm;
            }

            // 1 fills the code combo, 2 fills the label combo; both are keyed on prdNoEnreg.
            loadDbComboLibelleActiviteFrm(1);
            loadDbComboLibelleActiviteFrm(2);
            // Both combos get the same product number; gbLoadFormFrm keeps their change handlers
            // from syncing here.
            if(ClassesDAO.CopyLibrary.lNullZero(gvlNoEnregPrdVpdFrm) != 0)
            {
                dbcActiviteSelectLibelle.SelectedValue = gvlNoEnregPrdVpdFrm;
                dbcActiviteSelectCode.SelectedValue = gvlNoEnregPrdVpdFrm;
            }

            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(ObjetConnection);

            if (ClassesDAO.CopyLibrary.szNullVide(gvszTitleVpdFrm) != "")
            {
                this.Text = gvszTitleVpdFrm;
            }

            // From here on, a change in either activity combo updates the other.
            gbLoadFormFrm = false;

            gbOnValidatedDbComboCode = true;
            gbOnValidatedDbComboLibelle = true;
        }

        /// <summary>
        /// Closes the connection Load used when the dialog closes.
        /// </summary>
        private void FrmRepartBudget02_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(ObjetConnection);
        }
        /// <summary>
        /// Clears the periodicity number and collaborator code results and closes; gbValider is
        /// left unchanged.
        /// </summary>
        private void AbortAndCloseForm()
        {
            gvlMbuNoEnregResFrm = null;
            gszCodeCollaboResFrm = "";
            this.Close();
        }
        /// <summary>
        /// Checks collaborator, then activity, then periodicity, each only if the previous checks
        /// passed, all inside one opened ADO base that is closed before the form may close.
        /// </summary>
        private void OnValidateFrm()
        {
            TableProduits tblprdPrd = new TableProduits();
            TableProduitTer tblTerPrd = new TableProduitTer();
            TableProduitAutre tblAutPrd = new TableProduitAutre();
            TablePeriodicite tblMbuPer = new TablePeriodicite();
            TableCollaborateurs tblColCol = new BillingDAO.Tables.TableCollaborateurs();

            gbValider = true;

            // Opens the base used by the record lookups below; it is closed after the last check
            // whether or not the checks passed.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);

            gszCodeCollaboResFrm = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCollaborateur);

            tblColCol.vszColCodeCollabo = gszCodeCollaboResFrm;
            // A collaborator that is not found only blocks validation when gbCollaboObligatoireFrm
            // is true.
            if (!ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(ArgumentsDAO.strArg, tblColCol))
            {
                if (gbCollaboObligatoireFrm)
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner un collaborateur", "Gestion Cabinet Experts");
                    gbValider = false;
                }
            }
            // Copied whether or not the lookup succeeded.
            this.gvlColNoEnregResFrm = tblColCol.vlColNoEnreg;
            this.gszCodeCollaboResFrm = tblColCol.vszColCodeCollabo;
            this.gszNomCollaboResFrm = tblColCol.vszColNomCollabo;
            this.gszColGuidResFrm = tblColCol.vszColGuid;

            if (gbValider)
            {
                // Reads the label combo, which is never hidden and is kept in step with the code
                // combo, and turns its selected value into a product number.
                clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcActiviteSelectLibelle), true, true);
                tblprdPrd.vlPrdNoEnreg = clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg;
                if (!ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(ArgumentsDAO.strArg, tblprdPrd, tblTerPrd, tblAutPrd))
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner une activité", "Gestion Cabinet Experts");
                    gbValider = false;
                }
                // Called after the lookup even when it failed and gbValider became false.
                clsChoixProduit01Frm.LoadElementsResFrm(ArgumentsDAO.strArg);
            }
            //Periodicité 
            if (gbValider)
            {
                // Same conversion as for the product, applied to the periodicity combo's selected
                // value.
                gvlMbuNoEnregResFrm = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcPeriodicitePRIBEREL), true, true);

                tblMbuPer.vlMbuNoEnreg = gvlMbuNoEnregResFrm;
                if (!ClassesDAO.RechEnregTables.bRechEnregTablePeriodiciteWithNoEnreg(ArgumentsDAO.strArg, tblMbuPer))
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner une périodicité", "Gestion Cabinet Experts");
                    gbValider = false;
                }
                // Results are taken from the record even when the lookup failed.
                gvlMbuNoEnregResFrm = tblMbuPer.vlMbuNoEnreg;
                this.gszCodePeriodiciteResFrm = tblMbuPer.vszMbuCodePeriodicite;
                this.gszLibellePeriodiciteResFrm = tblMbuPer.vszMbuLibellePeriodicite;
                this.gszMbuGuidResFrm = tblMbuPer.vszMbuGuid;

            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);

            // On failure the form stays open so the user can correct the choice.
            if (gbValider == true)
            {
                this.Close();
            }
        }
        /// <summary>
        /// Shared by the combos and the Valider button: Enter validates, Escape cancels.
        /// </summary>
        private void KeyDownOnListAndValider(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) { OnValidateFrm();  }
            if (e.KeyCode == Keys.Escape) { AbortAndCloseForm();  }
        }
        private void cmdValider_Click(object sender, EventArgs e)
        {
            OnValidateFrm();
        }
        private void cmdAnnuler_Click(object sender, EventArgs e)
        {
            AbortAndCloseForm();
        }

        private void cmdAnnuler_KeyDown(object sender, KeyEventArgs e)
        {
            // Cancels whenever the library key test returns true.
            if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e) == true)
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

        private void dbcCollaborateur_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void dbcPeriodicitePRIBEREL_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        /// <summary>
        /// Builds the category filter, resets gbValider and the product structures, then fills the
        /// given combo with products. The display field depends on the entry mode, and the value is
        /// always prdNoEnreg, so both activity combos share keys.
        /// </summary>
        private void loadDbComboActiviteCodeOrLibelleFrm(ref ClsForDataCombo clsForDataComboProdSelActArg, ref ComboBox dbcProduitSelActAffecterArg,
                                                    BillingDAO.ConstantsTypes.EnumCodeProduitSaisie enumCodeProduitSaisieArg)
        {
            CalneLia.BillingCore.ConstantsTypes.StruSelProdCat strSelProdCat = new CalneLia.BillingCore.ConstantsTypes.StruSelProdCat();
            strSelProdCat.Initialize();
            CopyDatasToStruSelProdCatFrm(ref strSelProdCat);
            gbValider = false;
            clsChoixProduit01Frm.clsStruTableProduit01Prd.RazStruTablesPrd();
            RazStructTables.RazStruTableCategorieFamille(clsChoixProduit01Frm.strCafPrd);

            // Uses ObjetConnection, which Load opens before the first call.
            clsForDataComboProdSelActArg.LoadDatas(ObjetConnection,
                                                   RenvQrySelectCtrl01.szQryCtrlProduitsWithStruSelProdCat(strSelProdCat, false, gviChoixLettreMissionFrm, gviChoixVerrouProduitFrm,
                                                                                                           gbWithProduitNullFrm, null, enumCodeProduitSaisieArg),
                                                   "Produits");
            clsForDataComboProdSelActArg.ConnectDbComboToDatas(dbcProduitSelActAffecterArg, RenvQrySelectCtrl01.szRenvFieldNameForSelectActivite(enumCodeProduitSaisieArg),
                                                               "prdNoEnreg");

        }
        /// <summary>
        /// 1 loads the code combo with the CodeLibelle display, 2 loads the label combo with the
        /// Libelle display; any other number does nothing.
        /// </summary>
        private void loadDbComboLibelleActiviteFrm(int lNoDbComboArg)
        {
            BillingDAO.ConstantsTypes.EnumCodeProduitSaisie enumCodeProduitSaisie = 0;
            switch (lNoDbComboArg)
            {
                case 1:
                    enumCodeProduitSaisie = BillingDAO.ConstantsTypes.EnumCodeProduitSaisie.CodeLibelle;
                    loadDbComboActiviteCodeOrLibelleFrm(ref clsForDataComboActiviteCode, ref dbcActiviteSelectCode, enumCodeProduitSaisie);

                    break;
                case 2:
                    enumCodeProduitSaisie = BillingDAO.ConstantsTypes.EnumCodeProduitSaisie.Libelle;
                    loadDbComboActiviteCodeOrLibelleFrm(ref clsForDataComboActiviteLibelle, ref dbcActiviteSelectLibelle, enumCodeProduitSaisie);
                    break;
            }
        }

        /// <summary>
        /// Copies the label combo's choice into the code combo, or rebuilds the code combo when the
        /// label combo has no value. The code flag is cleared meanwhile. Example: choosing product
        /// 42 in the label combo sets the code combo to 42, and its handler then finds the flag
        /// false and does nothing.
        /// </summary>
        private void AfterChangedValueOnDbComboLibelleFrm()
        {
            if (!gbLoadFormFrm && gbOnValidatedDbComboLibelle)
            {
                gbOnValidatedDbComboCode = false;

                string szContenuCombo = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcActiviteSelectLibelle);
                if (ClassesDAO.CopyLibrary.szNullVide(szContenuCombo) == "")
                {
                    loadDbComboLibelleActiviteFrm(1);
                }
                else
                {
                    this.dbcActiviteSelectCode.SelectedValue = this.dbcActiviteSelectLibelle.SelectedValue;
                }
                gbOnValidatedDbComboCode = true;
            }
        }

        /// <summary>
        /// Mirror of the label handler: copies the code combo's choice into the label combo, or
        /// rebuilds it when there is none, with the label flag cleared during the write.
        /// </summary>
        private void AfterChangedValueOnDbComboCodeFrm()
        {
            if (!gbLoadFormFrm && gbOnValidatedDbComboCode)
            {
                gbOnValidatedDbComboLibelle = false;

                string szContenuCombo = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcActiviteSelectCode);
                if (ClassesDAO.CopyLibrary.szNullVide(szContenuCombo) == "")
                {
                    loadDbComboLibelleActiviteFrm(2);
                }
                else
                {
                    this.dbcActiviteSelectLibelle.SelectedValue = this.dbcActiviteSelectCode.SelectedValue;
                }
                gbOnValidatedDbComboLibelle = true;
            }
        }

        /// <summary>
        /// Selection changes and Validated both route to the same sync method, so leaving the combo
        /// after typing also updates the other combo.
        /// </summary>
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

        /// <summary>
        /// Validated runs the same sync when focus leaves the code combo.
        /// </summary>
        private void dbcActiviteSelectCode_Validated(object sender, EventArgs e)
        {
            AfterChangedValueOnDbComboCodeFrm();

        }
    }
}
