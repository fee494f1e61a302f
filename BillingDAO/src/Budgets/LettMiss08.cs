/*
 * Drives one mission's billing grid. It builds a fixed 73-column DataGridView, fills it from a
 * view that mixes production and invoice rows, and writes edits back through a production update
 * procedure. The handlers follow one path: the grid row goes into the shared
 * strOneLineLettMissEltFac buffer of StruMissionBudget, rules and changes apply there, and the
 * buffer goes back into the row. Hidden Old cells keep each row's last loaded or saved values.
 * bTesterOneLineForDossLettMissEltFac saves when New differs from Old or the line has no key yet,
 * then takes a new snapshot. The full load must run first, because every other method indexes
 * cells by position.
 */
using System;
using System.Linq;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using ADODB;
using BillingDAO;
using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using BillingDAO.LibrariesBdd;
using BillingDAO.Libraries;
using BillingDAO.Tables;
using BillingDAO.ProduitsCategorie;

namespace BillingDAO.Budgets
{
    /// <summary>
    /// Screen logic for one mission's billing grid. It loads production lines and invoices into a
    /// single grid, keeps a hidden copy of each line's loaded values to detect edits, saves edited
    /// lines, and shows a running gap between billed and produced amounts.
    /// </summary>
    public class LettMiss08
    {
        /// <summary>
        /// Stored as given to the constructor and handed on unchanged to every dialog and helper
        /// class created later, so each of them receives the same two objects this class was built
        /// with.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// The entry point for almost every helper call here. Library, CopyLibrary and LibraryBdd
        /// handle conversions and database access, RechEnregTables handles record lookups, and
        /// LettMiss01, LettMiss11, SaisieTemps02, FacturationAnp01 and ListeFactures01 supply
        /// rights, tooltip texts and the invoice report.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Used to blank the production structure before a new line is saved, and to blank the
        /// product picker's category structure before that picker opens.
        /// </summary>
        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        /// <summary>
        /// Its only use here is writing the billing comment of a production line, from
        /// EnregOneLineCommentaireFacturationLettMiss.
        /// </summary>
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        /// <summary>
        /// Supplies the per-user colour set, the column colouring, and the move to a given row and
        /// cell after a line is added.
        /// </summary>
        private DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// Builds only helper objects. The grid, recordset, current line buffer, error zone and
        /// reload flag all live in the StruMissionBudget passed by ref to every method, so this
        /// object holds no screen state of its own.
        /// </summary>
        public LettMiss08(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // ****** ATTENTION CONSTRUCTEUR
            ArgumentsDAO = myArgumentsDAO;
            // The two shared objects are stored before the helpers are created, and every helper
            // receives the same two instances.
            ClassesDAO = myClassesDAO;
            RazStructTables = new BillingDAO.LibrariesBdd.RazStructTables();
            RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new BillingDAO.LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new BillingDAO.Libraries.DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Builds the 73 grid columns. Every other method reads and writes cells by position (0 to
        /// 72), not by name, so adding, removing or reordering a column means updating the transfer
        /// methods and the column-index cases in the click and validate handlers. Columns 0 to 21
        /// are shown. Columns 22 to 72 are hidden and hold the "Old" snapshot and technical keys.
        /// </summary>
        private void CreeColonnesTableauMissionEltFact(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            // Local colour set, filled anew on every call, so a rebuild uses whatever colours
            // RensStruColorGridWithTableCollaborateurs returns for strMissionBudgetArg.strArg at
            // that moment.
            StruColorGrid strColorGrid;
            DataGridViewCheckBoxColumn coloChk;
            DataGridViewColumn coloDtg;
            // True when the user may not modify billing data. It drives both ReadOnly on the typed
            // columns and whether a column gets its editable colour.
            bool bUnForDroitView;
            // True only when the expert right and the planned-activity option are both on. It
            // decides the visibility of columns 6, 15 and 21.
            bool bUnForGenerationExpertAllFilter;
            // ********* PROCEDURE POUR INITFORM ET CHANGEMODE
            strColorGrid = new StruColorGrid();
            // The struct is initialized before the fill, so any zone that the fill leaves alone
            // keeps its initialized value.
            strColorGrid.Initialize();
            // The colour set is filled before any column is built, because the column blocks below
            // read its zone colours.
            DataGridView01.RensStruColorGridWithTableCollaborateurs(strMissionBudgetArg.strArg, ref strColorGrid, true);
            // Expert-only columns (unplanned activity, later billing date, billing comment) are
            // shown only when the user has the expert right and the planned-activity option is on.
            if (strMissionBudgetArg.strFiltrePrcp01.strFlagsDroitsAppli.bDroitsGenerationExpertFrm && strMissionBudgetArg.bFactActPrevActivation == true)
            {
                bUnForGenerationExpertAllFilter = true;
            }
            else
            {
                bUnForGenerationExpertAllFilter = false;
            }
            // When the user may not modify billing data, editable columns stay read-only and are
            // not coloured. Per the comment below, a clickable column without colour is not
            // visible as one.
            bUnForDroitView = !ClassesDAO.LettMiss01.bDroitModifDatasEltFacOrReglesOnLettMiss(ref strMissionBudgetArg);
            // ****** Une éventuelle colonne a cliquer doit être en couleur sinon n'apparaît pas dans la grille
            // *   si droits non viewer
            strMissionBudgetArg.grdDataGridEltsFact.Rows.Clear();
            // Rows are cleared before columns, so a second full load starts from an empty grid and
            // the Add calls below produce indexes 0 to 72 again, in the same order.
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Clear();
            // One selected row at a time. The add and delete methods work from CurrentRow, and the
            // click and validate handlers work from a single row index.
            strMissionBudgetArg.grdDataGridEltsFact.MultiSelect = false;
            // Users cannot add or delete rows directly in the grid. Adding and deleting go through
            // the add and delete methods below, which enforce the right checks.
            strMissionBudgetArg.grdDataGridEltsFact.AllowUserToAddRows = false;
            strMissionBudgetArg.grdDataGridEltsFact.AllowUserToDeleteRows = false;
            // Users cannot drag columns, so the displayed order stays the index order that the
            // column-number cases in the handlers expect.
            strMissionBudgetArg.grdDataGridEltsFact.AllowUserToOrderColumns = false;
            strMissionBudgetArg.grdDataGridEltsFact.AllowUserToResizeRows = false;
            // Widths are fixed below, so auto sizing is turned off to keep them.
            strMissionBudgetArg.grdDataGridEltsFact.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            // Header height adapts to the header texts, which range from "Mill." to "Commentaire
            // facturation".
            strMissionBudgetArg.grdDataGridEltsFact.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // With fixed widths and up to 22 visible columns, the grid can be wider than its
            // control, so both scroll bars are allowed.
            strMissionBudgetArg.grdDataGridEltsFact.ScrollBars = ScrollBars.Both;

            // ****** Nouvelles données
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloDateEltFactNew", "Date");
            // * coloDateEltFactNew
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[0];
            // The visible columns come first, 0 to 21, in reading order. All hidden columns follow
            // from 22 on.
            coloDtg.Visible = true;
            // Date is one of the five cells a user can type into when allowed. Columns 0, 7, 8, 11
            // and 12 take bUnForDroitView as ReadOnly, and these are the columns the validate
            // handler acts on.
            coloDtg.ReadOnly = bUnForDroitView;
            coloDtg.DefaultCellStyle.Format = "d";
            // Date is typed in directly, so it uses the editable colour without the click marker.
            if (!bUnForDroitView) DataGridView01.SetBackColorToColumnGrid(ref coloDtg, strColorGrid.colorZoneEditableSeule, false);
            coloDtg.Width = 70;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloLibelleMissionNew", "Mission");
            // * coloLibelleMissionNew
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[1];
            // Visible columns 1 to 5 identify and classify the line. Each of them is read-only
            // text and changes only through a picker opened on click.
            coloDtg.Visible = true;
            coloDtg.ReadOnly = true;
            // Mission is read-only as text. It changes only through the mission picker opened on
            // click (columns 1 and 2).
            if (!bUnForDroitView) DataGridView01.SetBackColorToColumnGrid(ref coloDtg, strColorGrid.colorZoneWithClickDroitSeul, false);
            coloDtg.Width = 80;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloCodeMillesimeNew", "Mill.");
            // * coloCodeMillesimeNew
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[2];
            // The year shown is the mission's year code. A click here goes to the same case as
            // column 1, and the picker returns label, year and key together.
            coloDtg.Visible = true;
            coloDtg.ReadOnly = true;
            if (!bUnForDroitView) DataGridView01.SetBackColorToColumnGrid(ref coloDtg, strColorGrid.colorZoneWithClickDroitSeul, false);
            coloDtg.Width = 40;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloCodeCollaboNew", "Coll");
            // * coloCodeCollaboNew
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[3];
            coloDtg.Visible = true;
            coloDtg.ReadOnly = true;
            // Staff member is changed only through the picker opened on click of column 3, for the
            // categories the collaborator rule allows.
            if (!bUnForDroitView) DataGridView01.SetBackColorToColumnGrid(ref coloDtg, strColorGrid.colorZoneWithClickDroitSeul, false);
            coloDtg.Width = 50;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloCodeCategorieAffNew", "Cat.");
            // * coloCodeCategorieAffNew
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[4];
            coloDtg.Visible = true;
            coloDtg.ReadOnly = true;
            // Category is changed through the picker opened on click of column 4 or 7, only for AN
            // and FAE lines.
            if (!bUnForDroitView) DataGridView01.SetBackColorToColumnGrid(ref coloDtg, strColorGrid.colorZoneWithClickDroitSeul, false);
            coloDtg.Width = 40;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloLibelleActiviteAffNew", "Activité");
            // * coloLibelleActiviteAffNew
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[5];
            coloDtg.Visible = true;
            coloDtg.ReadOnly = true;
            // Activity is changed through the product picker opened on click of column 5, only for
            // TP and FD lines.
            if (!bUnForDroitView) DataGridView01.SetBackColorToColumnGrid(ref coloDtg, strColorGrid.colorZoneWithClickDroitSeul, false);
            coloDtg.Width = 120;
            // *
            // ****** Activité non prévue
            coloChk = new DataGridViewCheckBoxColumn();
            coloChk.HeaderText = "Act non prev";
            coloChk.Name = "coloChkBoxActNonPrevue";
            // Added as an object rather than by name and header, but it still takes the next
            // index, 6, which the next lines rely on.
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add(coloChk);
            // * coloChkBoxActNonPrevue
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[6];
            // Computed on load from the view's mission and product counters. It is always
            // read-only here.
            coloDtg.Visible = bUnForGenerationExpertAllFilter;
            coloDtg.ReadOnly = true;
            coloDtg.Width = 50;
            coloDtg.ToolTipText = ClassesDAO.SaisieTemps02.szRenvContenuInfoBulleForColumnActiviteNonPrevue();
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloLibelleEltFactAffNew", "Libellé");
            // * coloLibelleEltFactAffNew
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[7];
            coloDtg.Visible = true;
            coloDtg.ReadOnly = bUnForDroitView;
            // Label is both typed in and clickable: a click opens the category picker for AN or
            // FAE lines.
            if (!bUnForDroitView) DataGridView01.SetBackColorToColumnGrid(ref coloDtg, strColorGrid.colorZoneEditableWithClickDroit, false);
            coloDtg.Width = 120;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloNombreAffNew", "Nombre");
            // * coloNombreAffNew
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[8];
            coloDtg.Visible = true;
            coloDtg.ReadOnly = bUnForDroitView;
            // Quantity is shown with two decimals. On validate, the total sale amount is
            // recomputed from quantity times unit sale price.
            coloDtg.DefaultCellStyle.Format = "0.00";
            if (!bUnForDroitView) DataGridView01.SetBackColorToColumnGrid(ref coloDtg, strColorGrid.colorZoneEditableSeule, false);
            // Numeric cells are right-aligned so their decimals line up. Columns 8 to 13 and 16
            // all do this.
            coloDtg.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            coloDtg.Width = 60;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloPrixUnitaireVenteAffNew", "Pu revient");
            // * coloPrixUnitaireVenteAffNew
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[9];
            // Cost price columns 9 and 10 are shown only when the caller enables cost display.
            // They are never editable.
            coloDtg.Visible = strMissionBudgetArg.bAfficherPrixRevientEltFact;
            coloDtg.ReadOnly = true;
            // * 
            coloDtg.DefaultCellStyle.Format = ClassesDAO.Library.szRenvFormatDtgMonnaieTroisForPU();
            coloDtg.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            coloDtg.Width = 60;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloPrixTotalVenteNew", "Mt total Px revient");
            // * coloPrixTotalVenteNew
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[10];
            coloDtg.Visible = strMissionBudgetArg.bAfficherPrixRevientEltFact;
            coloDtg.ReadOnly = true;
            // * 
            coloDtg.DefaultCellStyle.Format = "c";
            coloDtg.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            coloDtg.Width = 60;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloPrixUnitaireVenteAffNew", "Pu vente");
            // * coloPrixUnitaireVenteAffNew
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[11];
            coloDtg.Visible = true;
            // Editing the unit sale price recomputes the total as quantity times unit price on
            // validate.
            coloDtg.ReadOnly = bUnForDroitView;
            // * 
            coloDtg.DefaultCellStyle.Format = ClassesDAO.Library.szRenvFormatDtgMonnaieTroisForPU();
            // Colour is added only when the user may edit, so read-only users see the plain style.
            // This holds for every coloured column except 14.
            if (!bUnForDroitView) DataGridView01.SetBackColorToColumnGrid(ref coloDtg, strColorGrid.colorZoneEditableSeule, false);
            coloDtg.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            coloDtg.Width = 60;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloPrixTotalVenteNew", "Montant vente");
            // * coloPrixTotalVenteNew
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[12];
            coloDtg.Visible = true;
            coloDtg.ReadOnly = bUnForDroitView;
            // * 
            coloDtg.DefaultCellStyle.Format = "c";
            // The sale amount is editable, and a click on it opens the line-properties dialog
            // (case 12).
            if (!bUnForDroitView) DataGridView01.SetBackColorToColumnGrid(ref coloDtg, strColorGrid.colorZoneEditableWithClickDroit, false);
            coloDtg.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            coloDtg.Width = 60;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloPrixTotalFacture", "Facturé");
            // * coloPrixTotalFacture
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[13];
            coloDtg.Visible = true;
            // Invoiced amount comes from the invoice line amount and is never edited here.
            coloDtg.ReadOnly = true;
            // * 
            coloDtg.DefaultCellStyle.Format = "c";
            coloDtg.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            coloDtg.Width = 60;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloLibDescFacturation", "Facture");
            // * coloLibDescFacturation
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[14];
            coloDtg.Visible = true;
            coloDtg.ReadOnly = true;
            // This column is coloured even for view-only users, because a click on it opens the
            // invoice whatever the user's rights.
            DataGridView01.SetBackColorToColumnGrid(ref coloDtg, strColorGrid.colorZoneWithClickDroitSeul, false);
            coloDtg.Width = 80;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloDateFacturationUlterieure", "Dte fact. ult.");
            // * coloDateFacturationUlterieure
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[15];
            // The later-billing date is set only through the line-properties dialog opened on
            // click of column 15.
            coloDtg.Visible = bUnForGenerationExpertAllFilter;
            coloDtg.ReadOnly = true;
            // * 
            coloDtg.DefaultCellStyle.Format = "d";
            coloDtg.Width = 70;
            if (!bUnForDroitView) DataGridView01.SetBackColorToColumnGrid(ref coloDtg, strColorGrid.colorZoneWithClickDroitSeul, false);
            coloDtg.ToolTipText = ClassesDAO.FacturationAnp01.szRenvToolTipTextDateFacturationUlterieure();
            // *
            // ****** Gestion vignettes factures
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloPrixTotalEcart", "Ecart");
            // * coloPrixTotalEcart
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[16];
            // Holds the running gap as of this row, not a per-line gap. It is computed top to
            // bottom by AffAndCalcEcartOnGridEltFac.
            coloDtg.Visible = true;
            coloDtg.ReadOnly = true;
            // * 
            coloDtg.DefaultCellStyle.Format = "c";
            coloDtg.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            coloDtg.Width = 60;
            // * 
            coloChk = new DataGridViewCheckBoxColumn();
            coloChk.HeaderText = "Ver.";
            coloChk.Name = "coloChkFactureVerrouillee";
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add(coloChk);
            // * coloChkFactureVerrouillee
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[17];
            // The three invoice flags in columns 17, 18 and 19 are shown to every user and are
            // never editable. On load they are filled from facVerrouillee, facAcompte and
            // facAvoir.
            coloDtg.Visible = true;
            coloDtg.ReadOnly = true;
            coloDtg.Width = 40;
            coloDtg.ToolTipText = ClassesDAO.LettMiss11.szRenvToolTipTextChkFactureVerrouillee();
            // * 
            coloChk = new DataGridViewCheckBoxColumn();
            coloChk.HeaderText = "Acompte";
            coloChk.Name = "coloChkFactureAcompte";
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add(coloChk);
            // * coloChkFactureAcompte
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[18];
            coloDtg.Visible = true;
            // Column 18 also feeds the gap: deposit invoices are left out of the running total and
            // show an empty gap themselves.
            coloDtg.ReadOnly = true;
            coloDtg.Width = 50;
            coloDtg.ToolTipText = ClassesDAO.LettMiss11.szRenvToolTipTextChkFactureAcompte();
            // * 
            coloChk = new DataGridViewCheckBoxColumn();
            coloChk.HeaderText = "Avoir";
            coloChk.Name = "coloChkFactureAvoir";
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add(coloChk);
            // * coloChkFactureAvoir
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[19];
            coloDtg.Visible = true;
            // The Avoir flag is only carried between record, buffer and grid. Neither the gap pass
            // nor the rights rules test it.
            coloDtg.ReadOnly = true;
            coloDtg.Width = 40;
            coloDtg.ToolTipText = ClassesDAO.LettMiss11.szRenvToolTipTextChkFactureAvoir();
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloLibDescEtatFactureAff", "Etat");
            // * coloLibDescEtatFactureAff
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[20];
            // State label for invoice rows. It is set from facEtat only for locked invoices or the
            // states H and P, and production rows leave it empty.
            coloDtg.Visible = true;
            coloDtg.ReadOnly = true;
            coloDtg.Width = 50;
            // * 
            // ****** Gestion Commentaire de facturation
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloLibCommentaireFacturationNewAff", "Commentaire facturation");
            // * coloLibCommentaireFacturationNewAff
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[21];
            // The billing comment opens the comment dialog on click (column 21), and is saved only
            // in expert mode.
            coloDtg.Visible = bUnForGenerationExpertAllFilter;
            coloDtg.ReadOnly = true;
            if (!bUnForDroitView) DataGridView01.SetBackColorToColumnGrid(ref coloDtg, strColorGrid.colorZoneWithClickDroitSeul, false);
            coloDtg.Width = 180;

            // * 
            // *
            // ***********************************************************
            // ***** Variables avant modif
            // *
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloDateEltFactOld", "Date");
            // * coloDateEltFactOld
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[22];
            // Columns 22 to 33 mirror visible columns 0 to 5 and 7 to 12 in the same order,
            // skipping the check box at 6. They hold the values as last loaded or saved, and
            // bLigneModifieeForDossLettMissEltFacDataGrid compares them with the visible ones.
            coloDtg.Visible = false;
            // ReadOnly on hidden columns does not affect the transfer methods, because setting a
            // DataGridViewCell's Value in code is not blocked by ReadOnly. It only limits user
            // editing.
            coloDtg.ReadOnly = false;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloLibelleMissionOld", "Mission");
            // * coloLibelleMissionOld
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[23];
            coloDtg.Visible = false;
            coloDtg.ReadOnly = true;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloCodeMillesimeOld", "Mill.");
            // * coloCodeMillesimeOld
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[24];
            coloDtg.Visible = false;
            coloDtg.ReadOnly = true;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloCodeCollaboOld", "Coll");
            // * coloCodeCollaboOld
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[25];
            coloDtg.Visible = false;
            coloDtg.ReadOnly = true;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloCodeCategorieAffOld", "Cat.");
            // * coloCodeCategorieAffOld
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[26];
            coloDtg.Visible = false;
            coloDtg.ReadOnly = true;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloLibelleActiviteAffOld", "Activité");
            // * coloLibelleActiviteAffOld
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[27];
            coloDtg.Visible = false;
            coloDtg.ReadOnly = true;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloLibelleEltFactAffOld", "Libellé");
            // * coloLibelleEltFactAffOld
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[28];
            coloDtg.Visible = false;
            coloDtg.ReadOnly = false;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloNombreAffOld", "Nombre");
            // * coloNombreAffOld
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[29];
            coloDtg.Visible = false;
            coloDtg.ReadOnly = false;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloPrixUnitaireRevientAffOld", "Pu Revient");
            // * coloPrixUnitaireRevientAffOld
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[30];
            coloDtg.Visible = false;
            coloDtg.ReadOnly = false;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloPrixTotalRevientAffOld", "Montant");
            // * coloPrixTotalRevientAffOld
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[31];
            coloDtg.Visible = false;
            coloDtg.ReadOnly = false;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloPrixUnitaireVenteAffOld", "Pu vente");
            // * coloPrixUnitaireVenteAffOld
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[32];
            coloDtg.Visible = false;
            coloDtg.ReadOnly = false;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloPrixTotalVenteAffOld", "Montant");
            // * coloPrixTotalVenteAffOld
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[33];
            // The Old sale amount at 33 is the last mirror. Invoiced amount 13, invoice text 14
            // and gap 16 have no Old copy, because the save never takes them from the grid.
            coloDtg.Visible = false;
            coloDtg.ReadOnly = false;
            
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloNoEnregMisNew", "NoEnregMis");
            // * coloNoEnregMisNew
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[34];
            // From 34 on, the hidden cells hold stored values and keys rather than display copies.
            // They come in New/Old pairs where the line structure has both, and singly at 36 to
            // 42, 45, 46, 57 and 68.
            coloDtg.Visible = false;
            // The New mission key here, not the label in column 1, is what the save lookup and the
            // required-mission check use.
            coloDtg.ReadOnly = true;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloNoEnregMisOld", "NoEnregMis");
            // * coloNoEnregMisOld
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[35];
            coloDtg.Visible = false;
            coloDtg.ReadOnly = true;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloNoEnregPro", "NoEnregPro");
            // * coloNoEnregPro
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[36];
            // Production key. An empty or 0 value means the line has not been inserted yet, which
            // forces a save and makes the save create a new GUID.
            coloDtg.Visible = false;
            coloDtg.ReadOnly = true;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloRefGuidPro", "RefGuidPro");
            // * coloRefGuidPro
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[37];
            // GUID of the production line. After an insert, the key assigned by the database is
            // found again by this GUID.
            coloDtg.Visible = false;
            coloDtg.ReadOnly = true;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloNoEnregFac", "NoEnregFac");
            // * coloNoEnregFac
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[38];
            // Invoice key, read by the invoice viewer on a click of column 14.
            coloDtg.Visible = false;
            coloDtg.ReadOnly = true;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloNoEnregProLfa", "NoEnregProLfa");
            // * coloNoEnregProLfa
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[39];
            // Link to an invoice line. A non-zero value refuses any edit of the production line
            // and makes column 14 show the invoice number or "Projet".
            coloDtg.Visible = false;
            coloDtg.ReadOnly = true;
            // * 
            coloChk = new DataGridViewCheckBoxColumn();
            coloChk.HeaderText = "ChkProRepriseAN";
            coloChk.Name = "coloChkProRepriseAN";
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add(coloChk);
            // * coloChkProRepriseAN
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[40];
            // Carried-forward flag. On a non-FOAC row it refuses editing, and on a non-billable
            // line it still lowers the running gap.
            coloDtg.Visible = false;
            coloDtg.ReadOnly = false;
            // * 
            coloChk = new DataGridViewCheckBoxColumn();
            coloChk.HeaderText = "ChkProForfaitFD";
            coloChk.Name = "coloChkProForfaitFD";
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add(coloChk);
            // * coloChkProForfaitFD
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[41];
            // Flat-rate FD flag. It changes how prices are displayed, and on save it is taken from
            // the database row, not from this cell.
            coloDtg.Visible = false;
            coloDtg.ReadOnly = false;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloProEtatEnCours", "ProEtatEnCours");
            // * coloProEtatEnCours
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[42];
            // Holds proEtatEnCours as text. The value "EC" makes a non-FOAC row read-only.
            coloDtg.Visible = false;
            coloDtg.ReadOnly = true;
            // * 
            coloChk = new DataGridViewCheckBoxColumn();
            coloChk.HeaderText = "ChkProNonRevalorisableNew";
            coloChk.Name = "coloChkProNonRevalorisableNew";
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add(coloChk);
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[43];
            // Non-revaluable flag. Here it changes only through the line-properties dialog opened
            // from column 12 or 15, and it is saved as an integer.
            coloDtg.Visible = false;
            coloDtg.ReadOnly = false;
            // * 
            coloChk = new DataGridViewCheckBoxColumn();
            coloChk.HeaderText = "ChkProNonRevalorisableOld";
            coloChk.Name = "coloChkProNonRevalorisableOld";
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add(coloChk);
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[44];
            coloDtg.Visible = false;
            coloDtg.ReadOnly = false;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloMontantTVAFM", "MontantTVAFM");
            // * coloMontantTVAFM
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[45];
            // FM VAT amount. It is used only to reduce FM display prices, and the save takes it
            // from the existing database row.
            coloDtg.Visible = false;
            coloDtg.ReadOnly = false;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloOrigDonnee", "OrigDonnee");
            // * coloOrigDonnee
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[46];
            // Row kind, "PRODUCTION" or "FACTURES". Every switch on origDonnee reads it from here,
            // and a row holding any other value matches none of their cases.
            coloDtg.Visible = false;
            coloDtg.ReadOnly = false;
            // * 
            coloChk = new DataGridViewCheckBoxColumn();
            coloChk.HeaderText = "ChkProLigneFactureeNew";
            coloChk.Name = "coloChkProLigneFactureeNew";
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add(coloChk);
            // * coloChkProLigneFactureeNew
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[47];
            // Already-billed pair. The New flag gives "Ligne déjà facturée" in column 14 in expert
            // mode and is saved through viProLigneFacturee.
            coloDtg.Visible = false;
            coloDtg.ReadOnly = false;
            // * 
            coloChk = new DataGridViewCheckBoxColumn();
            coloChk.HeaderText = "ChkProLigneFactureeOld";
            coloChk.Name = "coloChkProLigneFactureeOld";
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add(coloChk);
            // * coloChkProLigneFactureeOld
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[48];
            coloDtg.Visible = false;
            coloDtg.ReadOnly = false;
            // * 
            coloChk = new DataGridViewCheckBoxColumn();
            coloChk.HeaderText = "ChkProLigneAFacturerNew";
            coloChk.Name = "coloChkProLigneAFacturerNew";
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add(coloChk);
            // * coloChkProLigneAFacturerNew
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[49];
            // To-bill pair. The New flag gives "Ligne à facturer" in column 14 and is saved
            // through viProLigneAFacturerAnp.
            coloDtg.Visible = false;
            coloDtg.ReadOnly = false;
            // * 
            coloChk = new DataGridViewCheckBoxColumn();
            coloChk.HeaderText = "ChkProLigneAFacturerOld";
            coloChk.Name = "coloChkProLigneAFacturerOld";
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add(coloChk);
            // * coloChkProLigneAFacturerOld
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[50];
            coloDtg.Visible = false;
            coloDtg.ReadOnly = false;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloCodeProduitNew", "CodeProduitNew");
            // * coloCodeProduitNew
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[51];
            // Product code pair. Together with the product type at 69, it identifies the activity
            // when the line is saved.
            coloDtg.Visible = false;
            coloDtg.ReadOnly = true;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloCodeProduitOld", "CodeProduitOld");
            // * coloCodeProduitOld
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[52];
            coloDtg.Visible = false;
            coloDtg.ReadOnly = true;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloCodeCategorieNew", "CodeCategorieNew");
            // * coloCodeCategorieNew
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[53];
            // Stored category pair. Unlike display column 4, which shows "FAC" for invoices, this
            // holds the real code that every category rule reads.
            coloDtg.Visible = false;
            coloDtg.ReadOnly = true;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloCodeCategorieOld", "CodeCategorieOld");
            // * coloCodeCategorieOld
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[54];
            coloDtg.Visible = false;
            coloDtg.ReadOnly = true;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloLibelleProLfaNew", "LibelleProLfaNew");
            // * coloLibelleProLfaNew
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[55];
            // Stored label pair. The validate handler copies a typed label from column 7 into it,
            // and the save writes this one rather than the display text.
            coloDtg.Visible = false;
            coloDtg.ReadOnly = true;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloLibelleProLfaOld", "LibelleProLfaOld");
            // * coloLibelleProLfaOld
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[56];
            coloDtg.Visible = false;
            coloDtg.ReadOnly = true;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloEtatFacture", "EtatFacture");
            // * coloEtatFacture
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[57];
            // Invoice state letter from facEtat, kept so that the gap pass, which reads rows back
            // from the grid, can still test it.
            coloDtg.Visible = false;
            coloDtg.ReadOnly = true;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloNombreNew", "NombreNew");
            // * coloNombreNew
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[58];
            // Stored quantity pair. The validate handler copies display column 8 into it, and the
            // display unit prices are derived from it.
            coloDtg.Visible = false;
            coloDtg.ReadOnly = true;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloNombreOld", "NombreOld");
            // * coloNombreOld
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[59];
            coloDtg.Visible = false;
            coloDtg.ReadOnly = true;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloPrixTotalVenteNew", "PrixTotalVenteNew");
            // * coloPrixTotalVenteNew
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[60];
            // Stored sale total pair. This is the value saved and summed into the gap, and for FM
            // lines it differs from the display total at 12.
            coloDtg.Visible = false;
            coloDtg.ReadOnly = true;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloPrixTotalVenteOld", "PrixTotalVenteOld");
            // * coloPrixTotalVenteOld
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[61];
            coloDtg.Visible = false;
            coloDtg.ReadOnly = true;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloPrixTotalRevientNew", "PrixTotalRevientNew");
            // * coloPrixTotalRevientNew
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[62];
            // Stored cost total pair. It takes part in the change test but is never written back,
            // because the save takes cost from the database row.
            coloDtg.Visible = false;
            coloDtg.ReadOnly = true;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloPrixTotalRevientOld", "PrixTotalRevientOld");
            // * coloPrixTotalRevientOld
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[63];
            coloDtg.Visible = false;
            coloDtg.ReadOnly = true;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloLibelleActiviteNew", "LibelleActiviteNew");
            // * coloLibelleActiviteNew
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[64];
            // Product label pair. Validation needs it non-empty together with the product code.
            coloDtg.Visible = false;
            coloDtg.ReadOnly = true;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloLibelleActiviteOld", "LibelleActiviteOld");
            // * coloLibelleActiviteOld
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[65];
            coloDtg.Visible = false;
            coloDtg.ReadOnly = true;
            // * 
            coloChk = new DataGridViewCheckBoxColumn();
            coloChk.HeaderText = "ChkProLigneNonFacturableNew";
            coloChk.Name = "coloChkProLigneNonFacturableNew";
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add(coloChk);
            // * coloChkProLigneNonFacturableNew
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[66];
            // Non-billable pair. A non-billable line drops out of the running gap unless it is
            // also carried forward.
            coloDtg.Visible = false;
            coloDtg.ReadOnly = false;
            // * 
            coloChk = new DataGridViewCheckBoxColumn();
            coloChk.HeaderText = "ChkProLigneNonFacturableOld";
            coloChk.Name = "coloChkProLigneNonFacturableOld";
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add(coloChk);
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[67];
            coloDtg.Visible = false;
            coloDtg.ReadOnly = false;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloNumeroPiece", "NumeroPiece");
            // * coloNumeroPiece
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[68];
            // Invoice number, kept so that the text in column 14 can be rebuilt after a save.
            coloDtg.Visible = false;
            coloDtg.ReadOnly = true;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloTypeProduitNew", "TypeProduitNew");
            // * coloTypeProduitNew
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[69];
            // Product type pair. At save time the type is used as the category code under which
            // the product is looked up.
            coloDtg.Visible = false;
            coloDtg.ReadOnly = true;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloTypeProduitOld", "TypeProduitOld");
            // * coloTypeProduitOld
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[70];
            coloDtg.Visible = false;
            coloDtg.ReadOnly = true;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloLibCommentaireFacturationOld", "Commentaire facturation");
            // * coloLibCommentaireFacturationOld
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[71];
            // Old billing comment. The matching New value is visible column 21, so this pair is
            // split between the visible and the hidden part.
            coloDtg.Visible = false;
            coloDtg.ReadOnly = true;
            // * 
            strMissionBudgetArg.grdDataGridEltsFact.Columns.Add("coloDateFacturationUlterieureOld", "DateFacturationUlterieureOld");
            // * coloDateFacturationUlterieureOld
            coloDtg = strMissionBudgetArg.grdDataGridEltsFact.Columns[72];
            coloDtg.Visible = false;
            // Holds the later-billing date snapshot. It sits at the end, so its index (72) does
            // not follow the other Old columns.
            coloDtg.ReadOnly = true;
        }

        /// <summary>
        /// Builds the select for one mission. It returns both production and invoice rows from the
        /// view, distinguished by origDonnee.
        /// </summary>
        private string szRenvQryForTableauGeneriqueMissionEltFact(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            string szQry;
            // ********* FONCTION
            szQry = "Select proNoEnreg, proFacDate, prdTypeProduit, cafCodeCategorie, " +
                     "grpCodeEntite, grpCodeGroupe, proDateFacturationUlterieure, " +
                     "misCodeDossier, micCodeMission, misCodeMillesime, prdCodeProduit, " +
                     "colCodeCollabo, proLfaLibelle, proFacNombre, proPrixVenteTotal, proLigneNonFacturable, " +
                     "proPrixRevientTotal, proGuid, proLigneFacturee, ";
            // Production and invoice columns come from the same view in one select, and each row's
            // origDonnee tells the loaders which of them apply.
            szQry = szQry + "proLigneAFacturerAnp, proJustificatifFM, " +
            "lfaPrixUnitaire, lfaMontant, proNoEnregLfa, prdLibelleProduit, ";
            szQry = szQry + "facNumeroPiece, prdNonFacturable, facVerrouillee, facAcompte, facAvoir, " +
            "facEtat, proFacRepriseAN, proForfaitFD, ";
            szQry = szQry + "proEtatEnCours, facNoEnreg, micLibelleMission, proNonRevalorisable, proMontantTVA_FM";
            // MaxNoEnregMis001 and MaxNoEnregPrd001 are read only to compute the
            // unplanned-activity check box.
            szQry = szQry + ", origDonnee, proCommentaireFacturation, MaxNoEnregMis001, MaxNoEnregPrd001 ";
            szQry = szQry + "From viewParamSuiviMission01 ";
            // The mission key is written as a bare number, not as a quoted string.
            szQry = szQry + " WHERE misNoEnreg = ";
            // The mission key comes from the screen's current mission (strGestionMissDossPriberelArg),
            // not from the line.
            szQry = szQry + ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, false);
            // Two quoted literals form the In list. The first call passes true, and the last value
            // before the closing parenthesis passes false.
            szQry = szQry + " And origDonnee In (";
            szQry = szQry + ClassesDAO.Library.szRenvChaineSQL("PRODUCTION", true);
            szQry = szQry + ClassesDAO.Library.szRenvChaineSQL("FACTURES", false);
            szQry = szQry + ") ";
            // The sort order matters: the running gap is accumulated row by row in grid order, so
            // sorting by date puts invoices and production in time sequence.
            szQry = szQry + "Order By proFacDate, orderByListe, micCodeMission, ";
            // Rows sharing a date are further ordered by orderByListe, mission, year, product,
            // invoice number, regRang and product type. The running gap shown at a row depends on
            // this whole order.
            szQry = szQry + "misCodeMillesime, prdCodeProduit, facNumeroPiece, regRang, prdTypeProduit";
            return szQry;
        }

        /// <summary>
        /// Fills the display ("Aff") fields of the current line from its stored values. It is
        /// called after loading a record and again after each save.
        /// </summary>
        private void SetDatasNewForAffichageOnStruOneLineDossLettMissEltFact(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            // Working copies of totals and unit prices. They are adjusted for FM and then copied
            // into the display fields, so the stored totals stay untouched.
            double? dfPUTotalVenteNew, dfPUTotalRevientNew, dfPUVenteNew, dfPURevientNew;
            string szMess;
            // ****** PROCEDURE
            switch (strMissionBudgetArg.strOneLineLettMissEltFac.vszOrigDonnee)
            {
                // Production lines carry no invoice state or invoice flags.
                case "PRODUCTION":
                    strMissionBudgetArg.strOneLineLettMissEltFac.vszEtatFactureAff = null;
                    strMissionBudgetArg.strOneLineLettMissEltFac.vbChkFactureVerrouillee = false;
                    strMissionBudgetArg.strOneLineLettMissEltFac.vbChkFactureAcompte = false;
                    strMissionBudgetArg.strOneLineLettMissEltFac.vbChkFactureAvoir = false;
                    // *
                    strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeCategorieAffNew = strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeCategorieNew;
                    // The display label starts from the stored label. The FD branch below may add
                    // a suffix, which is why the two fields are kept apart.
                    strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleProLfaAffNew = strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleProLfaNew;
                    strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleActiviteAffNew = strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleProduitNew;
                    dfPUTotalVenteNew = strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixTotalVenteNew;
                    dfPUTotalRevientNew = strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixTotalRevientNew;
                    // Unit prices are derived from totals divided by quantity. A zero or null
                    // quantity leaves them empty instead of dividing by zero. Example: total 150
                    // for quantity 3 gives a unit price of 50.
                    if (ClassesDAO.CopyLibrary.lfNullZero(strMissionBudgetArg.strOneLineLettMissEltFac.vlfNombreNew) != 0)
                    {
                        // The explicit cast of the nullable quantity is reached only when the
                        // check above found a non-zero value.
                        dfPUVenteNew = ClassesDAO.CopyLibrary.lfNullZero(strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixTotalVenteNew) / (double)strMissionBudgetArg.strOneLineLettMissEltFac.vlfNombreNew;
                        dfPURevientNew = ClassesDAO.CopyLibrary.lfNullZero(strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixTotalRevientNew) / (double)strMissionBudgetArg.strOneLineLettMissEltFac.vlfNombreNew;
                    }
                    else
                    {
                        dfPUVenteNew = null;
                        dfPURevientNew = null;
                    }
                    // For FM lines the FM VAT amount is taken off both the total and the unit sale
                    // price, and cost is then displayed equal to sale. Example: total 120,
                    // quantity 2, VAT 20 gives a displayed total of 100 and a unit price of 60 -
                    // 20 = 40.
                    if (strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeCategorieNew == "FM")
                    {
                        dfPUTotalVenteNew = ClassesDAO.CopyLibrary.lfNullZero(dfPUTotalVenteNew) - ClassesDAO.CopyLibrary.lfNullZero(strMissionBudgetArg.strOneLineLettMissEltFac.vlfMontantTvaFM);
                        dfPUVenteNew = ClassesDAO.CopyLibrary.lfNullZero(dfPUVenteNew) - ClassesDAO.CopyLibrary.lfNullZero(strMissionBudgetArg.strOneLineLettMissEltFac.vlfMontantTvaFM);
                        dfPUTotalRevientNew = dfPUTotalVenteNew;
                        dfPURevientNew = dfPUVenteNew;
                    }
                    // *
                    strMissionBudgetArg.strOneLineLettMissEltFac.vlfNombreAffNew = strMissionBudgetArg.strOneLineLettMissEltFac.vlfNombreNew;
                    // Flat-rate FD lines show their cost total as the sale amount, carry the
                    // "(PRFO)" suffix on the label, and leave the cost columns empty.
                    if (strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProForfaitFD == true)
                    {
                        strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleProLfaAffNew = strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleProLfaAffNew + Strings.Space(1) + "(PRFO)";
                        strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixTotalRevientAffNew = null;
                        strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixUnitaireRevientAffNew = null;
                        // Example: an FD line with cost total 80 and sale total 100 shows 80 as
                        // its sale amount and no cost at all.
                        strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixTotalVenteAffNew = strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixTotalRevientNew;
                        // The shown unit price is the cost unit price computed above, so it stays
                        // consistent with the shown total.
                        strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixUnitaireVenteAffNew = dfPURevientNew;
                    }
                    else
                    {
                        strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixTotalRevientAffNew = dfPUTotalRevientNew;
                        strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixUnitaireRevientAffNew = dfPURevientNew;
                        strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixTotalVenteAffNew = dfPUTotalVenteNew;
                        strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixUnitaireVenteAffNew = dfPUVenteNew;
                    }
                    // *
                    // * 
                    szMess = "";
                    // A line attached to an invoice line shows the invoice number. If that number
                    // is empty, the invoice is still a draft and the line shows "Projet".
                    if (ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissEltFac.vlNoEnregProLfa) != 0)
                    {
                        if (ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strOneLineLettMissEltFac.vszFacNumeroPiece) != "")
                        {
                            szMess = strMissionBudgetArg.strOneLineLettMissEltFac.vszFacNumeroPiece;
                        }
                        else
                        {
                            szMess = "Projet";
                        }
                    }
                    else
                    {
                        // "Already billed" shows only in expert mode.
                        if (strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProLigneFactureeNew == true && 
                            strMissionBudgetArg.strFiltrePrcp01.strFlagsDroitsAppli.bDroitsGenerationExpertFrm == true && 
                            strMissionBudgetArg.bFactActPrevActivation == true)
                        {
                            szMess = "Ligne déjà facturée";
                        }
                        // The tests that follow overwrite each other, so the last true one wins: a
                        // later-billing date beats "not billable", which beats "to bill", which
                        // beats "already billed".
                        if (strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProLigneAFacturerNew == true)
                        {
                            szMess = "Ligne à facturer";
                        }
                        if (strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProLigneNonFacturableNew == true)
                        {
                            szMess = "Non facturable";
                        }
                        // Any later-billing date that is set, whatever its value, gives this text.
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strMissionBudgetArg.strOneLineLettMissEltFac.vDateFacturationUlterieureNew) == false)
                        {
                            szMess = "Facturer ultérieurement";
                        }
                        // "Non revalorisable" is appended to any earlier status rather than
                        // replacing it. Example: "Ligne à facturer/Non revalorisable".
                        if (strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProNonRevalorisableNew == true)
                        {
                            // The length check avoids a leading slash when no earlier status was
                            // set, so on its own the text is just "Non revalorisable".
                            if (Strings.Len(szMess) > 0)
                            {
                                szMess = szMess + '/';
                            }
                            szMess = szMess + "Non revalorisable";
                        }
                    }
                    // The text reaches column 14 (Facture) at the next transfer of the buffer to
                    // the grid.
                    strMissionBudgetArg.strOneLineLettMissEltFac.vszLibDescFacturation = szMess;
                    break;
                // Invoice rows show no quantity or prices. Only the invoiced amount and the gap
                // apply to them.
                case "FACTURES":
                    strMissionBudgetArg.strOneLineLettMissEltFac.vlfNombreAffNew = null;
                    strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixUnitaireRevientAffNew = null;
                    strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixTotalRevientAffNew = null;
                    strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixUnitaireVenteAffNew = null;
                    strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixTotalVenteAffNew = null;
                    strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleActiviteAffNew = null;
                    strMissionBudgetArg.strOneLineLettMissEltFac.vszEtatFactureAff = null;
                    // *
                    strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeCategorieAffNew = "FAC";
                    // Invoice rows keep the label read from proLfaLibelle and show the invoice
                    // number in column 14. The category cell shows "FAC", which the category rules
                    // never see, because they read the stored category at 53.
                    strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleProLfaAffNew = strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleProLfaNew;
                    strMissionBudgetArg.strOneLineLettMissEltFac.vszLibDescFacturation = strMissionBudgetArg.strOneLineLettMissEltFac.vszFacNumeroPiece;
                    // A locked invoice gets its state label from facEtat. H marks the type shown
                    // as "PHF", and every other locked state shows "Facture".
                    if (strMissionBudgetArg.strOneLineLettMissEltFac.vbChkFactureVerrouillee == true)
                    {
                        switch (strMissionBudgetArg.strOneLineLettMissEltFac.vszEtatFacture)
                        {
                            case "I":
                                strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleActiviteAffNew = "Facture";
                                strMissionBudgetArg.strOneLineLettMissEltFac.vszEtatFactureAff = "Imprimée";
                                break;
                            case "C":
                                strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleActiviteAffNew = "Facture";
                                strMissionBudgetArg.strOneLineLettMissEltFac.vszEtatFactureAff = "Comptabilisée";
                                break;
                            case "H":
                                strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleActiviteAffNew = "PHF";
                                strMissionBudgetArg.strOneLineLettMissEltFac.vszEtatFactureAff = "Verrouillé";
                                break;
                            // Any other locked state letter falls here, including an empty or null
                            // one.
                            default:
                                strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleActiviteAffNew = "Facture";
                                strMissionBudgetArg.strOneLineLettMissEltFac.vszEtatFactureAff = "Verrouillée";
                                break;
                        }
                    }
                    else if (strMissionBudgetArg.strOneLineLettMissEltFac.vszEtatFacture == "H")
                    {
                        strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleActiviteAffNew = "PHF";
                        strMissionBudgetArg.strOneLineLettMissEltFac.vszEtatFactureAff = "Projet";
                    }
                    else if (strMissionBudgetArg.strOneLineLettMissEltFac.vszEtatFacture == "P")
                    {
                        strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleActiviteAffNew = "Projet";
                        strMissionBudgetArg.strOneLineLettMissEltFac.vszEtatFactureAff = "Projet";
                    }
                    // Unlocked invoices with any other state letter keep the empty activity and
                    // state set at the top of this case.
                    break;
            }
        }

        /// <summary>
        /// Copies the current recordset row into the line structure, derives the display fields,
        /// and then snapshots New into Old. The line therefore starts out unmodified.
        /// </summary>
        public void TransfertOneEnregRcdOnStruOneLineDossLettMissEltFact(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            // ***** PROCEDURE
            strMissionBudgetArg.strOneLineLettMissEltFac.vDateNew = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strMissionBudgetArg.rcdMiss, "proFacDate");
            // Each read goes through a LibraryBdd helper that takes the recordset and a field
            // name, so the field names here must match the select list built in
            // szRenvQryForTableauGeneriqueMissionEltFact.
            strMissionBudgetArg.strOneLineLettMissEltFac.vDateFacturationUlterieureNew = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strMissionBudgetArg.rcdMiss, "proDateFacturationUlterieure");
            strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleMissionNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "micLibelleMission");
            strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeMillesimeNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "misCodeMillesime");
            strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeCollaboNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "colCodeCollabo");
            // The invoiced amount in column 13 comes from lfaMontant, the invoice line amount.
            strMissionBudgetArg.strOneLineLettMissEltFac.vlfMontantFacture = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "lfaMontant");
            // Integer flag fields are turned into booleans here, and they are turned back into
            // integers by iRenvIntegerWithBoolean when the line is saved.
            strMissionBudgetArg.strOneLineLettMissEltFac.vbChkFactureVerrouillee = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "facVerrouillee"));
            strMissionBudgetArg.strOneLineLettMissEltFac.vbChkFactureAcompte = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "facAcompte"));
            // Invoice flags are read for every row. For production rows the display step then sets
            // them back to false.
            strMissionBudgetArg.strOneLineLettMissEltFac.vbChkFactureAvoir = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "facAvoir"));
            // The mission key is taken from the screen's current mission, not from the record.
            strMissionBudgetArg.strOneLineLettMissEltFac.vlNoEnregMisNew = strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg;
            strMissionBudgetArg.strOneLineLettMissEltFac.vlNoEnregPro = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "proNoEnreg");
            strMissionBudgetArg.strOneLineLettMissEltFac.vszRefGuidPro = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "proGuid");
            strMissionBudgetArg.strOneLineLettMissEltFac.vlNoEnregFac = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "facNoEnreg");
            strMissionBudgetArg.strOneLineLettMissEltFac.vlNoEnregProLfa = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "proNoEnregLfa");
            strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProFacRepriseAN = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "proFacRepriseAN"));
            strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProForfaitFD = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "proForfaitFD"));
            // The state is kept as stored text, and only the value "EC" matters to the rights
            // rule.
            strMissionBudgetArg.strOneLineLettMissEltFac.vszProEtatEnCours = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "proEtatEnCours");
            strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProNonRevalorisableNew = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "proNonRevalorisable"));
            strMissionBudgetArg.strOneLineLettMissEltFac.vlfMontantTvaFM = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "proMontantTVA_FM");
            // origDonnee must be read before the switch below and before the display step, because
            // both branch on it.
            strMissionBudgetArg.strOneLineLettMissEltFac.vszOrigDonnee = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "origDonnee");
            strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProLigneFactureeNew = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "proLigneFacturee"));
            strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProLigneAFacturerNew = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "proLigneAFacturerAnp"));
            strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeProduitNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "prdCodeProduit");
            // The stored category comes from cafCodeCategorie, and the display category is derived
            // from it in the display step.
            strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeCategorieNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "cafCodeCategorie");
            // The label is read once into the stored field, and the display label is derived from
            // it in the next step.
            strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleProLfaNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "proLfaLibelle");
            strMissionBudgetArg.strOneLineLettMissEltFac.vszEtatFacture = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "facEtat");
            // Quantity and both totals are stored values. Unit prices are never read from the
            // database, only derived from these.
            strMissionBudgetArg.strOneLineLettMissEltFac.vlfNombreNew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "proFacNombre");
            strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixTotalVenteNew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "proPrixVenteTotal");
            strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixTotalRevientNew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "proPrixRevientTotal");
            strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleProduitNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "prdLibelleProduit");
            strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProLigneNonFacturableNew = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "proLigneNonFacturable"));
            strMissionBudgetArg.strOneLineLettMissEltFac.vszFacNumeroPiece = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "facNumeroPiece");
            // Product type from prdTypeProduit, used at save time as the category code under which
            // the product is looked up.
            strMissionBudgetArg.strOneLineLettMissEltFac.vszTypeProduitNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "prdTypeProduit");
            // The billing comment goes straight into the display-named field, and the snapshot at
            // the end copies it into the Old field.
            strMissionBudgetArg.strOneLineLettMissEltFac.vszCommentaireFacturationNewAff = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "proCommentaireFacturation");
            // An unplanned activity is a production row whose mission counter is non-zero and
            // whose product counter is zero. Invoices are never flagged.
            switch (strMissionBudgetArg.strOneLineLettMissEltFac.vszOrigDonnee)
            {
                case "PRODUCTION":
                    // Both counters come from the recordset's current record, and lNullZero makes
                    // a null counter count as zero.
                    if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "MaxNoEnregMis001")) != 0 &&
                        ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "MaxNoEnregPrd001")) == 0)
                    {
                        strMissionBudgetArg.strOneLineLettMissEltFac.vbChkActiviteNonPrevue = true;
                    }
                    else
                    {
                        strMissionBudgetArg.strOneLineLettMissEltFac.vbChkActiviteNonPrevue = false;
                    }
                    break;
                case "FACTURES":
                    strMissionBudgetArg.strOneLineLettMissEltFac.vbChkActiviteNonPrevue = false;
                    break;
            }
            // * 
            SetDatasNewForAffichageOnStruOneLineDossLettMissEltFact(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
            // Must come after the display fields are set, so the Old "Aff" values match what is
            // shown and the line does not look edited.
            SetNewValuesToOldValuesOnStruOneLineLettMissEltFac(ref strMissionBudgetArg.strOneLineLettMissEltFac);
        }

        /// <summary>
        /// Undoes an edit by copying every Old field back to New. It is used when a required cell
        /// (date, label) is cleared.
        /// </summary>
        private void RemettreOldValuesOnStruOneLineLettMissEltFac(ref StruOneLineLettMissEltFac strOneLineLettMissEltFacArg)
        {
            // ***** PROCEDURE
            strOneLineLettMissEltFacArg.vDateNew = strOneLineLettMissEltFacArg.vDateOld;
            strOneLineLettMissEltFacArg.vDateFacturationUlterieureNew = strOneLineLettMissEltFacArg.vDateFacturationUlterieureOld;
            strOneLineLettMissEltFacArg.vszLibelleMissionNew = strOneLineLettMissEltFacArg.vszLibelleMissionOld;
            strOneLineLettMissEltFacArg.vszCodeMillesimeNew = strOneLineLettMissEltFacArg.vszCodeMillesimeOld;
            strOneLineLettMissEltFacArg.vszCodeCollaboNew = strOneLineLettMissEltFacArg.vszCodeCollaboOld;
            // Display fields are restored from their Old copies as well, so the row redraws
            // exactly as last loaded or saved once the buffer is written back.
            strOneLineLettMissEltFacArg.vszCodeCategorieAffNew = strOneLineLettMissEltFacArg.vszCodeCategorieAffOld;
            strOneLineLettMissEltFacArg.vszLibelleActiviteAffNew = strOneLineLettMissEltFacArg.vszLibelleActiviteAffOld;
            strOneLineLettMissEltFacArg.vszLibelleProLfaAffNew = strOneLineLettMissEltFacArg.vszLibelleProLfaAffOld;
            strOneLineLettMissEltFacArg.vlfNombreAffNew = strOneLineLettMissEltFacArg.vlfNombreAffOld;
            strOneLineLettMissEltFacArg.vlfPrixUnitaireRevientAffNew = strOneLineLettMissEltFacArg.vlfPrixUnitaireRevientAffOld;
            strOneLineLettMissEltFacArg.vlfPrixTotalRevientAffNew = strOneLineLettMissEltFacArg.vlfPrixTotalRevientAffOld;
            strOneLineLettMissEltFacArg.vlfPrixUnitaireVenteAffNew = strOneLineLettMissEltFacArg.vlfPrixUnitaireVenteAffOld;
            strOneLineLettMissEltFacArg.vlfPrixTotalVenteAffNew = strOneLineLettMissEltFacArg.vlfPrixTotalVenteAffOld;
            // The mission key is restored together with its label and year, so all three stay
            // consistent.
            strOneLineLettMissEltFacArg.vlNoEnregMisNew = strOneLineLettMissEltFacArg.vlNoEnregMisOld;
            strOneLineLettMissEltFacArg.vbChkProNonRevalorisableNew = strOneLineLettMissEltFacArg.vbChkProNonRevalorisableOld;
            strOneLineLettMissEltFacArg.vbChkProLigneFactureeNew = strOneLineLettMissEltFacArg.vbChkProLigneFactureeOld;
            strOneLineLettMissEltFacArg.vbChkProLigneAFacturerNew = strOneLineLettMissEltFacArg.vbChkProLigneAFacturerOld;
            strOneLineLettMissEltFacArg.vszCodeProduitNew = strOneLineLettMissEltFacArg.vszCodeProduitOld;
            strOneLineLettMissEltFacArg.vszCodeCategorieNew = strOneLineLettMissEltFacArg.vszCodeCategorieOld;
            strOneLineLettMissEltFacArg.vszLibelleProLfaNew = strOneLineLettMissEltFacArg.vszLibelleProLfaOld;
            strOneLineLettMissEltFacArg.vlfNombreNew = strOneLineLettMissEltFacArg.vlfNombreOld;
            strOneLineLettMissEltFacArg.vlfPrixTotalVenteNew = strOneLineLettMissEltFacArg.vlfPrixTotalVenteOld;
            strOneLineLettMissEltFacArg.vlfPrixTotalRevientNew = strOneLineLettMissEltFacArg.vlfPrixTotalRevientOld;
            strOneLineLettMissEltFacArg.vszLibelleProduitNew = strOneLineLettMissEltFacArg.vszLibelleProduitOld;
            strOneLineLettMissEltFacArg.vbChkProLigneNonFacturableNew = strOneLineLettMissEltFacArg.vbChkProLigneNonFacturableOld;
            // Only fields with an Old copy are restored. Keys, invoice fields and flags such as
            // carried-forward or flat-rate FD have none and stay as read from the row.
            strOneLineLettMissEltFacArg.vszTypeProduitNew = strOneLineLettMissEltFacArg.vszTypeProduitOld;
            // The comment's New field is named "NewAff" while its Old field is not. Both are
            // included in the restore and the snapshot.
            strOneLineLettMissEltFacArg.vszCommentaireFacturationNewAff = strOneLineLettMissEltFacArg.vszCommentaireFacturationOld;
        }

        /// <summary>
        /// Takes the snapshot that the modification test compares against. It must run after every
        /// load or successful save. Otherwise the next validation sees a change and saves again.
        /// </summary>
        private void SetNewValuesToOldValuesOnStruOneLineLettMissEltFac(ref StruOneLineLettMissEltFac strOneLineLettMissEltFacArg)
        {
            // ***** PROCEDURE
            strOneLineLettMissEltFacArg.vDateOld = strOneLineLettMissEltFacArg.vDateNew;
            // The field list must stay in step with RemettreOldValuesOnStruOneLineLettMissEltFac
            // and bLigneModifieeForDossLettMissEltFacDataGrid. A field left out here is never
            // restored, and its change test compares against a stale value.
            strOneLineLettMissEltFacArg.vDateFacturationUlterieureOld = strOneLineLettMissEltFacArg.vDateFacturationUlterieureNew;
            strOneLineLettMissEltFacArg.vszLibelleMissionOld = strOneLineLettMissEltFacArg.vszLibelleMissionNew;
            strOneLineLettMissEltFacArg.vszCodeMillesimeOld = strOneLineLettMissEltFacArg.vszCodeMillesimeNew;
            strOneLineLettMissEltFacArg.vszCodeCollaboOld = strOneLineLettMissEltFacArg.vszCodeCollaboNew;
            strOneLineLettMissEltFacArg.vszCodeCategorieAffOld = strOneLineLettMissEltFacArg.vszCodeCategorieAffNew;
            strOneLineLettMissEltFacArg.vszLibelleActiviteAffOld = strOneLineLettMissEltFacArg.vszLibelleActiviteAffNew;
            strOneLineLettMissEltFacArg.vszLibelleProLfaAffOld = strOneLineLettMissEltFacArg.vszLibelleProLfaAffNew;
            strOneLineLettMissEltFacArg.vlfNombreAffOld = strOneLineLettMissEltFacArg.vlfNombreAffNew;
            strOneLineLettMissEltFacArg.vlfPrixUnitaireRevientAffOld = strOneLineLettMissEltFacArg.vlfPrixUnitaireRevientAffNew;
            strOneLineLettMissEltFacArg.vlfPrixTotalRevientAffOld = strOneLineLettMissEltFacArg.vlfPrixTotalRevientAffNew;
            strOneLineLettMissEltFacArg.vlfPrixUnitaireVenteAffOld = strOneLineLettMissEltFacArg.vlfPrixUnitaireVenteAffNew;
            strOneLineLettMissEltFacArg.vlfPrixTotalVenteAffOld = strOneLineLettMissEltFacArg.vlfPrixTotalVenteAffNew;
            strOneLineLettMissEltFacArg.vlNoEnregMisOld = strOneLineLettMissEltFacArg.vlNoEnregMisNew;
            strOneLineLettMissEltFacArg.vbChkProNonRevalorisableOld = strOneLineLettMissEltFacArg.vbChkProNonRevalorisableNew;
            strOneLineLettMissEltFacArg.vbChkProLigneFactureeOld = strOneLineLettMissEltFacArg.vbChkProLigneFactureeNew;
            strOneLineLettMissEltFacArg.vbChkProLigneAFacturerOld = strOneLineLettMissEltFacArg.vbChkProLigneAFacturerNew;
            strOneLineLettMissEltFacArg.vszCodeProduitOld = strOneLineLettMissEltFacArg.vszCodeProduitNew;
            strOneLineLettMissEltFacArg.vszCodeCategorieOld = strOneLineLettMissEltFacArg.vszCodeCategorieNew;
            strOneLineLettMissEltFacArg.vszLibelleProLfaOld = strOneLineLettMissEltFacArg.vszLibelleProLfaNew;
            strOneLineLettMissEltFacArg.vlfNombreOld = strOneLineLettMissEltFacArg.vlfNombreNew;
            strOneLineLettMissEltFacArg.vlfPrixTotalVenteOld = strOneLineLettMissEltFacArg.vlfPrixTotalVenteNew;
            strOneLineLettMissEltFacArg.vlfPrixTotalRevientOld = strOneLineLettMissEltFacArg.vlfPrixTotalRevientNew;
            strOneLineLettMissEltFacArg.vszLibelleProduitOld = strOneLineLettMissEltFacArg.vszLibelleProduitNew;
            strOneLineLettMissEltFacArg.vbChkProLigneNonFacturableOld = strOneLineLettMissEltFacArg.vbChkProLigneNonFacturableNew;
            strOneLineLettMissEltFacArg.vszTypeProduitOld = strOneLineLettMissEltFacArg.vszTypeProduitNew;
            strOneLineLettMissEltFacArg.vszCommentaireFacturationOld = strOneLineLettMissEltFacArg.vszCommentaireFacturationNewAff;
        }

        /// <summary>
        /// Reads one grid row back into the line structure. Cell indexes must match the column
        /// order in CreeColonnesTableauMissionEltFact.
        /// </summary>
        private void TransfertOneLineOnStruOneLineEltFacDataGrid(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg)
        {
            // ****** PROCEDURE
            strMissionBudgetArg.strOneLineLettMissEltFac.vDateNew = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[0].Value);
            // The later-billing date sits at cell 15 among the visible cells, while its Old value
            // is at 72.
            strMissionBudgetArg.strOneLineLettMissEltFac.vDateFacturationUlterieureNew = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[15].Value);
            strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleMissionNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[1].Value, true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeMillesimeNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[2].Value, true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeCollaboNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[3].Value, true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeCategorieAffNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[4].Value, true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleActiviteAffNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[5].Value, true);
            // Check box cells go through bReadOnDataGridViewCell, which returns their value as a
            // boolean.
            strMissionBudgetArg.strOneLineLettMissEltFac.vbChkActiviteNonPrevue = ClassesDAO.Library.bReadOnDataGridViewCell(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[6].Value);
            strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleProLfaAffNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[7].Value, true);
            // Numbers are normalised to the decimal separator before parsing, so that text
            // formatted for the grid reads back as the same value.
            strMissionBudgetArg.strOneLineLettMissEltFac.vlfNombreAffNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[8].Value), true, true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixUnitaireRevientAffNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[9].Value), true, true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixTotalRevientAffNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[10].Value), true, true);
            // The visible unit sale price is the only source of the unit price. It is read here,
            // and the validate handler uses it to rebuild the total.
            strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixUnitaireVenteAffNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[11].Value), true, true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixTotalVenteAffNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[12].Value), true, true);
            // The invoiced amount and the gap (13, 16) are read back too, although nothing saves
            // them. The gap pass overwrites column 16 on every run.
            strMissionBudgetArg.strOneLineLettMissEltFac.vlfMontantFacture = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[13].Value), true, true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vszLibDescFacturation = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[14].Value, true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vlfMontantEcart = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[16].Value), true, true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vbChkFactureVerrouillee = ClassesDAO.Library.bReadOnDataGridViewCell(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[17].Value);
            strMissionBudgetArg.strOneLineLettMissEltFac.vbChkFactureAcompte = ClassesDAO.Library.bReadOnDataGridViewCell(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[18].Value);
            strMissionBudgetArg.strOneLineLettMissEltFac.vbChkFactureAvoir = ClassesDAO.Library.bReadOnDataGridViewCell(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[19].Value);
            strMissionBudgetArg.strOneLineLettMissEltFac.vszEtatFactureAff = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[20].Value, true);
            // The comment is read from visible column 21, so a comment set through its dialog
            // reaches the buffer through the grid.
            strMissionBudgetArg.strOneLineLettMissEltFac.vszCommentaireFacturationNewAff = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[21].Value, true);
            // *
            strMissionBudgetArg.strOneLineLettMissEltFac.vDateOld = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[22].Value);
            // Old values come from the hidden cells, which only the load, save, restore and add
            // paths rewrite, so edits typed since then show up as differences.
            strMissionBudgetArg.strOneLineLettMissEltFac.vDateFacturationUlterieureOld = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[72].Value);
            strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleMissionOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[23].Value, true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeMillesimeOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[24].Value, true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeCollaboOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[25].Value, true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeCategorieAffOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[26].Value, true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleActiviteAffOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[27].Value, true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleProLfaAffOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[28].Value, true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vlfNombreAffOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[29].Value), true, true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixUnitaireRevientAffOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[30].Value), true, true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixTotalRevientAffOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[31].Value), true, true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixUnitaireVenteAffOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[32].Value), true, true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixTotalVenteAffOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[33].Value), true, true);
            // The mission key is read from cell 34, the hidden copy, not from the mission label
            // shown in cell 1.
            strMissionBudgetArg.strOneLineLettMissEltFac.vlNoEnregMisNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[34].Value), true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vlNoEnregMisOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[35].Value), true);
            // The production key is parsed back from the cell's text, so an empty cell gives null,
            // which the lNullZero tests treat as 0.
            strMissionBudgetArg.strOneLineLettMissEltFac.vlNoEnregPro = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[36].Value), true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vszRefGuidPro = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[37].Value, true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vlNoEnregFac = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[38].Value), true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vlNoEnregProLfa = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[39].Value), true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProFacRepriseAN = ClassesDAO.Library.bReadOnDataGridViewCell(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[40].Value);
            strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProForfaitFD = ClassesDAO.Library.bReadOnDataGridViewCell(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[41].Value);
            strMissionBudgetArg.strOneLineLettMissEltFac.vszProEtatEnCours = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[42].Value, true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProNonRevalorisableNew = ClassesDAO.Library.bReadOnDataGridViewCell(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[43].Value);
            strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProNonRevalorisableOld = ClassesDAO.Library.bReadOnDataGridViewCell(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[44].Value);
            strMissionBudgetArg.strOneLineLettMissEltFac.vlfMontantTvaFM = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[45].Value), true, true);
            // origDonnee comes back from hidden cell 46, so each handler can tell production rows
            // from invoice rows without querying the database.
            strMissionBudgetArg.strOneLineLettMissEltFac.vszOrigDonnee = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[46].Value, true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProLigneFactureeNew = ClassesDAO.Library.bReadOnDataGridViewCell(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[47].Value);
            strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProLigneFactureeOld = ClassesDAO.Library.bReadOnDataGridViewCell(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[48].Value);
            strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProLigneAFacturerNew = ClassesDAO.Library.bReadOnDataGridViewCell(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[49].Value);
            strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProLigneAFacturerOld = ClassesDAO.Library.bReadOnDataGridViewCell(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[50].Value);
            strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeProduitNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[51].Value, true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeProduitOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[52].Value, true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeCategorieNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[53].Value, true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeCategorieOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[54].Value, true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleProLfaNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[55].Value, true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleProLfaOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[56].Value, true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vszEtatFacture = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[57].Value, true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vlfNombreNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[58].Value), true, true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vlfNombreOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[59].Value), true, true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixTotalVenteNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[60].Value), true, true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixTotalVenteOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[61].Value), true, true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixTotalRevientNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[62].Value), true, true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixTotalRevientOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[63].Value), true, true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleProduitNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[64].Value, true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleProduitOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[65].Value, true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProLigneNonFacturableNew = ClassesDAO.Library.bReadOnDataGridViewCell(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[66].Value);
            strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProLigneNonFacturableOld = ClassesDAO.Library.bReadOnDataGridViewCell(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[67].Value);
            strMissionBudgetArg.strOneLineLettMissEltFac.vszFacNumeroPiece = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[68].Value, true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vszTypeProduitNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[69].Value, true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vszTypeProduitOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[70].Value, true);
            strMissionBudgetArg.strOneLineLettMissEltFac.vszCommentaireFacturationOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[71].Value, true);
        }

        /// <summary>
        /// Writes the line structure into one grid row. Amounts are written as text fixed to the
        /// currency decimals, and a null becomes an empty cell.
        /// </summary>
        private void TransfertStruOneLineDossEltFacOnOneLineDataGrid(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg)
        {
            // ******* PROCEDURE
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[0].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strMissionBudgetArg.strOneLineLettMissEltFac.vDateNew);
            // Dates are written as text by the library's date-to-string call and parsed back by
            // vRenvoieDateWithStringWithObject, so the two must agree on the text form.
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[15].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strMissionBudgetArg.strOneLineLettMissEltFac.vDateFacturationUlterieureNew);
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[1].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleMissionNew;
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[2].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeMillesimeNew;
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[3].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeCollaboNew;
            // Column 4 gets the display category, which for invoice rows is "FAC" rather than a
            // stored code.
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[4].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeCategorieAffNew;
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[5].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleActiviteAffNew;
            // Flags are stored as bool values, both in the visible check box cells and in the
            // hidden check box columns.
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[6].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vbChkActiviteNonPrevue;
            // Column 7 gets the display label, possibly with the "(PRFO)" suffix, while column 55
            // keeps the stored label.
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[7].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleProLfaAffNew;
            // Quantities always use 2 decimals, which matches the "0.00" format set on column 8.
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[8].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strMissionBudgetArg.strOneLineLettMissEltFac.vlfNombreAffNew, 2, true));
            // Unit prices use the three-decimal price precision, while totals use the currency
            // precision.
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[9].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixUnitaireRevientAffNew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaieTroisForPU(), true));
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[10].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixTotalRevientAffNew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[11].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixUnitaireVenteAffNew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaieTroisForPU(), true));
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[12].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixTotalVenteAffNew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[13].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strMissionBudgetArg.strOneLineLettMissEltFac.vlfMontantFacture, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[14].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vszLibDescFacturation;
            // The gap is written back as well. For H and deposit invoices it is null, so the cell
            // is empty.
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[16].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strMissionBudgetArg.strOneLineLettMissEltFac.vlfMontantEcart, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[17].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vbChkFactureVerrouillee;
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[18].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vbChkFactureAcompte;
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[19].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vbChkFactureAvoir;
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[20].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vszEtatFactureAff;
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[21].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vszCommentaireFacturationNewAff;
            // The Old dates are written as text the same way as the visible ones, so after a round
            // trip unchanged dates compare as equal.
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[22].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strMissionBudgetArg.strOneLineLettMissEltFac.vDateOld);
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[72].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strMissionBudgetArg.strOneLineLettMissEltFac.vDateFacturationUlterieureOld);
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[23].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleMissionOld;
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[24].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeMillesimeOld;
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[25].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeCollaboOld;
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[26].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeCategorieAffOld;
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[27].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleActiviteAffOld;
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[28].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleProLfaAffOld;
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[29].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strMissionBudgetArg.strOneLineLettMissEltFac.vlfNombreAffOld, 2, true));
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[30].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixUnitaireRevientAffOld, ClassesDAO.Library.lRenvNbreDecimalesForMonnaieTroisForPU(), true));
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[31].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixTotalRevientAffOld, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[32].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixUnitaireVenteAffOld, ClassesDAO.Library.lRenvNbreDecimalesForMonnaieTroisForPU(), true));
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[33].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixTotalVenteAffOld, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
            // Keys are written as their raw values, not as fixed-decimal text, and the read path
            // parses the text form of those values.
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[34].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vlNoEnregMisNew;
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[35].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vlNoEnregMisOld;
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[36].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vlNoEnregPro;
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[37].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vszRefGuidPro;
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[38].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vlNoEnregFac;
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[39].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vlNoEnregProLfa;
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[40].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProFacRepriseAN;
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[41].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProForfaitFD;
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[42].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vszProEtatEnCours;
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[43].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProNonRevalorisableNew;
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[44].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProNonRevalorisableOld;
            // The FM VAT amount uses currency precision, like the totals.
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[45].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strMissionBudgetArg.strOneLineLettMissEltFac.vlfMontantTvaFM, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[46].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vszOrigDonnee;
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[47].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProLigneFactureeNew;
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[48].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProLigneFactureeOld;
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[49].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProLigneAFacturerNew;
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[50].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProLigneAFacturerOld;
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[51].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeProduitNew;
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[52].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeProduitOld;
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[53].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeCategorieNew;
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[54].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeCategorieOld;
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[55].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleProLfaNew;
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[56].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleProLfaOld;
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[57].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vszEtatFacture;
            // The stored quantity at 58 uses the same 2 decimals as the display quantity, so an
            // unchanged quantity comes back as the same number.
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[58].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strMissionBudgetArg.strOneLineLettMissEltFac.vlfNombreNew, 2, true));
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[59].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strMissionBudgetArg.strOneLineLettMissEltFac.vlfNombreOld, 2, true));
            // *
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[60].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixTotalVenteNew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[61].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixTotalVenteOld, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[62].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixTotalRevientNew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[63].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixTotalRevientOld, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[64].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleProduitNew;
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[65].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleProduitOld;
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[66].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProLigneNonFacturableNew;
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[67].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProLigneNonFacturableOld;
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[68].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vszFacNumeroPiece;
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[69].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vszTypeProduitNew;
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[70].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vszTypeProduitOld;
            // The Old comment goes to 71. The New comment was already placed in column 21.
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[71].Value = strMissionBudgetArg.strOneLineLettMissEltFac.vszCommentaireFacturationOld;
        }

        /// <summary>
        /// Finds the grid row whose production key equals the current record's proNoEnreg. If
        /// several rows match, the last one wins.
        /// </summary>
        private void RechNoLineWithNoEnregProOnGridEltFac(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            // ***** PROCEDURE
            strMissionBudgetArg.lNoLineRechOnGrid = -1;
            // Every row is read into the shared line buffer, so after the search the buffer holds
            // the last grid row, not the match. The caller therefore initializes it again.
            for (int lCompteurUn = 0; lCompteurUn <= strMissionBudgetArg.grdDataGridEltsFact.Rows.Count - 1; lCompteurUn++)
            {
                // lNoEnregLigne is shared state, and after the loop it holds the last row index.
                strMissionBudgetArg.lNoEnregLigne = lCompteurUn;
                TransfertOneLineOnStruOneLineEltFacDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, strMissionBudgetArg.lNoEnregLigne);
                // Nothing stops the loop early. Without a match lNoLineRechOnGrid stays at -1,
                // which makes the caller skip the record.
                if (strMissionBudgetArg.strOneLineLettMissEltFac.vlNoEnregPro == ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "proNoEnreg"))
                {
                    strMissionBudgetArg.lNoLineRechOnGrid = strMissionBudgetArg.lNoEnregLigne;
                }
            }
        }

        /// <summary>
        /// Recomputes the running gap over all rows in grid order and writes it into column 16 of
        /// each row.
        /// </summary>
        private void AffAndCalcEcartOnGridEltFac(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            // Nullable, but it starts at 0 and only gains or loses values passed through
            // lfNullZero, so it does not become null.
            double? dfTotalEcart;

            // * 
            dfTotalEcart = 0;
            
            // * 
            for (int lCompteurUn = 0; lCompteurUn <= strMissionBudgetArg.grdDataGridEltsFact.Rows.Count - 1; lCompteurUn++)
            {
                strMissionBudgetArg.lNoEnregLigne = lCompteurUn;
                // Each row is read, its contribution applied, and the row written back in a single
                // pass from top to bottom.
                TransfertOneLineOnStruOneLineEltFacDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, strMissionBudgetArg.lNoEnregLigne);
                // * SI c'est pour les productions
                switch (strMissionBudgetArg.strOneLineLettMissEltFac.vszOrigDonnee)
                {
                    case "PRODUCTION":
                        // *
                        if (strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProLigneNonFacturableNew == false)
                        {
                            // ***** 
                            if (strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeCategorieNew == "FAE")
                            {
                                // A billable FAE line adds its sale total, like an invoice, and
                                // any other billable production line subtracts it. Example:
                                // production 1000, then invoice 600, then FAE 200 gives gaps of
                                // -1000, -400 and -200.
                                dfTotalEcart = dfTotalEcart + ClassesDAO.CopyLibrary.lfNullZero(strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixTotalVenteNew);
                            }
                            else
                            {
                                dfTotalEcart = dfTotalEcart - ClassesDAO.CopyLibrary.lfNullZero(strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixTotalVenteNew);
                            }
                        }
                        else
                        {
                            // * 
                            if (strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProFacRepriseAN == true)
                            {
                                // A non-billable line counts only when it is carried forward, and
                                // then it subtracts like billable production. Other non-billable
                                // lines leave the total unchanged.
                                dfTotalEcart = dfTotalEcart - ClassesDAO.CopyLibrary.lfNullZero(strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixTotalVenteNew);
                            }
                        }
                        // ******* SI c'est une facture
                        break;
                    case "FACTURES":
                        // * 
                        if (!(strMissionBudgetArg.strOneLineLettMissEltFac.vszEtatFacture == "H" || strMissionBudgetArg.strOneLineLettMissEltFac.vbChkFactureAcompte == true))
                        {
                            // Invoices add their invoiced amount, except H invoices and deposits,
                            // which are skipped. An Avoir invoice gets no special treatment: its
                            // amount is added like any other.
                            dfTotalEcart = dfTotalEcart + ClassesDAO.CopyLibrary.lfNullZero(strMissionBudgetArg.strOneLineLettMissEltFac.vlfMontantFacture);
                        }
                        break;
                }
                // ****** Calcul de l'écart 
                switch (strMissionBudgetArg.strOneLineLettMissEltFac.vszOrigDonnee)
                {
                    case "PRODUCTION":
                        // Production rows show the total as of themselves, including non-billable
                        // rows that did not change it.
                        strMissionBudgetArg.strOneLineLettMissEltFac.vlfMontantEcart = ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(dfTotalEcart);
                        break;
                    case "FACTURES":
                        // H and deposit invoice rows show an empty gap. All other rows show the
                        // total so far.
                        if (strMissionBudgetArg.strOneLineLettMissEltFac.vszEtatFacture == "H")
                        {
                            strMissionBudgetArg.strOneLineLettMissEltFac.vlfMontantEcart = null;
                        }
                        else
                        {
                            if (strMissionBudgetArg.strOneLineLettMissEltFac.vbChkFactureAcompte == false)
                            {
                                strMissionBudgetArg.strOneLineLettMissEltFac.vlfMontantEcart = ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(dfTotalEcart);
                            }
                            else
                            {
                                strMissionBudgetArg.strOneLineLettMissEltFac.vlfMontantEcart = null;
                            }
                        }
                        break;
                }
                // The row is rewritten whole, so its numeric cells are fixed again to their
                // decimals even where only the gap changed.
                TransfertStruOneLineDossEltFacOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, strMissionBudgetArg.lNoEnregLigne);
            }
        }

        /// <summary>
        /// Returns true as soon as any New field differs from its Old snapshot. Nulls are compared
        /// as empty text, zero or false, so null versus 0 or null versus "" does not count as a
        /// change.
        /// </summary>
        private bool bLigneModifieeForDossLettMissEltFacDataGrid(ref StruOneLineLettMissEltFac strOneLineLettMissEltFacArg)
        {
            // Only fields with an Old copy take part. Flags without one, such as carried-forward,
            // flat-rate FD or unplanned activity, never mark a line as modified.
            bool bLigneModifieeForDossLettMissEltFacDataGridRet = default;
            // ********* FONCTION
            bLigneModifieeForDossLettMissEltFacDataGridRet = false;
            // ******** Toutes les données sont comparées bien que certaines soit read only
            // *******  A cause commentaire de facturation pour le Test
            // * Date
            if (bLigneModifieeForDossLettMissEltFacDataGridRet == false)
            {
                if (ClassesDAO.CopyLibrary.iCompDate(strOneLineLettMissEltFacArg.vDateOld, strOneLineLettMissEltFacArg.vDateNew) != 0)
                {
                    bLigneModifieeForDossLettMissEltFacDataGridRet = true;
                }
            }
            // * Date fact ult
            if (bLigneModifieeForDossLettMissEltFacDataGridRet == false)
            {
                if (ClassesDAO.CopyLibrary.iCompDate(strOneLineLettMissEltFacArg.vDateFacturationUlterieureOld, strOneLineLettMissEltFacArg.vDateFacturationUlterieureNew) != 0)
                {
                    bLigneModifieeForDossLettMissEltFacDataGridRet = true;
                }
            }
            // * Mission
            if (bLigneModifieeForDossLettMissEltFacDataGridRet == false)
            {
                // Text fields go through szNullVide and are then compared exactly, so null and ""
                // are equal, but "a" and "a " differ.
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineLettMissEltFacArg.vszLibelleMissionOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineLettMissEltFacArg.vszLibelleMissionNew))
                {
                    bLigneModifieeForDossLettMissEltFacDataGridRet = true;
                }
            }
            // ******* Millésime
            if (bLigneModifieeForDossLettMissEltFacDataGridRet == false)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineLettMissEltFacArg.vszCodeMillesimeOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineLettMissEltFacArg.vszCodeMillesimeNew))
                {
                    bLigneModifieeForDossLettMissEltFacDataGridRet = true;
                }
            }
            // ******* Collaborateur
            if (bLigneModifieeForDossLettMissEltFacDataGridRet == false)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineLettMissEltFacArg.vszCodeCollaboOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineLettMissEltFacArg.vszCodeCollaboNew))
                {
                    bLigneModifieeForDossLettMissEltFacDataGridRet = true;
                }
            }
            // ******* Catégorie
            if (bLigneModifieeForDossLettMissEltFacDataGridRet == false)
            {
                // Both the display category (4) and the stored category (53) are compared further
                // down, and a change in either one counts.
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineLettMissEltFacArg.vszCodeCategorieAffOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineLettMissEltFacArg.vszCodeCategorieAffNew))
                {
                    bLigneModifieeForDossLettMissEltFacDataGridRet = true;
                }
            }
            // ******* Activite
            if (bLigneModifieeForDossLettMissEltFacDataGridRet == false)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineLettMissEltFacArg.vszLibelleActiviteAffOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineLettMissEltFacArg.vszLibelleActiviteAffNew))
                {
                    bLigneModifieeForDossLettMissEltFacDataGridRet = true;
                }
            }
            // ******* Libellé
            if (bLigneModifieeForDossLettMissEltFacDataGridRet == false)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineLettMissEltFacArg.vszLibelleProLfaAffOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineLettMissEltFacArg.vszLibelleProLfaAffNew))
                {
                    bLigneModifieeForDossLettMissEltFacDataGridRet = true;
                }
            }
            // ******* Nombre
            if (bLigneModifieeForDossLettMissEltFacDataGridRet == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineLettMissEltFacArg.vlfNombreAffOld) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineLettMissEltFacArg.vlfNombreAffNew))
                {
                    bLigneModifieeForDossLettMissEltFacDataGridRet = true;
                }
            }
            // ******* PU revient
            if (bLigneModifieeForDossLettMissEltFacDataGridRet == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineLettMissEltFacArg.vlfPrixUnitaireRevientAffOld) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineLettMissEltFacArg.vlfPrixUnitaireRevientAffNew))
                {
                    bLigneModifieeForDossLettMissEltFacDataGridRet = true;
                }
            }
            // ******* Montant revient
            if (bLigneModifieeForDossLettMissEltFacDataGridRet == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineLettMissEltFacArg.vlfPrixTotalRevientAffOld) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineLettMissEltFacArg.vlfPrixTotalRevientAffNew))
                {
                    bLigneModifieeForDossLettMissEltFacDataGridRet = true;
                }
            }
            // ******* PU vente
            if (bLigneModifieeForDossLettMissEltFacDataGridRet == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineLettMissEltFacArg.vlfPrixUnitaireVenteAffOld) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineLettMissEltFacArg.vlfPrixUnitaireVenteAffNew))
                {
                    bLigneModifieeForDossLettMissEltFacDataGridRet = true;
                }
            }
            // ******* Montant
            if (bLigneModifieeForDossLettMissEltFacDataGridRet == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineLettMissEltFacArg.vlfPrixTotalVenteAffOld) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineLettMissEltFacArg.vlfPrixTotalVenteAffNew))
                {
                    bLigneModifieeForDossLettMissEltFacDataGridRet = true;
                }
            }
            // *******
            // * No enreg Mission
            if (bLigneModifieeForDossLettMissEltFacDataGridRet == false)
            {
                // A change of mission counts as a modification through its key, even if the label
                // is unchanged.
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissEltFacArg.vlNoEnregMisOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissEltFacArg.vlNoEnregMisNew))
                {
                    bLigneModifieeForDossLettMissEltFacDataGridRet = true;
                }
            }
            // * 
            // * 
            // ******* Non revalorisable
            if (bLigneModifieeForDossLettMissEltFacDataGridRet == false)
            {
                if (ClassesDAO.Library.bNullBoolean(strOneLineLettMissEltFacArg.vbChkProNonRevalorisableOld) != ClassesDAO.Library.bNullBoolean(strOneLineLettMissEltFacArg.vbChkProNonRevalorisableNew))
                {
                    bLigneModifieeForDossLettMissEltFacDataGridRet = true;
                }
            }
            // * 
            // ******* Ligne facturée
            if (bLigneModifieeForDossLettMissEltFacDataGridRet == false)
            {
                if (ClassesDAO.Library.bNullBoolean(strOneLineLettMissEltFacArg.vbChkProLigneFactureeOld) != ClassesDAO.Library.bNullBoolean(strOneLineLettMissEltFacArg.vbChkProLigneFactureeNew))
                {
                    bLigneModifieeForDossLettMissEltFacDataGridRet = true;
                }
            }
            // ******* Ligne a facturer
            if (bLigneModifieeForDossLettMissEltFacDataGridRet == false)
            {
                if (ClassesDAO.Library.bNullBoolean(strOneLineLettMissEltFacArg.vbChkProLigneAFacturerOld) != ClassesDAO.Library.bNullBoolean(strOneLineLettMissEltFacArg.vbChkProLigneAFacturerNew))
                {
                    bLigneModifieeForDossLettMissEltFacDataGridRet = true;
                }
            }
            // ******
            // * Code produit
            if (bLigneModifieeForDossLettMissEltFacDataGridRet == false)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineLettMissEltFacArg.vszCodeProduitOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineLettMissEltFacArg.vszCodeProduitNew))
                {
                    bLigneModifieeForDossLettMissEltFacDataGridRet = true;
                }
            }
            // * Code catègorie
            if (bLigneModifieeForDossLettMissEltFacDataGridRet == false)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineLettMissEltFacArg.vszCodeCategorieOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineLettMissEltFacArg.vszCodeCategorieNew))
                {
                    bLigneModifieeForDossLettMissEltFacDataGridRet = true;
                }
            }
            // * Libellé production 
            if (bLigneModifieeForDossLettMissEltFacDataGridRet == false)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineLettMissEltFacArg.vszLibelleProLfaOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineLettMissEltFacArg.vszLibelleProLfaNew))
                {
                    bLigneModifieeForDossLettMissEltFacDataGridRet = true;
                }
            }
            // ******* Nombre 
            if (bLigneModifieeForDossLettMissEltFacDataGridRet == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineLettMissEltFacArg.vlfNombreOld) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineLettMissEltFacArg.vlfNombreNew))
                {
                    bLigneModifieeForDossLettMissEltFacDataGridRet = true;
                }
            }
            // ******* Prix total Vente
            if (bLigneModifieeForDossLettMissEltFacDataGridRet == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineLettMissEltFacArg.vlfPrixTotalVenteOld) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineLettMissEltFacArg.vlfPrixTotalVenteNew))
                {
                    bLigneModifieeForDossLettMissEltFacDataGridRet = true;
                }
            }
            // ******* Prix total Revient
            if (bLigneModifieeForDossLettMissEltFacDataGridRet == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineLettMissEltFacArg.vlfPrixTotalRevientOld) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineLettMissEltFacArg.vlfPrixTotalRevientNew))
                {
                    bLigneModifieeForDossLettMissEltFacDataGridRet = true;
                }
            }
            // ****** libellé produit
            if (bLigneModifieeForDossLettMissEltFacDataGridRet == false)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineLettMissEltFacArg.vszLibelleProduitOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineLettMissEltFacArg.vszLibelleProduitNew))
                {
                    bLigneModifieeForDossLettMissEltFacDataGridRet = true;
                }
            }
            // ***** Non facturable
            if (bLigneModifieeForDossLettMissEltFacDataGridRet == false)
            {
                if (ClassesDAO.Library.bNullBoolean(strOneLineLettMissEltFacArg.vbChkProLigneNonFacturableOld) != ClassesDAO.Library.bNullBoolean(strOneLineLettMissEltFacArg.vbChkProLigneNonFacturableNew))
                {
                    bLigneModifieeForDossLettMissEltFacDataGridRet = true;
                }
            }
            // * Libellé commentaire de facturation
            if (bLigneModifieeForDossLettMissEltFacDataGridRet == false)
            {
                // This comparison is why read-only fields are compared too: the comment is changed
                // through a dialog, not by typing in a cell.
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineLettMissEltFacArg.vszCommentaireFacturationOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineLettMissEltFacArg.vszCommentaireFacturationNewAff))
                {
                    bLigneModifieeForDossLettMissEltFacDataGridRet = true;
                }
            }
            // * 
            return bLigneModifieeForDossLettMissEltFacDataGridRet;
        }

        /// <summary>
        /// Returns false and fills szMessErrArg when the current line cannot be edited. The tests
        /// are checked in order: invoiced line, FOAC, carried-forward line, EC line. Invoice rows
        /// are never editable.
        /// </summary>
        private bool bDroitModifLigneEltFac(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, bool bTesterFOACArg, bool bTesterRepriseANArg, bool bTesterEnCoursArg, ref string szMessErrArg)
        {
            bool bDroitModifLigneEltFacRet = default;
            // ****** Test si une ligne de fact ou de prod est modifiable
            // ********* FONCTION
            bDroitModifLigneEltFacRet = true;
            // Rows whose origDonnee matches neither case keep the initial true and leave
            // szMessErrArg as it was.
            switch (strMissionBudgetArg.strOneLineLettMissEltFac.vszOrigDonnee)
            {
                // ****** Soit c'est une production
                case "PRODUCTION":
                    // *
                    if (ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissEltFac.vlNoEnregProLfa) != 0)
                    {
                        // An invoiced production line is refused before any category test is
                        // reached.
                        szMessErrArg = "La ligne de production est facturée.";
                        bDroitModifLigneEltFacRet = false;
                    }
                    else
                    {
                        // FOAC lines block editing only when bTesterFOACArg is true. For FOAC, the
                        // carried-forward and EC tests are not reached.
                        if (strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeCategorieNew == "FOAC")
                        {
                            if (bTesterFOACArg)
                            {
                                szMessErrArg = "La ligne de production est un forfait par activité.";
                                bDroitModifLigneEltFacRet = false;
                            }
                        }
                        else
                        {
                            // Carried-forward lines are refused before the EC state is looked at,
                            // so a line that is both gets the carried-forward message.
                            if (strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProFacRepriseAN == true)
                            {
                                bDroitModifLigneEltFacRet = false;
                                szMessErrArg = "La ligne de production est une reprise d'à nouveaux.";
                            }
                            else
                            {
                                // szNullVide makes a null state compare as empty, which does not
                                // equal "EC".
                                if (ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strOneLineLettMissEltFac.vszProEtatEnCours) == "EC")
                                {
                                    bDroitModifLigneEltFacRet = false;
                                    szMessErrArg = "La ligne de production est un en-cours.";
                                }
                            }
                        }
                    }
                    break;
                case "FACTURES":
                    // Invoice rows are refused in every call. For column 21 this opens the comment
                    // dialog with its controls disabled on invoice rows.
                    bDroitModifLigneEltFacRet = false;
                    szMessErrArg = "C'est une ligne de facture.";
                    break;
            }
            return bDroitModifLigneEltFacRet;
        }

        /// <summary>
        /// Locks the whole row when editing is not allowed. The FOAC check passes false, so FOAC
        /// rows stay open apart from quantity and label.
        /// </summary>
        private void SetReadOnLyLineOnGridEltFac(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg)
        {
            bool bIsReadOnly;
            string szErr;
            // ******* PROCEDURE
            szErr = "";
            // Row-level ReadOnly only blocks typing in cells. The click handler does not look at
            // it and repeats the rights check for each picker itself.
            bIsReadOnly = !bDroitModifLigneEltFac(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, false, true, true, ref szErr);
            strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].ReadOnly = bIsReadOnly;
            if (strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeCategorieNew == "FOAC")
            {
                // FOAC quantity and label stay locked even when the rest of the row is editable.
                strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[8].ReadOnly = true;
                strMissionBudgetArg.grdDataGridEltsFact.Rows[lRowIndexArg].Cells[7].ReadOnly = true;
            }
        }

        /// <summary>
        /// Refreshes rows already in the grid from the database without rebuilding columns. Records
        /// with no matching row are skipped.
        /// </summary>
        public void ChargerTableauGeneriqueForDossLettMissEltFacForForm02(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            string szQry;
            // ******* PROCEDURE
            // ****** Ouvrir BD
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI);
            // * 
            // * Requête
            szQry = szRenvQryForTableauGeneriqueMissionEltFact(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
            // * 
            // * Ouvrir le rs
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strMissionBudgetArg.rcdMiss, szQry, strMissionBudgetArg.strArg);
            // RecordCount is tested before MoveFirst, because MoveFirst on an empty ADO recordset
            // raises an error. An empty result still closes the recordset and connection and
            // recomputes the gap.
            if (strMissionBudgetArg.rcdMiss.RecordCount > 0)
            {
                // * 
                strMissionBudgetArg.rcdMiss.MoveFirst();
                // The loop stops on EOF rather than on a count, so it ends cleanly after the last
                // MoveNext.
                bool EOFRecordset = false;
                // Grid rows whose record no longer comes back from the query are left as they
                // were. Only the full load removes them.
                while (EOFRecordset == false)
                {
                    if (strMissionBudgetArg.rcdMiss.EOF == false)
                    {
                        // The search runs before Initialize because it reads the grid into the
                        // line structure. Initialize then clears that before the record is copied.
                        RechNoLineWithNoEnregProOnGridEltFac(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
                        strMissionBudgetArg.strOneLineLettMissEltFac.Initialize();
                        // * 
                        if (strMissionBudgetArg.lNoLineRechOnGrid != -1)
                        {
                            // lIndiceLigne is set to the matched row, so the writes that follow
                            // update that row instead of adding one.
                            strMissionBudgetArg.lIndiceLigne = strMissionBudgetArg.lNoLineRechOnGrid;
                            TransfertOneEnregRcdOnStruOneLineDossLettMissEltFact(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
                            TransfertStruOneLineDossEltFacOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, strMissionBudgetArg.lIndiceLigne);
                            // The lock state is evaluated again, because the refreshed record may
                            // now be invoiced, carried forward or EC.
                            SetReadOnLyLineOnGridEltFac(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, strMissionBudgetArg.lIndiceLigne);
                        }
                        // *
                        strMissionBudgetArg.rcdMiss.MoveNext();
                    }
                    else
                    {
                        // The flag is set only after EOF is seen, so the last record is handled
                        // before the loop ends.
                        EOFRecordset = true;
                    }
                }
            }
            // *
            strMissionBudgetArg.rcdMiss.Close();
            // * 
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
            // The gap is recomputed once after the connection is closed, because it only reads the
            // grid.
            AffAndCalcEcartOnGridEltFac(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
        }

        /// <summary>
        /// Full load: rebuilds the columns, then adds one row per record in query order. The row
        /// index follows the record index, starting at 0.
        /// </summary>
        public void ChargerTableauGeneriqueForDossLettMissEltFacForForm01(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            string szQry;
            // ******* PROCEDURE
            CreeColonnesTableauMissionEltFact(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
            // ****** Ouvrir BD
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI);
            // * 
            // * Requête
            szQry = szRenvQryForTableauGeneriqueMissionEltFact(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
            // * 
            // * Ouvrir le rs
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strMissionBudgetArg.rcdMiss, szQry, strMissionBudgetArg.strArg);
            // The columns were rebuilt above even when the query returns nothing, which leaves an
            // empty grid with all 73 columns.
            if (strMissionBudgetArg.rcdMiss.RecordCount > 0)
            {
                // * 
                strMissionBudgetArg.rcdMiss.MoveFirst();
                bool EOFRecordset = false;
                // lIndiceLigne counts the rows added so far, so it equals the index of the row
                // just added, because the column rebuild emptied the grid.
                strMissionBudgetArg.lIndiceLigne = 0;
                while (EOFRecordset == false)
                {
                    if (strMissionBudgetArg.rcdMiss.EOF == false)
                    {
                        // The row must exist before the transfer writes into it by index.
                        strMissionBudgetArg.grdDataGridEltsFact.Rows.Add();
                        // The buffer is cleared before each record, so no field carries over from
                        // the previous line. An example is the gap, which the record copy does not
                        // set and the gap pass fills afterwards.
                        strMissionBudgetArg.strOneLineLettMissEltFac.Initialize();
                        TransfertOneEnregRcdOnStruOneLineDossLettMissEltFact(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
                        // The row index is passed explicitly, so the record lands in the row just
                        // added.
                        TransfertStruOneLineDossEltFacOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, strMissionBudgetArg.lIndiceLigne);
                        SetReadOnLyLineOnGridEltFac(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, strMissionBudgetArg.lIndiceLigne);
                        // *
                        strMissionBudgetArg.rcdMiss.MoveNext();
                        strMissionBudgetArg.lIndiceLigne = strMissionBudgetArg.lIndiceLigne + 1;
                    }
                    else
                    {
                        EOFRecordset = true;
                    }
                }
            }
            // *
            strMissionBudgetArg.rcdMiss.Close();
            // * 
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
            // The gap is computed only once every row exists, because each row's value depends on
            // all the rows above it.
            AffAndCalcEcartOnGridEltFac(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
        }

        /// <summary>
        /// Tells whether the staff member may be changed for the line's category, and sets whether
        /// a staff member is required. FD, BU, LI and unknown categories cannot be changed. AN and
        /// FAE may be left without a staff member.
        /// </summary>
        private bool bModifPossibleCollaboEltFac(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            bool bModifPossibleCollaboEltFacRet = default;
            // ********* FONCTION
            bModifPossibleCollaboEltFacRet = true;
            // bCollaboObligatoire is shared state that the staff picker reads later. It is reset
            // to true on every call before the category decides.
            strMissionBudgetArg.bCollaboObligatoire = true;
            switch (strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeCategorieNew)
            {
                case "FD":
                    bModifPossibleCollaboEltFacRet = false;
                    break;
                case "BU":
                    bModifPossibleCollaboEltFacRet = false;
                    break;
                case "LI":
                    bModifPossibleCollaboEltFacRet = false;
                    break;
                case "AN":
                    strMissionBudgetArg.bCollaboObligatoire = false;
                    break;
                case "FAE":
                    strMissionBudgetArg.bCollaboObligatoire = false;
                    break;
                case "FM":
                    // FM, KM, TP and FOAC allow the change and keep a staff member required.
                    break;
                    // *On ne sait pas modifier
                case "KM":
                    break;
                case "TP":
                    break;
                case "FOAC":
                    break;
                default:
                    // Unknown or empty categories refuse the change.
                    bModifPossibleCollaboEltFacRet = false;
                    break;
            }
            return bModifPossibleCollaboEltFacRet;
        }

        /// <summary>
        /// Only TP and FD lines allow changing the activity. All other categories return false.
        /// </summary>
        private bool bModifPossibleActiviteEltFac(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            bool bModifPossibleActiviteEltFacRet = default;
            // ********* FONCTION
            bModifPossibleActiviteEltFacRet = false;
            // There is no default branch, so any category not listed also leaves false.
            switch (strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeCategorieNew)
            {
                case "TP":
                    bModifPossibleActiviteEltFacRet = true;
                    break;
                case "FD":
                    bModifPossibleActiviteEltFacRet = true;
                    break;
                // *On ne sait pas modifier
                case "FM":
                    break;
                case "BU":
                    break;
                case "LI":
                    break;
                case "AN":
                    break;
                case "FAE":
                    break;
                case "FOAC":
                    break;
            }
            return bModifPossibleActiviteEltFacRet;
        }

        /// <summary>
        /// Only AN and FAE lines allow changing the category. The picker below is also limited to
        /// those two.
        /// </summary>
        private bool bModifPossibleCategorieEltFac(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            bool bModifPossibleCategorieEltFacRet = default;
            // ********* FONCTION
            bModifPossibleCategorieEltFacRet = false;
            // The listed non-AN/FAE cases and any category not listed all leave false.
            switch (strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeCategorieNew)
            {
                case "AN":
                    bModifPossibleCategorieEltFacRet = true;
                    break;
                case "FAE":
                    bModifPossibleCategorieEltFacRet = true;
                    break;
                // *On ne sait pas modifier
                case "FM":
                    break;
                case "FD":
                    break;
                case "KM":
                    break;
                case "TP":
                    break;
                case "BU":
                    break;
                case "LI":
                    break;
                case "FOAC":
                    break;
            }
            return bModifPossibleCategorieEltFacRet;
        }

        /// <summary>
        /// Checks required fields in order and stops at the first failure. lNoZoneInError receives
        /// the grid column to focus: 0 date, 1 mission, 3 staff, 4 category, 5 activity, 7 label.
        /// </summary>
        private bool bTesterDatasActivitesDossLettMissEltFac(ref StruOneLineLettMissEltFac strOneLineLettMissEltFacArg, ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg, bool bDialogMessArg)
        {
            bool bTesterDatasActivitesDossLettMissEltFacRet = default;

            bTesterDatasActivitesDossLettMissEltFacRet = true;
            if (bTesterDatasActivitesDossLettMissEltFacRet)
            {
                // *
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strOneLineLettMissEltFacArg.vDateNew))
                {
                    // bDialogMessArg is passed straight to DialogMess. The add path and the
                    // validate handler both call this method with false.
                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, "Saisir une date.", "Suivi Facturation Missions");
                    bTesterDatasActivitesDossLettMissEltFacRet = false;
                    // lNoZoneInError is written only on failure, so after a successful check it
                    // keeps whatever value it had before.
                    strMissionBudgetArg.lNoZoneInError = 0;
                }
            }
            if (bTesterDatasActivitesDossLettMissEltFacRet)
            {
                // A mission key of null or 0 fails here. A new AN line gets the screen's current
                // mission key, so it passes.
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissEltFacArg.vlNoEnregMisNew) == 0)
                {
                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, "Sélectionner une mission.", "Suivi Facturation Missions");
                    bTesterDatasActivitesDossLettMissEltFacRet = false;
                    strMissionBudgetArg.lNoZoneInError = 1;
                }
            }
            if (bTesterDatasActivitesDossLettMissEltFacRet)
            {
                // A staff member is required only for FM, KM and TP lines.
                if (strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeCategorieNew == "FM" || strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeCategorieNew == "KM" || strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeCategorieNew == "TP")
                {
                    // The category tested comes from strMissionBudgetArg's buffer, while the staff
                    // code comes from strOneLineLettMissEltFacArg. The only caller passes that
                    // same buffer as the argument.
                    if (ClassesDAO.CopyLibrary.szNullVide(strOneLineLettMissEltFacArg.vszCodeCollaboNew) == "")
                    {
                        ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, "Sélectionner un collaborateur.", "Suivi Facturation Missions");
                        bTesterDatasActivitesDossLettMissEltFacRet = false;
                        // Column 3 is the error zone, where a click opens the staff picker.
                        strMissionBudgetArg.lNoZoneInError = 3;
                    }
                }
            }
            if (bTesterDatasActivitesDossLettMissEltFacRet)
            {
                // The stored category must be set. Display column 4 is not tested.
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineLettMissEltFacArg.vszCodeCategorieNew) == "")
                {
                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, "Sélectionner une catégorie.", "Suivi Facturation Missions");
                    bTesterDatasActivitesDossLettMissEltFacRet = false;
                    // Column 4 is the error zone, where a click opens the category picker for AN
                    // and FAE lines.
                    strMissionBudgetArg.lNoZoneInError = 4;
                }
            }
            if (bTesterDatasActivitesDossLettMissEltFacRet)
            {
                // The activity needs both a code and a label. An empty label alone fails the
                // check.
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineLettMissEltFacArg.vszCodeProduitNew) == "" || ClassesDAO.CopyLibrary.szNullVide(strOneLineLettMissEltFacArg.vszLibelleProduitNew) == "")
                {
                    // Column 5 is the error zone, where a click opens the product picker for TP
                    // and FD lines.
                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, "Sélectionner une activité ou un frais et débours.", "Suivi Facturation Missions");
                    bTesterDatasActivitesDossLettMissEltFacRet = false;
                    strMissionBudgetArg.lNoZoneInError = 5;
                }
            }
            if (bTesterDatasActivitesDossLettMissEltFacRet)
            {
                // Both the stored and the displayed label must be non-empty, so clearing either
                // one fails the check.
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineLettMissEltFacArg.vszLibelleProLfaNew) == "" || ClassesDAO.CopyLibrary.szNullVide(strOneLineLettMissEltFacArg.vszLibelleProLfaAffNew) == "")
                {
                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, "Saisir un libellé.", "Suivi Facturation Missions");
                    bTesterDatasActivitesDossLettMissEltFacRet = false;
                    strMissionBudgetArg.lNoZoneInError = 7;
                }
            }
            return bTesterDatasActivitesDossLettMissEltFacRet;
        }

        /// <summary>
        /// Warns when other production lines are linked to this one through proNoEnregProTP,
        /// because they will receive the same staff, mission, year and date. On Yes, the grid is
        /// flagged for reload.
        /// </summary>
        private bool bApresModifCollMisMilDate(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, bool bDialogMessArg)
        {
            bool bApresModifCollMisMilDateRet = default;
            // **********
            int lNbrePro001;
            string szNomChp01;
            string szMessErr;
            string szTypesProduitsMess;
            string szMoreWhereTypesProduits;

            // Name of the count column in the select. bRechCountEnregInTable is given the same
            // name to read the result.
            szNomChp01 = "NbrePro001";
            bApresModifCollMisMilDateRet = true;
            // The count starts at 0, so if the lookup leaves it unchanged no warning is shown and
            // the save goes ahead.
            lNbrePro001 = 0;
            // A TP line counts only the lines that point to it. Other lines also count their TP
            // parent.
            if (strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeCategorieNew == "TP")
            {
                // For a TP line, the count covers only the lines whose proNoEnregProTP points at
                // it.
                szMoreWhereTypesProduits = "Select Count(*) As " + szNomChp01;
                szMoreWhereTypesProduits = szMoreWhereTypesProduits + " From Production Where proNoEnregProTP = ";
                szMoreWhereTypesProduits = szMoreWhereTypesProduits + ClassesDAO.Library.szRenvNbreSQLInteger((int?)strMissionBudgetArg.strOneLineLettMissEltFac.vlNoEnregPro, false);
                szTypesProduitsMess = "(frais de mission, frais et débours, forfait par activité)";
            }
            else
            {
                szMoreWhereTypesProduits = "Select Count(*) As " + szNomChp01;
                szMoreWhereTypesProduits = szMoreWhereTypesProduits + " From Production Where proNoEnregProTP = ";
                szMoreWhereTypesProduits = szMoreWhereTypesProduits + ClassesDAO.Library.szRenvNbreSQLInteger((int?)strMissionBudgetArg.strOneLineLettMissEltFac.vlNoEnregPro, false);
                szMoreWhereTypesProduits = szMoreWhereTypesProduits + " Or proNoEnreg In (Select proNoEnregProTP From Production Where proNoEnreg = ";
                szMoreWhereTypesProduits = szMoreWhereTypesProduits + ClassesDAO.Library.szRenvNbreSQLInteger((int?)strMissionBudgetArg.strOneLineLettMissEltFac.vlNoEnregPro, false);
                szMoreWhereTypesProduits = szMoreWhereTypesProduits + ")";
                szTypesProduitsMess = "(temps, frais de mission, frais et débours, forfait par activité)";
            }
            // *
            // * 
            ClassesDAO.RechEnregTables.bRechCountEnregInTable(strMissionBudgetArg.strArg, szMoreWhereTypesProduits, szNomChp01, ref lNbrePro001);
            // The count query runs on the connection the caller opened. This method neither opens
            // nor closes it.
            if (lNbrePro001 > 0)
            {
                szMessErr = "Attention, les éléments de facturation liés à cette ligne \r\n";
                szMessErr = szMessErr + szTypesProduitsMess + "\r\n";
                szMessErr = szMessErr + "auront les mêmes données - collaborateur, mission,\r\n";
                szMessErr = szMessErr + "millésime, date - que celle-ci.\r\n";
                szMessErr = szMessErr + "Voulez vous continuez ?";
                // Refusing returns false, and nothing is saved. The caller decides whether the
                // grid is reloaded.
                if (ClassesDAO.Library.bDialogMess(bDialogMessArg, szMessErr, "Suivi Facturation Missions", EnumDefaultButtonMsgBoxYesNo.Yes) == false)
                {
                    // * 
                    bApresModifCollMisMilDateRet = false;
                }
                else
                {
                    // On Yes the grid is flagged for reload, since the message announces that
                    // linked lines take the same data.
                    strMissionBudgetArg.bRechargerTableauEltFac = true;
                }
            }
            return bApresModifCollMisMilDateRet;
        }

        /// <summary>
        /// Loads the line's mission, then its group, dossier and entity. The order matters, because
        /// each lookup uses a key from the previous record.
        /// </summary>
        private void RechEntDosGrpMisForEltFac(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, bool bOpenAndCloseDatabaseArg)
        {
            // *****
            if (bOpenAndCloseDatabaseArg == true)
            {
                // With bOpenAndCloseDatabaseArg false, the caller must already have the connection
                // open, as the save path does.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI);
            }
            // * 
            // *****
            strMissionBudgetArg.strTablesMission.strMis.vlMisNoEnreg = strMissionBudgetArg.strOneLineLettMissEltFac.vlNoEnregMisNew;
            // The mission is looked up from the line's New key, so a mission change not yet saved
            // already drives the lookup.
            ClassesDAO.RechEnregTables.bRechEnregTableMissionsWithMisNoEnreg(strMissionBudgetArg.strArg, strMissionBudgetArg.strTablesMission.strMis, strMissionBudgetArg.strTablesMission.strMia, strMissionBudgetArg.strTablesMission.strMic, strMissionBudgetArg.strTablesMission.strMim);
            // * 
            // *
            // ******
            strMissionBudgetArg.strTablesMission.strGrp.vlGrpNoEnreg = strMissionBudgetArg.strTablesMission.strMis.vlMisNoEnregGrp;
            ClassesDAO.RechEnregTables.bRechEnregTableGroupesWithNoEnreg(strMissionBudgetArg.strArg, strMissionBudgetArg.strTablesMission.strGrp, strMissionBudgetArg.strTablesMission.strGra);
            // * Ne pas remettre le code de mission si on a modifié !!!!!!!!!!
            // *
            // ****** DossDossiers 
            strMissionBudgetArg.strTablesMission.strDosDossier.vlDosNoEnreg = strMissionBudgetArg.strTablesMission.strMis.vlMisNoEnregDos;
            // All results go into strMissionBudgetArg.strTablesMission, and the screen's current
            // mission in strGestionMissDossPriberelArg stays as it was.
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(strMissionBudgetArg.strArg, strMissionBudgetArg.strTablesMission.strDosDossier);
            // ******** DossEntité
            strMissionBudgetArg.strTablesMission.strDosEntite.vlDosNoEnreg = strMissionBudgetArg.strTablesMission.strGrp.vlGrpNoEnregDos;
            // The entity is a dossier record too, found with the group's dossier key, so the same
            // lookup fills strDosEntite.
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(strMissionBudgetArg.strArg, strMissionBudgetArg.strTablesMission.strDosEntite);
            // * 
            // ****** Refermer 
            if (bOpenAndCloseDatabaseArg == true)
            {
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
            }
        }
        // * 
        private void EnregOneLineCommentaireFacturationLettMiss(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            // Saves the line's billing comment: the production row is read again by its key and
            // passed with the comment text to ReecritAjoutEnreg01. It is called from the save
            // after the production write, so the connection is open and a new line already has its
            // key.
            TableProduction tblProPro;
            TableCommentaireTache clstblCcoCoCommentaire;

            tblProPro = new TableProduction();
            clstblCcoCoCommentaire = new TableCommentaireTache();
            tblProPro.vlProNoEnreg = strMissionBudgetArg.strOneLineLettMissEltFac.vlNoEnregPro;
            ClassesDAO.RechEnregTables.bRechEnregTableProductionWithNoEnreg(strMissionBudgetArg.strArg, tblProPro);
            // The comment text is the New value taken from column 21.
            clstblCcoCoCommentaire.vszCoaLibelleCommentaire = strMissionBudgetArg.strOneLineLettMissEltFac.vszCommentaireFacturationNewAff;
            ReecritAjoutEnreg01.EnregOneLineCommentaireFacturation(strMissionBudgetArg.strArg, ref tblProPro, ref clstblCcoCoCommentaire);
        }

        /// <summary>
        /// Inserts or updates one production line through the stored procedure. Values the grid
        /// does not hold (cost, FM VAT, flat-rate flags, location, TP link) are taken from the
        /// existing database row.
        /// </summary>
        private void EnregOneLineForDossLettMissEltFac01(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, bool bDialogMessArg)
        {
            string szGuid;
            TableProduction tblProExist;
            // A fresh update object is built for each save, so no value from an earlier save
            // carries over.
            ClsUpdateProduction01 clsUpdateProduction;
            string szSqlProc;

            clsUpdateProduction = new ClsUpdateProduction01(ArgumentsDAO, ClassesDAO);
            clsUpdateProduction.Initialize();
            // Filled further down either from the database row or by a reset, and then read field
            // by field into the update.
            tblProExist = new TableProduction();

            // ******* Cas ajout ou modif
            if (ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissEltFac.vlNoEnregPro) == 0)
            {
                // A new line gets a fresh GUID, which is used after the procedure to find the key
                // the database assigned.
                szGuid = ClassesDAO.CopyLibrary.szCreateGUID(true);
            }
            else
            {
                // An existing line keeps the GUID read from hidden column 37.
                szGuid = strMissionBudgetArg.strOneLineLettMissEltFac.vszRefGuidPro;
            }
            // *
            // * Remises des datas sur la grille      
            RechEntDosGrpMisForEltFac(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, false);
            // A mission key of 0 after the lookup means the mission was not found. Nothing is
            // written, and the grid is flagged for reload.
            if (ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strTablesMission.strMis.vlMisNoEnreg) == 0)
            {
                ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, "La mission n'existe pas.", "Suivi Facturation Missions");
                strMissionBudgetArg.bRechargerTableauEltFac = true;
                return;
            }
            // ******** On rempli la structure qui sera utilisée pour la prod
            // * Categorie
            clsUpdateProduction.strCafPro.vszCafCodeCategorie = strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeCategorieNew;
            // The line's category is looked up by code into strCafPro, and the result is handed to
            // the procedure builder.
            ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strMissionBudgetArg.strArg, clsUpdateProduction.strCafPro);
            // * Categorie famille produit 
            clsUpdateProduction.strCafPrd.vszCafCodeCategorie = strMissionBudgetArg.strOneLineLettMissEltFac.vszTypeProduitNew;
            // The product is looked up by its code together with the product-type category, so a
            // code is matched within its type.
            ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strMissionBudgetArg.strArg, clsUpdateProduction.strCafPrd);
            // * Collaborateur
            clsUpdateProduction.strCol.vszColCodeCollabo = strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeCollaboNew;
            // Staff is looked up by code. An empty code, which is allowed outside FM, KM and TP,
            // is still passed to the lookup.
            ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strMissionBudgetArg.strArg, clsUpdateProduction.strCol);
            // * Activité
            clsUpdateProduction.strPrd.vszPrdCodeProduit = strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeProduitNew;
            clsUpdateProduction.strPrd.vlPrdNoEnregCaf = clsUpdateProduction.strCafPrd.vlCafNoEnreg;
            // *
            ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strMissionBudgetArg.strArg, clsUpdateProduction.strPrd, clsUpdateProduction.strPte, clsUpdateProduction.strPra);
            if (ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissEltFac.vlNoEnregPro) != 0)
            {
                tblProExist.vlProNoEnreg = strMissionBudgetArg.strOneLineLettMissEltFac.vlNoEnregPro;
                ClassesDAO.RechEnregTables.bRechEnregTableProductionWithNoEnreg(strMissionBudgetArg.strArg, tblProExist);
            }
            else
            {
                // For a new line the existing-row structure is reset, so every value copied from
                // it starts empty.
                RazStructTables.RazStruTableProduction(tblProExist);
            }
            // The entity, dossier and group found by the lookup above go into the update object,
            // together with the mission code and year records.
            clsUpdateProduction.strTablesMission.strDosEntite = strMissionBudgetArg.strTablesMission.strDosEntite;
            clsUpdateProduction.strTablesMission.strDosDossier = strMissionBudgetArg.strTablesMission.strDosDossier;
            clsUpdateProduction.strTablesMission.strGrp = strMissionBudgetArg.strTablesMission.strGrp;
            clsUpdateProduction.strTablesMission.strMic = strMissionBudgetArg.strTablesMission.strMic;
            clsUpdateProduction.strTablesMission.strMim = strMissionBudgetArg.strTablesMission.strMim;
            // * 
            clsUpdateProduction.gbTestLignesFacturees = true;
            // ********* Table PRODUCTION 
            clsUpdateProduction.strPro.vProDate = strMissionBudgetArg.strOneLineLettMissEltFac.vDateNew;
            // Both dates are taken as they stand in the buffer. Validation has already refused a
            // null line date, while the later-billing date may be null.
            clsUpdateProduction.strPro.vProDateFacturationUlterieure = strMissionBudgetArg.strOneLineLettMissEltFac.vDateFacturationUlterieureNew;
            // The stored label is written, not the display label, so the "(PRFO)" suffix does not
            // reach the database.
            clsUpdateProduction.strPro.vszProLibelle = strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleProLfaNew;
            // The quantity written is the stored one, which the validate handler copies from
            // column 8.
            clsUpdateProduction.strPro.vlfProNombre = strMissionBudgetArg.strOneLineLettMissEltFac.vlfNombreNew;
            // The stored total is written. After a quantity or unit-price edit, the validate
            // handler has recomputed it as quantity times unit price.
            clsUpdateProduction.strPro.vlfProPrixVenteTotal = strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixTotalVenteNew;
            clsUpdateProduction.strPro.vlfProPrixRevientTotal = tblProExist.vlfProPrixRevientTotal;
            clsUpdateProduction.strPro.vlfProMontantTVA_FM = tblProExist.vlfProMontantTVA_FM;
            // Flags go back as integers through iRenvIntegerWithBoolean.
            clsUpdateProduction.strPro.viProLigneNonFacturable = ClassesDAO.Library.iRenvIntegerWithBoolean(strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProLigneNonFacturableNew);
            clsUpdateProduction.strPro.viProLigneFacturee = ClassesDAO.Library.iRenvIntegerWithBoolean(strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProLigneFactureeNew);
            clsUpdateProduction.strPro.viProLigneAFacturerAnp = ClassesDAO.Library.iRenvIntegerWithBoolean(strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProLigneAFacturerNew);
            clsUpdateProduction.strPro.viProNonRevalorisable = ClassesDAO.Library.iRenvIntegerWithBoolean(strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProNonRevalorisableNew);
            // The carried-forward flag, the flat-rate FD flag, the activity flat-rate flag and its
            // quantity all come from the existing row, so the grid cannot change them. For a new
            // line they come from the reset structure.
            clsUpdateProduction.strPro.viProRepriseAN = tblProExist.viProRepriseAN;
            clsUpdateProduction.strPro.viProForfaitFD = tblProExist.viProForfaitFD;
            clsUpdateProduction.strPro.viProForfaitActivite = tblProExist.viProForfaitActivite;
            clsUpdateProduction.strPro.vlfProQuantiteForfaitActivite = tblProExist.vlfProQuantiteForfaitActivite;
            // For a new line the key passed is 0 or null, and the key assigned by the database is
            // fetched afterwards by GUID.
            clsUpdateProduction.strPro.vlProNoEnreg = strMissionBudgetArg.strOneLineLettMissEltFac.vlNoEnregPro;
            clsUpdateProduction.strPro.vszProGuid = szGuid;
            // Location, site name and the TP link also come from the existing row. For a new line
            // they are whatever RazStruTableProduction leaves.
            clsUpdateProduction.strPro.vszProLieu = tblProExist.vszProLieu;
            clsUpdateProduction.strPro.vszProNomSite = tblProExist.vszProNomSite;
            clsUpdateProduction.strPro.vlProNoEnregProTP = tblProExist.vlProNoEnregProTP;
            clsUpdateProduction.strPro.vszProGuidRefTP = tblProExist.vszProGuidRefTP;
            // The update object builds the procedure call from the structures filled above, and it
            // runs on the connection opened by the caller.
            szSqlProc = clsUpdateProduction.szExecProcGIUpdateInsertLigneProduction();
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlProc, strMissionBudgetArg.strArg.strTbaSql);
            // ******** Remise des datas dans la grille
            if (ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissEltFac.vlNoEnregPro) == 0)
            {
                // Only for an insert: the row is found by the GUID just used, and its key and GUID
                // go into the buffer. The snapshot taken next then includes the key, so later
                // saves update instead of inserting.
                tblProExist.vszProGuid = szGuid;
                ClassesDAO.RechEnregTables.bRechEnregTableProductionWithGuid(strMissionBudgetArg.strArg, tblProExist);
                strMissionBudgetArg.strOneLineLettMissEltFac.vlNoEnregPro = tblProExist.vlProNoEnreg;
                strMissionBudgetArg.strOneLineLettMissEltFac.vszRefGuidPro = szGuid;
            }
            // * 
            if (strMissionBudgetArg.strFiltrePrcp01.strFlagsDroitsAppli.bDroitsGenerationExpertFrm == true && strMissionBudgetArg.bFactActPrevActivation == true)
            {
                // The comment is saved only with the expert right and the planned-activity option,
                // the same condition that makes column 21 visible.
                EnregOneLineCommentaireFacturationLettMiss(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
            }

        }

        /// <summary>
        /// Validates and, if the line changed, saves one row. It then refreshes the display and
        /// takes a new snapshot, so the row is no longer seen as modified. It returns false when a
        /// check fails or the user declines the confirmation.
        /// </summary>
        public bool bTesterOneLineForDossLettMissEltFac(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg, bool bDialogMessErrArg, bool bDialogMessConfirmArg, bool bRowValidatingArg)
        {
            bool bTesterOneLineForDossLettMissEltFacRet = default;
            bool bLigneModifiee;

            // ******* FONCTION

            bTesterOneLineForDossLettMissEltFacRet = true;
            bLigneModifiee = false;
            // ******** Lire datas du DataGrid
            TransfertOneLineOnStruOneLineEltFacDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
            // ***** Régles de tests 

            if (bLigneModifieeForDossLettMissEltFacDataGrid(ref strMissionBudgetArg.strOneLineLettMissEltFac) == true)
            {
                bLigneModifiee = true;
            }
            else
            {
                // An unsaved production line (key 0) is always treated as modified, so a newly
                // added line gets inserted even though its Old values equal its New ones.
                if (strMissionBudgetArg.strOneLineLettMissEltFac.vszOrigDonnee == "PRODUCTION" && ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissEltFac.vlNoEnregPro) == 0)
                {
                    bLigneModifiee = true;
                }
            }

            // An unchanged line that already has a key returns true without opening the database.
            if (bLigneModifiee == true)
            {
                // The connection opens whether or not validation passed, and it is closed at the
                // end in both cases.
                bTesterOneLineForDossLettMissEltFacRet = bTesterDatasActivitesDossLettMissEltFac(ref strMissionBudgetArg.strOneLineLettMissEltFac, ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, bDialogMessErrArg);
                // * 
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI);

                // ********* Test avant écriture 
                if (bTesterOneLineForDossLettMissEltFacRet == true)
                {
                    // bDialogMessConfirmArg controls only this linked-line question. Validation
                    // errors use bDialogMessErrArg.
                    bTesterOneLineForDossLettMissEltFacRet = bApresModifCollMisMilDate(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, bDialogMessConfirmArg);
                    if (bTesterOneLineForDossLettMissEltFacRet == false)
                    {
                        if (bRowValidatingArg == true)
                        {
                            // A refusal during row validation flags the grid for reload, so the
                            // unsaved edits on screen get replaced.
                            strMissionBudgetArg.bRechargerTableauEltFac = true;
                        }
                    }
                    // * 
                    if (bTesterOneLineForDossLettMissEltFacRet == true)
                    {
                        // After the write, the same steps as a load follow, so the row ends in the
                        // state a fresh load would give it, including a new key after an insert.
                        EnregOneLineForDossLettMissEltFac01(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, bDialogMessErrArg);
                        // *
                        SetDatasNewForAffichageOnStruOneLineDossLettMissEltFact(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
                        SetNewValuesToOldValuesOnStruOneLineLettMissEltFac(ref strMissionBudgetArg.strOneLineLettMissEltFac);
                        TransfertStruOneLineDossEltFacOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                    }
                }
                // * 
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
            }
            // *
            return bTesterOneLineForDossLettMissEltFacRet;
        }

        /// <summary>
        /// Opens the mission picker, positioned on the line's current mission. A chosen mission
        /// updates the row and saves it at once.
        /// </summary>
        private void ChoixMissionEltFac(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg)
        {
            FrmChoixMission01 frmChoixMission;

            frmChoixMission = new FrmChoixMission01(ArgumentsDAO, ClassesDAO);
            // Result fields are reset before the picker is configured and shown.
            frmChoixMission.RazElementsForResultat();
            frmChoixMission.gbCloseBaseADOResFrm = true;
            frmChoixMission.clsChoixMissionVpd01Frm.gbChoixMissionObligatoireVpdFrm = true;
            frmChoixMission.clsChoixMissionVpd01Frm.gviGrpStatutMissionVerrouFacturationVpdFrm = 3;
            frmChoixMission.clsChoixMissionVpd01Frm.gviGrpStatutMissionClotureFacturationVpdFrm = 3;
            frmChoixMission.clsChoixMissionVpd01Frm.gviGrpStatutMissionVerrouBudgetVpdFrm = 3;
            frmChoixMission.clsChoixMissionVpd01Frm.gviGrpStatutMissionClotureBudgetVpdFrm = 3;
            frmChoixMission.clsChoixMissionVpd01Frm.gviGrpStatutMissionTransfertVpdFrm = 1;
            // The line's mission, group, dossier and entity are loaded first, because the picker
            // is positioned on them.
            RechEntDosGrpMisForEltFac(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, true);
            // The current-entity key is cleared, so the picker is positioned from the keys set
            // below.
            frmChoixMission.clsChoixMissionVpd01Frm.clsChoixMissCurrentEntiteFrm.vlNoEnregCurrentEntiteVpdFrm = null;
            frmChoixMission.clsChoixMissionVpd01Frm.vlNoEnregEntChoixMissVpdFrm = strMissionBudgetArg.strTablesMission.strDosEntite.vlDosNoEnreg;
            frmChoixMission.clsChoixMissionVpd01Frm.vlNoEnregGrpChoixMissVpdFrm = strMissionBudgetArg.strTablesMission.strGrp.vlGrpNoEnreg;
            frmChoixMission.clsChoixMissionVpd01Frm.vlNoEnregDosChoixMissVpdFrm = strMissionBudgetArg.strTablesMission.strDosDossier.vlDosNoEnreg;
            frmChoixMission.clsChoixMissionVpd01Frm.vlNoEnregMicChoixMissVpdFrm = strMissionBudgetArg.strTablesMission.strMic.vlMicNoEnreg;
            frmChoixMission.clsChoixMissionVpd01Frm.vlNoEnregMimChoixMissVpdFrm = strMissionBudgetArg.strTablesMission.strMim.vlMimNoEnreg;
            // All positioning keys come from the lookup just done on the line's mission, not from
            // the screen's mission.
            frmChoixMission.clsChoixMissionVpd01Frm.vlNoEnregMisChoixMissVpdFrm = strMissionBudgetArg.strTablesMission.strMis.vlMisNoEnreg;
            frmChoixMission.clsChoixMissionVpd01Frm.bGriserDossier = true;
            // The picker is modal, so the code below runs only after it closes.
            frmChoixMission.ShowDialog();
            // Only a found mission changes the line. Cancelling leaves the row untouched.
            if (frmChoixMission.clsChoixMission01Frm.gbMissionExistsResFrm == true)
            {
                // The label comes from the picker's mission code record and the year from its year
                // record. szNullVide turns missing values into empty strings.
                strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleMissionNew = ClassesDAO.CopyLibrary.szNullVide(frmChoixMission.clsChoixMission01Frm.strMic.vszMicLibelleMission);
                strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeMillesimeNew = ClassesDAO.CopyLibrary.szNullVide(frmChoixMission.clsChoixMission01Frm.strMim.vszMimCodeMillesime);
                // The new key goes into the New field only. The Old key stays, which makes the
                // save see a change when a different mission is chosen.
                strMissionBudgetArg.strOneLineLettMissEltFac.vlNoEnregMisNew = frmChoixMission.clsChoixMission01Frm.strMis.vlMisNoEnreg;
                TransfertStruOneLineDossEltFacOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                // Error messages and the linked-line question are both shown. The return value is
                // not used, and the new mission stays in the row even when the save is refused.
                bTesterOneLineForDossLettMissEltFac(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, true, true, false);
            }
        }

        /// <summary>
        /// Opens the invoice for the row. Production lines open it only when they carry an invoice
        /// key. Invoice rows always use their own key. Nothing opens when the key is 0.
        /// </summary>
        private void AffVoirFacture(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            int? lNoEnqregFac;

            // * 
            lNoEnqregFac = default;
            switch (strMissionBudgetArg.strOneLineLettMissEltFac.vszOrigDonnee)
            {
                case "PRODUCTION":
                    if (ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissEltFac.vlNoEnregFac) != 0)
                    {
                        lNoEnqregFac = strMissionBudgetArg.strOneLineLettMissEltFac.vlNoEnregFac;
                    }
                    break;
                case "FACTURES":
                    lNoEnqregFac = strMissionBudgetArg.strOneLineLettMissEltFac.vlNoEnregFac;
                    break;
            }
            // A null key counts as 0, so rows of any other origin, which leave the key unset, open
            // nothing.
            if (ClassesDAO.CopyLibrary.lNullZero(lNoEnqregFac) != 0)
            {
                StruEtatListeFacture struEtatListFac = new StruEtatListeFacture(ArgumentsDAO, ClassesDAO);

                // Initialize runs before the fields are set, so only the arguments, the invoice
                // key and the two print flags differ from their initial values.
                struEtatListFac.Initialize();
                struEtatListFac.strArg = strMissionBudgetArg.strArg;
                struEtatListFac.vlNoEnregFac = lNoEnqregFac;
                struEtatListFac.bImprimerFactureFrm = true;
                struEtatListFac.bImprimerEcheancierFrm = true;
                // The report is launched by ListeFactures01 with this structure, passed by ref.
                ClassesDAO.ListeFactures01.LancerEtatListeFacturesWithStruEtatListeFacture(ref struEtatListFac);
            }
        }

        /// <summary>
        /// Handles a click on a cell by column index. Each case checks the category rule and the
        /// edit right before opening its picker, and saves the row when the picker is validated.
        /// </summary>
        public void AppelFenetresChoixForLettMissEltFac01(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg, int iColumnIndexArg, DataGridViewCellMouseEventArgs e)
        {
            string szMessError;
            FrmPriberelLettMiss04 frmPriberelLettMiss04;
            FrmPriberelLettMiss03 frmPriberelLettMiss03;
            FrmChoixCollabo01 frmChoixCollabo01;
            bool bDroitModif;
            FrmChoixCategorie01 frmChoixCategorie01;
            ClsFrmChoixProduit03 clsFrmChoixProduit03;
            TableProduits tblPrd;
            TableProduitTer tblTePrd;
            TableProduitAutre tblRaPrd;
            TableCategorieFamille tblCafPrd;

            szMessError = "";
            // The row is read first, so the rules below see its current values.
            TransfertOneLineOnStruOneLineEltFacDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
            // Columns 0 and 16 to 20, and the hidden columns, have no case, so a click on them
            // does nothing.
            switch (iColumnIndexArg)
            {
                case 21:
                    // *******
                    // ******* Droit de modif de la ligne (la modif est bloquée différemment pour les factures avec données remises)
                    bDroitModif = bDroitModifLigneEltFac(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, false, false, false, ref szMessError);
                    // * 
                    // ******* Commentaire de la facturation
                    frmPriberelLettMiss04 = new FrmPriberelLettMiss04(ArgumentsDAO, ClassesDAO);
                    frmPriberelLettMiss04.gEnumCommentairesFactVpdFrm = EnumCommentairesFact.CommentaireFacturationProduction;
                    // Without the right the dialog still opens, with gbControlsEnabledVpdFrm
                    // false.
                    frmPriberelLettMiss04.gbControlsEnabledVpdFrm = bDroitModif;
                    frmPriberelLettMiss04.gszLibelleCommentaireVpdFrm = strMissionBudgetArg.strOneLineLettMissEltFac.vszCommentaireFacturationNewAff;
                    frmPriberelLettMiss04.gvlNoEnregDosEntiteVpdFrm = strGestionMissDossPriberelArg.strTablesMission.strDosEntite.vlDosNoEnreg;
                    frmPriberelLettMiss04.ShowDialog();
                    if (frmPriberelLettMiss04.gbValider == true)
                    {
                        // Even after the dialog is validated, nothing changes without the right,
                        // which was decided before the dialog opened.
                        if (bDroitModif == true)
                        {
                            strMissionBudgetArg.strOneLineLettMissEltFac.vszCommentaireFacturationNewAff = frmPriberelLettMiss04.gszLibelleCommentaireResFrm;
                            TransfertStruOneLineDossEltFacOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                            // Messages and the linked-line question are shown. On this path a
                            // refused save never flags a reload, because bRowValidatingArg is
                            // false.
                            bTesterOneLineForDossLettMissEltFac(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, true, true, false);
                        }
                    }
                    break;
                case 5:
                    // **********
                    // ******* Modification libellé activité si ACRA
                    if (bModifPossibleActiviteEltFac(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg))
                    {
                        // Same right check as for other columns (FOAC not tested), so FOAC lines
                        // are not blocked here.
                        if (bDroitModifLigneEltFac(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, false, true, true, ref szMessError))
                        {
                            // * 
                            clsFrmChoixProduit03 = new ClsFrmChoixProduit03(ArgumentsDAO, ClassesDAO);
                            tblPrd = new TableProduits();
                            tblTePrd = new TableProduitTer();
                            tblRaPrd = new TableProduitAutre();
                            tblCafPrd = new TableCategorieFamille();
                            // * 
                            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI);
                            // * 
                            tblCafPrd.vszCafCodeCategorie = strMissionBudgetArg.strOneLineLettMissEltFac.vszTypeProduitNew;
                            // The current product is looked up from its code and type category so
                            // the picker opens on it. The connection is opened and closed around
                            // these lookups only.
                            ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strMissionBudgetArg.strArg, tblCafPrd);
                            // * 
                            tblPrd.vszPrdCodeProduit = strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeProduitNew;
                            tblPrd.vlPrdNoEnregCaf = tblCafPrd.vlCafNoEnreg;
                            ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strMissionBudgetArg.strArg, tblPrd, tblTePrd, tblRaPrd);
                            // * 
                            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
                            // * 
                            clsFrmChoixProduit03.gbOpenCloseDatabaseVpdFrm = true;
                            clsFrmChoixProduit03.gStrArg = strMissionBudgetArg.strArg;
                            clsFrmChoixProduit03.gvlNoEnregPrdVpdFrm = tblPrd.vlPrdNoEnreg;
                            clsFrmChoixProduit03.gbWithProduitNullVpdFrm = false;
                            clsFrmChoixProduit03.gbChoixProduitObligatoireVpdFrm = true;
                            clsFrmChoixProduit03.gviChoixLettreMissionVpdFrm = 3;
                            clsFrmChoixProduit03.gviChoixVerrouProduitVpdFrm = 1;
                            // The picker is limited to time products for TP lines and to expense
                            // products otherwise. Case 5 only runs for TP and FD.
                            if (strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeCategorieNew == "TP")
                            {
                                clsFrmChoixProduit03.gClsSelProd01VpdFrm.gbSelProdTP = true;
                                clsFrmChoixProduit03.gEnumSaisieColumnCodeActiviteVpdFrm = EnumSaisieCodeActivite.SaisieTemps;
                            }
                            else
                            {
                                clsFrmChoixProduit03.gClsSelProd01VpdFrm.gbSelProdFD = true;
                                clsFrmChoixProduit03.gEnumSaisieColumnCodeActiviteVpdFrm = EnumSaisieCodeActivite.FraisEtDebours;
                            }
                            // * 
                            RazStructTables.RazStruTableCategorieFamille(clsFrmChoixProduit03.clsChoixProduit01Frm.strCafPrd);
                            // The picker's category structure is blanked before it is shown, so
                            // the category read back below is the one the picker chose.
                            clsFrmChoixProduit03.ShowDialog();
                            if (clsFrmChoixProduit03.gbValiderResFrm)
                            {
                                // A validated picker that returns no product key leaves the line
                                // unchanged.
                                if (ClassesDAO.CopyLibrary.lNullZero(clsFrmChoixProduit03.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg) != 0)
                                {
                                    strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleProduitNew = clsFrmChoixProduit03.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vszPrdLibelleProduit;
                                    strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeProduitNew = clsFrmChoixProduit03.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vszPrdCodeProduit;
                                    // The product type is taken from the picker's category, so the
                                    // save looks the product up within that type.
                                    strMissionBudgetArg.strOneLineLettMissEltFac.vszTypeProduitNew = clsFrmChoixProduit03.clsChoixProduit01Frm.strCafPrd.vszCafCodeCategorie;
                                    TransfertStruOneLineDossEltFacOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                                    bTesterOneLineForDossLettMissEltFac(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, true, true, false);
                                }
                            }
                        }
                    }
                    break;
                case 3:
                    // ******
                    // ******* Modification collaborateur si ACRA
                    if (bModifPossibleCollaboEltFac(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg))
                    {
                        // The category rule runs first, then the line right. A refusal by either
                        // one is silent: szMessError is filled but not shown.
                        if (bDroitModifLigneEltFac(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, false, true, true, ref szMessError))
                        {
                            frmChoixCollabo01 = new FrmChoixCollabo01(ArgumentsDAO, ClassesDAO);
                            // The picker opens on the line's current staff code.
                            frmChoixCollabo01.gszCodeCollaboVpdFrm = strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeCollaboNew;
                            frmChoixCollabo01.clsDroitsPriberelFacturationVpdFrm.RazElementsForResultat();
                            frmChoixCollabo01.gviGrpColArchiveVpdFrm = 1;
                            // Set by bModifPossibleCollaboEltFac just above, false for AN and FAE.
                            frmChoixCollabo01.gbCollaboObligatoireVpdFrm = strMissionBudgetArg.bCollaboObligatoire;
                            frmChoixCollabo01.gbAvecCollaboIndefiniVpdFrm = false;
                            frmChoixCollabo01.ShowDialog();
                            // An empty code means nothing was chosen, and the line is left
                            // unchanged.
                            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(frmChoixCollabo01.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo)) > 0)
                            {
                                strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeCollaboNew = frmChoixCollabo01.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo;
                                TransfertStruOneLineDossEltFacOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                                bTesterOneLineForDossLettMissEltFac(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, true, true, false);
                            }
                        }
                    }
                    break;
                case 4:
                case 7:
                    // *******
                    // ******* Choix de la catégorie
                    if (bModifPossibleCategorieEltFac(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg))
                    {
                        // Category change is the one place that blocks FOAC lines as well.
                        if (bDroitModifLigneEltFac(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, true, true, true, ref szMessError))
                        {
                            frmChoixCategorie01 = new FrmChoixCategorie01(ArgumentsDAO, ClassesDAO);
                            frmChoixCategorie01.gClsChoixCategorie03Frm.RazElementsForResultat();
                            frmChoixCategorie01.gClsChoixCategorie03Frm.gEnumOrderByChoixCategorieFamilleVpdFrm = EnumOrderByChoixCategorieFamille.WithCode;
                            frmChoixCategorie01.gClsChoixCategorie03Frm.gEnumCodeCategorieFamilleSaisieVpdFrm = EnumCodeCategorieFamilleSaisie.CodeLibelle;
                            // The picker is limited to the FAEAN choice, which matches the rule
                            // that only AN and FAE lines may change category.
                            frmChoixCategorie01.gClsChoixCategorie03Frm.gEnumChoixCategorieFamilleVpdFrm = EnumChoixCategorieFamille.FAEAN;
                            frmChoixCategorie01.gClsChoixCategorie03Frm.gbWithCategorieNullVpdFrm = false;
                            frmChoixCategorie01.gClsChoixCategorie03Frm.gbLibelleDeBaseVpdFrm = true;
                            frmChoixCategorie01.gClsChoixCategorie03Frm.gbFactActPrevActivationVpdFrm = false;
                            frmChoixCategorie01.gClsChoixCategorie03Frm.gbReglesACRABULIActivationVpdFrm = false;
                            frmChoixCategorie01.gClsChoixCategorie03Frm.gbCategorieObligatoireVpdFrm = true;
                            // The picker opens on the line's current stored category.
                            frmChoixCategorie01.gClsChoixCategorie03Frm.gszCodeCategorieVpdFrm = strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeCategorieNew;
                            frmChoixCategorie01.ShowDialog();
                            if (frmChoixCategorie01.gbValiderResFrm)
                            {
                                strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleProLfaNew = frmChoixCategorie01.gClsChoixCategorie01Frm.strCaf.vszCafLibelleCategorie;
                                // Only the stored category and label are set here. The display
                                // columns catch up when the save rebuilds the display fields.
                                strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeCategorieNew = frmChoixCategorie01.gClsChoixCategorie01Frm.strCaf.vszCafCodeCategorie;
                                TransfertStruOneLineDossEltFacOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                                // The linked-line confirmation is not shown here (false), unlike
                                // the mission and staff changes.
                                bTesterOneLineForDossLettMissEltFac(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, true, false, false);
                            }
                        }
                    }
                    break;
                case 1:
                case 2:
                    // * 
                    // ******
                    // ******* Choix de la mission
                    if (bDroitModifLigneEltFac(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, false, true, true, ref szMessError))
                    {
                        // The mission uses the same rights test as staff and activity, and the
                        // picker method saves the line itself.
                        ChoixMissionEltFac(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                    }
                    break;
                // Clicks on either the sale amount or the later-billing date open the same
                // line-properties dialog.
                case 12:
                case 15:
                    // ******
                    // ******* Modification propriétés de la ligne de production
                    if (bDroitModifLigneEltFac(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, false, true, true, ref szMessError))
                    {
                        frmPriberelLettMiss03 = new FrmPriberelLettMiss03(ArgumentsDAO, ClassesDAO);
                        // * Set
                        frmPriberelLettMiss03.gbLigneDejaFactureeVpdFrm = strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProLigneFactureeNew;
                        frmPriberelLettMiss03.gbLigneAFacturerVpdFrm = strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProLigneAFacturerNew;
                        frmPriberelLettMiss03.gbLigneNonFacturableVpdFrm = strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProLigneNonFacturableNew;
                        frmPriberelLettMiss03.gbLigneNonRevalorisableVpdFrm = strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProNonRevalorisableNew;
                        frmPriberelLettMiss03.gvDateFacturationUlterieureVpdFrm = strMissionBudgetArg.strOneLineLettMissEltFac.vDateFacturationUlterieureNew;
                        // The dialog gets the planned-activity option, which the visibility of
                        // column 15 also depends on.
                        frmPriberelLettMiss03.gbFactActPrevActivationFrm = strMissionBudgetArg.bFactActPrevActivation;
                        // The dialog is modal. The flags go in before it opens and come back below
                        // only if it is validated.
                        frmPriberelLettMiss03.ShowDialog();
                        // * 
                        if (frmPriberelLettMiss03.gbValiderResFrm)
                        {
                            // * Get
                            strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProLigneFactureeNew = frmPriberelLettMiss03.gbLigneDejaFactureeResFrm;
                            strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProLigneAFacturerNew = frmPriberelLettMiss03.gbLigneAFacturerResFrm;
                            strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProLigneNonFacturableNew = frmPriberelLettMiss03.gbLigneNonFacturableResFrm;
                            strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProNonRevalorisableNew = frmPriberelLettMiss03.gbLigneNonRevalorisableResFrm;
                            // All five values come back from the dialog and replace the New
                            // fields, including those the user did not touch.
                            strMissionBudgetArg.strOneLineLettMissEltFac.vDateFacturationUlterieureNew = frmPriberelLettMiss03.gvDateFacturationUlterieureResFrm;
                            TransfertStruOneLineDossEltFacOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                            // As for a category change, no linked-line question is asked here, and
                            // only errors are shown.
                            bTesterOneLineForDossLettMissEltFac(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, true, false, false);
                        }
                    }
                    break;
                // ******
                case 14:
                    // ******* Affichage de la facture
                    AffVoirFacture(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
                    break;
                // Clicks on the unplanned-activity flag, the typed columns 8 and 11 and the cost
                // or invoiced columns do nothing here. Typed columns are handled by the validate
                // handler instead.
                case 6:
                    // ******
                    break;
                case 8:
                    break;
                case 9:
                    break;
                case 10:
                    break;
                case 11:
                    break;
                case 13:
                    break;
            }
        }

        /// <summary>
        /// Runs after a cell edit. Only typed columns (date, label, quantity, unit price, amount)
        /// are handled. An emptied date or label restores the whole line from its Old values
        /// instead of saving.
        /// </summary>
        public void dtgViewForLettMissEltFacCellValidated01(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg, int iColumnIndexArg)
        {
            bool bEffectuerControles;
            bool bExecuteProcAfterBaseIsClosed;
            // ******* PROCEDURE
            bEffectuerControles = false;
            bExecuteProcAfterBaseIsClosed = false;
            // Starts true and is cleared when the comparison finds no change, so a cell left as it
            // was triggers nothing.
            bool bLigneModifie = true;
            // The row is read first, so the comparison sees the value just validated in the cell.
            TransfertOneLineOnStruOneLineEltFacDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
            if (bLigneModifieeForDossLettMissEltFacDataGrid(ref strMissionBudgetArg.strOneLineLettMissEltFac) == false)
            {
                bLigneModifie = false;
            }
            if (bLigneModifie == true)
            {
                switch (iColumnIndexArg)
                {
                    // ***** Date
                    case 0:
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strMissionBudgetArg.strOneLineLettMissEltFac.vDateNew) == true)
                        {
                            RemettreOldValuesOnStruOneLineLettMissEltFac(ref strMissionBudgetArg.strOneLineLettMissEltFac);
                            // Writing the restored buffer puts back every cell that has an Old
                            // copy, not only the cleared one, so other unsaved edits in the row
                            // are undone as well.
                            TransfertStruOneLineDossEltFacOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        }
                        else
                        {
                            bEffectuerControles = true;
                            // A date change is the only typed edit that shows the linked-line
                            // confirmation.
                            bExecuteProcAfterBaseIsClosed = true;
                        }
                        break;
                    // ****** Libéllé
                    case 7:
                        if (ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleProLfaAffNew) == "")
                        {
                            RemettreOldValuesOnStruOneLineLettMissEltFac(ref strMissionBudgetArg.strOneLineLettMissEltFac);
                            TransfertStruOneLineDossEltFacOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        }
                        else
                        {
                            // The typed label is copied to the stored label, so the change gets
                            // saved.
                            strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleProLfaNew = strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleProLfaAffNew;
                            TransfertStruOneLineDossEltFacOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                            bEffectuerControles = true;
                            bExecuteProcAfterBaseIsClosed = false;
                        }
                        break;
                    // ****** 
                    // ******** Nombre et Montant
                    case 8:
                        // *
                        strMissionBudgetArg.strOneLineLettMissEltFac.vlfNombreNew = strMissionBudgetArg.strOneLineLettMissEltFac.vlfNombreAffNew;
                        // Example: quantity 3 with unit price 40 gives a stored total of 120. A
                        // null quantity or price counts as 0, which gives 0.
                        strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixTotalVenteNew = ClassesDAO.CopyLibrary.lfNullZero(strMissionBudgetArg.strOneLineLettMissEltFac.vlfNombreNew) * ClassesDAO.CopyLibrary.lfNullZero(strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixUnitaireVenteAffNew);
                        // Column 12 still shows the previous display total at this point. The save
                        // rebuilds the display fields from the new stored total.
                        TransfertStruOneLineDossEltFacOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        bEffectuerControles = true;
                        bExecuteProcAfterBaseIsClosed = false;
                        break;
                    // ****** PU vente
                    case 11:
                        // Same formula as a quantity edit, using the stored quantity. The unit
                        // price itself is not stored, only the resulting total.
                        strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixTotalVenteNew = ClassesDAO.CopyLibrary.lfNullZero(strMissionBudgetArg.strOneLineLettMissEltFac.vlfNombreNew) * ClassesDAO.CopyLibrary.lfNullZero(strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixUnitaireVenteAffNew);
                        TransfertStruOneLineDossEltFacOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        bEffectuerControles = true;
                        bExecuteProcAfterBaseIsClosed = false;
                        break;
                    // ******* 
                    // ******** Montant
                    case 12:
                        // Typing the amount directly replaces the total and leaves quantity and
                        // unit price as they are.
                        strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixTotalVenteNew = strMissionBudgetArg.strOneLineLettMissEltFac.vlfPrixTotalVenteAffNew;
                        TransfertStruOneLineDossEltFacOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        bEffectuerControles = true;
                        bExecuteProcAfterBaseIsClosed = false;
                        break;
                    // ******* 
                    // ******** Ne doit pas se produirie
                    case 9:
                        break;
                    case 10:
                        break;
                }
                if (bEffectuerControles == true)
                {
                    // Validation messages are off on this path, so a failing check leaves the
                    // typed values in the row without any message.
                    bTesterOneLineForDossLettMissEltFac(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, false, bExecuteProcAfterBaseIsClosed, false);
                }
            }
            // *
        }

        /// <summary>
        /// Adds a new AN line to the current mission. The current row is saved first. Adding is
        /// refused if that save fails or the mission is locked.
        /// </summary>
        public bool bAddOneLineInDataGridPriberelWithStruOneLineLettMissEltFac(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            bool bAddOneLineInDataGridPriberelWithStruOneLineLettMissEltFacRet = default;

            // * 
            TableCategorieFamille tblCafArg = new TableCategorieFamille();

            // * 
            bAddOneLineInDataGridPriberelWithStruOneLineLettMissEltFacRet = false;
            int lNoLigne = 0;
            if (strMissionBudgetArg.grdDataGridEltsFact.Rows.Count > 0)
            {
                // Assumes a current row exists whenever the grid has rows.
                bAddOneLineInDataGridPriberelWithStruOneLineLettMissEltFacRet = bTesterOneLineForDossLettMissEltFac(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, strMissionBudgetArg.grdDataGridEltsFact.CurrentRow.Index, true, false, false);
            }
            else
            {
                // An empty grid has no current row to save, so the add may go ahead.
                bAddOneLineInDataGridPriberelWithStruOneLineLettMissEltFacRet = true;
            }
            // * 
            if (bAddOneLineInDataGridPriberelWithStruOneLineLettMissEltFacRet == true && ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.viMisVerrouillee) == true)
            {
                // The lock check reads the screen's current mission, not the row's mission.
                string szMessageErreur;
                szMessageErreur = "La mission est verrouillée.";
                szMessageErreur = szMessageErreur + "\r\n";
                szMessageErreur = szMessageErreur + "Ajout de ligne impossible.";
                // This message is shown in every case, whatever dialog flags the caller uses
                // elsewhere.
                ClassesDAO.CopyLibrary.DialogMess(true, szMessageErreur, "Suivi Facturation Missions");
                bAddOneLineInDataGridPriberelWithStruOneLineLettMissEltFacRet = false;
            }
            // * 
            if (bAddOneLineInDataGridPriberelWithStruOneLineLettMissEltFacRet == true)
            {
                // The buffer is cleared first, so every field not set below starts empty,
                // including the production key, which makes the line count as unsaved.
                strMissionBudgetArg.strOneLineLettMissEltFac.Initialize();
                // * 
                strMissionBudgetArg.grdDataGridEltsFact.Rows.Add();
                // GetLastRow with None returns the last row, which is the one just added, since
                // users cannot add rows themselves.
                lNoLigne = strMissionBudgetArg.grdDataGridEltsFact.Rows.GetLastRow(DataGridViewElementStates.None);
                // * 
                // ****** Ouvrir BD
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI);

                // * 
                tblCafArg.vszCafCodeCategorie = "AN";
                // The AN category record supplies the code and the label of the new line.
                ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strMissionBudgetArg.strArg, tblCafArg);
                // * 
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
                // * 
                strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleProduitNew = tblCafArg.vszCafLibelleCategorie;
                // When the AN category is found, its label serves as product label, stored label
                // and display label, so every label check in
                // bTesterDatasActivitesDossLettMissEltFac passes.
                strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleProLfaNew = tblCafArg.vszCafLibelleCategorie;
                strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleProLfaAffNew = tblCafArg.vszCafLibelleCategorie;
                // *
                strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeCategorieNew = tblCafArg.vszCafCodeCategorie;
                // Product type and product code are both "AN", so the save looks up product "AN"
                // within category "AN".
                strMissionBudgetArg.strOneLineLettMissEltFac.vszTypeProduitNew = "AN";
                strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeProduitNew = "AN";
                strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProForfaitFD = false;
                // A new AN line starts as non-billable, so it does not lower the gap until that
                // flag is changed.
                strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProLigneNonFacturableNew = true;
                strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProNonRevalorisableNew = false;
                strMissionBudgetArg.strOneLineLettMissEltFac.vbChkProFacRepriseAN = false;
                // Dated at the month end chosen on the screen.
                strMissionBudgetArg.strOneLineLettMissEltFac.vDateNew = strMissionBudgetArg.vDateFinMonthOfDbComboFrm;
                // Mission label, year and key come from the screen's current mission.
                strMissionBudgetArg.strOneLineLettMissEltFac.vszLibelleMissionNew = strGestionMissDossPriberelArg.strTablesMission.strMic.vszMicLibelleMission;
                strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeMillesimeNew = strGestionMissDossPriberelArg.strTablesMission.strMim.vszMimCodeMillesime;
                strMissionBudgetArg.strOneLineLettMissEltFac.vlNoEnregMisNew = strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg;
                strMissionBudgetArg.strOneLineLettMissEltFac.vszOrigDonnee = "PRODUCTION";
                // Old is set equal to New. The line is then saved only because its production key
                // is 0.
                SetNewValuesToOldValuesOnStruOneLineLettMissEltFac(ref strMissionBudgetArg.strOneLineLettMissEltFac);
                // The row is written before the save, because the save reads the line back from
                // the grid.
                TransfertStruOneLineDossEltFacOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lNoLigne);
                // Saves the new line at once without messages, so it gets a database key before
                // the user edits it.
                bTesterOneLineForDossLettMissEltFac(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lNoLigne, false, false, false);
                // The new row becomes current on its date cell, so a following delete acts on it.
                DataGridView01.SetCurrentRowAndCurrentCell(ref strMissionBudgetArg.grdDataGridEltsFact, lNoLigne, 0, true);
            }
            // *
            return bAddOneLineInDataGridPriberelWithStruOneLineLettMissEltFacRet;
        }

        /// <summary>
        /// Only BU, LI, AN and FAE production lines can be deleted.
        /// </summary>
        private bool bSuppressionPossibleOneLineProductionEltFac(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            bool bSuppressionPossibleOneLineProductionEltFacRet = default;
            // * 
            // ********* FONCTION
            bSuppressionPossibleOneLineProductionEltFacRet = false;
            // Categories not listed also return false.
            switch (strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeCategorieNew)
            {
                case "BU":
                    bSuppressionPossibleOneLineProductionEltFacRet = true;
                    break;
                case "LI":
                    bSuppressionPossibleOneLineProductionEltFacRet = true;
                    break;
                case "AN":
                    bSuppressionPossibleOneLineProductionEltFacRet = true;
                    break;
                case "FAE":
                    bSuppressionPossibleOneLineProductionEltFacRet = true;
                    break;
                    // *On ne sait pas modifier
                case "FM":
                    break;
                case "FD":
                    break;
                case "KM":
                    break;
                case "TP":
                    break;
                case "FOAC":
                    break;
            }
            return bSuppressionPossibleOneLineProductionEltFacRet;
        }

        /// <summary>
        /// Deletes the current row after the edit rights, the category rule, an extra confirmation
        /// on a locked mission, and a final confirmation.
        /// </summary>
        public void SuppressionLigForMissBudgPriberelGlobWithStruOneLineLettMissEltFac(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            string szMessError;
            string szMessageErr;
            string szSqlProc;
            bool bProcedureOk;

            bProcedureOk = true;
            szMessError = "";
            // * 
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strMissionBudgetArg.grdDataGridEltsFact.CurrentRow) == false)
            {
                // ** Récupérer les valeurs
                TransfertOneLineOnStruOneLineEltFacDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, strMissionBudgetArg.grdDataGridEltsFact.CurrentRow.Index);
                // All three tests are on, so invoiced, FOAC, carried-forward and EC lines cannot
                // be deleted, and neither can invoice rows.
                if (bDroitModifLigneEltFac(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, true, true, true, ref szMessError) == false)
                {
                    // Refusal messages start with "Suppression impossible." and then give the
                    // reason filled by the rights check.
                    szMessageErr = "Suppression impossible.\r\n";
                    szMessageErr = szMessageErr + szMessError;
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessageErr, "Suivi Facturation Missions");
                    bProcedureOk = false;
                }
                // * 
                if (bProcedureOk == true)
                {
                    if (bSuppressionPossibleOneLineProductionEltFac(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg) == false)
                    {
                        szMessageErr = "Suppression impossible.\r\n";
                        szMessageErr = szMessageErr + "Ce n'est pas une ligne BU/LI/AN/FAE.";
                        ClassesDAO.CopyLibrary.DialogMess(true, szMessageErr, "Suivi Facturation Missions");
                        bProcedureOk = false;
                    }
                }
                // * 
                if (bProcedureOk == true)
                {
                    // A lock on the screen's mission only adds a question here, whereas adding a
                    // line on a locked mission is refused outright.
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.viMisVerrouillee) == true)
                    {
                        szMessageErr = "Attention, la mission est verrouillée.\r\n";
                        szMessageErr = szMessageErr + "Confirmez-vous la suppression ?";
                        if (ClassesDAO.Library.bDialogMess(true, szMessageErr, "Suivi Facturation Missions", EnumDefaultButtonMsgBoxYesNo.Yes) == false)
                        {
                            bProcedureOk = false;
                        }
                    }
                }
                // * 
                if (bProcedureOk == true)
                {
                    szMessageErr = "Confirmez-vous la suppression de cette ligne ?";
                    if (ClassesDAO.Library.bDialogMess(true, szMessageErr, "Suivi Facturation Missions", EnumDefaultButtonMsgBoxYesNo.Yes) == false)
                    {
                        bProcedureOk = false;
                    }
                }
                // ** Ok on supprime
                if (bProcedureOk)
                {
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI);
                    // AN and FAE lines are deleted by the delete procedure. BU and LI lines go
                    // through the transfer procedure instead.
                    if (strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeCategorieNew != "BU" && strMissionBudgetArg.strOneLineLettMissEltFac.vszCodeCategorieNew != "LI")
                    {
                        // * 
                        szSqlProc = "EXECUTE procGISupprimerUneLigneProduction ";
                        // The arguments are the production key followed by fixed flag values, in
                        // the order the procedure expects.
                        szSqlProc = szSqlProc + ClassesDAO.Library.szRenvNbreSQLInteger((int?)strMissionBudgetArg.strOneLineLettMissEltFac.vlNoEnregPro, true);
                        szSqlProc = szSqlProc + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), true);
                        szSqlProc = szSqlProc + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), true);
                        szSqlProc = szSqlProc + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                    }
                    else
                    {
                        // * 
                        szSqlProc = "EXECUTE procGITransfertProVerSdc ";
                        // The transfer procedure takes one more fixed flag than the delete
                        // procedure, after the same production key.
                        szSqlProc = szSqlProc + ClassesDAO.Library.szRenvNbreSQLInteger((int?)strMissionBudgetArg.strOneLineLettMissEltFac.vlNoEnregPro, true);
                        szSqlProc = szSqlProc + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), true);
                        szSqlProc = szSqlProc + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), true);
                        szSqlProc = szSqlProc + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), true);
                        szSqlProc = szSqlProc + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
                    }

                    // Runs on the connection opened just above, which is closed right after.
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlProc, strMissionBudgetArg.strArg.strTbaSql);
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
                    // The grid is flagged for reload because the procedures may change other
                    // lines. The row is then removed so the grid matches the database until the
                    // reload.
                    strMissionBudgetArg.bRechargerTableauEltFac = true;
                    // ** Suppression de la ligne !!!!
                    strMissionBudgetArg.grdDataGridEltsFact.Rows.RemoveAt(strMissionBudgetArg.grdDataGridEltsFact.CurrentRow.Index);
                }
            }
        }
    }
}
