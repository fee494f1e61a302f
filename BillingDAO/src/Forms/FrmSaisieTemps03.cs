/*
 * Shows a single editable grid of frais et débours lines for one collaborator over one month
 * range, with a column of six buttons beside it. On Load it opens the database, reads the
 * collaborator by code and then that collaborator's dossier, closes the base, creates the grid and
 * fills it. Every later grid event, key or button follows the same path. It rebuilds a
 * StruPlannCollPriberel from the form's public fields with TransfDatasToStruPlannCollPriberelFrm
 * and a StruGestionSaisieTemps from strRenvStruGestionSaisieTempsNodeSelected, then hands both to
 * a ClassesDAO routine with the FraisDebours category. Shared boolean flags act as guards, so
 * events raised while loading or while another handler is busy are ignored.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.Sql;
using Microsoft.VisualBasic;
using BillingDAO.Tables;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using CalneLia.BillingCore.ConstantsTypes;
using EventArgs = System.EventArgs;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Keeps no row data of its own: caller-set public fields hold the settings, private flags hold
    /// the guard state, and the grid content is handled only through the SaisieTemps02 and
    /// ElementsFacturation02 calls.
    /// </summary>
    public class FrmSaisieTemps03 : Form
    {
        /// <summary>
        /// The grid the form displays; each StruPlannCollPriberel built by
        /// TransfDatasToStruPlannCollPriberelFrm points strSaisieTemps.grdDataGridTP at this
        /// instance, and the DataGridView01 helpers receive it by ref.
        /// </summary>
        private CustomDataGridView dtgGridTP;
        private CustomDataGridView dtgGridFD;

        /// <summary>
        /// Passed to every structure and helper the form builds; its strArg is copied into each
        /// StruPlannCollPriberel on every event.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private DataGridView01 DataGridView01 { get; set; }

        public FrmSaisieTemps03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            // Must exist before any grid event fires, since the painting, formatting, parsing,
            // cursor-key, dirty-state and tooltip handlers all forward to it.
            DataGridView01 = new DataGridView01(ArgumentsDAO, ClassesDAO);

            // Must run before the subscriptions below because it creates the buttons; subscribing
            // first would dereference null fields.
            InitializeComponent();

            Icon = EnumResources.copieTableSqlSvr;
            // Receives keys typed inside the grid only because Load sets KeyPreview to true.
            KeyDown += FrmSaisieTemps01_KeyDown;

            // The grid and its data are created on Load, not here, so the public fields can still
            // be set between construction and showing.
            Load += FrmSaisieTemps03_Load;

            cmdAddOneLineSaisieTemps.Click += cmdAddOneLineSaisieTemps_Click;
            cmdAddOneLineSaisieTemps.MouseHover += cmdAddOneLIneSaisieTemps_MouseHover;


            cmdDelOneLineSaisieTemps.Click += cmdDelOneLineSaisieTemps_Click;
            cmdDelOneLineSaisieTemps.MouseHover += cmdDelOneLineSaisieTemps_MouseHover;


            cmdReafficherSaisieTemps.Click += cmdReafficherSaisieTemps_Click;
            cmdReafficherSaisieTemps.MouseHover += cmdReafficherSaisieTemps_MouseHover;


            // Only the click is wired here; this button's hover handler is attached at the end of
            // Load.
            cmdVoirCompteClient.Click += cmdVoirCompteClient_Click;



            cmdExportExcelSaisieTemps.Click += cmdExportExcelSaisieTemps_Click;
            cmdExportExcelSaisieTemps.MouseHover += cmdExportExcelSaisieTemps_MouseHover;

            cmdImprimerSaisieTemps.Click += cmdImprimerSaisieTemps_Click;
            cmdImprimerSaisieTemps.MouseHover += cmdImprimerSaisieTemps_MouseHover;

            cmdVoirCompteClient.Image = EnumResources.Paye2Bis;
            cmdImprimerSaisieTemps.Image = EnumResources.imprimante;
            cmdExportExcelSaisieTemps.Image = EnumResources.ExcelSmall;
            cmdReafficherSaisieTemps.Image = EnumResources.ReinialiserCalendar;
            cmdDelOneLineSaisieTemps.Image = EnumResources.Supprimer;
            cmdAddOneLineSaisieTemps.Image = EnumResources.Ajouter;
        }
        /// <summary>
        /// Filled in Load: its code comes from gszCodeCollaboVpdFrm, the rest from the collaborator
        /// lookup, and its vlColNoEnregDos then keys the dossier lookup into gStrDos.
        /// </summary>
        TableCollaborateurs gStrCol = new TableCollaborateurs();
        /// <summary>
        /// Looked up in Load by the dossier number read from gStrCol; both records are passed on
        /// unchanged in every StruGestionSaisieTemps.
        /// </summary>
        TableDossiers gStrDos = new TableDossiers();

        public bool gbDroitsLectureSeuleFrm = false;
        /// <summary>
        /// False until AddDataGridTPFrm has returned in Load; RowEnter and the three key actions
        /// require it true, so rows created while the grid is being built trigger nothing.
        /// </summary>
        bool gbTestZonesRgltFrm;
        bool gbLoadTreeViewFrm;

        StruDroitsCollPriberel gStrDroitsCollPriberel;
        /// <summary>
        /// Holds the filter built by RensStruFiltrePrcp01 in Load; it keeps its default value until
        /// then.
        /// </summary>
        StruFiltrePrcp01 gStrFiltrePrcp01;

        bool gbLoadDbComboCommentFacturationFrm;
        bool gbDbComboCommentFactuSelectedValueChangedFrm;



        /// <summary>
        /// Set when focus leaves the grid and cleared on GotFocus; while set, RowValidating and the
        /// key actions return at once, because Leave has already checked the current line.
        /// </summary>
        bool gbLeaveDtgGridSaisieTempsFrm;
        /// <summary>
        /// True only while LoadGridSaisieTempsFrm runs; every grid handler tests it so that rows
        /// added while filling the grid cause no validation or line creation.
        /// </summary>
        bool gbLoadDtgGridSaisieTempsFrm;
        /// <summary>
        /// This flag and the three below are each set at the start of their own handler and cleared
        /// at its end, so events raised from inside the SaisieTemps02 call, such as a moved current
        /// cell, return at once.
        /// </summary>
        bool gbRowValidatingDtgGridSaisieTempsFrm;
        bool gbRowEnterDtgGridSaisieTempsFrm;
        bool gbCellValidatedDtgGridSaisieTempsFrm;
        bool gbCellValidatingDtgGridSaisieTempsFrm;


        /// <summary>
        /// Load reads the collaborator code and both month dates, so they have to be set before the
        /// window is shown. These fields are read again on every grid event through
        /// TransfDatasToStruPlannCollPriberelFrm, so a later change takes effect on the next event.
        /// </summary>
        public string gszCodeCollaboVpdFrm;
        /// <summary>
        /// Nullable; when the end date is null, TransfDatasToStruPlannCollPriberelFrm still copies
        /// both dates but does not assign vlYearBua itself.
        /// </summary>
        public DateTime? gvDateFinMoisSelectionneFrm = null;
        public DateTime? gvDateDebutMoisSelectionneFrm = null;
        /// <summary>
        /// This flag and the ones down to gbMoisTempsVerrouilleFrm are read only by
        /// TransfDatasToStruPlannCollPriberelFrm, which copies each unchanged into strSaisieTemps
        /// on every event; they act as switches for the shared routines.
        /// </summary>
        public bool gbSaisieAssisteeSaisieTempsFrm;
        public bool gbSaisieColonneCodeActiviteSaisieTempsFrm;
        public bool gbSaisieColonneCodeActiviteFraisDeboursFrm;
        public bool gbSaisieLibelleLibreSaisieFDFrm;
        public bool gbTesterSaisieColonneActiviteNonPrevueSaisieTempsFrm;
        public bool gbSaisieForfaitActiviteFrm;
        public bool gbFactActPrevActivationFrm;
        public bool gbStockageJustificatifFMInBddSqlFrm;
        public bool gbReglesACRABULIActivationFrm;
        public bool gbAfficherCalendCollOnYearFrm;
        public bool gbMoisTempsVerrouilleFrm;

        /// <summary>
        /// InitializeComponent never assigns it, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Fills the client area to the right of the 30-pixel button panel; AddDataGridTPFrm docks
        /// the grid inside it.
        /// </summary>
        internal Panel panelDataGridSaisieTemps;
        internal Panel panelButtonDatasSaisieTemps;
        internal Button cmdVoirCompteClient;
        internal Button cmdImprimerSaisieTemps;
        internal Button cmdExportExcelSaisieTemps;
        internal Button cmdReafficherSaisieTemps;
        internal Button cmdDelOneLineSaisieTemps;
        internal Button cmdAddOneLineSaisieTemps;



        //=============================================================
        #region Fenêtre de niveau collaborateurs : affichage des juluns en FD
        //=============================================================
        private StruGestionSaisieTemps strRenvStruGestionSaisieTempsNodeSelected()
        {
            // Returns a new descriptor on each call, built from the current gStrCol, gStrDos and
            // month range; it always sets a collaborator node that exists and an empty
            // justification path, so the shared routines treat the form as one selected
            // collaborator.
            StruGestionSaisieTemps strGestionSaisieTempsResult = new StruGestionSaisieTemps();

            strGestionSaisieTempsResult.strCol = gStrCol;
            strGestionSaisieTempsResult.strDos = gStrDos;
            strGestionSaisieTempsResult.vDateDebut = gvDateDebutMoisSelectionneFrm;
            strGestionSaisieTempsResult.vDateFin = gvDateFinMoisSelectionneFrm;
            strGestionSaisieTempsResult.bNoeudCollabo = true;
            strGestionSaisieTempsResult.bNoeudExists = true;
            strGestionSaisieTempsResult.szPathDocJustifsOneCollabo = "";

            return strGestionSaisieTempsResult;
        }

        /// <summary>
        /// Assigns a new, initialised structure to the ref argument, so whatever the caller passed
        /// in is replaced; every value comes from ArgumentsDAO and the form's fields as they stand
        /// at the moment of the call.
        /// </summary>
        private void TransfDatasToStruPlannCollPriberelFrm(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberelArg.Initialize();
            strPlannCollPriberelArg.strArg = ArgumentsDAO.strArg;
            strPlannCollPriberelArg.strFiltrePrcp01 = gStrFiltrePrcp01;
            // Reads from strArg, so it must stay after the line above that assigns strArg.
            strPlannCollPriberelArg.vszCodeApplicationForTba = strPlannCollPriberelArg.strArg.GetCodeApplicationTbaFrm();

            strPlannCollPriberelArg.vDateDebutBua = gvDateDebutMoisSelectionneFrm;
            strPlannCollPriberelArg.vDateFinBua = gvDateFinMoisSelectionneFrm;
            // The year is taken from the end date, not the start date, and only when
            // CopyLibrary.bTesteIsNull says the end date is set; otherwise vlYearBua is left as
            // Initialize left it.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(gvDateFinMoisSelectionneFrm))
                strPlannCollPriberelArg.vlYearBua = ClassesDAO.CopyLibrary.lAnneeDate(gvDateFinMoisSelectionneFrm);
            strPlannCollPriberelArg.szCodeCollaboBua = gszCodeCollaboVpdFrm;

            strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP = dtgGridTP;
            // Fixed to FraisDeboursComplet, so every shared routine handles this grid with that
            // layout whatever event led to the call.
            strPlannCollPriberelArg.strSaisieTemps.enumGridSaisieTemps = EnumGridSaisieTemps.FraisDeboursComplet;

            //Zones gérées par CheckNoteTPSaisieTemps_CheckedChanged
            strPlannCollPriberelArg.strSaisieTemps.bSaisieColonneCodeActiviteSaisieTemps = gbSaisieColonneCodeActiviteSaisieTempsFrm;
            // Copied as they stand on each call, so a change to the public field affects the next
            // event without reloading the grid.
            strPlannCollPriberelArg.strSaisieTemps.bSaisieColonneCodeActiviteFraisDebours = gbSaisieColonneCodeActiviteFraisDeboursFrm;
            strPlannCollPriberelArg.strSaisieTemps.bSaisieLibelleLibreSaisieFD = gbSaisieLibelleLibreSaisieFDFrm;

            strPlannCollPriberelArg.strSaisieTemps.bTesterSaisieColonneActiviteNonPrevueSaisieTemps =
                gbTesterSaisieColonneActiviteNonPrevueSaisieTempsFrm;

            //Zones gérées par CheckNotecboSaisieAssisterSaisieTemps2_CheckedChanged
            strPlannCollPriberelArg.strSaisieTemps.bSaisieAssisteeSaisieTemps = gbSaisieAssisteeSaisieTempsFrm;

            //Zones gérées par CheckNoteImprimerSaisieForfait_CheckedChanged
            strPlannCollPriberelArg.strSaisieTemps.bSaisieForfaitActivite = gbSaisieForfaitActiviteFrm;

            strPlannCollPriberelArg.strSaisieTemps.bFactActPrevActivation = gbFactActPrevActivationFrm;

            strPlannCollPriberelArg.strSaisieTemps.bStockageJustificatifFMInBddSql = gbStockageJustificatifFMInBddSqlFrm;

            strPlannCollPriberelArg.strSaisieTemps.bReglesACRABULIActivation = gbReglesACRABULIActivationFrm;

            // The last two settings are copied under the same names as the form fields.
            strPlannCollPriberelArg.strSaisieTemps.bAfficherCalendCollOnYearFrm = gbAfficherCalendCollOnYearFrm;
            strPlannCollPriberelArg.strSaisieTemps.bMoisTempsVerrouilleFrm = gbMoisTempsVerrouilleFrm;
        }

        /// <summary>
        /// Both structures are passed by ref, so the loader may change them and the caller sees the
        /// result.
        /// </summary>
        private void LoadGridSaisieTempsFrm(ref StruPlannCollPriberel strPlannCollPriberelArg,
                    ref StruGestionSaisieTemps strGestionSaisieTempsArg)
        {
            //Sert à ignorer les événements relatifs à l'user CONTROL
            gbLoadDtgGridSaisieTempsFrm = true;

            // While this runs, gbLoadDtgGridSaisieTempsFrm is true and all grid handlers ignore
            // the rows and cells the load creates.
            ClassesDAO.SaisieTemps02.ChargerTableauGeneriqueForSaisieTempsForForm(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg);

            gbLoadDtgGridSaisieTempsFrm = false;
        }
        #endregion

        #region LOAD & PREVIEWKEY
        //=========================================================================
        //Répertorier touches spéciales pour tous contrôles de la fenêtre
        //=========================================================================
        private void FrmSaisieTemps01_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys.Add is the numeric keypad plus. In each branch DataGridView01 first decides
            // whether the action applies to the current cell; only then does the action run and
            // the key count as handled, so other keys reach the grid normally.
            if (e.KeyCode == Keys.Add)
            {
                // The '+' key was pressed, copy the same value
                if (DataGridView01.bActionCopyCellWithPrecedentRowDataGridViewPlusPossible(ref dtgGridTP))
                {
                    dtgViewForSaisieTemps_TouchePlus();
                    // Handled is set only after the action ran, so the key does not also reach the
                    // grid's own handling.
                    e.Handled = true;
                    //Validation de la valeur en cours
                    dtgGridTP.EndEdit();
                }
            }
            else if (e.KeyCode == Keys.Return)
            {
                // Touche Enter
                if (DataGridView01.bActionToucheEnterWithOnRowDataGridViewPossible(ref dtgGridTP))
                {
                    dtgViewForSaisieTemps_ToucheEnter();
                    e.Handled = true;
                    // EndEdit commits the value the action left in the cell, so it is validated at
                    // once rather than on the next move.
                    dtgGridTP.EndEdit();
                }
            }
            else if (e.KeyCode == Keys.Right)
            {
                // Touche Right
                if (DataGridView01.bActionToucheRightWithOnRowDataGridViewPossible(ref dtgGridTP))
                {
                    // The right arrow is also routed through the grid's PreviewKeyDown handler,
                    // which DataGridView01 handles.
                    dtgViewForSaisieTemps_ToucheRight();
                    e.Handled = true;
                    dtgGridTP.EndEdit();
                }
            }
        }


        //===================================================================
        // Création Fenêtre
        //===================================================================
        private void FrmSaisieTemps03_Load(object sender, EventArgs e)
        {
            // Used first for the filter and the database calls below;
            // TransfDatasToStruPlannCollPriberelFrm then replaces it before the grid load.
            StruPlannCollPriberel strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            // All guards start cleared, so the first user events after loading are processed.
            gbLeaveDtgGridSaisieTempsFrm = false;
            gbLoadDtgGridSaisieTempsFrm = false;
            gbRowValidatingDtgGridSaisieTempsFrm = false;
            gbRowEnterDtgGridSaisieTempsFrm = false;
            gbCellValidatedDtgGridSaisieTempsFrm = false;
            gbCellValidatingDtgGridSaisieTempsFrm = false;

            //Ce qui est en jaune est important pour la gestion des touches spéciales
            KeyPreview = true;

            // Initialize must run before RensStruFiltrePrcp01 and the application-code read below.
            strPlannCollPriberelArg.Initialize();
            strPlannCollPriberelArg.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
            strPlannCollPriberelArg.vszCodeApplicationForTba = strPlannCollPriberelArg.strArg.GetCodeApplicationTbaFrm();
            // Kept on the form because TransfDatasToStruPlannCollPriberelFrm rebuilds
            // strPlannCollPriberelArg from scratch on every event and reads the filter back from this
            // field.
            this.gStrFiltrePrcp01 = strPlannCollPriberelArg.strFiltrePrcp01;

            // Held false while the grid is created, so RowEnter, which needs it true, ignores rows
            // added during creation.
            gbTestZonesRgltFrm = false;

            // The grid is created here, not in the constructor, so dtgGridTP is null until Load
            // runs. TransfDatasToStruPlannCollPriberelFrm copies this reference, so it must only be
            // called after this line.
            AddDataGridTPFrm();

            gbTestZonesRgltFrm = true;

            // The base is opened only around the two lookups and closed through strTbaSql right
            // after them; the grid load below runs after this close.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

            //Renvoyer infos Collaborateur
            gStrCol.vszColCodeCollabo = gszCodeCollaboVpdFrm;
            ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strPlannCollPriberelArg.strArg, gStrCol);

            // Depends on the collaborator lookup above, which fills vlColNoEnregDos, so the two
            // lookups must stay in this order.
            gStrDos.vlDosNoEnreg = gStrCol.vlColNoEnregDos;
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(strPlannCollPriberelArg.strArg, gStrDos);

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);

            //Mise à jour de la structure avec les VARIABLES PUBLIQUES pouvant avoir été modifiées au niveau des zones de paramétrages
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);

            //Sert pour partager les méthodes
            StruGestionSaisieTemps strGestionSaisieTempsNodeSelectedInLF = new StruGestionSaisieTemps();

            // Built after the lookups so it carries the filled gStrCol and gStrDos.
            strGestionSaisieTempsNodeSelectedInLF = strRenvStruGestionSaisieTempsNodeSelected();


            // Fills the grid under the load guard; gbTestZonesRgltFrm is already true, so RowEnter
            // works for rows entered afterwards.
            LoadGridSaisieTempsFrm(ref strPlannCollPriberelArg, ref strGestionSaisieTempsNodeSelectedInLF);

            // Replaces the title set in InitializeComponent; Strings.Space(1) adds one space on
            // each side of the dash.
            Text = "Sage Gestion Cabinet Experts" + Strings.Space(1) + "-" + Strings.Space(1) + "Saisie décentralisée des frais et débours";
            // Attached here rather than in the constructor, unlike the hover handlers of the other
            // buttons.
            cmdVoirCompteClient.MouseHover += cmdVoirCompteClientSaisieTemps_MouseHover;
        }

        #endregion


        //===================================================================
        // Gestion dgtGridTPFrm
        //===================================================================
        private void AddDataGridTPFrm()
        {
            // Only Load calls this; each call creates a new grid with its own set of handlers.
            dtgGridTP = new CustomDataGridView(ArgumentsDAO, ClassesDAO);
            Controls.Add(dtgGridTP);
            // A control has one parent, so adding it to the panel moves it out of the form's
            // Controls; it ends up inside panelDataGridSaisieTemps.
            this.panelDataGridSaisieTemps.Controls.Add(dtgGridTP);

            // With Fill docking, the panel's layout sizes and places the grid, overriding the
            // Location and Size set below.
            dtgGridTP.Dock = DockStyle.Fill;
            dtgGridTP.Location = new Point(2, 2);
            dtgGridTP.Margin = new Padding(3, 3, 3, 3);
            dtgGridTP.Size = new Size(700, 550);

            // Cela permet de déclencher le CellValueChanged dès lors que l'on saisit une valeur dans la cellule
            dtgGridTP.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;

            // Afin de gérer les touches du clavier "_KeyDown" ci-dessus ne suffit pas il faut aussi gérer les touches de curseurs avec PreviewKeyDowm 
            dtgGridTP.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;

            // Pour forcer les calculs CellLeave doit être utilisé
            dtgGridTP.CellLeave += dtgDataGridView_CellLeave;

            // Déclencheur pour formatage automatique à l'affichage.
            dtgGridTP.CellFormatting += dtgDataGridView_CellFormatting;
            // Both CellFormatting handlers run in subscription order: the shared formatting first,
            // then the tooltip copy.
            dtgGridTP.CellFormatting += dtgViewGridSaisieTPAndFD_CellFormatting;

            // Déclencheur pour formatage automatique à la saisie.
            dtgGridTP.CellParsing += dtgDataGridView_CellParsing;

            // Gestion des évenements
            dtgGridTP.CellValidated += dtgViewForSaisieTemps_CellValidated;
            // CellValidating and CellValidated each test the other's flag, so neither runs while
            // the other is active.
            dtgGridTP.CellValidating += dtgViewForSaisieTemps_CellValidating;
            dtgGridTP.CellMouseClick += dtgViewForSaisieTemps_CellMouseClick;
            dtgGridTP.CellClick += dtgViewForSaisieTemps_CellClick;
            dtgGridTP.CellMouseDoubleClick += dtgViewForSaisieTemps_CellMouseDoubleClick;
            dtgGridTP.RowValidating += dtgViewForSaisieTemps_RowValidating;
            dtgGridTP.RowEnter += dtgViewForSaisieTemps_RowEnter;

            // Leave checks the current line; GotFocus clears the guard that Leave sets.
            dtgGridTP.Leave += dtgViewForSaisieTemps_Leave;
            dtgGridTP.GotFocus += dtgViewForSaisieTemps_GotFocus;

            // Painting is handled only by DataGridView01.
            dtgGridTP.CellPainting += dtgDataGridView_CellPainting;

        }

        private void dtgDataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Forwards unchanged; the form adds nothing to cell painting.
            DataGridView01.dtgDataGridView_CellPainting(sender, e);
        }

        /// <summary>
        /// For the six listed columns, copies the column tooltip onto each cell as it is formatted,
        /// so hovering any cell shows the column hint; TypeDebours, CategoriePoste and all other
        /// columns keep their cell tooltip as it is.
        /// </summary>
        private void dtgViewGridSaisieTPAndFD_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Shadows the field; it is the grid that raised the event.
            CustomDataGridView dtgGridTP = (CustomDataGridView)sender;

            // Header cells come with RowIndex -1, which would make Rows[e.RowIndex] throw.
            if (e.RowIndex < 0)
                return;

            switch (e.ColumnIndex)
            {
                case (int)EnumColumnSaisieTemps.ComputerUser:
                    dtgGridTP.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgGridTP.Columns[e.ColumnIndex].ToolTipText;
                    break;
                case (int)EnumColumnSaisieTemps.CollNom:
                    dtgGridTP.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgGridTP.Columns[e.ColumnIndex].ToolTipText;
                    break;
                case (int)EnumColumnSaisieTemps.FmStockageFic:
                    dtgGridTP.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgGridTP.Columns[e.ColumnIndex].ToolTipText;
                    break;
                case (int)EnumColumnSaisieTemps.JustificatifNomFic:
                    dtgGridTP.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgGridTP.Columns[e.ColumnIndex].ToolTipText;
                    break;
                case (int)EnumColumnSaisieTemps.Libelle:
                    dtgGridTP.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgGridTP.Columns[e.ColumnIndex].ToolTipText;
                    break;
                case (int)EnumColumnSaisieTemps.FmTexteCommentaire:
                    dtgGridTP.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgGridTP.Columns[e.ColumnIndex].ToolTipText;
                    break;
                case (int)EnumColumnSaisieTemps.TypeDebours:
                case (int)EnumColumnSaisieTemps.CategoriePoste:
                    break;
            }
        }

        /// <summary>
        /// Header clicks, row -1, are ignored; among data cells only the FmTexteCommentaire column
        /// opens the comment change through SaisieTemps02.
        /// </summary>
        private void dtgViewForSaisieTemps_CellClick(Object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                StruPlannCollPriberel strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
                StruGestionSaisieTemps strGestionSaisieTempsArg = strRenvStruGestionSaisieTempsNodeSelected();

                TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);

                if (e.ColumnIndex == (int)EnumColumnSaisieTemps.FmTexteCommentaire)
                    ClassesDAO.SaisieTemps02.AppelModificationCommentaireForSaisieTemps(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, EnumCategForLigFactSaisTps.FraisDebours, e.RowIndex, e.ColumnIndex);
            }
        }

        /// <summary>
        /// Re-enables RowValidating and the key actions once the grid has focus again.
        /// </summary>
        private void dtgViewForSaisieTemps_GotFocus(object sender, EventArgs e)
        {
            gbLeaveDtgGridSaisieTempsFrm = false;
        }

        /// <summary>
        /// The bool returned by bTesterOneLineForForSaisieTemps is not used here, so the check
        /// cannot keep focus on the row. With no rows it does nothing, and the row checked is
        /// CurrentRow, not a passed index.
        /// </summary>
        private void EnregCurrentLineOnDtgGridTPFrm(bool bDialogMessArg,
                                            EnumSetColumnSaisieTemps enumSetColumnSaisieTempsArg)
        {
            if (dtgGridTP.Rows.Count > 0)
            {
                StruPlannCollPriberel strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
                StruGestionSaisieTemps strGestionSaisieTempsArg = strRenvStruGestionSaisieTempsNodeSelected();

                TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);

                ClassesDAO.SaisieTemps02.bTesterOneLineForForSaisieTemps(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg,
                    dtgGridTP.CurrentRow.Index, bDialogMessArg, enumSetColumnSaisieTempsArg);
            }
        }

        private void dtgViewForSaisieTemps_Leave(object sender, System.EventArgs e)
        {
            // The line is checked before the guard is set, so this check is not blocked; a
            // RowValidating that follows sees the guard and returns.
            EnregCurrentLineOnDtgGridTPFrm(false, EnumSetColumnSaisieTemps.Aucun);
            gbLeaveDtgGridSaisieTempsFrm = true;
        }

        /// <summary>
        /// Lets RowEnter post line creation with BeginInvoke so it runs after the grid has finished
        /// the event.
        /// </summary>
        delegate void AddNewRowAfterRowEnterSaisieTempsDelegate();

        //Mise à jour du filtre grille de données
        private void AddNewRowAfterRowEnterSaisieTempsFrm()
        {
            // The flag also blocks RowEnter, RowValidating, cell validation and the key actions
            // while the line is added. The last argument is false here but true from the add
            // button.
            if (!gbRowEnterDtgGridSaisieTempsFrm)
            {
                gbRowEnterDtgGridSaisieTempsFrm = true;

                StruPlannCollPriberel strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
                StruGestionSaisieTemps strGestionSaisieTempsArg = strRenvStruGestionSaisieTempsNodeSelected();

                TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);

                ClassesDAO.SaisieTemps02.bAddOneLineInDataGridPriberelWithStruOneLineSaisieTemps(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, false);

                gbRowEnterDtgGridSaisieTempsFrm = false;
            }
        }

        //Parcourir les lignes de la grille de données
        private void dtgViewForSaisieTemps_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Skips while loading, while a line is being added and before the grid is complete.
            // Only the new-row placeholder leads to work, and that work is posted rather than run
            // inline, because changing rows from inside RowEnter can raise a reentrancy exception.
            if (!gbLoadDtgGridSaisieTempsFrm &&
                !gbRowEnterDtgGridSaisieTempsFrm &&
                gbTestZonesRgltFrm)
            {
                CustomDataGridView dtgGri = (CustomDataGridView)sender;

                if (dtgGri.Rows[e.RowIndex].IsNewRow)
                {
                    AddNewRowAfterRowEnterSaisieTempsDelegate d =
                    new AddNewRowAfterRowEnterSaisieTempsDelegate(AddNewRowAfterRowEnterSaisieTempsFrm);
                    // BeginInvoke queues the delegate on the grid's UI thread, so it runs once the
                    // current event chain has returned.
                    dtgGri.BeginInvoke(d);
                }
            }
        }


        //Après LeaveCellSaisieTemps
        private void dtgViewForSaisieTemps_RowValidating(Object sender, DataGridViewCellCancelEventArgs args)
        {
            // Checks a saved row when the user leaves it. If the shared check fails, leaving is
            // cancelled and the current cell moves to the zone the check reported, so the user is
            // taken back to the failing field. The new-row placeholder is not checked.
            if (!gbLeaveDtgGridSaisieTempsFrm &&
                !gbRowValidatingDtgGridSaisieTempsFrm &&
                !gbRowEnterDtgGridSaisieTempsFrm &&
                !gbLoadDtgGridSaisieTempsFrm)
            {
                gbRowValidatingDtgGridSaisieTempsFrm = true;

                StruPlannCollPriberel strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

                // Tests CurrentRow, the row being left, not args.RowIndex.
                if (!((CustomDataGridView)sender).CurrentRow.IsNewRow)
                {
                    StruGestionSaisieTemps strGestionSaisieTempsArg = strRenvStruGestionSaisieTempsNodeSelected();

                    TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);

                    if (!ClassesDAO.SaisieTemps02.bTesterOneLineForForSaisieTemps(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg,
                        args.RowIndex, true, EnumSetColumnSaisieTemps.Aucun))
                    {
                        args.Cancel = true;

                        // The check received the structure by ref, so lNoZoneInError is read from
                        // what the check left there.
                        DataGridView01.SetCurrentRowAndCurrentCell(ref dtgGridTP, args.RowIndex, strPlannCollPriberelArg.strSaisieTemps.lNoZoneInError, true);
                    }
                }

                gbRowValidatingDtgGridSaisieTempsFrm = false;
            }
        }

        //Valider cellule de la grille de données
        private void dtgViewForSaisieTemps_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Runs the per-cell check for the FraisDebours category except on the new-row
            // placeholder; e.Cancel is never set here, so only RowValidating can hold focus on a
            // failed check.
            if (!gbLoadDtgGridSaisieTempsFrm &&
                !gbCellValidatedDtgGridSaisieTempsFrm &&
                !gbCellValidatingDtgGridSaisieTempsFrm &&
                !gbRowValidatingDtgGridSaisieTempsFrm &&
                !gbRowEnterDtgGridSaisieTempsFrm &&
                !gbLoadTreeViewFrm)
            {
                gbCellValidatingDtgGridSaisieTempsFrm = true;

                StruPlannCollPriberel strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

                if (!((CustomDataGridView)sender).Rows[e.RowIndex].IsNewRow)
                {
                    StruGestionSaisieTemps strGestionSaisieTempsArg = strRenvStruGestionSaisieTempsNodeSelected();

                    TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);

                    ClassesDAO.SaisieTemps02.dtgViewForSaisieTempsCellValidating01(
                        ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg,
                        EnumCategForLigFactSaisTps.FraisDebours, e.RowIndex, e.ColumnIndex);
                }
                gbCellValidatingDtgGridSaisieTempsFrm = false;
            }
        }

        //Après validation de la cellule de la grille de données
        private void dtgViewForSaisieTemps_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Same guards as CellValidating; runs the post-validation step for the FraisDebours
            // category on the cell just committed, passing true as the last argument.
            if (!gbLoadDtgGridSaisieTempsFrm &&
                !gbCellValidatedDtgGridSaisieTempsFrm &&
                !gbCellValidatingDtgGridSaisieTempsFrm &&
                !gbRowValidatingDtgGridSaisieTempsFrm &&
                !gbRowEnterDtgGridSaisieTempsFrm &&
                !gbLoadTreeViewFrm)
            {
                gbCellValidatedDtgGridSaisieTempsFrm = true;

                StruPlannCollPriberel strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

                if (!((CustomDataGridView)sender).Rows[e.RowIndex].IsNewRow)
                {
                    StruGestionSaisieTemps strGestionSaisieTempsArg = strRenvStruGestionSaisieTempsNodeSelected();
                    TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);

                    ClassesDAO.SaisieTemps02.
                        dtgViewForSaisieTempsCellValidated01(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg,
                        EnumCategForLigFactSaisTps.FraisDebours, e.RowIndex, e.ColumnIndex, true);
                }

                gbCellValidatedDtgGridSaisieTempsFrm = false;
            }
        }

        /// <summary>
        /// Called from KeyDown only after DataGridView01 accepted the key; runs only when no load,
        /// validation, line creation or leave is in progress and the grid is complete, and acts on
        /// the current cell's row and column.
        /// </summary>
        private void dtgViewForSaisieTemps_TouchePlus()
        {
            if (!gbLoadDtgGridSaisieTempsFrm &&
                gbTestZonesRgltFrm &&
                !gbLoadDtgGridSaisieTempsFrm &&
                !gbCellValidatedDtgGridSaisieTempsFrm &&
                !gbCellValidatingDtgGridSaisieTempsFrm &&
                !gbRowValidatingDtgGridSaisieTempsFrm &&
                !gbRowEnterDtgGridSaisieTempsFrm &&
                !gbLoadTreeViewFrm &&
                !gbLeaveDtgGridSaisieTempsFrm)
            {
                StruPlannCollPriberel strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
                StruGestionSaisieTemps strGestionSaisieTempsArg = strRenvStruGestionSaisieTempsNodeSelected();

                TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);

                ClassesDAO.SaisieTemps02.dtgViewForSaisieTempsTouchePlus01(
                    ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg,
                    EnumCategForLigFactSaisTps.FraisDebours,
                    dtgGridTP.CurrentCell.RowIndex, dtgGridTP.CurrentCell.ColumnIndex);
            }
        }

        /// <summary>
        /// Same guards and call pattern as the plus key, sending the current cell to the Enter
        /// routine.
        /// </summary>
        private void dtgViewForSaisieTemps_ToucheEnter()
        {

            if (!gbLoadDtgGridSaisieTempsFrm &&
                gbTestZonesRgltFrm &&
                !gbLoadDtgGridSaisieTempsFrm &&
                !gbCellValidatedDtgGridSaisieTempsFrm &&
                !gbCellValidatingDtgGridSaisieTempsFrm &&
                !gbRowValidatingDtgGridSaisieTempsFrm &&
                !gbRowEnterDtgGridSaisieTempsFrm &&
                !gbLoadTreeViewFrm &&
                !gbLeaveDtgGridSaisieTempsFrm)
            {
                StruPlannCollPriberel strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
                StruGestionSaisieTemps strGestionSaisieTempsArg = strRenvStruGestionSaisieTempsNodeSelected();

                TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);

                ClassesDAO.SaisieTemps02.dtgViewForSaisieTempsToucheEnter01(
                    ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg,
                    EnumCategForLigFactSaisTps.FraisDebours, dtgGridTP.CurrentCell.RowIndex, dtgGridTP.CurrentCell.ColumnIndex);
            }
        }

        /// <summary>
        /// Same guards and call pattern as the plus key, sending the current cell to the
        /// right-arrow routine.
        /// </summary>
        private void dtgViewForSaisieTemps_ToucheRight()
        {
            if (!gbLoadDtgGridSaisieTempsFrm &&
                gbTestZonesRgltFrm &&
                !gbLoadDtgGridSaisieTempsFrm &&
                !gbCellValidatedDtgGridSaisieTempsFrm &&
                !gbCellValidatingDtgGridSaisieTempsFrm &&
                !gbRowValidatingDtgGridSaisieTempsFrm &&
                !gbRowEnterDtgGridSaisieTempsFrm &&
                !gbLoadTreeViewFrm &&
                !gbLeaveDtgGridSaisieTempsFrm)
            {
                StruPlannCollPriberel strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
                StruGestionSaisieTemps strGestionSaisieTempsArg = strRenvStruGestionSaisieTempsNodeSelected();

                TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);

                ClassesDAO.SaisieTemps02.dtgViewForSaisieTempsToucheRight01(
                    ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg,
                    EnumCategForLigFactSaisTps.FraisDebours, dtgGridTP.CurrentCell.RowIndex, dtgGridTP.CurrentCell.ColumnIndex);
            }
        }

        /// <summary>
        /// Shared by double-click and right-click; the mouse event arguments are passed through
        /// unchanged with the cell position.
        /// </summary>
        private void appelFenetresChoixForSaisieTempsFrm(int lRowIndexArg, int iColumnIndexArg,
                            DataGridViewCellMouseEventArgs e)
        {
            StruPlannCollPriberel strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            StruGestionSaisieTemps strGestionSaisieTempsArg = strRenvStruGestionSaisieTempsNodeSelected();

            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);

            ClassesDAO.SaisieTemps02.AppelFenetresChoixForSaisieTemps(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg,
                EnumCategForLigFactSaisTps.FraisDebours, lRowIndexArg, iColumnIndexArg, e);
        }

        private void dtgViewForSaisieTemps_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                appelFenetresChoixForSaisieTempsFrm(e.RowIndex, e.ColumnIndex, e);
            }
        }

        private void dtgViewForSaisieTemps_CellMouseClick(System.Object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            // Only the right button on a data row opens the choice windows; left clicks go through
            // CellClick.
            if (e.RowIndex >= 0 && e.Button == MouseButtons.Right)
            {
                appelFenetresChoixForSaisieTempsFrm(e.RowIndex, e.ColumnIndex, e);
            }
        }


        //For all panelSaisieTemps Zone
        private void cmdAddOneLineSaisieTemps_Click(object sender, EventArgs e)
        {
            // Passes true as the last argument, unlike the line creation posted from RowEnter,
            // which passes false.
            StruPlannCollPriberel strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            StruGestionSaisieTemps strGestionSaisieTempsArg = strRenvStruGestionSaisieTempsNodeSelected();

            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);

            ClassesDAO.SaisieTemps02.bAddOneLineInDataGridPriberelWithStruOneLineSaisieTemps
                (ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, true);
        }


        /// <summary>
        /// The current settings are rebuilt first, so the deletion sees the latest public field
        /// values.
        /// </summary>
        private void cmdDelOneLineSaisieTemps_Click(object sender, EventArgs e)
        {
            StruPlannCollPriberel strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            StruGestionSaisieTemps strGestionSaisieTempsArg = strRenvStruGestionSaisieTempsNodeSelected();

            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);

            ClassesDAO.SaisieTemps02.SuppressionLigModBudgDetailleWithStruOneLineSaisieTemps
                (ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg);
        }

        /// <summary>
        /// Reloads the grid under the same guard as Load using the current public fields; gStrCol
        /// and gStrDos are not looked up again, so a changed collaborator code reaches the
        /// structure but not those two records.
        /// </summary>
        private void cmdReafficherSaisieTemps_Click(System.Object sender, System.EventArgs e)
        {
            StruPlannCollPriberel strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            StruGestionSaisieTemps strGestionSaisieTempsArg = strRenvStruGestionSaisieTempsNodeSelected();

            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);

            LoadGridSaisieTempsFrm(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg);
        }

        /// <summary>
        /// Same rebuild-and-delegate pattern as the other buttons.
        /// </summary>
        private void cmdVoirCompteClient_Click(System.Object sender, System.EventArgs e)
        {
            StruPlannCollPriberel strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            StruGestionSaisieTemps strGestionSaisieTempsArg = strRenvStruGestionSaisieTempsNodeSelected();

            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);

            ClassesDAO.SaisieTemps02.VoirCompteClientLigneTempsWithStruOneLineSaisieTemps
                (ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg);
        }

        private void cmdReafficherSaisieTemps_MouseHover(System.Object sender, System.EventArgs e)
        {
            DataGridView01.infoBulleReafficherLignesTableau(sender, e);
        }

        private void cmdAddOneLIneSaisieTemps_MouseHover(System.Object sender, System.EventArgs e)
        {
            DataGridView01.infoBulleAjouterUneLigneTableau(sender, e);
        }

        private void cmdDelOneLineSaisieTemps_MouseHover(System.Object sender, System.EventArgs e)
        {
            DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e);
        }

        /// <summary>
        /// Shared by print and spreadsheet export; they differ only in the output code passed on,
        /// "E" or "XL". The RuptureDossier layout is set after
        /// TransfDatasToStruPlannCollPriberelFrm because that call replaces the whole structure.
        /// </summary>
        private void ImprimerExportVersExcelFrm(string szCodeChoixSortieArg)
        {
            StruPlannCollPriberel strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            StruGestionSaisieTemps strGestionSaisieTempsArg = strRenvStruGestionSaisieTempsNodeSelected();

            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);

            strPlannCollPriberelArg.strSaisieTemps.enumImprSaisieTemps = EnumImprSaisieTemps.RuptureDossier;

            ClassesDAO.ElementsFacturation02.LancerEditerEltFacWithStruPlannCollPriberel(ref strPlannCollPriberelArg,
                ref strGestionSaisieTempsArg, szCodeChoixSortieArg, true);
        }

        private void cmdExportExcelSaisieTemps_Click(object sender, EventArgs e)
        {
            ImprimerExportVersExcelFrm("XL");
        }

        private void cmdExportExcelSaisieTemps_MouseHover(object sender, EventArgs e)
        {
            // A new balloon tooltip with a 150 ms automatic delay is created on each hover of the
            // button.
            ToolTip toolTip1 = new ToolTip()
            {
                IsBalloon = true,
                ToolTipTitle = "Exporter vers Excel",
                AutomaticDelay = 150
            };

            toolTip1.SetToolTip((Control)sender, "Exporter vers Excel les données des frais et débours");
        }

        private void cmdImprimerSaisieTemps_Click(object sender, EventArgs e)
        {
            ImprimerExportVersExcelFrm("E");
        }

        private void cmdImprimerSaisieTemps_MouseHover(object sender, EventArgs e)
        {
            // Same tooltip pattern as the export button, with its own title and text.
            ToolTip toolTip1 = new ToolTip()
            {
                IsBalloon = true,
                ToolTipTitle = "Imprimer",
                AutomaticDelay = 150
            };

            toolTip1.SetToolTip((Control)sender, "Imprimer les frais et débours");
        }

        //Sert à valider la saisie dans les cellules
        private void dtgGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Forwarded so an edited cell's value is committed as soon as it changes, per the
            // comment above AddDataGridTPFrm's subscription.
            DataGridView01.dtgGrid_CurrentCellDirtyStateChanged(sender, e);
        }

        // Afin de gérer les touches du clavier "_KeyDown" ci-dessus ne suffit pas il faut aussi gérer les touches de curseurs avec PreviewKeyDowm 
        private void dtgDataGridView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            DataGridView01.dtgDataGridView_PreviewKeyDown(sender, e);
        }

        // Afin de lancer le calcul au moment où le curseur quitte la cellule.
        private void dtgDataGridView_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellLeave(sender, e);
        }

        // Afin d'ajouter le format monétaire dans les cellules pour l'affichage.
        private void dtgDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellFormatting(sender, e);
        }

        // Afin que les formats de valeurs que vous saisissez respectent le format de la cellule.
        // Ex. 123.456,545 sera automatiquement transformé en 123 456,55 €
        private void dtgDataGridView_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellParsing(sender, e);
        }

        private void cmdVoirCompteClientSaisieTemps_MouseHover(object sender, EventArgs e)
        {
            // The hover text for this button comes from SaisieTemps02, not DataGridView01.
            ClassesDAO.SaisieTemps02.cmdVoirCompteClientSaisieTemps_MouseHover(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only when disposing explicitly and when it exists.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Always called last so the base form releases its controls, including the grid added
            // in Load.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 30-pixel button column docked left and the grid panel filling the rest. The
        /// grid panel is added to the form before the button column, and docking handles
        /// later-added controls first, so the left column is placed first and Fill takes the
        /// remaining width. The six buttons are 19 pixels square, stacked at x 4 from y 6 in steps
        /// of 22.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelDataGridSaisieTemps = new Panel();
            this.panelButtonDatasSaisieTemps = new Panel();
            this.cmdVoirCompteClient = new Button();
            this.cmdImprimerSaisieTemps = new Button();
            this.cmdExportExcelSaisieTemps = new Button();
            this.cmdReafficherSaisieTemps = new Button();
            this.cmdDelOneLineSaisieTemps = new Button();
            this.cmdAddOneLineSaisieTemps = new Button();
            this.panelButtonDatasSaisieTemps.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDataGridSaisieTemps
            // 
            this.panelDataGridSaisieTemps.Dock = DockStyle.Fill;
            this.panelDataGridSaisieTemps.Location = new Point(30, 0);
            this.panelDataGridSaisieTemps.Name = "panelDataGridSaisieTemps";
            this.panelDataGridSaisieTemps.Size = new Size(888, 522);
            this.panelDataGridSaisieTemps.TabIndex = 5;
            // 
            // panelButtonDatasSaisieTemps
            // 
            this.panelButtonDatasSaisieTemps.Controls.Add(this.cmdVoirCompteClient);
            this.panelButtonDatasSaisieTemps.Controls.Add(this.cmdImprimerSaisieTemps);
            this.panelButtonDatasSaisieTemps.Controls.Add(this.cmdExportExcelSaisieTemps);
            this.panelButtonDatasSaisieTemps.Controls.Add(this.cmdReafficherSaisieTemps);
            this.panelButtonDatasSaisieTemps.Controls.Add(this.cmdDelOneLineSaisieTemps);
            this.panelButtonDatasSaisieTemps.Controls.Add(this.cmdAddOneLineSaisieTemps);
            this.panelButtonDatasSaisieTemps.Dock = DockStyle.Left;
            this.panelButtonDatasSaisieTemps.Location = new Point(0, 0);
            this.panelButtonDatasSaisieTemps.Name = "panelButtonDatasSaisieTemps";
            this.panelButtonDatasSaisieTemps.Size = new Size(30, 522);
            this.panelButtonDatasSaisieTemps.TabIndex = 4;
            // 
            // cmdVoirCompteClient
            // 
            this.cmdVoirCompteClient.Location = new Point(4, 116);
            this.cmdVoirCompteClient.Margin = new Padding(0, 0, 3, 3);
            this.cmdVoirCompteClient.Name = "cmdVoirCompteClient";
            this.cmdVoirCompteClient.RightToLeft = RightToLeft.No;
            this.cmdVoirCompteClient.Size = new Size(19, 19);
            this.cmdVoirCompteClient.TabIndex = 152;
            this.cmdVoirCompteClient.UseVisualStyleBackColor = true;
            // 
            // cmdImprimerSaisieTemps
            // 
            this.cmdImprimerSaisieTemps.Location = new Point(4, 94);
            this.cmdImprimerSaisieTemps.Margin = new Padding(0, 0, 3, 3);
            this.cmdImprimerSaisieTemps.Name = "cmdImprimerSaisieTemps";
            this.cmdImprimerSaisieTemps.RightToLeft = RightToLeft.No;
            this.cmdImprimerSaisieTemps.Size = new Size(19, 19);
            this.cmdImprimerSaisieTemps.TabIndex = 149;
            this.cmdImprimerSaisieTemps.UseVisualStyleBackColor = true;
            // 
            // cmdExportExcelSaisieTemps
            // 
            this.cmdExportExcelSaisieTemps.Location = new Point(4, 72);
            this.cmdExportExcelSaisieTemps.Margin = new Padding(0, 0, 3, 3);
            this.cmdExportExcelSaisieTemps.Name = "cmdExportExcelSaisieTemps";
            this.cmdExportExcelSaisieTemps.RightToLeft = RightToLeft.No;
            this.cmdExportExcelSaisieTemps.Size = new Size(19, 19);
            this.cmdExportExcelSaisieTemps.TabIndex = 4;
            this.cmdExportExcelSaisieTemps.UseVisualStyleBackColor = true;
            // 
            // cmdReafficherSaisieTemps
            // 
            this.cmdReafficherSaisieTemps.Location = new Point(4, 50);
            this.cmdReafficherSaisieTemps.Margin = new Padding(0, 0, 3, 3);
            this.cmdReafficherSaisieTemps.Name = "cmdReafficherSaisieTemps";
            this.cmdReafficherSaisieTemps.RightToLeft = RightToLeft.No;
            this.cmdReafficherSaisieTemps.Size = new Size(19, 19);
            this.cmdReafficherSaisieTemps.TabIndex = 2;
            this.cmdReafficherSaisieTemps.UseVisualStyleBackColor = true;
            // 
            // cmdDelOneLineSaisieTemps
            // 
            this.cmdDelOneLineSaisieTemps.Location = new Point(4, 28);
            this.cmdDelOneLineSaisieTemps.Margin = new Padding(0, 0, 3, 3);
            this.cmdDelOneLineSaisieTemps.Name = "cmdDelOneLineSaisieTemps";
            this.cmdDelOneLineSaisieTemps.RightToLeft = RightToLeft.No;
            this.cmdDelOneLineSaisieTemps.Size = new Size(19, 19);
            this.cmdDelOneLineSaisieTemps.TabIndex = 1;
            this.cmdDelOneLineSaisieTemps.UseVisualStyleBackColor = true;
            // 
            // cmdAddOneLineSaisieTemps
            // 
            this.cmdAddOneLineSaisieTemps.Location = new Point(4, 6);
            this.cmdAddOneLineSaisieTemps.Margin = new Padding(0, 0, 3, 3);
            this.cmdAddOneLineSaisieTemps.Name = "cmdAddOneLineSaisieTemps";
            this.cmdAddOneLineSaisieTemps.RightToLeft = RightToLeft.No;
            this.cmdAddOneLineSaisieTemps.Size = new Size(19, 19);
            this.cmdAddOneLineSaisieTemps.TabIndex = 0;
            this.cmdAddOneLineSaisieTemps.UseVisualStyleBackColor = true;
            // 
            // FrmSaisieTemps03
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(918, 522);
            this.Controls.Add(this.panelDataGridSaisieTemps);
            this.Controls.Add(this.panelButtonDatasSaisieTemps);
            this.Name = "FrmSaisieTemps03";
            this.Text = "Saisie décentralisée des frais et débours";
            this.panelButtonDatasSaisieTemps.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
