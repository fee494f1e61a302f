/*
 * Shows an editable grid of time lines that GestionBudgets04 loads, checks and saves, with buttons
 * to add, delete and save lines. The constructor wires the form's Load event and the button
 * events. Load builds the export file name, creates the CustomDataGridView inside panelGrid001,
 * wires its events and fills it. Each handler starts from two fresh structures:
 * StruPlannCollPriberel, filled from the public gvl/gsz fields, and StruGridGenerForm, which
 * points at the grid and the counter label. It then passes both to GestionBudgets04 to transfer,
 * test, add, save or reload rows. A click in column 1 opens a calendar, and a double-click or
 * right-click in column 3 opens a product picker.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using CalneLia.BillingCore.Database;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmGridGener04 : Form
    {
        #region Déclarations sur les forms

        /// <summary>
        /// Shared context from the caller, passed to every helper structure and child form this
        /// window creates.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Built once in the constructor from the same ArgumentsDAO and ClassesDAO as the form.
        /// </summary>
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        /// <summary>
        /// Helper that supplies the tooltip, key, cell-leave, formatting and parsing behaviour this
        /// form forwards to it, plus SetCurrentRowAndCurrentCell for row validation.
        /// </summary>
        private DataGridView01 DataGridView01 { get; set; }

        #endregion
        #region Valeurs passées en argument depuis d'autres forms
        /// <summary>
        /// Passed into StruGridGenerForm on every transfer; Load only changes the window title and
        /// opening message when it equals "TACHE_COLL_SAISIE_TEMPS".
        /// </summary>
        public string gszTypeTraitement;
        /// <summary>
        /// When true, AddDataGridFrm makes the whole grid read-only as it is created.
        /// </summary>
        public bool gbDroitsLectureSeuleFrm;
        /// <summary>
        /// Public so code holding the form can read it after closing. This file only ever sets it
        /// to true, after a delete or after a save that reports changes, and never back to false.
        /// </summary>
        public bool gbLignesModifiees;
        /// <summary>
        /// The nullable record numbers and values below are copied into strPlannSaisTps by
        /// TransfDatasToStruPlannCollPriberel each time a handler runs. Changing them between
        /// events therefore changes what the next handler sees.
        /// </summary>
        public int? gvlNoEnregTacFrm;
        public int? gvlNoEnregTagFrm;
        public int? gvlNoEnregAnpFrm;
        public int? gvlNoEnregColFrm;
        public int? gvlNoEnregPrdFrm;
        public int? gvlNoEnregMisFrm;
        public int? gvlNoEnregPamFrm;
        public int? gvlNoEnregBuaFrm;
        public int? gvlNoEnregBagFrm;
        public int? gvlNbreMinutesFrm;
        public DateTime? gvDateFrm;
        public string gszLibelleActiviteFrm;
        public string gszOrigDataFrm;
        /// <summary>
        /// Any value the caller sets here is replaced in Load before the first transfer.
        /// </summary>
        public string gszProCollaboDateHeureXMLForTagTacFrm;
        #endregion

        #region Variables internes
        /// <summary>
        /// Null until AddDataGridFrm runs in Load, so no handler that touches the grid may run
        /// before the form has loaded.
        /// </summary>
        private CustomDataGridView dtgGrid;
        /// <summary>
        /// Set by Leave and cleared by GotFocus and at the end of Load; RowValidating skips its
        /// check while it is true.
        /// </summary>
        private bool gbLeaveDtgGridFrm;
        #endregion

        /// <summary>
        /// The helpers are built before InitializeComponent, and the grid's own events are wired
        /// later in AddDataGridFrm because the grid does not exist yet.
        /// </summary>
        public FrmGridGener04(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
            InitializeComponent();

            // Replaces the icon that InitializeComponent loaded from the form's resources.
            this.Icon = EnumResources.copieTableSqlSvr;
            this.Load += new EventHandler(FrmGridGener04_Load);
            cmdEnregDataGridView.MouseHover += new EventHandler(this.cmdEnregDataGridView_MouseHover);
            this.cmdEnregDataGridView.Click += new EventHandler(this.cmdEnregDataGridView_Click);

            this.cmdAddOneLineInDataGrid.MouseHover += new EventHandler(this.cmdAddOneLineInDataGrid_MouseHover);
            this.cmdAddOneLineInDataGrid.Click += new EventHandler(this.cmdAddOneLineInDataGrid_Click);

            this.cmdDelOneLineInDataGrid04.MouseHover += new EventHandler(this.cmdDelOneLineInDataGrid_MouseHover);
            this.cmdDelOneLineInDataGrid04.Click += new EventHandler(this.cmdDelOneLineInDataGrid_Click);
        }

        #region TransfDatasToStruPlannCollPriberel

        /// <summary>
        /// Rebuilds a planning structure from the form's current field values. Because a new
        /// instance is assigned through ref, the caller's variable ends up on this fresh object,
        /// and nothing set on the previous one is carried over.
        /// </summary>
        private void TransfDatasToStruPlannCollPriberel(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberelArg.Initialize();
            strPlannCollPriberelArg.strArg = ArgumentsDAO.strArg;
            // The application code is read from strArg only after strArg has been set on the line
            // above.
            strPlannCollPriberelArg.vszCodeApplicationForTba = strPlannCollPriberelArg.strArg.GetCodeApplicationTbaFrm();
            strPlannCollPriberelArg.strPlannSaisTps.vlNoEnregTac = gvlNoEnregTacFrm;
            strPlannCollPriberelArg.strPlannSaisTps.vlNoEnregTag = gvlNoEnregTagFrm;
            strPlannCollPriberelArg.strPlannSaisTps.vlNoEnregAnp = gvlNoEnregAnpFrm;
            strPlannCollPriberelArg.strPlannSaisTps.vlNoEnregCol = gvlNoEnregColFrm;
            strPlannCollPriberelArg.strPlannSaisTps.vlNoEnregPrd = gvlNoEnregPrdFrm;
            strPlannCollPriberelArg.strPlannSaisTps.vlNoEnregMis = gvlNoEnregMisFrm;
            strPlannCollPriberelArg.strPlannSaisTps.vlNoEnregPam = gvlNoEnregPamFrm;
            strPlannCollPriberelArg.strPlannSaisTps.vlNoEnregBua = gvlNoEnregBuaFrm;
            strPlannCollPriberelArg.strPlannSaisTps.vlNoEnregBag = gvlNoEnregBagFrm;
            strPlannCollPriberelArg.strPlannSaisTps.vDate = gvDateFrm;
            strPlannCollPriberelArg.strPlannSaisTps.szProCollaboDateHeureXMLForTagTac = gszProCollaboDateHeureXMLForTagTacFrm;
            strPlannCollPriberelArg.strPlannSaisTps.vlNbreMinutes = gvlNbreMinutesFrm;
            strPlannCollPriberelArg.strPlannSaisTps.szLibelleActivite = gszLibelleActiviteFrm;
            strPlannCollPriberelArg.strPlannSaisTps.szOrigData = gszOrigDataFrm;
        }
        #endregion TransfDatasToStruPlannCollPriberel

        #region szRenvProCollaboDateHeureXMLForTagTac
        /// <summary>
        /// Builds the XML file name from gszOrigDataFrm, the matching record number, and the
        /// current date and time. For example, origin "TAG" with gvlNoEnregTagFrm 45 gives
        /// "BudgetsPlanning_tag_45_", then the date text, ".", the time text and ".xml". An origin
        /// that no case lists adds no middle part.
        /// </summary>
        private string szRenvProCollaboDateHeureXMLForTagTacFrm()
        {
            string szProCollaboDateHeureXMLForTagTac = "BudgetsPlanning_";
            string szOrigData = gszOrigDataFrm;
            switch (szOrigData)
            {
                case "TAC":
                    szProCollaboDateHeureXMLForTagTac += "tac_" + System.Convert.ToString(gvlNoEnregTacFrm);
                    break;
                case "TAG":
                    szProCollaboDateHeureXMLForTagTac += "tag_" + System.Convert.ToString(gvlNoEnregTagFrm);
                    break;
                case "ANP":
                case "BUA":
                case "PAM_SUR_LE_MOIS":
                    // For the three grouped origins, a set ANP number always wins: origin "BUA"
                    // with gvlNoEnregAnpFrm 7 yields "anp_7", not a bag number. Only when
                    // bTesteIsNull reports the ANP number does each origin use its own record.
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(gvlNoEnregAnpFrm) == true)
                    {
                        switch (szOrigData)
                        {
                            case "BUA":
                                szProCollaboDateHeureXMLForTagTac += "bag_" + System.Convert.ToString(gvlNoEnregBagFrm);
                                break;
                            case "PAM_SUR_LE_MOIS":
                                szProCollaboDateHeureXMLForTagTac += "pam_" + System.Convert.ToString(gvlNoEnregPamFrm);
                                break;
                            default:
                                // Only "ANP" reaches this default; lNullZero converts the ANP
                                // number before it is written.
                                szProCollaboDateHeureXMLForTagTac += "anp_" + System.Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(gvlNoEnregAnpFrm));
                                break;
                        }
                    }
                    else
                        szProCollaboDateHeureXMLForTagTac += "anp_" + System.Convert.ToString(gvlNoEnregAnpFrm);
                    break;
            }

            // The date and time come from the helpers at call time, which is why Load calls this
            // once and keeps the result in gszProCollaboDateHeureXMLForTagTacFrm.
            szProCollaboDateHeureXMLForTagTac += "_" + ClassesDAO.CopyLibrary.szRenvoieDateAAAAMMJJ(ClassesDAO.CopyLibrary.vDateJour()) + ".";
            szProCollaboDateHeureXMLForTagTac += ClassesDAO.CopyLibrary.szRenvoieHeurePourExport02(ClassesDAO.CopyLibrary.vHeureCourante());
            szProCollaboDateHeureXMLForTagTac += ".xml";
            return szProCollaboDateHeureXMLForTagTac;
        }
        #endregion szRenvProCollaboDateHeureXMLForTagTac

        #region Gestion du tableau : Appel des fenêtres de choix
        /// <summary>
        /// Loads the clicked row into strOneLinePlannSaisTps and checks that its time line may be
        /// changed. If so, it lets the user pick a product and writes the chosen product's label
        /// and record number back into the same row. iColumnIndexArg is not read here.
        /// </summary>
        private void appelFenetresChoixForGridGener04Frm(int lRowIndexArg, int iColumnIndexArg)
        {
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            ConstantsTypes.StruGridGenerForm strGridGenerForm = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberel.Initialize();
            strGridGenerForm.Initialize();
            // These calls replace the two structures initialized above with fresh ones holding the
            // current field values and grid reference.
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);
            TransfDatasToStruGridGenerForm(ref strGridGenerForm);
            ClassesDAO.GestionBudgets04.TransfertOneLineOnStruOneLinePlannSaisTps(ref strGridGenerForm, ref strPlannCollPriberel.strOneLinePlannSaisTps, lRowIndexArg);
            //Il faut vérifier que l'on a le droit de modifier le temps (on le fait uniquement si on n'est pas en ajout).
            if (ClassesDAO.GestionBudgets04.bModifLigneTempsIssueLinePlannCollPossible(ref strPlannCollPriberel, true, true, true) != true)
            {
                // When the change is refused, the row's old values are restored in the structure
                // and pushed back into the grid, so the row shows what it held before.
                ClassesDAO.GestionBudgets04.RemettreOldValuesOnStruOneLinePlannSaisTps(ref strPlannCollPriberel.strOneLinePlannSaisTps);
                //Il faut remettre les valeurs initiales sur strOneLinePlannSaisTps.
                ClassesDAO.GestionBudgets04.TransfertStruOneLinePlannSaisTpsOnOneLineDataGrid(ref strGridGenerForm, ref strPlannCollPriberel.strOneLinePlannSaisTps, lRowIndexArg);
                return;
            }
            // Opened modally with fixed filter settings, and a product choice is required. The
            // result is read only after ShowDialog returns.
            FrmChoixProduit02 frmChoixMiss01 = new FrmChoixProduit02(ArgumentsDAO, ClassesDAO);
            Tables.TableProduits tblPrd = new Tables.TableProduits();
            Tables.TableProduitTer tblPrt = new Tables.TableProduitTer();
            Tables.TableProduitAutre tblPra = new Tables.TableProduitAutre();

            frmChoixMiss01.gEnumSaisieColumnCodeActiviteVpdFrm = EnumSaisieCodeActivite.SaisieTemps; //Valable pour le tac, tag, prd (CET)
            frmChoixMiss01.gEnumCodeProduitSaisie = EnumCodeProduitSaisie.NonDefini;
            frmChoixMiss01.gszCodeCategorieVpdFrm = "TP";
            frmChoixMiss01.gviChoixVerrouProduitVpdFrm = 1;
            frmChoixMiss01.gviChoixLettMissTravMissVpdFrm = 3;
            frmChoixMiss01.gviChoixInterneExterneVpdFrm = 3;
            frmChoixMiss01.gbAvecProduitsVerrouillesVpdFrm = false;
            frmChoixMiss01.gbWithOnlyActivitesLettreMissionVpdFrm = false;
            frmChoixMiss01.gbAvecProduitIndefiniVpdFrm = false;
            frmChoixMiss01.gbChoixProduitObligatoireVpdFrm = true;
            frmChoixMiss01.ShowDialog();

            // The row is updated only if the user confirmed and the selected product number is
            // non-zero after lNullZero, so cancelling or picking nothing leaves the row unchanged.
            if (frmChoixMiss01.gbValiderResFrm && (ClassesDAO.CopyLibrary.lNullZero(frmChoixMiss01.gvlNoEnregProduitSelectionneResFrm) != 0))
            {
                // The GI database is opened only for the product lookup and is closed right after,
                // before the grid is touched.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberel.strArg, 3, EnumBaseOpened.BaseGI, 0,0);
                tblPrd.vlPrdNoEnreg = frmChoixMiss01.gvlNoEnregProduitSelectionneResFrm;
                ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strPlannCollPriberel.strArg, tblPrd, tblPrt, tblPra);
                //Il faut fermer la base GI que l'on avait ouverte.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberel.strArg.strTbaSql);
                strPlannCollPriberel.strOneLinePlannSaisTps.vszLibelleActivite = tblPrd.vszPrdLibelleProduit;
                strPlannCollPriberel.strOneLinePlannSaisTps.vlNoEnregPrd = frmChoixMiss01.gvlNoEnregProduitSelectionneResFrm;
                // Writes the structure, now holding the new label and product number, back into
                // row lRowIndexArg.
                ClassesDAO.GestionBudgets04.TransfertStruOneLinePlannSaisTpsOnOneLineDataGrid(ref strGridGenerForm, ref strPlannCollPriberel.strOneLinePlannSaisTps, lRowIndexArg);
            }
        }

        private void dtgViewGridGener04_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks have RowIndex -1 and are ignored, so only data cells in column 3 open
            // the product picker.
            if ((e.RowIndex >= 0) && (e.ColumnIndex == 3))
            {
                appelFenetresChoixForGridGener04Frm(e.RowIndex, e.ColumnIndex);
            }
        }

        private void dtgViewGridGener04_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right-click on a column 3 data cell opens the same picker as a double-click.
            if ((e.RowIndex >= 0) && (e.Button == MouseButtons.Right) && (e.ColumnIndex == 3))
            {
                appelFenetresChoixForGridGener04Frm(e.RowIndex, e.ColumnIndex);
            }
        }
        #endregion

        /// <summary>
        /// Runs the GestionBudgets04 line check on the row being left. If the check fails, it
        /// cancels the move and puts the current cell on the zone reported in lNoZoneInError.
        /// </summary>
        private void dtgViewGener04_RowValidating(object sender, DataGridViewCellCancelEventArgs args)
        {
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            ConstantsTypes.StruGridGenerForm strGridGenerForm = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberel.Initialize();
            strGridGenerForm.Initialize();

            // Skipped while gbLeaveDtgGridFrm is true, so validation raised after the grid has
            // lost focus does not block. The save and add buttons run the same line check
            // themselves before acting.
            if (gbLeaveDtgGridFrm != true)
            {
                TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);
                TransfDatasToStruGridGenerForm(ref strGridGenerForm);
                if (ClassesDAO.GestionBudgets04.bTesterOneLineForPlannSaisTpsDataGrid(ref strGridGenerForm, ref strPlannCollPriberel, args.RowIndex) == false)
                {
                    args.Cancel = true;
                    // lNoZoneInError is filled by bTesterOneLineForPlannSaisTpsDataGrid and
                    // chooses the column to return to.
                    DataGridView01.SetCurrentRowAndCurrentCell(ref dtgGrid, args.RowIndex, strPlannCollPriberel.strPlannSaisTps.lNoZoneInError, true);
                }
            }
        }

        private void dtgViewGener04_GotFocus(object sender, EventArgs e)
        {
            // Focus returning to the grid turns row validation back on.
            gbLeaveDtgGridFrm = false;
        }

        private void dtgViewGener04_Leave(object sender, EventArgs e)
        {
            gbLeaveDtgGridFrm = true;
        }

        #region TransfDatasToStruGridGenerForm

        /// <summary>
        /// Points a fresh StruGridGenerForm at the live dtgGrid and lblCompteur01. Every
        /// GestionBudgets04 call in this form reads and writes rows through this reference rather
        /// than through the form.
        /// </summary>
        private void TransfDatasToStruGridGenerForm(ref ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            strGridGenerFormArg = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormArg.Initialize();
            strGridGenerFormArg.strArg = ArgumentsDAO.strArg;
            // Called after strArg is set, since it is the next step once the arguments are in
            // place.
            strGridGenerFormArg.SetCodePaysAndDecimalesForMonnaie();
            strGridGenerFormArg.grdDataGrid = dtgGrid;
            strGridGenerFormArg.lblCompteur = lblCompteur01;
            strGridGenerFormArg.szTypeTraitement = gszTypeTraitement;
        }
        #endregion TransfDatasToStruGridGenerForm

        #region CellFormatting
        /// <summary>
        /// Subscribed after the DataGridView01 formatting handler, so it runs second for each cell
        /// and its tooltip is what remains.
        /// </summary>
        private void dtgViewGridGener04_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            //Il faut le faire pour le ToolTipText sinon il est initialisé en dur avec la valeur passée au setter DataGridViewColumn, 
            //cela fait que le toolTipText et le libelleActivite peuvent être différents sur certaines lignes !
            //Il faut absolument mettre le critère de column.Index !!

            if (e.RowIndex >= 0 && e.ColumnIndex == 1)
            {
                dtgGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgGrid.Columns[e.ColumnIndex].ToolTipText;
            }
        }
        #endregion CellFormatting

        #region CellClick (Appel form de choix du calendrier)

        /// <summary>
        /// A click on a column 1 data cell opens a calendar. The row's date is offered as the
        /// default, or its previous date if the date is empty, or no default if both are empty.
        /// </summary>
        private void dtgViewGener04_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            ConstantsTypes.StruGridGenerForm strGridGenerForm = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberel.Initialize();
            strGridGenerForm.Initialize();

            if ((e.RowIndex >= 0) && (e.ColumnIndex == 1))
            {
                FrmChoixJourCalendrier01 frmChoixJourCalendrier01 = new FrmChoixJourCalendrier01(ArgumentsDAO, ClassesDAO);

                TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);
                TransfDatasToStruGridGenerForm(ref strGridGenerForm);
                ClassesDAO.GestionBudgets04.TransfertOneLineOnStruOneLinePlannSaisTps(ref strGridGenerForm, ref strPlannCollPriberel.strOneLinePlannSaisTps, e.RowIndex);
                // Cleared first so that a row with neither date never inherits a default.
                frmChoixJourCalendrier01.gvDateDefaultVpdFrm = null;
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberel.strOneLinePlannSaisTps.vDate) == false)
                {
                    frmChoixJourCalendrier01.gvDateDefaultVpdFrm = strPlannCollPriberel.strOneLinePlannSaisTps.vDate;
                }
                else
                {
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberel.strOneLinePlannSaisTps.vDateOld) == false)
                        frmChoixJourCalendrier01.gvDateDefaultVpdFrm = strPlannCollPriberel.strOneLinePlannSaisTps.vDateOld;
                }

                frmChoixJourCalendrier01.ShowDialog();

                // Only a confirmed choice changes the row. The picked date goes into vDate and the
                // whole line is written back to row e.RowIndex.
                if (frmChoixJourCalendrier01.gbValiderResFrm)
                {
                    strPlannCollPriberel.strOneLinePlannSaisTps.vDate = frmChoixJourCalendrier01.gvDateResultatResFrm;
                    ClassesDAO.GestionBudgets04.TransfertStruOneLinePlannSaisTpsOnOneLineDataGrid(ref strGridGenerForm, ref strPlannCollPriberel.strOneLinePlannSaisTps, e.RowIndex);
                }
            }
        }
        #endregion CellClick (Appel form de choix du calendrier)

        #region AddDataGridFrm
        /// <summary>
        /// Creates the grid, applies read-only rights and wires its events. It must run before any
        /// TransfDatasToStruGridGenerForm call, because that method stores the dtgGrid reference.
        /// </summary>
        private void AddDataGridFrm()
        {
            dtgGrid = new CustomDataGridView(ArgumentsDAO, ClassesDAO);

            if (this.gbDroitsLectureSeuleFrm == true)
            {
                dtgGrid.ReadOnly = true;
            }

            // A control has a single parent, so adding it to panelGrid001 next moves it out of the
            // form's collection and the panel hosts it.
            this.Controls.Add(dtgGrid);
            panelGrid001.Controls.Add(dtgGrid);
            // With Dock set to Fill, the panel's layout decides the grid's bounds rather than the
            // Location and Size given below.
            dtgGrid.Dock = DockStyle.Fill;
            dtgGrid.Location = new Point(2, 2);
            dtgGrid.Margin = new Padding(3, 3, 3, 3);
            dtgGrid.Size = new Size(700, 550);

            // Each handler is subscribed once here, and Load runs once per form, so no handler is
            // attached twice.
            dtgGrid.PreviewKeyDown += new PreviewKeyDownEventHandler(dtgDataGridView_PreviewKeyDown);
            dtgGrid.CellLeave += new DataGridViewCellEventHandler(dtgDataGridView_CellLeave);
            dtgGrid.CellFormatting += new DataGridViewCellFormattingEventHandler(dtgDataGridView_CellFormatting);
            dtgGrid.CellFormatting += new DataGridViewCellFormattingEventHandler(dtgViewGridGener04_CellFormatting);
            dtgGrid.CellParsing += new DataGridViewCellParsingEventHandler(dtgDataGridView_CellParsing);
            dtgGrid.CellMouseClick += new DataGridViewCellMouseEventHandler(dtgViewGridGener04_CellMouseClick);
            dtgGrid.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(dtgViewGridGener04_CellMouseDoubleClick);
            dtgGrid.RowValidating += new DataGridViewCellCancelEventHandler(dtgViewGener04_RowValidating);
            dtgGrid.Leave += new EventHandler(dtgViewGener04_Leave);
            dtgGrid.GotFocus += new EventHandler(dtgViewGener04_GotFocus);
            dtgGrid.CellClick += new DataGridViewCellEventHandler(dtgViewGener04_CellClick);
        }
        #endregion AddDataGridFrm

        #region FrmGridGener04_Load
        /// <summary>
        /// The order matters: the file name first, then the grid, then the structures that point at
        /// it, then the message and the load. gbLeaveDtgGridFrm is then cleared so row checks are
        /// active.
        /// </summary>
        private void FrmGridGener04_Load(object sender, EventArgs e)
        {
            string szMessageAffichageAuDebut;
            ConstantsTypes.StruGridGenerForm strGridGenerForm = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberel.Initialize();
            strGridGenerForm.Initialize();


            // The file name must be set before TransfDatasToStruPlannCollPriberel copies it into
            // strPlannSaisTps. It is built once per opening, so every action in this window shares
            // the same date and time stamp.
            gszProCollaboDateHeureXMLForTagTacFrm = szRenvProCollaboDateHeureXMLForTagTacFrm();
            // Must come before TransfDatasToStruGridGenerForm, otherwise the structure would
            // capture a null grid.
            AddDataGridFrm();
            TransfDatasToStruGridGenerForm(ref strGridGenerForm);
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);
            // With "TACHE_COLL_SAISIE_TEMPS" the label reads "Pour enregistrer les ajouts et
            // modifications, il faut cliquer sur le bouton enregistrer". Any other type gives
            // "Pour enregistrer , il faut cliquer sur le bouton enregistrer".
            szMessageAffichageAuDebut = "Pour enregistrer ";

            strGridGenerForm.szTypeTraitement = gszTypeTraitement;

            if (gszTypeTraitement == "TACHE_COLL_SAISIE_TEMPS")
            {
                this.Text = "Planning collaborateur : envoi de l'activité vers la saisie des temps";
                szMessageAffichageAuDebut += "les ajouts et modifications";
            }
            szMessageAffichageAuDebut += ", il faut cliquer sur le bouton enregistrer";
            lblCompteur01.Text = szMessageAffichageAuDebut;
            // Fills the grid through the structure's grid reference, using the record numbers
            // copied from the form's fields.
            ClassesDAO.GestionBudgets04.ChargerGridForGener04PlannSaisTps(ref strGridGenerForm, ref strPlannCollPriberel);
            gbLeaveDtgGridFrm = false;
            // The grid only takes focus if it can, for example when it is visible and enabled.
            if (dtgGrid.CanFocus) { this.ActiveControl = dtgGrid; }
        }
        #endregion

        #region MouseHover
        /// <summary>
        /// Each of these three hover handlers only asks DataGridView01 to show the tooltip for its
        /// button.
        /// </summary>
        private void cmdEnregDataGridView_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleEnregistrerLignesTableau(sender, e);
        }

        private void cmdAddOneLineInDataGrid_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleAjouterUneLigneTableau(sender, e);
        }

        private void cmdDelOneLineInDataGrid_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e);
        }
        #endregion MouseHover

        #region SupprimerUneLigneTableau
        /// <summary>
        /// Deletes the current row for good, after user confirmation and a permission check. It
        /// runs a stored procedure on the GI database, then removes the row from the grid.
        /// </summary>
        private void cmdDelOneLineInDataGrid_Click(object sender, EventArgs e)
        {
            string szRequeteSql, szBoiteMess;
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            ConstantsTypes.StruGridGenerForm strGridGenerForm = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);

            strPlannCollPriberel.Initialize();
            strGridGenerForm.Initialize();
            TransfDatasToStruGridGenerForm(ref strGridGenerForm);
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);

            // Nothing is deleted when the grid is empty or has no current row, but the call after
            // this block still runs.
            if ((dtgGrid.Rows.Count > 0) && ClassesDAO.CopyLibrary.bTesteIsNull(dtgGrid.CurrentRow) != true)
            {
                szBoiteMess = "Attention, cette suppression sera définitive.\r\n";
                szBoiteMess += "Confirmez-vous la suppression de la ligne de temps ?";
                if (ClassesDAO.Library.bDialogMess(true, szBoiteMess, "Logiciel de facturation", EnumDefaultButtonMsgBoxYesNo.Yes) == true)
                {
                    // The row is read into the structure before the permission check, which judges
                    // that row's values.
                    ClassesDAO.GestionBudgets04.TransfertOneLineOnStruOneLinePlannSaisTps(ref strGridGenerForm, ref strPlannCollPriberel.strOneLinePlannSaisTps, dtgGrid.CurrentRow.Index);
                    if (ClassesDAO.GestionBudgets04.bModifLigneTempsIssueLinePlannCollPossible(ref strPlannCollPriberel, false, true, true) == true)
                    {
                        ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberel.strArg, 3, EnumBaseOpened.BaseGI, 0,0);
                        // The statement is assembled from the line's production record number
                        // followed by three integer flags made from true, false and true.
                        szRequeteSql = "EXECUTE procGISupprimerUneLigneProduction ";
                        szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberel.strOneLinePlannSaisTps.vlNoEnregPro, true);
                        szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), true);
                        szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), true);
                        szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                        // The database is closed after the statement, and the grid row is removed
                        // only after that, so the row index used is the one that was checked.
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strPlannCollPriberel.strArg.strTbaSql, 0,0, EnumQUOTED_IDENTIFIER.No);
                        ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberel.strArg.strTbaSql);
                        dtgGrid.Rows.RemoveAt(dtgGrid.CurrentRow.Index);
                        // Marks the window as having changed data, for code that reads the form
                        // after it closes.
                        gbLignesModifiees = true;
                    }
                }
            }
            // Runs after every click, whether or not a line was deleted or the user confirmed.
            ClassesDAO.GestionBudgets04.SetTacheCollaborateurEnActiviteSaisieTemps(ref strGridGenerForm, ref strPlannCollPriberel, false);
            if (dtgGrid.CanFocus) { this.ActiveControl = dtgGrid; }
        }
        #endregion

        #region AjouterUneLigneTableau
        /// <summary>
        /// Adds a new line only when the current row passes the line check, or when the grid is
        /// empty. Adding never leaves an invalid row behind.
        /// </summary>
        private void cmdAddOneLineInDataGrid_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruGridGenerForm strGridGenerForm = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberel.Initialize();
            strGridGenerForm.Initialize();

            TransfDatasToStruGridGenerForm(ref strGridGenerForm);
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);
            bool bTesterOneLine;
            //S'il y a des enregistrements dans le tableau.
            if (dtgGrid.Rows.Count > 0)
            {
                bTesterOneLine = ClassesDAO.GestionBudgets04.bTesterOneLineForPlannSaisTpsDataGrid(ref strGridGenerForm, ref strPlannCollPriberel, dtgGrid.CurrentRow.Index);
            }
            else
            { 
                bTesterOneLine = true;
            }
            if (bTesterOneLine == true)
            { 
                // Clears the single-line structure, so the new row is built from the form-level
                // values and not from a previous row.
                strPlannCollPriberel.strOneLinePlannSaisTps.Initialize();
                ClassesDAO.GestionBudgets04.AddOneLineInGridGener04PlannSaisTps(ref strGridGenerForm, ref strPlannCollPriberel);
            }
            if (dtgGrid.CanFocus) { this.ActiveControl = dtgGrid; }
        }
        #endregion AjouterUneLigneTableau

        #region EnregLigneTableau
        /// <summary>
        /// Saves the grid only if the current row passes the line check, then reloads it from the
        /// database. Rows therefore show what was actually stored.
        /// </summary>
        private void cmdEnregDataGridView_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruGridGenerForm strGridGenerForm = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberel.Initialize();
            strGridGenerForm.Initialize();

            TransfDatasToStruGridGenerForm(ref strGridGenerForm);
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);
            bool bTesterOneLine;
            //S'il y a des enregistrements dans le tableau.
            if (dtgGrid.Rows.Count > 0)
            {
                bTesterOneLine = ClassesDAO.GestionBudgets04.bTesterOneLineForPlannSaisTpsDataGrid(ref strGridGenerForm, ref strPlannCollPriberel, dtgGrid.CurrentRow.Index);
            }
            else
            {
                bTesterOneLine = true;
            }
            if (bTesterOneLine == true)
            {
                ClassesDAO.GestionBudgets04.EnregistrerDatasForGener04PlannSaisTps(ref strGridGenerForm, ref strPlannCollPriberel);
                // Only a reported change sets gbLignesModifiees, so a save with no changes never
                // clears a flag raised earlier.
                if (strPlannCollPriberel.strPlannSaisTps.bModificationsOnSaisieTemps == true)
                {
                    gbLignesModifiees = strPlannCollPriberel.strPlannSaisTps.bModificationsOnSaisieTemps;
                }
                // The ANP number held after the save is kept on the form, so later transfers and
                // the reload below copy it into strPlannSaisTps.
                gvlNoEnregAnpFrm = strPlannCollPriberel.strPlannSaisTps.vlNoEnregAnp;
                ClassesDAO.GestionBudgets04.ChargerGridForGener04PlannSaisTps(ref strGridGenerForm, ref strPlannCollPriberel);
            }
            if (dtgGrid.CanFocus) { this.ActiveControl = dtgGrid; }
        }
        #endregion EnregLigneTableau

        #region dtgDataGridView_CurrentCellDirtyStateChanged
        private void dtgGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView01.dtgGrid_CurrentCellDirtyStateChanged(sender, e);
        }
        #endregion dtgDataGridView_CurrentCellDirtyStateChanged

        #region dtgDataGridView_PreviewKeyDown
        /// <summary>
        /// These handlers pass the grid's events straight to the shared DataGridView01 helper built
        /// in the constructor.
        /// </summary>
        private void dtgDataGridView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            DataGridView01.dtgDataGridView_PreviewKeyDown(sender, e);
        }
        #endregion dtgDataGridView_PreviewKeyDown

        #region dtgDataGridView_CellLeave
        private void dtgDataGridView_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellLeave(sender, e);
        }
        #endregion dtgDataGridView_CellLeave

        #region dtgDataGridView_CellFormatting
        private void dtgDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellFormatting(sender, e);
        }
        #endregion dtgDataGridView_CellFormatting

        #region dtgDataGridView_CellParsing
        private void dtgDataGridView_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellParsing(sender, e);
        }
        #endregion

    }
}
