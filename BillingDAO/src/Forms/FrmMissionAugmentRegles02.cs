/*
 * Edits a grid of fee rules for one entity in a maximized window, with actions to add or delete
 * lines, reload, export to Excel, print, check or uncheck every line and apply a fee increase.
 * Load reads the main filter, three boolean parameters, the user's rights and the entity's
 * accounting settings, then builds the grid and fills it. Almost every action builds a fresh
 * StruMissionBudget through TransfererDatasToStruMissionBudgetFrm, which copies the form's shared
 * state into it, and passes it by ref to a ClassesDAO helper. When the helper sets
 * bRechargerTableauPlanFact, the grid is reloaded. Three boolean fields mark grid loading, loss of
 * focus and row validation, and they keep the row and cell checks from running at the wrong
 * moment.
 */
using System;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes.Enums;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;
using BillingDAO.ConstantsTypes;
using BillingDAO.Missions;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Description résumée de FrmMissionAugmentRegles02.
    /// </summary>
    public partial class FrmMissionAugmentRegles02 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared context that is set once in the constructor and passed to every helper and
        /// structure this form creates.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        /// <summary>
        /// Supplies the generic grid handlers (dirty state, keys, cell leave, formatting, parsing),
        /// the button tooltips and SetCurrentRowAndCurrentCell, which is used to put the cursor
        /// back on a row that failed validation.
        /// </summary>
        private DataGridView01 DataGridView01 { get; set; }

        // Conteneurs de tableaux
        private StruFiltrePrcp01 gStrFiltrePrcp01;
        /// <summary>
        /// Public, and read during Load: its vlNoEnregEntiteFiltre selects the entity whose folder
        /// and fiscal year are looked up. Any value set from outside therefore has to be in place
        /// before the form is shown. It also goes to every helper as clsAugmentHonor01.
        /// </summary>
        public ClsAugmentHonor gClsAugmentHonorVpdFrm = new ClsAugmentHonor();
        /// <summary>
        /// Receives the analytic accounting flags computed in RensDonneesEntiteForComptaFrm and
        /// goes to every helper as clsDatasExeCpt01.
        /// </summary>
        private ClsDatasExeCpt01 gClsDatasExeCpt01 = new ClsDatasExeCpt01();
        /// <summary>
        /// Holds the rights copied by LoadCollaboAndDroitUtilisateurFrm. Until Load runs it keeps
        /// its default value.
        /// </summary>
        private StruDroitsCollPriberel gStrDroitsCollPriberel;

        /// <summary>
        /// True only while LoadGridReglesFrm refills the grid, so that rows validated during the
        /// refill are not tested.
        /// </summary>
        private bool gbLoadDataGridReglesFrm;
        /// <summary>
        /// Set true when the grid loses focus and false when it gets focus back. While it is true,
        /// RowValidating skips its test. Both handlers are attached only when the user has edit
        /// rights, so without those rights the field stays false.
        /// </summary>
        private bool gbLeaveDtgGridReglesFrm;
        /// <summary>
        /// True for the whole run of the RowValidating handler, so that CellValidated events raised
        /// during that run do no work.
        /// </summary>
        private bool gbRowValidatingDtgGridReglesFrm;

        // Grille Tableau
        private CustomDataGridView dtgGridRegles;

        // PARAMÈTRES DU PROGRAMME
        private bool gbFactActPrevActivationFrm;
        /// <summary>
        /// These values come from parameters read in Load, with the database closed after each
        /// read. They reach the helpers only through TransfererDatasToStruMissionBudgetFrm.
        /// </summary>
        private bool gbReglesACRABULIActivationFrm;
        private bool gbColumnCodeSectAnaVisibleFrm;

        // Initialisation des classes
        public FrmMissionAugmentRegles02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            // Built from the same context as the other helpers.
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(ArgumentsDAO, ClassesDAO);

            //
            // Requis pour la prise en charge du Concepteur Windows Forms
            //
            InitializeComponent();

            // The window icon comes from the shared resources rather than from the designer.
            Icon = EnumResources.copieTableSqlSvr;

            // All database reads wait for Load. The constructor only wires events, so creating the
            // form does not touch data.
            Load += FrmMissionAugmentRegles02_Load;

            #region menus

            // Only the colour menu item is wired here. The grid does not exist yet, so its
            // handlers are attached later in AddDataGridReglesFrm.
            mnuChoixDesCouleursToolStripMenuItem.Click += mnuChoixDesCouleursToolStripMenuItem_Click;

            #endregion

            #region Click fonctions boutons

            // Each side button gets a click action. All except the help button also get a hover
            // tooltip.
            cmdAddOneLineRegle.Click += cmdAddOneLineRegle_Click;
            cmdAddOneLineRegle.MouseHover += cmdAddOneLineRegle_MouseHover;
            cmdDelOneLineRegle.Click += cmdDelOneLineRegle_Click;
            cmdDelOneLineRegle.MouseHover += cmdDelOneLineRegle_MouseHover;
            cmdReafficherRegle.Click += cmdReafficherRegle_Click;
            cmdReafficherRegle.MouseHover += cmdReafficherRegle_MouseHover;
            cmdExportExcelRegle.Click += cmdExportExcelRegle_Click;
            cmdExportExcelRegle.MouseHover += cmdExportExcelRegle_MouseHover;
            cmdImprimerRegle.Click += cmdImprimerRegle_Click;
            cmdImprimerRegle.MouseHover += cmdImprimerRegle_MouseHover;
            cmdAideGridPlanFacturation.Click += cmdAideGridPlanFacturation_Click;

            // Check all, uncheck all, fix increase and manage lines work on the grid through the
            // same StruMissionBudget path as the buttons.
            mnuCocherToutesLesLignesToolStripMenuItem.Click += mnuCocherToutesLesLignesToolStripMenuItem_Click;
            MnuDecocherToutesLesLignesToolStripMenuItem.Click += mnuDecocherToutesLesLignesToolStripMenuItem_Click;
            MnuFixerAugmentationToolStripMenuItem.Click += mnuFixerAugmentationToolStripMenuItem_Click;
            MnuGererLesLignesToolStripMenuItem.Click += MnuGererLesLignesToolStripMenuItem_Click;
            mnuExportExcelToolStripMenuItem.Click += mnuExportExcelToolStripMenuItem_Click;
            mnuImprimerToolStripMenuItem.Click += mnuImprimerToolStripMenuItem_Click;
            // Closing goes through Form.Close, so the usual closing events and Dispose run.
            mnuFermerToolStripMenuItem.Click += mnuFermerToolStripMenuItem_Click;

            #endregion
        }

        //+++++++++++++++++++++
        private void TransfererDatasToStruMissionBudgetFrm(ref StruMissionBudget strMissionBudgetArg)
        {
            // The incoming value is replaced by a new, initialized structure. Anything the caller
            // stored in it is lost, and only the fields set below reach the helper.
            strMissionBudgetArg = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            strMissionBudgetArg.Initialize();
            strMissionBudgetArg.strArg = ArgumentsDAO.strArg;
            strMissionBudgetArg.strFiltrePrcp01 = gStrFiltrePrcp01;
            // Called after the filter is copied in, matching the order used in Load.
            strMissionBudgetArg.SetCodePaysAndDecimalesForMonnaie();
            // Before Load has loaded the rights, this copies a default value.
            strMissionBudgetArg.strDroitsCollPriberel = gStrDroitsCollPriberel;

            strMissionBudgetArg.bFactActPrevActivation = gbFactActPrevActivationFrm;
            strMissionBudgetArg.bReglesACRABULIActivation = gbReglesACRABULIActivationFrm;
            strMissionBudgetArg.bColumnCodeSectAnaVisible = gbColumnCodeSectAnaVisibleFrm;

            // Helpers work directly on the live grid through this reference. The reference is null
            // until AddDataGridReglesFrm has run.
            strMissionBudgetArg.grdDataGridRegles = dtgGridRegles;
            // The same instances are shared with each helper call, not copied, so changes a helper
            // makes to them persist in the form.
            strMissionBudgetArg.clsAugmentHonor01 = gClsAugmentHonorVpdFrm;
            strMissionBudgetArg.clsDatasExeCpt01 = gClsDatasExeCpt01;
        }

        //+++++++++++++++++++++
        private void RensDonneesEntiteForComptaFrm(ref StruMissionBudget strMissionBudgetArg)
        {
            // Scratch structure used only to receive the entity's folder, extra folder data and
            // fiscal year records for this lookup.
            StruGestionMissDossPriberel strGestionMissDossPriberel;
            BillingDAO.Tables.TableExercices clsTableExercices;
            BillingDAO.Tables.TableDossierCompteClient clsTableDossierCompteClient;
            BillingDAO.Tables.TableComptes clsTableComptes;

            clsTableExercices = new BillingDAO.Tables.TableExercices();
            clsTableDossierCompteClient = new BillingDAO.Tables.TableDossierCompteClient();
            clsTableComptes = new BillingDAO.Tables.TableComptes();

            strGestionMissDossPriberel = new StruGestionMissDossPriberel(ArgumentsDAO, ClassesDAO);
            strGestionMissDossPriberel.Initialize();

            // Opens the database without an error dialog and without ending the program on
            // failure. The connection stays open for the three lookups below and is closed at the
            // end of the method.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI,
                EnumAffDialogException.No, EnumEndPrgException.No);

            // The folder record and its extra-data record are both located by the entity number
            // held in gClsAugmentHonorVpdFrm.
            strGestionMissDossPriberel.strTablesMission.strDosEntite.vlDosNoEnreg = gClsAugmentHonorVpdFrm.vlNoEnregEntiteFiltre;
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(strMissionBudgetArg.strArg,
                strGestionMissDossPriberel.strTablesMission.strDosEntite);
            strGestionMissDossPriberel.strTablesMission.strDopEntite.vlDopNoEnregDos = gClsAugmentHonorVpdFrm.vlNoEnregEntiteFiltre;
            ClassesDAO.RechEnregTables.bRechEnregTableDossierSupplWithNoEnregDos(strMissionBudgetArg.strArg,
                strGestionMissDossPriberel.strTablesMission.strDopEntite);

            // Finds the fiscal year of the folder that contains the end date of the period derived
            // from the argument constants.
            ClassesDAO.RechEnregTables.bRechEnregTableExercicesWithOneDate(strMissionBudgetArg.strArg,
                ref clsTableExercices, strGestionMissDossPriberel.strTablesMission.strDosEntite,
                ClassesDAO.Library.vRenvDatePeriodeFinCoalaWithStruArgTrait(strMissionBudgetArg.strArg
                    .strArgConst));

            // 20090706 VB to C#
            gClsDatasExeCpt01.gbAffMessComptaAnalytiqueNonFrm =
                ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(
                    strGestionMissDossPriberel.strTablesMission.strDopEntite.viDopAffMessComptaAnalytiqueNon);
            // When no fiscal year was found (its record number comes back as 0 after lNullZero),
            // analytic accounting is off and no analytic section is required.
            if (ClassesDAO.CopyLibrary.lNullZero(clsTableExercices.vlExeNoEnreg) == 0)
            {
                gClsDatasExeCpt01.gbComptaAnalytiqueFrm = false;
                gClsDatasExeCpt01.gbSectionAnalytiqueObligatoireFrm = false;
            }
            else
            {
                // When a fiscal year was found, analytic accounting follows the year's own
                // setting.
                gClsDatasExeCpt01.gbComptaAnalytiqueFrm =
                    ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(clsTableExercices.viExeComptabilisationAnalytique);
                // A section is required only when the year's without-control setting is false. If
                // that setting converts to true, a line may be saved without a section.
                gClsDatasExeCpt01.gbSectionAnalytiqueObligatoireFrm =
                    !ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(clsTableExercices.viExeComptaAnaSansControle);
            }

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
            // Appends " - " plus the folder name to the title. Only Load calls this method, so the
            // name is added once.
            Text = Text + " - " + strGestionMissDossPriberel.strTablesMission.strDosEntite.vszDosNomDossier;
        }

        //+++++++++++++++++++++
        private void LoadGridReglesFrm(ref StruMissionBudget strMissionBudgetArg)
        {
            // Marks the grid as loading so that RowValidating, raised as rows are rebuilt, skips
            // its line test. The flag is cleared once the helper returns.
            gbLoadDataGridReglesFrm = true;
            ClassesDAO.Honoraires02.ChargerTableauGeneriqueForDossLettMissHonorReglesForForm(ref strMissionBudgetArg);
            gbLoadDataGridReglesFrm = false;
        }

        //+++++++++++++++++++++
        private void mnuChoixDesCouleursToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the colour choice dialog for the current user's identifier.
            var frmChoiceColorsGridFrm = new FrmChoiceColorsGrid01(ArgumentsDAO, ClassesDAO)
            {
                gszCodeCollaboFrm = ArgumentsDAO.strArg.GetUserIdCoalaFrm()
            };

            frmChoiceColorsGridFrm.ShowDialog();

            // The grid is rebuilt only when the dialog was confirmed, so that the new colours
            // show. A cancelled dialog leaves the grid as it is.
            if (frmChoiceColorsGridFrm.gbValiderFrm)
            {
                // This structure is replaced inside TransfererDatasToStruMissionBudgetFrm, so only
                // the form's fields matter here.
                var strMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);

                TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget);
                LoadGridReglesFrm(ref strMissionBudget);
            }
        }

        //+++++++++++++++++++++
        private void LoadCollaboAndDroitUtilisateurFrm(ref StruMissionBudget strMissionBudgetArg)
        {
            var strGestCollOnLoadForm = new StruGestCollOnLoadForm();

            // The helper fills the rights inside the structure passed by ref. They are then kept
            // in gStrDroitsCollPriberel because later structures are rebuilt from the form's
            // fields.
            ClassesDAO.BudgetsActivites00.LoadCollaboAndDroitUtilisateurForPriberel(ref strMissionBudgetArg.strArg,
                ref strMissionBudgetArg.strDroitsCollPriberel, ref strGestCollOnLoadForm, true);

            gStrDroitsCollPriberel = strMissionBudgetArg.strDroitsCollPriberel;
        }

        //+++++++++++++++++++++
        private void FrmMissionAugmentRegles02_Load(object sender, EventArgs e)
        {
            var strMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            strMissionBudget.Initialize();
            // The main filter is derived from the program arguments and kept so that every later
            // structure gets the same filter.
            strMissionBudget.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
            gStrFiltrePrcp01 = strMissionBudget.strFiltrePrcp01;
            strMissionBudget.SetCodePaysAndDecimalesForMonnaie();
            // The three parameters are read one by one, and each read closes the database
            // afterwards.
            gbFactActPrevActivationFrm =
                ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(EnumJalterioCodeParametre
                    .RefacturationActivitesNonPrevues, EnumCloseDatabase.Yes);
            gbReglesACRABULIActivationFrm =
                ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(EnumJalterioCodeParametre
                    .GestionAcomptesOnDatasBULI, EnumCloseDatabase.Yes);
            gbColumnCodeSectAnaVisibleFrm =
                ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(EnumJalterioCodeParametre
                    .PlanFactColumnCodeSectAnaVisible, EnumCloseDatabase.Yes);

            // Loading rights first fills gStrDroitsCollPriberel. AddDataGridReglesFrm then uses those
            // rights to decide whether editing handlers are attached.
            LoadCollaboAndDroitUtilisateurFrm(ref strMissionBudget);
            // Must run before the grid is filled, because it sets the accounting flags in
            // gClsDatasExeCpt01 that the helpers read.
            RensDonneesEntiteForComptaFrm(ref strMissionBudget);

            AddDataGridReglesFrm(ref strMissionBudget);

            // A fresh structure is built only now, when the grid exists and all shared fields have
            // been set, and the first fill is done with it.
            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget);
            LoadGridReglesFrm(ref strMissionBudget);
        }

        //*********************
        //** Onglet Honoraires
        //+++++++++++++++++++
        private void AddDataGridReglesFrm(ref StruMissionBudget strMissionBudgetArg)
        {
            // The grid is created in code, not by the designer. It ends up inside
            // panelDataGridRegles, which fills the space to the right of the 30-pixel button
            // strip.
            dtgGridRegles = new CustomDataGridView(ArgumentsDAO, ClassesDAO);
            Controls.Add(dtgGridRegles);
            panelDataGridRegles.Controls.Add(dtgGridRegles);

            dtgGridRegles.Dock = DockStyle.Fill;
            dtgGridRegles.Location = new System.Drawing.Point(2, 2);
            dtgGridRegles.Margin = new Padding(3);
            dtgGridRegles.Size = new System.Drawing.Size(700, 550);

            // These handlers are attached whatever the user's rights and only forward to the
            // generic DataGridView01 logic.
            dtgGridRegles.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;
            dtgGridRegles.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
            dtgGridRegles.CellLeave += dtgDataGridView_CellLeave;
            dtgGridRegles.CellFormatting += dtgDataGridView_CellFormatting;
            // Both CellFormatting handlers run in the order they were added: first the generic
            // number formatting, then the rule-specific formatting.
            dtgGridRegles.CellFormatting += dtgViewForDossLettMissRegles01_CellFormatting;
            dtgGridRegles.CellParsing += dtgDataGridView_CellParsing;

            // Editing handlers are attached only when the rights allow changes. Without them,
            // edits are never validated, clicks open no choice window, and rows are never tested.
            if (ClassesDAO.LettMiss01.bDroitModifDatasEltFacOrReglesOnLettMiss(ref strMissionBudgetArg))
            {
                dtgGridRegles.CellValidated += dtgViewForDossLettMissRegles01_CellValidated;
                dtgGridRegles.CellMouseClick += dtgViewForDossLettMissRegles01_CellMouseClick;
                dtgGridRegles.CellMouseDoubleClick += dtgViewForDossLettMissRegles01_CellMouseDoubleClick;
                dtgGridRegles.RowValidating += dtgViewForDossLettMissRegles01_RowValidating;
                dtgGridRegles.Leave += dtgViewForDossLettMissRegles01_Leave;
                dtgGridRegles.GotFocus += dtgViewForDossLettMissRegles01_GotFocus;
            }
        }

        //+++++++++++++++++++
        //20090616 VB to C#
        private void dtgViewForDossLettMissRegles01_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Forwards formatting to the shared rules formatter with the grid passed by ref.
            ClassesDAO.LettMiss07.dtgGridReglesLettMiss_CellFormatting(ref dtgGridRegles, sender, e);
        }


        //+++++++++++++++++++
        private void dtgViewForDossLettMissRegles01_GotFocus(object sender, EventArgs e)
        {
            // Getting focus back turns row validation on again.
            gbLeaveDtgGridReglesFrm = false;
        }

        //+++++++++++++++++++
        private void dtgViewForDossLettMissRegles01_Leave(object sender, EventArgs e)
        {
            // Leaving the grid turns row validation off, so moving to a button or menu does not
            // test the current row.
            gbLeaveDtgGridReglesFrm = true;
        }

        //+++++++++++++++++++
        private void RechargerTableauPlanFactMissionFrm(ref StruMissionBudget strMissionBudgetArg)
        {
            // Reloads only when the last helper asked for it through bRechargerTableauPlanFact.
            if (strMissionBudgetArg.bRechargerTableauPlanFact)
            {
                LoadGridReglesFrm(ref strMissionBudgetArg);
            }
        }

        //+++++++++++++++++++
        private void dtgViewForDossLettMissRegles01_RowValidating(object sender,
            DataGridViewCellCancelEventArgs args)
        {
            // Set before any work, so that CellValidated events raised while this handler moves
            // the current cell are ignored.
            gbRowValidatingDtgGridReglesFrm = true;

            // The row is tested only while the grid has focus and is not being loaded.
            if (!gbLeaveDtgGridReglesFrm & !gbLoadDataGridReglesFrm)
            {
                var strMissionBudgetArg = new StruMissionBudget(ArgumentsDAO, ClassesDAO);

                TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetArg);

                // Tests the row at args.RowIndex. The helper may request a reload and reports the
                // faulty column in lNoZoneInError.
                bool bvReturn = ClassesDAO.Honoraires02.bTesterOneLineForForPlanFactHonorReg(ref strMissionBudgetArg,
                    args.RowIndex, true);

                // Any reload the test requested happens before the decision to cancel.
                RechargerTableauPlanFactMissionFrm(ref strMissionBudgetArg);

                // The row change is cancelled only when the test failed and no reload was
                // requested. Example: a failed test with bRechargerTableauPlanFact false keeps the
                // user on the row.
                if (!bvReturn & !strMissionBudgetArg.bRechargerTableauPlanFact)
                {
                    args.Cancel = true;
                    // Puts the current cell on the failing row, at the column the helper flagged,
                    // so the user lands on the value to correct.
                    DataGridView01.SetCurrentRowAndCurrentCell(ref dtgGridRegles, args.RowIndex,
                        strMissionBudgetArg.lNoZoneInError, true);
                }
            }

            // Cleared again so that later cell validations are processed.
            gbRowValidatingDtgGridReglesFrm = false;
        }

        //+++++++++++++++++++
        private void dtgViewForDossLettMissRegles01_CellValidated(int lRowIndexArg, int lColumnIndexArg)
        {
            // Shared by the CellValidated handler and by the deferred click on the column with
            // index 11. It validates one cell through the helper and then reloads if the helper
            // asks.
            var strMissionBudgetArg = new StruMissionBudget(ArgumentsDAO, ClassesDAO);

            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetArg);
            ClassesDAO.Honoraires02.dtgViewForLettMissHonorReglesCellValidated01(ref strMissionBudgetArg, lRowIndexArg,
                lColumnIndexArg);

            RechargerTableauPlanFactMissionFrm(ref strMissionBudgetArg);
        }

        /// <summary>
        ///     Flag qui empêche l'exécution du code du "dtgViewForEncoursFactCellValidated01" pour éviter
        ///     le looping "CellValidated" et "RowValidating"
        /// </summary>
        //+++++++++++++++++++
        private void dtgViewForDossLettMissRegles01_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Skipped while RowValidating is running, so the two handlers do not call each other
            // in a loop.
            if (!gbRowValidatingDtgGridReglesFrm)
                    // Régression sur la dernière ligne (la toute dernière) qui passe 2 fois dans cette procédure
            {
                // The placeholder row for new entries is not validated, because it holds no saved
                // line yet.
                if (((CustomDataGridView)sender).Rows[e.RowIndex].IsNewRow)
                {
                    return;
                }

                dtgViewForDossLettMissRegles01_CellValidated(e.RowIndex, e.ColumnIndex);
            }
        }

        /// <summary>
        ///     CellMouseDoubleClick "dtgViewForDossLettMissRegles01 ->
        /// </summary>
        //+++++++++++++++++++
        private void appelFenetresChoixForDossLettMissRegles01Frm(int lRowIndexArg, int lColumnIndexArg)
        {
            // Opens the helper's choice windows for the given row and column. Double click, right
            // click and the "Gérer les lignes" menu all come here.
            var strMissionBudgetArg = new StruMissionBudget(ArgumentsDAO, ClassesDAO);

            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetArg);
            ClassesDAO.Honoraires02.AppelFenetresChoixForLettMissHonorRegles01(ref strMissionBudgetArg,
                lRowIndexArg, lColumnIndexArg);

            // On affiche les chiffres
            RechargerTableauPlanFactMissionFrm(ref strMissionBudgetArg);
        }

        //+++++++++++++++++++
        private void dtgViewForDossLettMissRegles01_CellMouseDoubleClick(object sender,
            DataGridViewCellMouseEventArgs e)
        {
            // Clicks on the column header, at row index -1, are ignored.
            if (e.RowIndex >= 0)
            {
                appelFenetresChoixForDossLettMissRegles01Frm(e.RowIndex, e.ColumnIndex);
            }
        }

        /// <summary>
        ///     Click sur la colonne en pourcentage
        ///     Les propretys du grid ne sont effectives que lorsque l'on sort de la colonne
        ///     Ce code corrige le problème
        /// </summary>
        //+++++++++++++++++++
        private void AfterClickOnColDossLettMissRegChkPourcentageNewFrm()
        {
            // Validates the cell that is current when the queued call finally runs.
            dtgViewForDossLettMissRegles01_CellValidated(dtgGridRegles.CurrentRow.Index,
                dtgGridRegles.CurrentCell.ColumnIndex);
        }

        /// <summary>
        ///     Click sur la colonne en pourcentage pour rendre la colonne sensible depuis la création d'une nouvelle ligne
        /// </summary>
        //+++++++++++++++++++
        private delegate void AfterClickOnColDossLettMissRegChkPourcentageNew();

        //+++++++++++++++++++
        private void dtgViewForDossLettMissRegles01_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks are ignored.
            if (e.RowIndex >= 0)
            {
                // A right click does the same as a double click.
                if (e.Button == MouseButtons.Right)
                {
                    appelFenetresChoixForDossLettMissRegles01Frm(e.RowIndex, e.ColumnIndex);
                }
                else
                {
                    //Le problème doit se traiter à ce niveau
                    if (e.ColumnIndex == 11)
                    {
                        // BeginInvoke queues the validation on the grid's message loop. It
                        // therefore runs only after this click has been fully handled, when the
                        // cell's new state is in place.
                        var dtgGrid = (CustomDataGridView)sender;
                        var afterClickOnColDossLettMissRegChkPourcentageNew =
                            new AfterClickOnColDossLettMissRegChkPourcentageNew(
                                AfterClickOnColDossLettMissRegChkPourcentageNewFrm);

                        dtgGrid.BeginInvoke(afterClickOnColDossLettMissRegChkPourcentageNew);
                    }
                }
            }
        }

        //*******************
        //** Boutons tableau

        //+++++++++++++++++++
        private void cmdAddOneLineRegle_Click(object sender, EventArgs e)
        {
            // Adding a line has no reload step. The helper works directly on the grid held in the
            // structure.
            var strMissionBudgetArg = new StruMissionBudget(ArgumentsDAO, ClassesDAO);

            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetArg);

            ClassesDAO.Honoraires02.bAddOneLineInDataGridHonorWithStruOneLineLettMissRegles(ref strMissionBudgetArg);

            // Focus moves to the grid only when it can take focus, so editing can start on the new
            // line.
            if (dtgGridRegles.CanFocus)
            {
                ActiveControl = dtgGridRegles;
            }
        }

        //+++++++++++++++++++
        private void cmdDelOneLineRegle_Click(object sender, EventArgs e)
        {
            var strMissionBudgetArg = new StruMissionBudget(ArgumentsDAO, ClassesDAO);

            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetArg);

            // The helper deletes the selected line and may ask for a reload, which follows right
            // after.
            ClassesDAO.Honoraires02.SuppressionLigForMissHonorWithStruOneLineLettMissRegles(ref strMissionBudgetArg);
            RechargerTableauPlanFactMissionFrm(ref strMissionBudgetArg);
        }

        //+++++++++++++++++++
        private void cmdAddOneLineRegle_MouseHover(object sender, EventArgs e)
        {
            // Tooltips for the add, delete and reload buttons come from DataGridView01. The export
            // and print tooltips are built in this form.
            DataGridView01.infoBulleAjouterUneLigneTableau(sender, e);
        }

        //+++++++++++++++++++
        private void cmdDelOneLineRegle_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e);
        }

        //+++++++++++++++++++
        private void cmdReafficherRegle_Click(object sender, EventArgs e)
        {
            // Unlike other actions, reloading always refills the grid and does not depend on
            // bRechargerTableauPlanFact.
            var strMissionBudgetArg = new StruMissionBudget(ArgumentsDAO, ClassesDAO);

            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetArg);
            LoadGridReglesFrm(ref strMissionBudgetArg);
        }

        //+++++++++++++++++++
        private void cmdReafficherRegle_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleReafficherLignesTableau(sender, e);
        }

        //+++++++++++++++++++
        private void ExportExcelRegleFrm()
        {
            // Both the export button and the export menu item run this method.
            var strMissionBudgetArg = new StruMissionBudget(ArgumentsDAO, ClassesDAO);

            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetArg);
            ClassesDAO.Honoraires02
                .LancerExportExcelElementFacturationAugmentHonorWithStruMissionBudget(ref strMissionBudgetArg);
        }

        //+++++++++++++++++++
        private void cmdExportExcelRegle_Click(object sender, EventArgs e)
        {
            ExportExcelRegleFrm();
        }

        //+++++++++++++++++++
        private void cmdExportExcelRegle_MouseHover(object sender, EventArgs e)
        {
            // A balloon tooltip is created on each hover and appears after 150 ms.
            var toolTip01 = new ToolTip
            {
                IsBalloon = true,
                ToolTipTitle = "Exporter vers Excel",
                AutomaticDelay = 150
            };

            toolTip01.SetToolTip((Control)sender,
                "Exporter vers Excel le plan de facturation des missions");
        }

        //+++++++++++++++++++
        private void ImprimerRegleFrm()
        {
            var strMissionBudgetArg = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            // Printing also needs an initialized folder-management structure, which is passed by
            // ref to the print helper.
            var strGestionMissDossPriberel = new StruGestionMissDossPriberel(ArgumentsDAO, ClassesDAO);
            strGestionMissDossPriberel.Initialize();

            // Dossier en cours
            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetArg);

            // Prints the billing plan built from the current form state.
            ClassesDAO.PlanFacturation01.LancerEditerPlanFacturationWithStruMissionBudget(ref strMissionBudgetArg,
                ref strGestionMissDossPriberel, true);
        }

        //+++++++++++++++++++
        private void cmdImprimerRegle_Click(object sender, EventArgs e)
        {
            ImprimerRegleFrm();
        }

        //+++++++++++++++++++
        private void cmdImprimerRegle_MouseHover(object sender, EventArgs e)
        {
            var toolTip01 = new ToolTip
            {
                IsBalloon = true,
                ToolTipTitle = "Imprimer",
                AutomaticDelay = 150
            };

            toolTip01.SetToolTip((Control)sender,
                "Imprimer le plan de facturation des missions");
        }

        //+++++++++++++++++++
        private void cmdAideGridPlanFacturation_Click(object sender, EventArgs e)
        {
            // Shows the billing plan grid help.
            ClassesDAO.ModelesBudgets01.cmdAideGridPlanFacturationAff(true, true);
        }

        #region Menu contextuel

        //+++++++++++++++++++
        private void AugmentHonorCocherDecocherToutesLignesFrm(bool bCocherArg)
        {
            // Checks every line when true and unchecks every line when false, through a single
            // helper.
            var strMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);

            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget);
            ClassesDAO.LettMiss07.AugmentHonorCocherDecocherToutesLignes(ref strMissionBudget, bCocherArg);
        }

        //+++++++++++++++++++
        private void mnuCocherToutesLesLignesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AugmentHonorCocherDecocherToutesLignesFrm(true);
        }

        //+++++++++++++++++++
        private void mnuDecocherToutesLesLignesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AugmentHonorCocherDecocherToutesLignesFrm(false);
        }

        //+++++++++++++++++++
        private void MnuGererLesLignesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Does nothing when there is no current row. Otherwise it opens the choice windows for
            // the current cell, just as a double click would.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(dtgGridRegles.CurrentRow))
            {
                appelFenetresChoixForDossLettMissRegles01Frm(dtgGridRegles.CurrentRow.Index,
                    dtgGridRegles.CurrentCell.ColumnIndex);
            }
        }

        //+++++++++++++++++++
        private void mnuFixerAugmentationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var strMissionBudgetArg = new StruMissionBudget(ArgumentsDAO, ClassesDAO);

            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetArg);
            // Hands the increase step to the helper and does not reload the grid afterwards.
            ClassesDAO.Honoraires02.BeforeAppliquerTauxAugmentationPriberelHonorReglesLettMiss(ref strMissionBudgetArg);
        }

        #endregion

        #region Menu "Fichier"

        //+++++++++++++++++++
        private void mnuExportExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same action as the export button.
            ExportExcelRegleFrm();
        }

        //+++++++++++++++++++
        private void mnuImprimerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same action as the print button.
            ImprimerRegleFrm();
        }

        //+++++++++++++++++++
        private void mnuFermerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        //*********************
        //** Fonctions génériques grid et scroll
        //*********************

        //+++++++++++++++
        private void dtgGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // The generic grid handlers below only forward their events to DataGridView01.
            DataGridView01.dtgGrid_CurrentCellDirtyStateChanged(sender, e);
        }

        /// <summary>
        ///     Traite le 'KeyDown' des grid
        /// </summary>
        //+++++++++++++++
        private void dtgDataGridView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Key handling for the grid is delegated before the grid processes the key.
            DataGridView01.dtgDataGridView_PreviewKeyDown(sender, e);
        }

        //+++++++++++++++
        private void dtgDataGridView_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellLeave(sender, e);
        }

        /// <summary>
        ///     Gère la mise en forme de l'affichage des colonnes numériques
        /// </summary>
        //+++++++++++++++
        private void dtgDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Numeric display formatting runs before the rule-specific formatting attached after
            // it.
            DataGridView01.dtgDataGridView_CellFormatting(sender, e);
        }

        //+++++++++++++++
        private void dtgDataGridView_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            // Turns typed text back into cell values using the shared parsing rules.
            DataGridView01.dtgDataGridView_CellParsing(sender, e);
        }
    }
}
