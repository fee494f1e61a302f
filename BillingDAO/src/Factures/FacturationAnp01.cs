/*
 * Loads production lines into a fixed 58-column grid, lets the user edit them cell by cell, saves
 * each changed row through a stored update procedure, and runs the wider sequence that clears
 * temporary data, values production, shows the editing form and prepares invoices. Data moves from
 * an ADODB recordset into the single working structure strOneLineFacturerAnp, then into a grid
 * row. On every edit it moves back from the row into the structure before it is compared,
 * validated and written. One StruGridGenerForm, passed by ref everywhere, carries the grid, that
 * working structure, the recordsets, the filter and the status flags, so each method leaves its
 * results there for the next one. Columns must exist before any row is filled. Each database batch
 * opens the connection, works and closes it again, and several private helpers that query or
 * execute expect their caller to have opened it.
 */
namespace BillingDAO.Factures
{
    using BillingDAO.ConstantsTypes;
    using BillingDAO.ConstantsTypes.Enums;
    using BillingDAO.Forms;
    using BillingDAO.Libraries;
    using BillingDAO.LibrariesBdd;
    using BillingDAO.ProduitsCategorie;
    using BillingDAO.Tables;
    using BillingDAO.Collab;
    using BillingDAO.Others;
    using Microsoft.VisualBasic;
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using BillingDAO;
    using ADODB;

    /// <summary>
    /// Drives the grid of time entries for activities outside the planned engagement. Each grid row
    /// carries three copies of its data in hidden columns: "New" (what the user sees and edits),
    /// "Old" (the values last loaded or saved) and "Pcdt" (the last accepted choice of activity and
    /// collaborator). The row is compared New against Old to decide whether anything must be saved.
    /// </summary>
    public class FacturationAnp01
    {
        /// <summary>
        /// Argument set received from the caller. It is handed unchanged to the helpers built in
        /// the constructor (all but RazStructTables) and to each chooser, form, updater and
        /// procedure builder this class creates, so they all work in the same context.
        /// </summary>
        BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Library hub for this class. Most conversions, record lookups, query builders and
        /// database calls go through its members: CopyLibrary, Library, LibraryBdd,
        /// RechEnregTables, FacturationAnp02 and others.
        /// </summary>
        ClassesDAO ClassesDAO { get; set; }
        RazStructTables RazStructTables { get; set; }
        RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        /// <summary>
        /// Used to save a row's billing comment, right after the production line itself has been
        /// updated by the stored procedure.
        /// </summary>
        ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        /// <summary>
        /// Supplies the grid colour scheme and applies background colours to single columns while
        /// the layout is built.
        /// </summary>
        DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// All helpers are built from the same argument and class sets, so every lookup and query
        /// they run shares the caller's context.
        /// </summary>
        public FacturationAnp01(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RazStructTables = new(); 
            this.RenvQrySelectCtrl01 =new(myArgumentsDAO, myClassesDAO);
            this.ReecritAjoutEnreg01 = new (myArgumentsDAO, myClassesDAO);
            this.DataGridView01 = new (myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Tooltip for the 'Modif Miss.' button column (index 4). The CR-LF pair splits the hint
        /// over two lines in the tooltip window.
        /// </summary>
        private string szRenvToolTipTextAnpModificationMission()
        {
            string szRenvToolTipTextAnpModificationMissionRet = "";
            szRenvToolTipTextAnpModificationMissionRet = "Cliquer sur le bouton 'Modif Miss.'"
                                                            + "\r\n" + "pour modifier la mission.";
            return szRenvToolTipTextAnpModificationMissionRet;
        }

        /// <summary>
        /// Tooltip shared by the comment column (17) and its 'Modif Comm.' button (18).
        /// SetToolTipTextColFactAnpCommentaireFacturationNew reads the current column's tooltip
        /// back, which for column 17 is this text, and places it under the row's own comment.
        /// </summary>
        public string szRenvToolTipTextAnpCommentaireFacturation()
        {
            string szRenvToolTipTextAnpCommentaireFacturationRet = "";
            szRenvToolTipTextAnpCommentaireFacturationRet = "Cliquer sur le bouton 'Modif Comm.'"
                                                            + "\r\n" + "pour modifier"
                                                            + "\r\n" + "le commentaire facturation.";
            return szRenvToolTipTextAnpCommentaireFacturationRet;
        }

        /// <summary>
        /// Tooltip for the deferred billing date column (index 15).
        /// </summary>
        public string szRenvToolTipTextDateFacturationUlterieure()
        {
            string szRenvToolTipTextDateFacturationUlterieureRet = "";
            szRenvToolTipTextDateFacturationUlterieureRet = "Date de facturation ultérieure"
                                                            + "\r\n" + "(date à partir du).";
            return szRenvToolTipTextDateFacturationUlterieureRet;
        }

        /// <summary>
        /// Tooltip for the 'Non revalor.' check box column (index 16). That column can be hidden
        /// through bColumnChkProNonRevalorisableVisible, and its tooltip then goes unseen.
        /// </summary>
        public string szRenvToolTipTextNonRevalorisable()
        {
            string szRenvToolTipTextNonRevalorisableRet = "";
            szRenvToolTipTextNonRevalorisableRet = "Cocher cette case pour rendre la ligne" + "\r\n" + "non revalorisable.";
            return szRenvToolTipTextNonRevalorisableRet;
        }

        /// <summary>
        /// Builds the 58 columns in a fixed order. Every other method here reads and writes cells
        /// by index (0 to 57), so inserting, removing or reordering a column shifts every index and
        /// breaks loading, saving and validation.
        /// </summary>
        private void CreeColonnesTableauGeneriqueForFacturationAnp(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            // Points at the column just added. Each block below re-reads it by index, so the index
            // literal in each block must equal that column's real position, or the settings land
            // on the wrong column.
            DataGridViewColumn varCol;
            // A column object can be added to a grid only once, so a fresh check box column is
            // created before each check box Add below.
            DataGridViewCheckBoxColumn oDataGridViewCheckBoxColumn = new();
            // Same rule for the two button columns (4 and 18): a new instance is created before
            // each one is added.
            DataGridViewButtonColumn btnColumn = new();
            // Holds the colours used below: colorZoneEditableSeule for plain editable cells, and
            // colorZoneEditableForListeWithClickDroit for the two columns resolved through a
            // chooser (10 and 19).
            StruColorGrid strCol = new();
            string szRenvLibelleTabFormatGrid;
            bool bcolorZoneEditableModifiable;

            // Reset before RensStruColorGridWithTableCollaborateurs fills it by ref from the
            // caller's argument set.
            strCol.Initialize();
            DataGridView01.RensStruColorGridWithTableCollaborateurs(strGridGenerFormArg.strArg, ref strCol, true);
            // The "Nb FOAC" column is editable only outside the FACTURER_ACT_NONPREV action, so
            // this flag is computed before the columns are built.
            bcolorZoneEditableModifiable = !bTraitementFacturerActivitesNonPrevues(ref strGridGenerFormArg);

            //---
            strGridGenerFormArg.grdDataGrid.Rows.Clear();
            // Both rows and columns are cleared, so calling this method again rebuilds the whole
            // layout and drops any rows already shown. ChargerTableauFacturationAnpForForm01
            // relies on this before it adds rows from index 0.
            strGridGenerFormArg.grdDataGrid.Columns.Clear();
            // Several rows can be selected at once in the grid. The methods in this class each
            // still work on one row index at a time.
            strGridGenerFormArg.grdDataGrid.MultiSelect = true;
            // Rows come only from code, since ChargerTableauFacturationAnpForForm01 adds one per
            // record. Users cannot add or delete rows, so every row stands for a production line
            // returned by the query.
            strGridGenerFormArg.grdDataGrid.AllowUserToAddRows = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToDeleteRows = false;
            // Users cannot drag columns into another display order, so what they see keeps the
            // order in which the columns are built here.
            strGridGenerFormArg.grdDataGrid.AllowUserToOrderColumns = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToResizeRows = false;
            // Automatic sizing is switched off, so the fixed widths set on each column below are
            // kept as given.
            strGridGenerFormArg.grdDataGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            strGridGenerFormArg.grdDataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            strGridGenerFormArg.grdDataGrid.ScrollBars = ScrollBars.Both;
            //--- Création des 58 colonnes
            // Colonne index 00
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateLigneTP", "Date");
            // Date of the line (vDateNew). It is editable and checked in CellValidating, where a
            // cleared date restores the whole row instead of saving it.
            varCol = strGridGenerFormArg.grdDataGrid.Columns[0];
            varCol.Visible = true;
            varCol.ReadOnly = false;
            varCol.Width = 80;
            DataGridView01.SetBackColorToColumnGrid(ref varCol, strCol.colorZoneEditableSeule, false);
            //--- Colonne index 01
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloLibelleDossierNew", "Dossier");
            // Folder label, built on load from the folder name, company name and folder code. It
            // is read-only in the grid.
            varCol = strGridGenerFormArg.grdDataGrid.Columns[1];
            varCol.Visible = true;
            varCol.ReadOnly = true;
            varCol.Width = 120;
            //--- Colonne index 02
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeGroupeNew", "Groupe");
            // Group code. It is read-only in the grid and replaced only when the mission chooser
            // returns a mission.
            varCol = strGridGenerFormArg.grdDataGrid.Columns[2];
            // The group column's visibility is decided elsewhere from the grid context, not fixed
            // here.
            varCol.Visible = ClassesDAO.Missions10.bColonneCodeGroupeVisibleOnDataGridView(ref strGridGenerFormArg);
            varCol.ReadOnly = true;
            varCol.Width = 70;
            //--- Colonne index 03
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloLibelleMissionNew", "Mission");
            // Mission label, built on load from the mission label and the mission code. It changes
            // only through the button in column 4.
            varCol = strGridGenerFormArg.grdDataGrid.Columns[3];
            varCol.Visible = true;
            varCol.ReadOnly = true;
            varCol.Width = 90;
            //--- Colonne index 04
            btnColumn = new();
            // Button column 4 opens the mission chooser through
            // AppelModificationMissionForFacturationAnp. With UseColumnTextForButtonValue, every
            // cell shows the column Text '...' instead of a stored value.
            btnColumn.HeaderText = "Modif Miss.";
            btnColumn.Name = "coloPriberelButtonModifMission";
            btnColumn.UseColumnTextForButtonValue = true;
            btnColumn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            // Light background on the button cells, set through the cell template so every new row
            // inherits it.
            btnColumn.CellTemplate.Style.BackColor = Color.Honeydew;
            btnColumn.Text = "...";
            strGridGenerFormArg.grdDataGrid.Columns.Add(btnColumn);
            varCol = strGridGenerFormArg.grdDataGrid.Columns[4];
            varCol.Visible = true;
            varCol.ReadOnly = false;
            varCol.Width = 40;
            varCol.ToolTipText = szRenvToolTipTextAnpModificationMission();
            //--- Colonne index 05
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeMillesimeNew", "Mill.");
            // Millesime code of the mission. It is read-only and refreshed from the chosen
            // mission's code when another mission is picked.
            varCol = strGridGenerFormArg.grdDataGrid.Columns[5];
            varCol.Visible = true;
            varCol.ReadOnly = true;
            varCol.Width = 50;
            //--- Colonne index 06
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNombreHeuresNew", "Nbre heures");
            // Hours. Editable in general, but on FOAC rows the cell is made read-only at load. A
            // zero or empty entry restores the whole row in CellValidating.
            varCol = strGridGenerFormArg.grdDataGrid.Columns[6];
            varCol.Visible = true;
            varCol.ReadOnly = false;
            varCol.Width = 60;
            varCol.DefaultCellStyle.Format = "0.00";
            DataGridView01.SetBackColorToColumnGrid(ref varCol, strCol.colorZoneEditableSeule, false);
            varCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Header clicks do not sort this column, so row order stays as loaded while numbers
            // are edited.
            varCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            //--- Colonne index 07
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNombreFOACNew", "Nb FOAC");
            // 'Nb FOAC'. For FOAC rows it holds the stored quantity. For TP rows it holds the
            // activity forfait quantity read from proQuantiteForfaitActivite.
            varCol = strGridGenerFormArg.grdDataGrid.Columns[7];
            varCol.Visible = true;
            // Editable only when not running the FACTURER_ACT_NONPREV action. The edit colour is
            // applied only in that case too, so the colour keeps matching the editable state.
            varCol.ReadOnly = !bcolorZoneEditableModifiable;
            varCol.Width = 50;
            varCol.DefaultCellStyle.Format = "0.00";
            if (bcolorZoneEditableModifiable)
            {
                DataGridView01.SetBackColorToColumnGrid(ref varCol, strCol.colorZoneEditableSeule, false);
            }
            varCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            varCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            //--- Colonne index 08
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloMontantPrixUnitaireNew", "Px unitaire");
            // Unit price. It is not a stored field: on load it is derived from total and quantity,
            // and it is recomputed when the amount is edited.
            varCol = strGridGenerFormArg.grdDataGrid.Columns[8];
            varCol.Visible = true;
            varCol.ReadOnly = false;
            varCol.Width = 70;
            // The display format for unit prices comes from the shared library, not from a
            // literal, so all grids using it format prices the same way.
            szRenvLibelleTabFormatGrid = ClassesDAO.Library.szRenvFormatDtgMonnaiePrixUnitaire();
            varCol.DefaultCellStyle.Format = szRenvLibelleTabFormatGrid;
            DataGridView01.SetBackColorToColumnGrid(ref varCol, strCol.colorZoneEditableSeule, false);
            varCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            varCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            //--- Colonne index 09
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloMontantPrixVenteNew", "Montant");
            // Sale amount (proPrixVenteTotal). The standard "c" format shows it as currency of the
            // current culture.
            varCol = strGridGenerFormArg.grdDataGrid.Columns[9];
            varCol.Visible = true;
            varCol.ReadOnly = false;
            varCol.Width = 70;
            varCol.DefaultCellStyle.Format = "c";
            DataGridView01.SetBackColorToColumnGrid(ref varCol, strCol.colorZoneEditableSeule, false);
            varCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            varCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            //--- Colonne index 10
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloLibelleActiviteNonPrevueNew", "Act. non prévue");
            // Activity label, typed as free text and resolved to a product by ClsChoixProduit02
            // when the cell is validated. It is coloured as a list-backed zone.
            varCol = strGridGenerFormArg.grdDataGrid.Columns[10];
            varCol.Visible = true;
            varCol.ReadOnly = false;
            varCol.Width = 90;
            DataGridView01.SetBackColorToColumnGrid(ref varCol, strCol.colorZoneEditableForListeWithClickDroit, false);
            //--- Colonne index 11
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloLibelleLigneDeTempsNew", "Libellé ligne TP");
            // Time line label. It is saved as the production label only for TP rows and is locked
            // on FOAC rows at load.
            varCol = strGridGenerFormArg.grdDataGrid.Columns[11];
            varCol.Visible = true;
            varCol.ReadOnly = false;
            varCol.Width = 90;
            DataGridView01.SetBackColorToColumnGrid(ref varCol, strCol.colorZoneEditableSeule, false);
            //--- Colonne index 12
            oDataGridViewCheckBoxColumn = new();
            // 'Facturer' check box. Ticking it clears the other two billing boxes and the deferred
            // billing date.
            oDataGridViewCheckBoxColumn.HeaderText = "Facturer";
            oDataGridViewCheckBoxColumn.Name = "coloChkFacturerNew";
            strGridGenerFormArg.grdDataGrid.Columns.Add(oDataGridViewCheckBoxColumn);
            varCol = strGridGenerFormArg.grdDataGrid.Columns[12];
            varCol.Visible = true;
            varCol.ReadOnly = false;
            varCol.Width = 50;
            DataGridView01.SetBackColorToColumnGrid(ref varCol, strCol.colorZoneEditableSeule, false);
            // The header context menus on the check box columns (12, 13, 14, 16) are supplied by
            // the caller through the grid structure.
            varCol.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuChkBoxFacturer;
            //--- Colonne index 13
            oDataGridViewCheckBoxColumn = new();
            // 'Ne pas facturer' check box, saved through viProLigneNonFacturable.
            oDataGridViewCheckBoxColumn.HeaderText = "Ne pas facturer";
            oDataGridViewCheckBoxColumn.Name = "coloChkNePasFacturerNew";
            strGridGenerFormArg.grdDataGrid.Columns.Add(oDataGridViewCheckBoxColumn);
            varCol = strGridGenerFormArg.grdDataGrid.Columns[13];
            varCol.Visible = true;
            varCol.ReadOnly = false;
            varCol.Width = 50;
            DataGridView01.SetBackColorToColumnGrid(ref varCol, strCol.colorZoneEditableSeule, false);
            varCol.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuChkBoxNePasFacturer;
            //--- Colonne index 14
            oDataGridViewCheckBoxColumn = new();
            // 'Déjà facturé' check box, saved through viProLigneFacturee.
            oDataGridViewCheckBoxColumn.HeaderText = "Déjà facturé";
            oDataGridViewCheckBoxColumn.Name = "coloChkDejaFactureNew";
            strGridGenerFormArg.grdDataGrid.Columns.Add(oDataGridViewCheckBoxColumn);
            varCol = strGridGenerFormArg.grdDataGrid.Columns[14];
            varCol.Visible = true;
            varCol.ReadOnly = false;
            varCol.Width = 50;
            DataGridView01.SetBackColorToColumnGrid(ref varCol, strCol.colorZoneEditableSeule, false);
            varCol.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuChkBoxDejaFacture;
            //--- Colonne index 15
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateFacturationUlterieureNew", "Dte fact. ult.");
            // Deferred billing date. Entering one clears all three billing boxes. When the
            // temporary production table is rebuilt, a set date can make an unticked row count as
            // 'Facturer'.
            varCol = strGridGenerFormArg.grdDataGrid.Columns[15];
            varCol.Visible = true;
            varCol.ReadOnly = false;
            varCol.DefaultCellStyle.Format = "d";
            DataGridView01.SetBackColorToColumnGrid(ref varCol, strCol.colorZoneEditableSeule, false);
            varCol.Width = 70;
            varCol.ToolTipText = szRenvToolTipTextDateFacturationUlterieure();
            //--- Colonne index 16
            oDataGridViewCheckBoxColumn = new();
            // 'Non revalor.' check box, saved through viProNonRevalorisable.
            oDataGridViewCheckBoxColumn.HeaderText = "Non revalor.";
            oDataGridViewCheckBoxColumn.Name = "coloChkNonRevalorisableNew";
            strGridGenerFormArg.grdDataGrid.Columns.Add(oDataGridViewCheckBoxColumn);
            varCol = strGridGenerFormArg.grdDataGrid.Columns[16];
            // Visibility comes from a flag in the billing structure, so the column can be hidden
            // while its value is still read and saved.
            varCol.Visible = strGridGenerFormArg.strFacturerAnp.bColumnChkProNonRevalorisableVisible;
            varCol.ReadOnly = false;
            varCol.Width = 60;
            DataGridView01.SetBackColorToColumnGrid(ref varCol, strCol.colorZoneEditableSeule, false);
            varCol.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuChkBoxNonRevalorisable;
            varCol.ToolTipText = szRenvToolTipTextNonRevalorisable();
            //--- Colonne index 17
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCommentaireFacturationNew", "Commentaire facturation");
            // Billing comment (coaLibelleCommentaire from the query). Its text is also put at the
            // top of the cell tooltip by SetToolTipTextColFactAnpCommentaireFacturationNew.
            varCol = strGridGenerFormArg.grdDataGrid.Columns[17];
            varCol.Visible = true;
            // Read-only in the cell itself; the comment changes only through the "Modif Comm."
            // button in column 18.
            varCol.ReadOnly = true;
            varCol.Width = 120;
            varCol.ToolTipText = szRenvToolTipTextAnpCommentaireFacturation();
            //--- Colonne index 18
            btnColumn = new();
            // Button column 18 opens the comment editor through
            // AppelModificationCommentaireForFacturationAnp.
            btnColumn.HeaderText = "Modif Comm.";
            btnColumn.Name = "coloPriberelButtonModifCommentaire";
            btnColumn.UseColumnTextForButtonValue = true;
            btnColumn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btnColumn.CellTemplate.Style.BackColor = Color.Honeydew;
            btnColumn.Text = "...";
            strGridGenerFormArg.grdDataGrid.Columns.Add(btnColumn);
            varCol = strGridGenerFormArg.grdDataGrid.Columns[18];
            varCol.Visible = true;
            varCol.ReadOnly = false;
            varCol.Width = 50;
            varCol.ToolTipText = szRenvToolTipTextAnpCommentaireFacturation();
            //--- Colonne index 19
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNomCollaborateurNew", "Collaborateur");
            // Collaborator text, built on load from the collaborator name and code. The code
            // itself lives in hidden column 27, and both are resolved by ClsChoixCollaborateur02
            // in CellValidating.
            varCol = strGridGenerFormArg.grdDataGrid.Columns[19];
            varCol.Visible = true;
            varCol.ReadOnly = false;
            varCol.Width = 90;
            DataGridView01.SetBackColorToColumnGrid(ref varCol, strCol.colorZoneEditableForListeWithClickDroit, false);
            //--- Colonne index 20
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNomRspDossier", "Rsp dossier");
            // Folder and mission responsibles (20, 21) come straight from the query. They are only
            // displayed and have no Old copy.
            varCol = strGridGenerFormArg.grdDataGrid.Columns[20];
            varCol.Visible = true;
            varCol.ReadOnly = true;
            varCol.Width = 90;
            //--- Colonne index 21
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNomRspMission", "Rsp mission");
            varCol = strGridGenerFormArg.grdDataGrid.Columns[21];
            varCol.Visible = true;
            varCol.ReadOnly = true;
            varCol.Width = 90;
            //--- Colonne index 22
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloProNoEnreg", "proNoEnreg");
            // From here on every column is hidden. Columns 22 to 28 hold the keys and codes behind
            // the current values. This one is the production key, used to save the row, to match
            // it during a refresh and to fill the temporary table.
            varCol = strGridGenerFormArg.grdDataGrid.Columns[22];
            varCol.Visible = false;
            varCol.ReadOnly = true;
            //--- Colonne index 23
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloProNoEnregProTP", "proNoEnregProTP");
            // Key of the linked time line (proNoEnregProTP). It is carried through to the update
            // procedure from the stored record, not from this column.
            varCol = strGridGenerFormArg.grdDataGrid.Columns[23];
            varCol.Visible = false;
            varCol.ReadOnly = true;
            //--- Colonne index 24
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloMisNoEnregNew", "misNoEnreg");
            // New mission key. It is compared with column 47 and is the starting point when
            // entity, group and folder are looked up.
            varCol = strGridGenerFormArg.grdDataGrid.Columns[24];
            varCol.Visible = false;
            varCol.ReadOnly = true;
            //--- Colonne index 25
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNoEnregDosEntite", "NoEnregDosEntite");
            // Entity key. It is set from grpNoEnregDos on load and from the mission chooser, and
            // the comment editor reads it straight from this column.
            varCol = strGridGenerFormArg.grdDataGrid.Columns[25];
            varCol.Visible = false;
            varCol.ReadOnly = true;
            //--- Colonne index 26
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeCategorie", "CodeCategorie");
            // Category code from cafCodeCategorie. 'TP' and 'FOAC' select how quantity, labels and
            // locked cells are handled, and any other value takes the defaults.
            varCol = strGridGenerFormArg.grdDataGrid.Columns[26];
            varCol.Visible = false;
            varCol.ReadOnly = true;
            //--- Colonne index 27
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeCollaborateurNew", "CodeCollaborateur");
            // New collaborator code. It must be non-empty for the row to pass validation.
            varCol = strGridGenerFormArg.grdDataGrid.Columns[27];
            varCol.Visible = false;
            varCol.ReadOnly = true;
            //--- Colonne index 28
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeActiviteNew", "CodeActivite");
            // New activity code. It must be non-empty for the row to pass validation.
            varCol = strGridGenerFormArg.grdDataGrid.Columns[28];
            varCol.Visible = false;
            varCol.ReadOnly = true;
            //===
            //--- Colonne index 29
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateOld", "DateOld");
            // Columns 29 to 49 hold the Old copies of the visible values, in the same order. The
            // button columns, the responsible names and the keys with no Old copy (production,
            // time line, entity, category) are left out.
            varCol = strGridGenerFormArg.grdDataGrid.Columns[29];
            varCol.Visible = false;
            varCol.ReadOnly = true;
            //--- Colonne index 30
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloLibelleDossierOld", "LibelleDossierOld");
            varCol = strGridGenerFormArg.grdDataGrid.Columns[30];
            varCol.Visible = false;
            varCol.ReadOnly = true;
            //--- Colonne index 31
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeGroupeOld", "CodeGroupeOld");
            varCol = strGridGenerFormArg.grdDataGrid.Columns[31];
            varCol.Visible = false;
            varCol.ReadOnly = true;
            //--- Colonne index 32
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloLibelleMissionOld", "LibelleMissionOld");
            varCol = strGridGenerFormArg.grdDataGrid.Columns[32];
            varCol.Visible = false;
            varCol.ReadOnly = true;
            //--- Colonne index 33
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeMillesimeOld", "CodeMillesimeOld");
            varCol = strGridGenerFormArg.grdDataGrid.Columns[33];
            varCol.Visible = false;
            varCol.ReadOnly = true;
            //--- Colonne index 34
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNombreHeuresOld", "NombreHeuresOld");
            varCol = strGridGenerFormArg.grdDataGrid.Columns[34];
            varCol.Visible = false;
            varCol.ReadOnly = true;
            //--- Colonne index 35
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNombreFOACOld", "NombreFOACOld");
            varCol = strGridGenerFormArg.grdDataGrid.Columns[35];
            varCol.Visible = false;
            varCol.ReadOnly = true;
            //--- Colonne index 36
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloMontantPrixUnitaireOld", "MontantPrixUnitaireOld");
            varCol = strGridGenerFormArg.grdDataGrid.Columns[36];
            varCol.Visible = false;
            varCol.ReadOnly = true;
            //--- Colonne index 37
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloMontantPrixVenteOld", "MontantPrixVenteOld");
            varCol = strGridGenerFormArg.grdDataGrid.Columns[37];
            varCol.Visible = false;
            varCol.ReadOnly = true;
            //--- Colonne index 38
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloLibelleActiviteNonPrevueOld", "LibelleActiviteNonPrevueOld");
            varCol = strGridGenerFormArg.grdDataGrid.Columns[38];
            varCol.Visible = false;
            varCol.ReadOnly = true;
            //--- Colonne index 39
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloLibelleLigneDeTempsOld", "LibelleLigneDeTempsOld");
            varCol = strGridGenerFormArg.grdDataGrid.Columns[39];
            varCol.Visible = false;
            varCol.ReadOnly = true;
            //--- Colonne index 40
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloChkFacturerOld", "ChkFacturerOld");
            varCol = strGridGenerFormArg.grdDataGrid.Columns[40];
            varCol.Visible = false;
            varCol.ReadOnly = true;
            //--- Colonne index 41
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloChkNePasFacturerOld", "ChkNePasFacturerOld");
            varCol = strGridGenerFormArg.grdDataGrid.Columns[41];
            varCol.Visible = false;
            varCol.ReadOnly = true;
            //--- Colonne index 42
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloChkDejaFactureOld", "ChkDejaFactureOld");
            varCol = strGridGenerFormArg.grdDataGrid.Columns[42];
            varCol.Visible = false;
            varCol.ReadOnly = true;
            //--- Colonne index 43
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateFacturationUlterieureOld", "DateFacturationUlterieureOld");
            varCol = strGridGenerFormArg.grdDataGrid.Columns[43];
            varCol.Visible = false;
            varCol.ReadOnly = true;
            //--- Colonne index 44
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloChkProNonRevalorisableOld", "ChkProNonRevalorisableOld");
            varCol = strGridGenerFormArg.grdDataGrid.Columns[44];
            varCol.Visible = false;
            varCol.ReadOnly = true;
            //--- Colonne index 45
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCommentaireFacturationOld", "CommentaireFacturationOld");
            varCol = strGridGenerFormArg.grdDataGrid.Columns[45];
            varCol.Visible = false;
            varCol.ReadOnly = true;
            //--- Colonne index 46
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNomCollaborateurOld", "NomCollaborateurOld");
            varCol = strGridGenerFormArg.grdDataGrid.Columns[46];
            varCol.Visible = false;
            varCol.ReadOnly = true;
            //--- Colonne index 47
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNoEnregMisOld", "NoEnregMisOld");
            varCol = strGridGenerFormArg.grdDataGrid.Columns[47];
            varCol.Visible = false;
            varCol.ReadOnly = true;
            //--- Colonne index 48
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeCollaborateurOld", "CodeCollaborateurOld");
            varCol = strGridGenerFormArg.grdDataGrid.Columns[48];
            varCol.Visible = false;
            varCol.ReadOnly = true;
            //--- Colonne index 49
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeActiviteOld", "CodeActiviteOld");
            varCol = strGridGenerFormArg.grdDataGrid.Columns[49];
            varCol.Visible = false;
            varCol.ReadOnly = true;
            //--- Colonne index 50
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNoEnregPrdOld", "NoEnregPrdOld");
            varCol = strGridGenerFormArg.grdDataGrid.Columns[50];
            varCol.Visible = false;
            varCol.ReadOnly = true;
            //--- Colonne index 51
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNoEnregPrdNew", "NoEnregPrdNew");
            varCol = strGridGenerFormArg.grdDataGrid.Columns[51];
            varCol.Visible = false;
            varCol.ReadOnly = true;
            //--- Colonne index 52
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloForfaitActiviteOld", "ForfaitActiviteOld");
            varCol = strGridGenerFormArg.grdDataGrid.Columns[52];
            varCol.Visible = false;
            varCol.ReadOnly = true;
            //--- Colonne index 53
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloForfaitActiviteNew", "ForfaitActiviteNew");
            varCol = strGridGenerFormArg.grdDataGrid.Columns[53];
            varCol.Visible = false;
            varCol.ReadOnly = true;
            //--- Colonne index 54
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloLibelleActiviteNonPrevuePcdt", "LibelleActiviteNonPrevuePcdt");
            varCol = strGridGenerFormArg.grdDataGrid.Columns[54];
            varCol.Visible = false;
            varCol.ReadOnly = true;
            //--- Colonne index 55
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNoEnregPrdPcdt", "NoEnregPrdPcdt");
            varCol = strGridGenerFormArg.grdDataGrid.Columns[55];
            varCol.Visible = false;
            varCol.ReadOnly = true;
            //--- Colonne index 56
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeCollaborateurPcdt", "CodeCollaborateurPcdt");
            varCol = strGridGenerFormArg.grdDataGrid.Columns[56];
            varCol.Visible = false;
            varCol.ReadOnly = true;
            //--- Colonne index 57
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNomCollaborateurPcdt", "NomCollaborateurPcdt");
            varCol = strGridGenerFormArg.grdDataGrid.Columns[57];
            varCol.Visible = false;
            varCol.ReadOnly = true;
            //---
            strGridGenerFormArg.grdDataGrid.ContextMenuStrip = strGridGenerFormArg.contextMenuChkBoxGridDeverrouiller;
            //---
        }

        /// <summary>
        /// Returns true as soon as any New value differs from its Old value. Nulls are normalised
        /// first, so null and empty (or null and zero) count as equal. Changes to date, folder,
        /// group, mission, vintage, activity, collaborator, mission key or product key also set
        /// bReaffTableauAfterModif. Changes to amounts, check boxes and comments do not. Because
        /// the checks stop at the first difference, a later field never gets to set that flag once
        /// an earlier field has matched.
        /// </summary>
        private Boolean bLigneModifieeForFacturerAnpDataGrid(ref StruOneLineFacturerAnp strOneLineFacturerAnpArg, ref StruFacturerAnp strFacturerAnpArg)
        {
            // Starts false. Each block below runs only while no difference has been found yet.
            Boolean bLigneModifieeForFacturerAnpDataGridRet = false;

            if (!bLigneModifieeForFacturerAnpDataGridRet)
            {
                // Dates count as different when iCompDateNull returns anything other than 0.
                if (ClassesDAO.CopyLibrary.iCompDateNull(strOneLineFacturerAnpArg.vDateOld, strOneLineFacturerAnpArg.vDateNew) != 0)
                {
                    bLigneModifieeForFacturerAnpDataGridRet = true;
                    strFacturerAnpArg.bReaffTableauAfterModif = true;
                }
            }
            if (!bLigneModifieeForFacturerAnpDataGridRet)
            {
                // Text fields pass through szNullVide first. The C# string inequality that follows
                // is ordinal and case-sensitive, so 'abc' against 'ABC' counts as a change.
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineFacturerAnpArg.vszLibelleDossierOld) !=
                    ClassesDAO.CopyLibrary.szNullVide(strOneLineFacturerAnpArg.vszLibelleDossierNew))
                {
                    bLigneModifieeForFacturerAnpDataGridRet = true;
                    strFacturerAnpArg.bReaffTableauAfterModif = true;
                }
            }
            if (!bLigneModifieeForFacturerAnpDataGridRet)
            {
                // In this class the group code changes only through the mission chooser, so a
                // difference here normally comes with a mission change.
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineFacturerAnpArg.vszCodeGroupeOld) !=
                    ClassesDAO.CopyLibrary.szNullVide(strOneLineFacturerAnpArg.vszCodeGroupeNew))
                {
                    bLigneModifieeForFacturerAnpDataGridRet = true;
                    strFacturerAnpArg.bReaffTableauAfterModif = true;
                }
            }
            if (!bLigneModifieeForFacturerAnpDataGridRet)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineFacturerAnpArg.vszLibelleMissionOld) !=
                    ClassesDAO.CopyLibrary.szNullVide(strOneLineFacturerAnpArg.vszLibelleMissionNew))
                {
                    bLigneModifieeForFacturerAnpDataGridRet = true;
                    strFacturerAnpArg.bReaffTableauAfterModif = true;
                }
            }
            if (!bLigneModifieeForFacturerAnpDataGridRet)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineFacturerAnpArg.vszCodeMillesimeOld) !=
                    ClassesDAO.CopyLibrary.szNullVide(strOneLineFacturerAnpArg.vszCodeMillesimeNew))
                {
                    bLigneModifieeForFacturerAnpDataGridRet = true;
                    strFacturerAnpArg.bReaffTableauAfterModif = true;
                }
            }
            if (!bLigneModifieeForFacturerAnpDataGridRet)
            {
                // Quantities and amounts are compared as doubles after lfNullZero. For example,
                // Old null against New 0 is equal, while Old 2 against New 2.5 differs. These
                // checks never set the refresh flag.
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineFacturerAnpArg.vlfNombreHeuresOld) !=
                    ClassesDAO.CopyLibrary.lfNullZero(strOneLineFacturerAnpArg.vlfNombreHeuresNew))
                {
                    bLigneModifieeForFacturerAnpDataGridRet = true;
                }
            }
            if (!bLigneModifieeForFacturerAnpDataGridRet)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineFacturerAnpArg.vlfNombreFOACOld) !=
                    ClassesDAO.CopyLibrary.lfNullZero(strOneLineFacturerAnpArg.vlfNombreFOACNew))
                {
                    bLigneModifieeForFacturerAnpDataGridRet = true;
                }
            }
            if (!bLigneModifieeForFacturerAnpDataGridRet)
            {
                // The unit price is compared too, although it is derived. A changed unit price
                // marks the row modified even when the amount stayed the same.
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineFacturerAnpArg.vlfMontantPrixUnitaireOld) !=
                    ClassesDAO.CopyLibrary.lfNullZero(strOneLineFacturerAnpArg.vlfMontantPrixUnitaireNew))
                {
                    bLigneModifieeForFacturerAnpDataGridRet = true;
                }
            }
            if (!bLigneModifieeForFacturerAnpDataGridRet)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineFacturerAnpArg.vlfMontantPrixVenteOld) !=
                    ClassesDAO.CopyLibrary.lfNullZero(strOneLineFacturerAnpArg.vlfMontantPrixVenteNew))
                {
                    bLigneModifieeForFacturerAnpDataGridRet = true;
                }
            }
            if (!bLigneModifieeForFacturerAnpDataGridRet)
            {
                // A different activity label counts as a change and sets the refresh flag on its
                // own, even before a product key has been resolved for it.
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineFacturerAnpArg.vszLibelleActiviteNonPrevueOld) !=
                    ClassesDAO.CopyLibrary.szNullVide(strOneLineFacturerAnpArg.vszLibelleActiviteNonPrevueNew))
                {
                    bLigneModifieeForFacturerAnpDataGridRet = true;
                    strFacturerAnpArg.bReaffTableauAfterModif = true;
                }
            }
            if (!bLigneModifieeForFacturerAnpDataGridRet)
            {
                // A changed time line label marks the row modified without setting the refresh
                // flag.
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineFacturerAnpArg.vszLibelleLigneDeTempsOld) !=
                    ClassesDAO.CopyLibrary.szNullVide(strOneLineFacturerAnpArg.vszLibelleLigneDeTempsNew))
                {
                    bLigneModifieeForFacturerAnpDataGridRet = true;
                }
            }
            if (!bLigneModifieeForFacturerAnpDataGridRet)
            {
                // Each billing check box is compared as a bool pair after bNullBoolean.
                if (ClassesDAO.Library.bNullBoolean(strOneLineFacturerAnpArg.bChkFacturerOld) !=
                    ClassesDAO.Library.bNullBoolean(strOneLineFacturerAnpArg.bChkFacturerNew))
                {
                    bLigneModifieeForFacturerAnpDataGridRet = true;
                }
            }
            if (!bLigneModifieeForFacturerAnpDataGridRet)
            {
                if (ClassesDAO.Library.bNullBoolean(strOneLineFacturerAnpArg.bChkNePasFacturerOld) !=
                    ClassesDAO.Library.bNullBoolean(strOneLineFacturerAnpArg.bChkNePasFacturerNew))
                {
                    bLigneModifieeForFacturerAnpDataGridRet = true;
                }
            }
            if (!bLigneModifieeForFacturerAnpDataGridRet)
            {
                if (ClassesDAO.Library.bNullBoolean(strOneLineFacturerAnpArg.bChkDejaFactureOld) !=
                    ClassesDAO.Library.bNullBoolean(strOneLineFacturerAnpArg.bChkDejaFactureNew))
                {
                    bLigneModifieeForFacturerAnpDataGridRet = true;
                }
            }
            if (!bLigneModifieeForFacturerAnpDataGridRet)
            {
                // A changed deferred billing date marks the row modified but does not set the
                // refresh flag.
                if (ClassesDAO.CopyLibrary.iCompDateNull(strOneLineFacturerAnpArg.vDateFacturationUlterieureOld,
                                                    strOneLineFacturerAnpArg.vDateFacturationUlterieureNew) != 0)
                {
                    bLigneModifieeForFacturerAnpDataGridRet = true;
                }
            }
            if (!bLigneModifieeForFacturerAnpDataGridRet)
            {
                // A changed comment only marks the row modified.
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineFacturerAnpArg.vszCommentaireFacturationOld) !=
                    ClassesDAO.CopyLibrary.szNullVide(strOneLineFacturerAnpArg.vszCommentaireFacturationNew))
                {
                    bLigneModifieeForFacturerAnpDataGridRet = true;
                }
            }
            if (!bLigneModifieeForFacturerAnpDataGridRet)
            {
                // Collaborator name and code are compared separately, and a difference in either
                // one sets the refresh flag.
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineFacturerAnpArg.vszNomCollaborateurOld) !=
                    ClassesDAO.CopyLibrary.szNullVide(strOneLineFacturerAnpArg.vszNomCollaborateurNew))
                {
                    bLigneModifieeForFacturerAnpDataGridRet = true;
                    strFacturerAnpArg.bReaffTableauAfterModif = true;
                }
            }
            if (!bLigneModifieeForFacturerAnpDataGridRet)
            {
                // The 'Non revalor.' flag is compared like the other check boxes, without setting
                // the refresh flag.
                if (ClassesDAO.Library.bNullBoolean(strOneLineFacturerAnpArg.bChkProNonRevalorisableOld) !=
                    ClassesDAO.Library.bNullBoolean(strOneLineFacturerAnpArg.bChkProNonRevalorisableNew))
                {
                    bLigneModifieeForFacturerAnpDataGridRet = true;
                }
            }
            if (!bLigneModifieeForFacturerAnpDataGridRet)
            {
                // Mission keys are compared through lNullZero, so null and 0 count as the same
                // key.
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineFacturerAnpArg.vlNoEnregMisOld) !=
                    ClassesDAO.CopyLibrary.lNullZero(strOneLineFacturerAnpArg.vlNoEnregMisNew))
                {
                    bLigneModifieeForFacturerAnpDataGridRet = true;
                    strFacturerAnpArg.bReaffTableauAfterModif = true;
                }
            }
            if (!bLigneModifieeForFacturerAnpDataGridRet)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineFacturerAnpArg.vszCodeCollaborateurOld) !=
                    ClassesDAO.CopyLibrary.szNullVide(strOneLineFacturerAnpArg.vszCodeCollaborateurNew))
                {
                    bLigneModifieeForFacturerAnpDataGridRet = true;
                    strFacturerAnpArg.bReaffTableauAfterModif = true;
                }
            }
            if (!bLigneModifieeForFacturerAnpDataGridRet)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineFacturerAnpArg.vszCodeActiviteOld) !=
                    ClassesDAO.CopyLibrary.szNullVide(strOneLineFacturerAnpArg.vszCodeActiviteNew))
                {
                    bLigneModifieeForFacturerAnpDataGridRet = true;
                    strFacturerAnpArg.bReaffTableauAfterModif = true;
                }
            }
            if (!bLigneModifieeForFacturerAnpDataGridRet)
            {
                // The product key is checked after the activity label, so it decides the result
                // only when the label matched.
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineFacturerAnpArg.vlNoEnregPrdOld) !=
                    ClassesDAO.CopyLibrary.lNullZero(strOneLineFacturerAnpArg.vlNoEnregPrdNew))
                {
                    bLigneModifieeForFacturerAnpDataGridRet = true;
                    strFacturerAnpArg.bReaffTableauAfterModif = true;
                }
            }
            if (!bLigneModifieeForFacturerAnpDataGridRet)
            {
                // The forfait flag is the last check. A row that differs only here is still
                // reported as modified and will be saved.
                if (ClassesDAO.Library.bNullBoolean(strOneLineFacturerAnpArg.bForfaitActiviteOld) !=
                    ClassesDAO.Library.bNullBoolean(strOneLineFacturerAnpArg.bForfaitActiviteNew))
                {
                    bLigneModifieeForFacturerAnpDataGridRet = true;
                }
            }
            // For example, hours changed from 2 to 3 with nothing earlier changed give true and
            // leave the refresh flag as it was, while a changed date gives true and sets it. This
            // method only ever sets bReaffTableauAfterModif to true, never back to false.
            return bLigneModifieeForFacturerAnpDataGridRet;
        }

        /// <summary>
        /// Loads the chain mission, then group, then folder, then entity into strTablesMission. The
        /// order matters: each lookup takes its key from the record loaded just before it. The
        /// database must already be open.
        /// </summary>
        private void RechEntDosGrpMisForEltFac(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            // The mission comes from vlNoEnregMisNew in the working structure, so the caller must
            // have read the row, or placed the new mission key there, before calling.
            strGridGenerFormArg.strFacturerAnp.strTablesMission.strMis.vlMisNoEnreg = strGridGenerFormArg.strOneLineFacturerAnp.vlNoEnregMisNew;
            // Fills strMis together with strMia, strMic and strMim from that mission key.
            ClassesDAO.RechEnregTables.bRechEnregTableMissionsWithMisNoEnreg(strGridGenerFormArg.strArg,
                                                                            (strGridGenerFormArg.strFacturerAnp.strTablesMission.strMis),
                                                                             strGridGenerFormArg.strFacturerAnp.strTablesMission.strMia,
                                                                             strGridGenerFormArg.strFacturerAnp.strTablesMission.strMic,
                                                                             strGridGenerFormArg.strFacturerAnp.strTablesMission.strMim);
            // The group key is taken from the mission record just loaded (vlMisNoEnregGrp).
            strGridGenerFormArg.strFacturerAnp.strTablesMission.strGrp.vlGrpNoEnreg = strGridGenerFormArg.strFacturerAnp.strTablesMission.strMis.vlMisNoEnregGrp;
            // Fills strGrp and strGra from that group key.
            ClassesDAO.RechEnregTables.bRechEnregTableGroupesWithNoEnreg(strGridGenerFormArg.strArg,
                                                                            (strGridGenerFormArg.strFacturerAnp.strTablesMission.strGrp),
                                                                             strGridGenerFormArg.strFacturerAnp.strTablesMission.strGra);
            // The folder key also comes from the mission record (vlMisNoEnregDos), not from the
            // group.
            strGridGenerFormArg.strFacturerAnp.strTablesMission.strDosDossier.vlDosNoEnreg = strGridGenerFormArg.strFacturerAnp.strTablesMission.strMis.vlMisNoEnregDos;
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(strGridGenerFormArg.strArg,
                                                                            (strGridGenerFormArg.strFacturerAnp.strTablesMission.strDosDossier));
            // The entity is a folder record too. Its key is the group's vlGrpNoEnregDos, and it is
            // looked up in the same way as the folder, into strDosEntite.
            strGridGenerFormArg.strFacturerAnp.strTablesMission.strDosEntite.vlDosNoEnreg = strGridGenerFormArg.strFacturerAnp.strTablesMission.strGrp.vlGrpNoEnregDos;
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(strGridGenerFormArg.strArg,
                                                                            (strGridGenerFormArg.strFacturerAnp.strTablesMission.strDosEntite));
        }

        /// <summary>
        /// Writes one row back through the production update procedure and then saves its billing
        /// comment. Fields the grid does not show (cost price, tax, location, site, time-entry
        /// links, carry-over and forfait FD flags) are copied from the stored production record, so
        /// the update does not blank them.
        /// </summary>
        private void EnregOneLineForFacturerAnp01(ref StruGridGenerForm strGridGenerFormArg, int lRowIndexArg)
        {
            string szQry;
            // A fresh update object is built per row, so nothing from an earlier save carries over
            // into this one.
            ClsUpdateProduction01 clsUpdateProduction01 = new(ArgumentsDAO, ClassesDAO);
            TableProduction tablePro = new();
            TableCommentaireTache tableCoa = new();

            clsUpdateProduction01.Initialize();
            // The stored production record is reloaded by the key from hidden column 22. It
            // supplies the category family key and every field the grid does not hold.
            tablePro.vlProNoEnreg = strGridGenerFormArg.strOneLineFacturerAnp.vlNoEnregPro;
            ClassesDAO.RechEnregTables.bRechEnregTableProductionWithNoEnreg(strGridGenerFormArg.strArg, tablePro);
            // Fills strFacturerAnp.strTablesMission from the row's new mission; the entity,
            // folder, group and mission parts are copied just below.
            RechEntDosGrpMisForEltFac(ref strGridGenerFormArg);
            //---
            clsUpdateProduction01.strCafPro.vlCafNoEnreg = tablePro.vlProNoEnregCaf;
            ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithNoEnreg(strGridGenerFormArg.strArg,
                                                                                (clsUpdateProduction01.strCafPro));
            //---
            clsUpdateProduction01.strCol.vszColCodeCollabo = strGridGenerFormArg.strOneLineFacturerAnp.vszCodeCollaborateurNew;
            ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strGridGenerFormArg.strArg,
                                                                            (clsUpdateProduction01.strCol));
            //---
            clsUpdateProduction01.strPrd.vlPrdNoEnreg = strGridGenerFormArg.strOneLineFacturerAnp.vlNoEnregPrdNew;
            ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strGridGenerFormArg.strArg,
                                                                            clsUpdateProduction01.strPrd,
                                                                            clsUpdateProduction01.strPte,
                                                                            clsUpdateProduction01.strPra);
            //---
            clsUpdateProduction01.strCafPrd.vlCafNoEnreg = clsUpdateProduction01.strPrd.vlPrdNoEnregCaf;
            ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithNoEnreg(strGridGenerFormArg.strArg,
                                                                                (clsUpdateProduction01.strCafPrd));
            //---
            clsUpdateProduction01.strTablesMission.strDosEntite = strGridGenerFormArg.strFacturerAnp.strTablesMission.strDosEntite;
            clsUpdateProduction01.strTablesMission.strMis = strGridGenerFormArg.strFacturerAnp.strTablesMission.strMis;
            clsUpdateProduction01.strTablesMission.strDosDossier = strGridGenerFormArg.strFacturerAnp.strTablesMission.strDosDossier;
            clsUpdateProduction01.strTablesMission.strGrp = strGridGenerFormArg.strFacturerAnp.strTablesMission.strGrp;
            clsUpdateProduction01.strTablesMission.strMic = strGridGenerFormArg.strFacturerAnp.strTablesMission.strMic;
            clsUpdateProduction01.strTablesMission.strMim = strGridGenerFormArg.strFacturerAnp.strTablesMission.strMim;
            //---
            clsUpdateProduction01.gbTestLignesFacturees = false;
            //---
            clsUpdateProduction01.strPro.vProDate = strGridGenerFormArg.strOneLineFacturerAnp.vDateNew;
            clsUpdateProduction01.strPro.vProDateFacturationUlterieure = strGridGenerFormArg.strOneLineFacturerAnp.vDateFacturationUlterieureNew;
            // For example, a TP row saves the column 11 text as vszProLibelle, and a FOAC row
            // saves the activity label from column 10.
            clsUpdateProduction01.strPro.vszProLibelle = strGridGenerFormArg.strOneLineFacturerAnp.vszCodeCategorie == "TP"
                                                            ? strGridGenerFormArg.strOneLineFacturerAnp.vszLibelleLigneDeTempsNew
                                                            : strGridGenerFormArg.strOneLineFacturerAnp.vszLibelleActiviteNonPrevueNew;
            // For FOAC rows the stored quantity is the FOAC count. For TP rows it is the hours.
            // Any other category stores 0.
            clsUpdateProduction01.strPro.vlfProNombre = lfRenvProNombreFromStruOneLineFacturerAnp(ref strGridGenerFormArg);
            // The sale total is stored as entered. The unit price shown in the grid is not passed
            // on; only total and quantity reach the procedure.
            clsUpdateProduction01.strPro.vlfProPrixVenteTotal = strGridGenerFormArg.strOneLineFacturerAnp.vlfMontantPrixVenteNew;
            clsUpdateProduction01.strPro.vlfProPrixRevientTotal = tablePro.vlfProPrixRevientTotal;
            clsUpdateProduction01.strPro.vlfProMontantTVA_FM = tablePro.vlfProMontantTVA_FM;
            // The four check boxes become integers through iRenvIntegerWithBoolean before being
            // sent.
            clsUpdateProduction01.strPro.viProLigneNonFacturable = ClassesDAO.Library.iRenvIntegerWithBoolean(strGridGenerFormArg.strOneLineFacturerAnp.bChkNePasFacturerNew);
            clsUpdateProduction01.strPro.viProLigneFacturee = ClassesDAO.Library.iRenvIntegerWithBoolean(strGridGenerFormArg.strOneLineFacturerAnp.bChkDejaFactureNew);
            clsUpdateProduction01.strPro.viProLigneAFacturerAnp = ClassesDAO.Library.iRenvIntegerWithBoolean(strGridGenerFormArg.strOneLineFacturerAnp.bChkFacturerNew);
            clsUpdateProduction01.strPro.viProNonRevalorisable = ClassesDAO.Library.iRenvIntegerWithBoolean(strGridGenerFormArg.strOneLineFacturerAnp.bChkProNonRevalorisableNew);
            clsUpdateProduction01.strPro.viProRepriseAN = tablePro.viProRepriseAN;
            clsUpdateProduction01.strPro.viProForfaitFD = tablePro.viProForfaitFD;
            clsUpdateProduction01.strPro.viProForfaitActivite = ClassesDAO.Library.iRenvIntegerWithBoolean(strGridGenerFormArg.strOneLineFacturerAnp.bForfaitActiviteNew);
            // For example, a TP row with 'Nb FOAC' 2 stores 2 here and its hours as proNombre. A
            // FOAC row stores null here and its count as proNombre.
            clsUpdateProduction01.strPro.vlfProQuantiteForfaitActivite = vlfRenvProQuantiteForfaitActiviteFromStruOneLineFacturerAnp(ref strGridGenerFormArg);
            // The production key tells the procedure which line to update.
            clsUpdateProduction01.strPro.vlProNoEnreg = strGridGenerFormArg.strOneLineFacturerAnp.vlNoEnregPro;
            clsUpdateProduction01.strPro.vszProLieu = tablePro.vszProLieu;
            clsUpdateProduction01.strPro.vszProNomSite = tablePro.vszProNomSite;
            clsUpdateProduction01.strPro.vlProNoEnregProTP = tablePro.vlProNoEnregProTP;
            clsUpdateProduction01.strPro.vszProGuidRefTP = tablePro.vszProGuidRefTP;

            // Builds the procedure call text from every field set on the updater above.
            szQry = clsUpdateProduction01.szExecProcGIUpdateInsertLigneProduction();
            // Executes the call on the connection opened by the caller.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strGridGenerFormArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            //---
            tableCoa.vszCoaLibelleCommentaire = strGridGenerFormArg.strOneLineFacturerAnp.vszCommentaireFacturationNew;
            // tablePro and tableCoa are passed by ref to the comment writer.
            ReecritAjoutEnreg01.EnregOneLineCommentaireFacturation(strGridGenerFormArg.strArg, ref tablePro, ref tableCoa);
            //---
        }

        /// <summary>
        /// Checks only the fields the procedure cannot do without. On failure it records the column
        /// to refocus in lNoZoneInError: 10 = activity, 0 = date, 19 = collaborator, 7 = FOAC
        /// count. It reports only the first failure found.
        /// </summary>
        private Boolean bTesterDatasFacturationAnpGrid(ref StruGridGenerForm strGridGenerFormArg, int lRowIndexArg, Boolean bDialogMessArg)
        {
            // Starts valid. Each later check runs only while nothing has failed yet, so the first
            // failing check decides both the message and lNoZoneInError.
            Boolean bTesterDatasFacturationAnpGridRet = true;

            if (bTesterDatasFacturationAnpGridRet)
            {
                // An activity needs both its code (hidden column 28) and its label (column 10);
                // either one blank fails. Because this check comes first, a row missing both
                // activity and date reports the activity.
                if (ClassesDAO.CopyLibrary.szNullVide(strGridGenerFormArg.strOneLineFacturerAnp.vszCodeActiviteNew) == "" ||
                    ClassesDAO.CopyLibrary.szNullVide(strGridGenerFormArg.strOneLineFacturerAnp.vszLibelleActiviteNonPrevueNew) == "")
                {
                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, "Sélectionner une activité.", "Sage Gestion Cabinet Experts");
                    bTesterDatasFacturationAnpGridRet = false;
                    strGridGenerFormArg.lNoZoneInError = 10;
                }
            }
            if (bTesterDatasFacturationAnpGridRet)
            {
                // A null New date fails. When the activity was already missing, this check does
                // not run.
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.strOneLineFacturerAnp.vDateNew))
                {
                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, "La date ne peut être nulle.", "Sage Gestion Cabinet Experts");
                    bTesterDatasFacturationAnpGridRet = false;
                    strGridGenerFormArg.lNoZoneInError = 0;
                }
            }
            if (bTesterDatasFacturationAnpGridRet)
            {
                // The collaborator needs both its code (hidden column 27) and its name (column
                // 19).
                if (ClassesDAO.CopyLibrary.szNullVide(strGridGenerFormArg.strOneLineFacturerAnp.vszCodeCollaborateurNew) == "" ||
                    ClassesDAO.CopyLibrary.szNullVide(strGridGenerFormArg.strOneLineFacturerAnp.vszNomCollaborateurNew) == "")
                {
                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, "Sélectionner un collaborateur.", "Sage Gestion Cabinet Experts");
                    bTesterDatasFacturationAnpGridRet = false;
                    strGridGenerFormArg.lNoZoneInError = 19;
                }
            }
            if (bTesterDatasFacturationAnpGridRet)
            {
                // A FOAC row with a null or zero FOAC count is rejected.
                if (strGridGenerFormArg.strOneLineFacturerAnp.vszCodeCategorie == "FOAC" && ClassesDAO.CopyLibrary.lfNullZero(strGridGenerFormArg.strOneLineFacturerAnp.vlfNombreFOACNew) == 0)
                {
                    string szMess = "'Nb FOAC' ne peut être nul.";
                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szMess, "Sage Gestion Cabinet Experts");
                    bTesterDatasFacturationAnpGridRet = false;
                    strGridGenerFormArg.lNoZoneInError = 7;
                }
            }
            return bTesterDatasFacturationAnpGridRet;
        }

        /// <summary>
        /// Reads the row, and saves it only if it differs from its Old values and passes
        /// validation. The Old columns are not refreshed here, so later edits are still compared
        /// against the values as loaded. bDialogMessArg false keeps validation silent during cell
        /// events.
        /// </summary>
        public Boolean bTesterOneLineForForFacturerAnp01(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg, int lRowIndexArg, Boolean bDialogMessArg)
        {
            // Starts true, so an unchanged row reports success without being validated or saved.
            Boolean bTesterOneLineForForFacturerAnp01Ret = true;
            Boolean bLigneModifiee = false;

            // The row is always reread from the grid here. Any change made to the working
            // structure must be written to the row before this call, or it is lost.
            TransfertOneLineOnStruOneLineFacturerAnpDataGrid(ref strGridGenerFormArg, lRowIndexArg);
            // The comparison may also set bReaffTableauAfterModif.
            if (bLigneModifieeForFacturerAnpDataGrid(ref strGridGenerFormArg.strOneLineFacturerAnp, ref strGridGenerFormArg.strFacturerAnp))
            {
                bLigneModifiee = true;
            }
            if (bLigneModifiee)
            {
                // The validation result becomes the return value. With bDialogMessArg false no
                // message box appears, and every call in this class passes false.
                bTesterOneLineForForFacturerAnp01Ret = bTesterDatasFacturationAnpGrid(ref strGridGenerFormArg, lRowIndexArg, bDialogMessArg);
                if (bTesterOneLineForForFacturerAnp01Ret)
                {
                    // Flags that at least one row has been sent for saving. This method never
                    // clears it.
                    strGridGenerFormArg.strFacturerAnp.bDatasLineRecorded = true;
                    // The database stays open only around the write.
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                    // Saved on the connection just opened; closing follows right after.
                    EnregOneLineForFacturerAnp01(ref strGridGenerFormArg, lRowIndexArg);
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
                }
            }
            return bTesterOneLineForForFacturerAnp01Ret;
        }

        /// <summary>
        /// Quantity that goes to proNombre. For example, a TP row with 3.5 hours and 'Nb FOAC' 2
        /// gives 3.5, a FOAC row with 'Nb FOAC' 2 gives 2, and a row of any other category gives 0.
        /// </summary>
        private double lfRenvProNombreFromStruOneLineFacturerAnp(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            var lfRenvProNombreFromStruOneLineFacturerAnpRet = default(double);

            switch (strGridGenerFormArg.strOneLineFacturerAnp.vszCodeCategorie)
            {
                case "FOAC":
                    lfRenvProNombreFromStruOneLineFacturerAnpRet = ClassesDAO.CopyLibrary.lfNullZero(strGridGenerFormArg.strOneLineFacturerAnp.vlfNombreFOACNew);
                    break;
                case "TP":
                    lfRenvProNombreFromStruOneLineFacturerAnpRet = ClassesDAO.CopyLibrary.lfNullZero(strGridGenerFormArg.strOneLineFacturerAnp.vlfNombreHeuresNew);
                    break;
                default:
                    lfRenvProNombreFromStruOneLineFacturerAnpRet = 0;
                    break;
            }
            return lfRenvProNombreFromStruOneLineFacturerAnpRet;
        }

        /// <summary>
        /// Only TP rows carry an activity forfait quantity, taken from the FOAC column, with null
        /// read as 0. FOAC and other rows return null.
        /// </summary>
        private double? vlfRenvProQuantiteForfaitActiviteFromStruOneLineFacturerAnp(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            // new() on a double? gives null. Every branch below assigns a value anyway.
            double? vlfRenvProQuantiteForfaitActiviteFromStruOneLineFacturerAnpRet = new();

            switch (strGridGenerFormArg.strOneLineFacturerAnp.vszCodeCategorie)
            {
                case "FOAC":
                    vlfRenvProQuantiteForfaitActiviteFromStruOneLineFacturerAnpRet = null;
                    break;
                case "TP":
                    vlfRenvProQuantiteForfaitActiviteFromStruOneLineFacturerAnpRet =
                        ClassesDAO.CopyLibrary.lfNullZero(strGridGenerFormArg.strOneLineFacturerAnp.vlfNombreFOACNew);
                    break;
                default:
                    vlfRenvProQuantiteForfaitActiviteFromStruOneLineFacturerAnpRet = null;
                    break;
            }
            return vlfRenvProQuantiteForfaitActiviteFromStruOneLineFacturerAnpRet;
        }

        /// <summary>
        /// Sets both New and Pcdt, so a later cancelled choice falls back to this collaborator and
        /// not to the one originally loaded.
        /// </summary>
        private void SetRensNomCodeCollaboAnpNewAndPcdt(ref StruOneLineFacturerAnp strOneLineFacturerAnpArg,
                                                        string szNameArg,
                                                        string szCodeArg)
        {
            strOneLineFacturerAnpArg.vszNomCollaborateurNew = szNameArg;
            strOneLineFacturerAnpArg.vszNomCollaborateurPcdt = szNameArg;
            strOneLineFacturerAnpArg.vszCodeCollaborateurNew = szCodeArg;
            strOneLineFacturerAnpArg.vszCodeCollaborateurPcdt = szCodeArg;
        }

        /// <summary>
        /// Activity counterpart of SetRensNomCodeCollaboAnpNewAndPcdt. The accepted product label
        /// and key become both New and Pcdt, so a later cancelled choice returns to this activity.
        /// </summary>
        private void SetRensLibelleActiviteAnpNewAndPcdt(ref StruOneLineFacturerAnp strOneLineFacturerAnpArg,
                                                        string szLibelleArg,
                                                        int? vlNoEnregPrdArg)
        {
            strOneLineFacturerAnpArg.vszLibelleActiviteNonPrevueNew = szLibelleArg;
            strOneLineFacturerAnpArg.vszLibelleActiviteNonPrevuePcdt = szLibelleArg;
            strOneLineFacturerAnpArg.vlNoEnregPrdNew = vlNoEnregPrdArg;
            strOneLineFacturerAnpArg.vlNoEnregPrdPcdt = vlNoEnregPrdArg;
        }

        /// <summary>
        /// Handles the check boxes once the edit is committed. Ticking one of Facturer, Ne pas
        /// facturer or Déjà facturé clears the other two and the deferred billing date, keeping at
        /// most one billing state per row. Unticking changes nothing here. Other columns are
        /// ignored.
        /// </summary>
        public void dtgViewForFacturerAnpCellValidated01(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg, int lRowIndexArg, int iColumnIndexArg)
        {
            // The row is assumed changed until the comparison below says otherwise.
            Boolean bLigneModifiee = true;

            // Reads the committed cell values from the row before comparing them with Old.
            TransfertOneLineOnStruOneLineFacturerAnpDataGrid(ref strGridGenerFormArg, lRowIndexArg);
            if (!bLigneModifieeForFacturerAnpDataGrid(ref strGridGenerFormArg.strOneLineFacturerAnp, ref strGridGenerFormArg.strFacturerAnp))
            {
                bLigneModifiee = false;
            }
            // A row equal to its Old values is left alone, whatever column fired the event.
            if (bLigneModifiee)
            {
                switch (iColumnIndexArg)
                {
                    //--- Facturer
                    case 12:
                        // Only a newly ticked box acts. An unticked box skips both the write-back
                        // and the save.
                        if (strGridGenerFormArg.strOneLineFacturerAnp.bChkFacturerNew)
                        {
                            strGridGenerFormArg.strOneLineFacturerAnp.bChkNePasFacturerNew = false;
                            strGridGenerFormArg.strOneLineFacturerAnp.bChkDejaFactureNew = false;
                            strGridGenerFormArg.strOneLineFacturerAnp.vDateFacturationUlterieureNew = null;
                            // The cleared boxes and date must reach the row first, because the
                            // save call rereads the row from the grid.
                            TransfertStruOneLineFacturerAnpOnOneLineDataGrid(ref strGridGenerFormArg, lRowIndexArg);
                            // Saved silently. A validation failure shows no message from here.
                            bTesterOneLineForForFacturerAnp01(ref strGridGenerFormArg, lRowIndexArg, false);
                        }
                        break;
                    //--- Ne pas facturer 13
                    case 13:
                        // Same exclusivity rule for 'Ne pas facturer': Facturer, 'Déjà facturé'
                        // and the deferred date are cleared.
                        if (strGridGenerFormArg.strOneLineFacturerAnp.bChkNePasFacturerNew)
                        {
                            strGridGenerFormArg.strOneLineFacturerAnp.bChkFacturerNew = false;
                            strGridGenerFormArg.strOneLineFacturerAnp.bChkDejaFactureNew = false;
                            strGridGenerFormArg.strOneLineFacturerAnp.vDateFacturationUlterieureNew = null;
                            TransfertStruOneLineFacturerAnpOnOneLineDataGrid(ref strGridGenerFormArg, lRowIndexArg);
                            bTesterOneLineForForFacturerAnp01(ref strGridGenerFormArg, lRowIndexArg, false);
                        }
                        break;
                    //--- Déjà facturé 14
                    case 14:
                        // Same rule for 'Déjà facturé': the other two boxes and the deferred date
                        // are cleared.
                        if (strGridGenerFormArg.strOneLineFacturerAnp.bChkDejaFactureNew)
                        {
                            strGridGenerFormArg.strOneLineFacturerAnp.bChkFacturerNew = false;
                            strGridGenerFormArg.strOneLineFacturerAnp.bChkNePasFacturerNew = false;
                            strGridGenerFormArg.strOneLineFacturerAnp.vDateFacturationUlterieureNew = null;
                            TransfertStruOneLineFacturerAnpOnOneLineDataGrid(ref strGridGenerFormArg, lRowIndexArg);
                            bTesterOneLineForForFacturerAnp01(ref strGridGenerFormArg, lRowIndexArg, false);
                        }
                        break;
                    //--- Non revalorisable 16
                    case 16:
                        // 'Non revalor.' has no exclusivity rule. The row is written back
                        // unchanged and saved.
                        TransfertStruOneLineFacturerAnpOnOneLineDataGrid(ref strGridGenerFormArg, lRowIndexArg);
                        bTesterOneLineForForFacturerAnp01(ref strGridGenerFormArg, lRowIndexArg, false);
                        break;
                }
            }
        }

        /// <summary>
        /// Per-column handling while a cell is validated; it runs only if the row differs from its
        /// Old values. A blank label, null date or zero hours restores every field of the row to
        /// its Old values, not just the cell that was edited.
        /// </summary>
        public void dtgViewForFacturerAnpCellValidating01(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg, int lRowIndexArg, int iColumnIndexArg)
        {
            // Same comparison gate as the validated handler: an unchanged row makes this method do
            // nothing.
            Boolean bLigneModifiee = true;

            TransfertOneLineOnStruOneLineFacturerAnpDataGrid(ref strGridGenerFormArg, lRowIndexArg);
            if (!bLigneModifieeForFacturerAnpDataGrid(ref strGridGenerFormArg.strOneLineFacturerAnp, ref strGridGenerFormArg.strFacturerAnp))
            {
                bLigneModifiee = false;
            }
            if (bLigneModifiee)
            {
                switch (iColumnIndexArg)
                {
                    //--- Libellé Ligne TP 11
                    case 11:
                        // A label that is null or empty after szNullVide counts as blank.
                        if (ClassesDAO.CopyLibrary.szNullVide(strGridGenerFormArg.strOneLineFacturerAnp.vszLibelleLigneDeTempsNew) == "")
                        {
                            // The Old values go back into the structure, Pcdt included, and then
                            // into the row, so the edit is undone without saving anything.
                            RemettreOldValuesOnStruOneLineFacturerAnp(ref strGridGenerFormArg.strOneLineFacturerAnp);
                            TransfertStruOneLineFacturerAnpOnOneLineDataGrid(ref strGridGenerFormArg, lRowIndexArg);
                        }
                        else
                        {
                            // A non-empty label is saved straight away.
                            bTesterOneLineForForFacturerAnp01(ref strGridGenerFormArg, lRowIndexArg, false);
                        }
                        break;
                    //--- Collaborateur - Code ou Libellé.
                    case 19:
                        // The chooser resolves the typed text against the previous collaborator. A
                        // cancelled code change and a label-only edit both fall back to the Pcdt
                        // values.
                        ClsChoixCollaborateur02 clsChoixCollaborateur02 = new(ArgumentsDAO, ClassesDAO);
                        // The chooser gets the Pcdt code and name as its reference and the text
                        // just typed as its input.
                        clsChoixCollaborateur02.gvszCodeCollaboPcdt = strGridGenerFormArg.strOneLineFacturerAnp.vszCodeCollaborateurPcdt;
                        clsChoixCollaborateur02.gszLibelleCollaboPcdt = strGridGenerFormArg.strOneLineFacturerAnp.vszNomCollaborateurPcdt;
                        clsChoixCollaborateur02.gszLibelleCollaboSaisi = strGridGenerFormArg.strOneLineFacturerAnp.vszNomCollaborateurNew;
                        // The option values for the chooser are passed as they stand. The
                        // collaborator is required and an undefined collaborator is not allowed.
                        clsChoixCollaborateur02.gviGrpColArchiveVpdFrm = 1;
                        clsChoixCollaborateur02.clsDroitsPriberelFacturationVpdFrm.RazElementsForResultat();
                        clsChoixCollaborateur02.gbCollaboObligatoireVpdFrm = true;
                        clsChoixCollaborateur02.gbAvecCollaboIndefiniVpdFrm = false;
                        // Runs the resolution, which sets the flags read just below.
                        clsChoixCollaborateur02.AfterCellValidatedLibelleCollaborateurOnGrid();
                        // The code changed on the cell. The outcome depends on whether the choice
                        // was confirmed.
                        if (clsChoixCollaborateur02.gbModificationCodeOnCell)
                        {
                            if (!clsChoixCollaborateur02.gbValiderResFrm)
                            {
                                // Choice not confirmed: name and code go back to their Pcdt
                                // values, are written to the row, and nothing is saved.
                                strGridGenerFormArg.strOneLineFacturerAnp.vszNomCollaborateurNew = strGridGenerFormArg.strOneLineFacturerAnp.vszNomCollaborateurPcdt;
                                strGridGenerFormArg.strOneLineFacturerAnp.vszCodeCollaborateurNew = strGridGenerFormArg.strOneLineFacturerAnp.vszCodeCollaborateurPcdt;
                                TransfertStruOneLineFacturerAnpOnOneLineDataGrid(ref strGridGenerFormArg, lRowIndexArg);
                            }
                            else
                            {
                                // Confirmed: the chooser's collaborator becomes both New and Pcdt,
                                // is written to the row, then saved.
                                SetRensNomCodeCollaboAnpNewAndPcdt(ref strGridGenerFormArg.strOneLineFacturerAnp,
                                                                    clsChoixCollaborateur02.clsChoixCollaborateur01Frm.strCol.vszColNomCollabo,
                                                                    clsChoixCollaborateur02.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo);
                                TransfertStruOneLineFacturerAnpOnOneLineDataGrid(ref strGridGenerFormArg, lRowIndexArg);
                                bTesterOneLineForForFacturerAnp01(ref strGridGenerFormArg, lRowIndexArg, false);
                            }
                        }
                        else if (clsChoixCollaborateur02.gbModificationLibelleOnCell)
                        {
                            // Only the label was edited: the name goes back to the Pcdt name, the
                            // code is left untouched, and nothing is saved.
                            strGridGenerFormArg.strOneLineFacturerAnp.vszNomCollaborateurNew = strGridGenerFormArg.strOneLineFacturerAnp.vszNomCollaborateurPcdt;
                            TransfertStruOneLineFacturerAnpOnOneLineDataGrid(ref strGridGenerFormArg, lRowIndexArg);
                        }
                        break;
                    //--- Act. non prévue
                    case 10:
                        // Same scheme as the collaborator: a cancelled product choice or a
                        // label-only edit restores the Pcdt activity label and key.
                        ClsChoixProduit02 clsChoixProduit02 = new(ArgumentsDAO, ClassesDAO);
                        // A null product is not allowed and a choice is required. The numeric and
                        // enum options below are passed as they stand.
                        clsChoixProduit02.gbWithProduitNullVpdFrm = false;
                        clsChoixProduit02.gbChoixProduitObligatoireVpdFrm = true;
                        // The Pcdt product key and label are the reference, and the typed label is
                        // the input to resolve.
                        clsChoixProduit02.gvlNoEnregPrdPcdt = strGridGenerFormArg.strOneLineFacturerAnp.vlNoEnregPrdPcdt;
                        clsChoixProduit02.gszCodeOrLibelleProduitPcdt = strGridGenerFormArg.strOneLineFacturerAnp.vszLibelleActiviteNonPrevuePcdt;
                        clsChoixProduit02.gszCodeOrLibelleProduitSaisi = strGridGenerFormArg.strOneLineFacturerAnp.vszLibelleActiviteNonPrevueNew;
                        clsChoixProduit02.gClsSelProd01VpdFrm.gbSelProdTP = true;
                        clsChoixProduit02.gviChoixLettreMissionVpdFrm = 3;
                        clsChoixProduit02.gviChoixVerrouProduitVpdFrm = 1;
                        clsChoixProduit02.gEnumCodeProduitSaisieVpdFrm = EnumCodeProduitSaisie.Libelle;
                        clsChoixProduit02.gEnumSaisieColumnCodeActiviteVpdFrm = EnumSaisieCodeActivite.SaisieTemps;
                        // No mission key is given to the product search.
                        clsChoixProduit02.gvlNoEnregMisVpdFrm = null;
                        clsChoixProduit02.gbSaisieAssisteeActiviteVpdFrm = false;
                        clsChoixProduit02.gbFactActPrevActivationVpdFrm = false;
                        // Runs the resolution, which sets the flags read just below.
                        clsChoixProduit02.AfterCellValidatedLibelleProduitOnGrid();
                        // The product key changed on the cell. The outcome depends on whether the
                        // choice was confirmed.
                        if (clsChoixProduit02.gbModificationNoEnregOnCell)
                        {
                            if (!clsChoixProduit02.gbValiderResFrm)
                            {
                                // Not confirmed: the activity label and product key go back to
                                // Pcdt, are written to the row, and are not saved.
                                strGridGenerFormArg.strOneLineFacturerAnp.vszLibelleActiviteNonPrevueNew = strGridGenerFormArg.strOneLineFacturerAnp.vszLibelleActiviteNonPrevuePcdt;
                                strGridGenerFormArg.strOneLineFacturerAnp.vlNoEnregPrdNew = strGridGenerFormArg.strOneLineFacturerAnp.vlNoEnregPrdPcdt;
                                TransfertStruOneLineFacturerAnpOnOneLineDataGrid(ref strGridGenerFormArg, lRowIndexArg);
                            }
                            else
                            {
                                // Confirmed: the chosen product's label and key become both New
                                // and Pcdt, and the row is then saved.
                                SetRensLibelleActiviteAnpNewAndPcdt(ref strGridGenerFormArg.strOneLineFacturerAnp,
                                                                    clsChoixProduit02.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vszPrdLibelleProduit,
                                                                    clsChoixProduit02.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg);
                                TransfertStruOneLineFacturerAnpOnOneLineDataGrid(ref strGridGenerFormArg, lRowIndexArg);
                                bTesterOneLineForForFacturerAnp01(ref strGridGenerFormArg, lRowIndexArg, false);
                            }
                        }
                        else if (clsChoixProduit02.gbModificationLibelleOnCell)
                        {
                            // Label-only edit: the label goes back to its Pcdt value, the product
                            // key is untouched, and nothing is saved.
                            strGridGenerFormArg.strOneLineFacturerAnp.vszLibelleActiviteNonPrevueNew = strGridGenerFormArg.strOneLineFacturerAnp.vszLibelleActiviteNonPrevuePcdt;
                            TransfertStruOneLineFacturerAnpOnOneLineDataGrid(ref strGridGenerFormArg, lRowIndexArg);
                        }
                        break;
                    //--- Date 0
                    case 0:
                        // A cleared date undoes every edit on the row instead of saving a row
                        // without a date.
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.strOneLineFacturerAnp.vDateNew))
                        {
                            RemettreOldValuesOnStruOneLineFacturerAnp(ref strGridGenerFormArg.strOneLineFacturerAnp);
                            TransfertStruOneLineFacturerAnpOnOneLineDataGrid(ref strGridGenerFormArg, lRowIndexArg);
                        }
                        else
                        {
                            bTesterOneLineForForFacturerAnp01(ref strGridGenerFormArg, lRowIndexArg, false);
                        }
                        break;
                    //--- Nbre heures 6
                    case 6:
                        // Zero or empty hours undo the row. lfNullZero makes null and 0 behave the
                        // same here.
                        if (ClassesDAO.CopyLibrary.lfNullZero(strGridGenerFormArg.strOneLineFacturerAnp.vlfNombreHeuresNew) == 0)
                        {
                            RemettreOldValuesOnStruOneLineFacturerAnp(ref strGridGenerFormArg.strOneLineFacturerAnp);
                            TransfertStruOneLineFacturerAnpOnOneLineDataGrid(ref strGridGenerFormArg, lRowIndexArg);
                        }
                        else
                        {
                            // The amount is recomputed from hours times unit price, e.g. 2.5 h ×
                            // 80.00 = 200.00.
                            strGridGenerFormArg.strOneLineFacturerAnp.vlfMontantPrixVenteNew = ClassesDAO.CopyLibrary.lfNullZero(strGridGenerFormArg.strOneLineFacturerAnp.vlfNombreHeuresNew) 
                                                                                                    * ClassesDAO.CopyLibrary.lfNullZero(strGridGenerFormArg.strOneLineFacturerAnp.vlfMontantPrixUnitaireNew);
                            // The recomputed amount is written to column 9 before the save rereads
                            // the row.
                            TransfertStruOneLineFacturerAnpOnOneLineDataGrid(ref strGridGenerFormArg, lRowIndexArg);
                            bTesterOneLineForForFacturerAnp01(ref strGridGenerFormArg, lRowIndexArg, false);
                        }
                        break;
                    //--- Nb forfait 7
                    case 7:
                        // The forfait flag follows the TP forfait quantity: nonzero sets it, zero
                        // or null clears it. FOAC rows always clear it, because their quantity is
                        // null.
                        if (ClassesDAO.CopyLibrary.lfNullZero(vlfRenvProQuantiteForfaitActiviteFromStruOneLineFacturerAnp(ref strGridGenerFormArg)) == 0)
                        {
                            strGridGenerFormArg.strOneLineFacturerAnp.bForfaitActiviteNew = false;
                        }
                        else
                        {
                            strGridGenerFormArg.strOneLineFacturerAnp.bForfaitActiviteNew = true;
                        }
                        // The forfait flag reaches hidden column 53 before the save rereads the
                        // row.
                        TransfertStruOneLineFacturerAnpOnOneLineDataGrid(ref strGridGenerFormArg, lRowIndexArg);
                        bTesterOneLineForForFacturerAnp01(ref strGridGenerFormArg, lRowIndexArg, false);
                        break;
                    //--- Prix unitaire 8
                    case 8:
                        // Amount = quantity × unit price, using the FOAC count or the hours by
                        // category. Any change of unit price marks the line non revaluable, so a
                        // later valuation does not overwrite the manual price.
                        strGridGenerFormArg.strOneLineFacturerAnp.vlfMontantPrixVenteNew = lfRenvProNombreFromStruOneLineFacturerAnp(ref strGridGenerFormArg)
                                                                                                                        * ClassesDAO.CopyLibrary.lfNullZero(strGridGenerFormArg.strOneLineFacturerAnp.vlfMontantPrixUnitaireNew);
                        // For example, on a TP row with 2 hours, raising the unit price from 80.00
                        // to 90.00 gives an amount of 180.00 and ticks 'Non revalor.'.
                        if (ClassesDAO.CopyLibrary.lfNullZero(strGridGenerFormArg.strOneLineFacturerAnp.vlfMontantPrixUnitaireNew) !=
                            ClassesDAO.CopyLibrary.lfNullZero(strGridGenerFormArg.strOneLineFacturerAnp.vlfMontantPrixUnitaireOld))
                        {
                            strGridGenerFormArg.strOneLineFacturerAnp.bChkProNonRevalorisableNew = true;
                        }
                        // Both the recomputed amount and the possibly ticked box go to the row
                        // before the save.
                        TransfertStruOneLineFacturerAnpOnOneLineDataGrid(ref strGridGenerFormArg, lRowIndexArg);
                        bTesterOneLineForForFacturerAnp01(ref strGridGenerFormArg, lRowIndexArg, false);
                        break;
                    //--- Montant 9
                    case 9:
                        // Unit price is derived back from the amount, e.g. 300.00 / 4 = 75.00.
                        // With a zero quantity the unit price is left as is, which avoids a
                        // division by zero.
                        if (lfRenvProNombreFromStruOneLineFacturerAnp(ref strGridGenerFormArg) != 0)
                        {
                            strGridGenerFormArg.strOneLineFacturerAnp.vlfMontantPrixUnitaireNew = ClassesDAO.CopyLibrary.lfNullZero(strGridGenerFormArg.strOneLineFacturerAnp.vlfMontantPrixVenteNew) 
                                                                                                    / lfRenvProNombreFromStruOneLineFacturerAnp(ref strGridGenerFormArg);
                        }
                        // A manual amount change also marks the line non revaluable.
                        if (ClassesDAO.CopyLibrary.lfNullZero(strGridGenerFormArg.strOneLineFacturerAnp.vlfMontantPrixVenteNew) !=
                            ClassesDAO.CopyLibrary.lfNullZero(strGridGenerFormArg.strOneLineFacturerAnp.vlfMontantPrixVenteOld))
                        {
                            strGridGenerFormArg.strOneLineFacturerAnp.bChkProNonRevalorisableNew = true;
                        }
                        // The derived unit price and the 'Non revalor.' box are written to the row
                        // before the save rereads it.
                        TransfertStruOneLineFacturerAnpOnOneLineDataGrid(ref strGridGenerFormArg, lRowIndexArg);
                        bTesterOneLineForForFacturerAnp01(ref strGridGenerFormArg, lRowIndexArg, false);
                        break;
                    //--- Facturer 12
                    case 12:
                        if (strGridGenerFormArg.strOneLineFacturerAnp.bChkFacturerNew)
                        {
                            strGridGenerFormArg.strOneLineFacturerAnp.bChkNePasFacturerNew = false;
                            strGridGenerFormArg.strOneLineFacturerAnp.bChkDejaFactureNew = false;
                            strGridGenerFormArg.strOneLineFacturerAnp.vDateFacturationUlterieureNew = null;
                            TransfertStruOneLineFacturerAnpOnOneLineDataGrid(ref strGridGenerFormArg, lRowIndexArg);
                        }
                        // Unlike the CellValidated handler, the save runs here whether the box was
                        // ticked or unticked.
                        bTesterOneLineForForFacturerAnp01(ref strGridGenerFormArg, lRowIndexArg, false);
                        break;
                    //--- Ne pas facturer 13
                    case 13:
                        if (strGridGenerFormArg.strOneLineFacturerAnp.bChkNePasFacturerNew)
                        {
                            strGridGenerFormArg.strOneLineFacturerAnp.bChkFacturerNew = false;
                            strGridGenerFormArg.strOneLineFacturerAnp.bChkDejaFactureNew = false;
                            strGridGenerFormArg.strOneLineFacturerAnp.vDateFacturationUlterieureNew = null;
                            TransfertStruOneLineFacturerAnpOnOneLineDataGrid(ref strGridGenerFormArg, lRowIndexArg);
                        }
                        // As for Facturer, the save runs even when the box was just unticked.
                        bTesterOneLineForForFacturerAnp01(ref strGridGenerFormArg, lRowIndexArg, false);
                        break;
                    //--- Déjà facturé
                    case 14:
                        if (strGridGenerFormArg.strOneLineFacturerAnp.bChkDejaFactureNew)
                        {
                            strGridGenerFormArg.strOneLineFacturerAnp.bChkFacturerNew = false;
                            strGridGenerFormArg.strOneLineFacturerAnp.bChkNePasFacturerNew = false;
                            strGridGenerFormArg.strOneLineFacturerAnp.vDateFacturationUlterieureNew = null;
                            TransfertStruOneLineFacturerAnpOnOneLineDataGrid(ref strGridGenerFormArg, lRowIndexArg);
                        }
                        // As for the other billing boxes, the save runs in both directions.
                        bTesterOneLineForForFacturerAnp01(ref strGridGenerFormArg, lRowIndexArg, false);
                        break;
                    //--- Non revalorisable 16
                    case 16:
                        TransfertStruOneLineFacturerAnpOnOneLineDataGrid(ref strGridGenerFormArg, lRowIndexArg);
                        bTesterOneLineForForFacturerAnp01(ref strGridGenerFormArg, lRowIndexArg, false);
                        break;
                    //--- Dte fact ult 15
                    case 15:
                        // A deferred billing date clears all three billing check boxes.
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.strOneLineFacturerAnp.vDateFacturationUlterieureNew))
                        {
                            strGridGenerFormArg.strOneLineFacturerAnp.bChkFacturerNew = false;
                            strGridGenerFormArg.strOneLineFacturerAnp.bChkNePasFacturerNew = false;
                            strGridGenerFormArg.strOneLineFacturerAnp.bChkDejaFactureNew = false;
                            TransfertStruOneLineFacturerAnpOnOneLineDataGrid(ref strGridGenerFormArg, lRowIndexArg);
                        }
                        // Saved whether the date was set or cleared. A cleared date leaves the
                        // boxes as they are.
                        bTesterOneLineForForFacturerAnp01(ref strGridGenerFormArg, lRowIndexArg, false);
                        break;
                    //--- Les autres zones
                    default:
                        // Any column without a case here goes to the validated handler, which acts
                        // only on the check box columns.
                        dtgViewForFacturerAnpCellValidated01(ref strGridGenerFormArg, lRowIndexArg, iColumnIndexArg);
                        break;
                }
            }
        }

        //---
        public void AppelModificationMissionForFacturationAnp(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg, int lRowIndexArg, int iColumnIndexArg)
        {
            // Opens the mission chooser at the row's current entity, group, folder and mission.
            // The database is opened only long enough to resolve them. The folder is greyed so
            // that only the mission can change.
            FrmChoixMission01 frmChoixMission01 = new(ArgumentsDAO, ClassesDAO);

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            // Reads the row first, so the lookups below start from its New mission key in hidden
            // column 24.
            TransfertOneLineOnStruOneLineFacturerAnpDataGrid(ref strGridGenerFormArg, lRowIndexArg);
            RechEntDosGrpMisForEltFac(ref strGridGenerFormArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
            //===
            frmChoixMission01.RazElementsForResultat();
            frmChoixMission01.gbCloseBaseADOResFrm = true;
            //---1
            frmChoixMission01.clsChoixMissionVpd01Frm.gbChoixMissionObligatoireVpdFrm = true;
            //---2
            frmChoixMission01.clsChoixMissionVpd01Frm.gviGrpStatutMissionVerrouFacturationVpdFrm = 3;
            //---3
            frmChoixMission01.clsChoixMissionVpd01Frm.gviGrpStatutMissionClotureFacturationVpdFrm = 3;
            //---4
            frmChoixMission01.clsChoixMissionVpd01Frm.gviGrpStatutMissionVerrouBudgetVpdFrm = 3;
            //---6
            frmChoixMission01.clsChoixMissionVpd01Frm.gviGrpStatutMissionClotureBudgetVpdFrm = 3;
            //---9
            frmChoixMission01.clsChoixMissionVpd01Frm.gviGrpStatutMissionTransfertVpdFrm = 1;
            //---10
            frmChoixMission01.clsChoixMissionVpd01Frm.clsChoixMissCurrentEntiteFrm.vlNoEnregCurrentEntiteVpdFrm = null;
            //---10B
            frmChoixMission01.clsChoixMissionVpd01Frm.vlNoEnregEntChoixMissVpdFrm = strGridGenerFormArg.strFacturerAnp.strTablesMission.strDosEntite.vlDosNoEnreg;
            // The chooser is positioned on the row's current entity, group, folder, mission parts
            // and mission, all taken from strTablesMission as just loaded.
            frmChoixMission01.clsChoixMissionVpd01Frm.vlNoEnregGrpChoixMissVpdFrm = strGridGenerFormArg.strFacturerAnp.strTablesMission.strGrp.vlGrpNoEnreg;
            frmChoixMission01.clsChoixMissionVpd01Frm.vlNoEnregDosChoixMissVpdFrm = strGridGenerFormArg.strFacturerAnp.strTablesMission.strDosDossier.vlDosNoEnreg;
            frmChoixMission01.clsChoixMissionVpd01Frm.vlNoEnregMicChoixMissVpdFrm = strGridGenerFormArg.strFacturerAnp.strTablesMission.strMic.vlMicNoEnreg;
            frmChoixMission01.clsChoixMissionVpd01Frm.vlNoEnregMimChoixMissVpdFrm = strGridGenerFormArg.strFacturerAnp.strTablesMission.strMim.vlMimNoEnreg;
            frmChoixMission01.clsChoixMissionVpd01Frm.vlNoEnregMisChoixMissVpdFrm = strGridGenerFormArg.strFacturerAnp.strTablesMission.strMis.vlMisNoEnreg;
            frmChoixMission01.clsChoixMissionVpd01Frm.bGriserDossier = true;
            // Modal. The result is read from clsChoixMission01Frm after the dialog closes.
            frmChoixMission01.ShowDialog();
            // Group, entity, mission label, vintage and mission key are updated only when the
            // chooser returns a mission. The folder label is left as shown.
            if (frmChoixMission01.clsChoixMission01Frm.gbMissionExistsResFrm)
            {
                // The chosen mission's group code, entity key, label, millesime code and key go
                // into New. If a different mission was chosen, the row now differs from Old and is
                // saved below.
                strGridGenerFormArg.strOneLineFacturerAnp.vszCodeGroupeNew = frmChoixMission01.clsChoixMission01Frm.strGrp.vszGrpCodeGroupe;
                strGridGenerFormArg.strOneLineFacturerAnp.vlNoEnregDosEntite = frmChoixMission01.clsChoixMission01Frm.strDosEntite.vlDosNoEnreg;
                strGridGenerFormArg.strOneLineFacturerAnp.vszLibelleMissionNew = ClassesDAO.CopyLibrary.szNullVide(frmChoixMission01.clsChoixMission01Frm.strMic.vszMicLibelleMission);
                strGridGenerFormArg.strOneLineFacturerAnp.vszCodeMillesimeNew = ClassesDAO.CopyLibrary.szNullVide(frmChoixMission01.clsChoixMission01Frm.strMic.vszMicCodeMission);
                strGridGenerFormArg.strOneLineFacturerAnp.vlNoEnregMisNew = frmChoixMission01.clsChoixMission01Frm.strMis.vlMisNoEnreg;
                // Written to the row before the save, which rereads it.
                TransfertStruOneLineFacturerAnpOnOneLineDataGrid(ref strGridGenerFormArg, lRowIndexArg);
                bTesterOneLineForForFacturerAnp01(ref strGridGenerFormArg, lRowIndexArg, false);
            }
        }

        //---
        public void AppelModificationCommentaireForFacturationAnp(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg, int lRowIndexArg, int iColumnIndexArg)
        {
            FrmPriberelLettMiss04 frmPriberelLettMiss04 = new(ArgumentsDAO, ClassesDAO);
            
            // Reads the row, so the current New comment is offered for editing.
            TransfertOneLineOnStruOneLineFacturerAnpDataGrid(ref strGridGenerFormArg, lRowIndexArg);
            // The editor opens in production billing comment mode, with its controls enabled.
            frmPriberelLettMiss04.gEnumCommentairesFactVpdFrm = EnumCommentairesFact.CommentaireFacturationProduction;
            frmPriberelLettMiss04.gbControlsEnabledVpdFrm = true;
            frmPriberelLettMiss04.gszLibelleCommentaireVpdFrm = strGridGenerFormArg.strOneLineFacturerAnp.vszCommentaireFacturationNew;
            // The entity key is read straight from hidden column 25.
            frmPriberelLettMiss04.gvlNoEnregDosEntiteVpdFrm = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[25].Value), true);
            frmPriberelLettMiss04.ShowDialog();
            // Only a validated editor changes the comment. Cancelling leaves the row untouched.
            if (frmPriberelLettMiss04.gbValider)
            {
                // If the text is unchanged, the row still equals Old and the save step writes
                // nothing.
                strGridGenerFormArg.strOneLineFacturerAnp.vszCommentaireFacturationNew = frmPriberelLettMiss04.gszLibelleCommentaireResFrm;
                TransfertStruOneLineFacturerAnpOnOneLineDataGrid(ref strGridGenerFormArg, lRowIndexArg);
                bTesterOneLineForForFacturerAnp01(ref strGridGenerFormArg, lRowIndexArg, false);
            }
        }

        //---
        private void RemettreOldValuesOnStruOneLineFacturerAnp(ref StruOneLineFacturerAnp strOneLineFacturerAnpArg)
        {
            // Every New field gets its Old value. Fields with no Old copy (category, production
            // and time-line keys, entity key, responsible names) are not touched.
            strOneLineFacturerAnpArg.vDateNew = strOneLineFacturerAnpArg.vDateOld;
            strOneLineFacturerAnpArg.vszLibelleDossierNew = strOneLineFacturerAnpArg.vszLibelleDossierOld;
            strOneLineFacturerAnpArg.vszCodeGroupeNew = strOneLineFacturerAnpArg.vszCodeGroupeOld;
            strOneLineFacturerAnpArg.vszLibelleMissionNew = strOneLineFacturerAnpArg.vszLibelleMissionOld;
            strOneLineFacturerAnpArg.vszCodeMillesimeNew = strOneLineFacturerAnpArg.vszCodeMillesimeOld;
            strOneLineFacturerAnpArg.vlfNombreHeuresNew = strOneLineFacturerAnpArg.vlfNombreHeuresOld;
            strOneLineFacturerAnpArg.vlfNombreFOACNew = strOneLineFacturerAnpArg.vlfNombreFOACOld;
            strOneLineFacturerAnpArg.vlfMontantPrixUnitaireNew = strOneLineFacturerAnpArg.vlfMontantPrixUnitaireOld;
            strOneLineFacturerAnpArg.vlfMontantPrixVenteNew = strOneLineFacturerAnpArg.vlfMontantPrixVenteOld;
            strOneLineFacturerAnpArg.vszLibelleActiviteNonPrevueNew = strOneLineFacturerAnpArg.vszLibelleActiviteNonPrevueOld;
            strOneLineFacturerAnpArg.vszLibelleLigneDeTempsNew = strOneLineFacturerAnpArg.vszLibelleLigneDeTempsOld;
            strOneLineFacturerAnpArg.bChkFacturerNew = strOneLineFacturerAnpArg.bChkFacturerOld;
            strOneLineFacturerAnpArg.bChkNePasFacturerNew = strOneLineFacturerAnpArg.bChkNePasFacturerOld;
            strOneLineFacturerAnpArg.bChkDejaFactureNew = strOneLineFacturerAnpArg.bChkDejaFactureOld;
            strOneLineFacturerAnpArg.vDateFacturationUlterieureNew = strOneLineFacturerAnpArg.vDateFacturationUlterieureOld;
            strOneLineFacturerAnpArg.vszCommentaireFacturationNew = strOneLineFacturerAnpArg.vszCommentaireFacturationOld;
            strOneLineFacturerAnpArg.vszNomCollaborateurNew = strOneLineFacturerAnpArg.vszNomCollaborateurOld;
            strOneLineFacturerAnpArg.bChkProNonRevalorisableNew = strOneLineFacturerAnpArg.bChkProNonRevalorisableOld;
            strOneLineFacturerAnpArg.vlNoEnregMisNew = strOneLineFacturerAnpArg.vlNoEnregMisOld;
            strOneLineFacturerAnpArg.vszCodeCollaborateurNew = strOneLineFacturerAnpArg.vszCodeCollaborateurOld;
            strOneLineFacturerAnpArg.vszCodeActiviteNew = strOneLineFacturerAnpArg.vszCodeActiviteOld;
            strOneLineFacturerAnpArg.vlNoEnregPrdNew = strOneLineFacturerAnpArg.vlNoEnregPrdOld;
            strOneLineFacturerAnpArg.bForfaitActiviteNew = strOneLineFacturerAnpArg.bForfaitActiviteOld;
            // The Pcdt copies also go back to Old, so a later cancelled choice falls back to the
            // loaded activity and collaborator, not to one accepted before this reset.
            strOneLineFacturerAnpArg.vszLibelleActiviteNonPrevuePcdt = strOneLineFacturerAnpArg.vszLibelleActiviteNonPrevueOld;
            strOneLineFacturerAnpArg.vlNoEnregPrdPcdt = strOneLineFacturerAnpArg.vlNoEnregPrdOld;
            strOneLineFacturerAnpArg.vszNomCollaborateurPcdt = strOneLineFacturerAnpArg.vszNomCollaborateurOld;
            strOneLineFacturerAnpArg.vszCodeCollaborateurPcdt = strOneLineFacturerAnpArg.vszCodeCollaborateurOld;
        }

        /// <summary>
        /// Makes the loaded values the reference for change detection. Pcdt is reset to match as
        /// well.
        /// </summary>
        private void SetNewValuesToOldValuesOnStruOneLineFacturerAnp(ref StruOneLineFacturerAnp strOneLineFacturerAnpArg)
        {
            // The record loader is the only caller of this method in this class.
            strOneLineFacturerAnpArg.vDateOld = strOneLineFacturerAnpArg.vDateNew;
            strOneLineFacturerAnpArg.vszLibelleDossierOld = strOneLineFacturerAnpArg.vszLibelleDossierNew;
            strOneLineFacturerAnpArg.vszCodeGroupeOld = strOneLineFacturerAnpArg.vszCodeGroupeNew;
            strOneLineFacturerAnpArg.vszLibelleMissionOld = strOneLineFacturerAnpArg.vszLibelleMissionNew;
            strOneLineFacturerAnpArg.vszCodeMillesimeOld = strOneLineFacturerAnpArg.vszCodeMillesimeNew;
            strOneLineFacturerAnpArg.vlfNombreHeuresOld = strOneLineFacturerAnpArg.vlfNombreHeuresNew;
            strOneLineFacturerAnpArg.vlfNombreFOACOld = strOneLineFacturerAnpArg.vlfNombreFOACNew;
            strOneLineFacturerAnpArg.vlfMontantPrixUnitaireOld = strOneLineFacturerAnpArg.vlfMontantPrixUnitaireNew;
            strOneLineFacturerAnpArg.vlfMontantPrixVenteOld = strOneLineFacturerAnpArg.vlfMontantPrixVenteNew;
            strOneLineFacturerAnpArg.vszLibelleActiviteNonPrevueOld = strOneLineFacturerAnpArg.vszLibelleActiviteNonPrevueNew;
            strOneLineFacturerAnpArg.vszLibelleLigneDeTempsOld = strOneLineFacturerAnpArg.vszLibelleLigneDeTempsNew;
            strOneLineFacturerAnpArg.bChkFacturerOld = strOneLineFacturerAnpArg.bChkFacturerNew;
            strOneLineFacturerAnpArg.bChkNePasFacturerOld = strOneLineFacturerAnpArg.bChkNePasFacturerNew;
            strOneLineFacturerAnpArg.bChkDejaFactureOld = strOneLineFacturerAnpArg.bChkDejaFactureNew;
            strOneLineFacturerAnpArg.vDateFacturationUlterieureOld = strOneLineFacturerAnpArg.vDateFacturationUlterieureNew;
            strOneLineFacturerAnpArg.vszCommentaireFacturationOld = strOneLineFacturerAnpArg.vszCommentaireFacturationNew;
            strOneLineFacturerAnpArg.vszNomCollaborateurOld = strOneLineFacturerAnpArg.vszNomCollaborateurNew;
            strOneLineFacturerAnpArg.bChkProNonRevalorisableOld = strOneLineFacturerAnpArg.bChkProNonRevalorisableNew;
            strOneLineFacturerAnpArg.vlNoEnregMisOld = strOneLineFacturerAnpArg.vlNoEnregMisNew;
            strOneLineFacturerAnpArg.vszCodeCollaborateurOld = strOneLineFacturerAnpArg.vszCodeCollaborateurNew;
            strOneLineFacturerAnpArg.vszCodeActiviteOld = strOneLineFacturerAnpArg.vszCodeActiviteNew;
            strOneLineFacturerAnpArg.vlNoEnregPrdOld = strOneLineFacturerAnpArg.vlNoEnregPrdNew;
            strOneLineFacturerAnpArg.bForfaitActiviteOld = strOneLineFacturerAnpArg.bForfaitActiviteNew;
            // Pcdt follows the same values, so the first cancelled choice after a load falls back
            // to the loaded activity and collaborator.
            strOneLineFacturerAnpArg.vszLibelleActiviteNonPrevuePcdt = strOneLineFacturerAnpArg.vszLibelleActiviteNonPrevueNew;
            strOneLineFacturerAnpArg.vlNoEnregPrdPcdt = strOneLineFacturerAnpArg.vlNoEnregPrdNew;
            strOneLineFacturerAnpArg.vszNomCollaborateurPcdt = strOneLineFacturerAnpArg.vszNomCollaborateurNew;
            strOneLineFacturerAnpArg.vszCodeCollaborateurPcdt = strOneLineFacturerAnpArg.vszCodeCollaborateurNew;
        }

        /// <summary>
        /// Writes the structure back to the row using the same fixed column indexes as
        /// CreeColonnesTableauGeneriqueForFacturationAnp. Columns 4 and 18 are buttons and are
        /// never written. Dates are written as text and parsed again on read.
        /// </summary>
        private void TransfertStruOneLineFacturerAnpOnOneLineDataGrid(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg, int lRowIndexArg)
        {
            // The row at lRowIndexArg must already exist. Each data cell is overwritten from the
            // structure.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[0].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strGridGenerFormArg.strOneLineFacturerAnp.vDateNew);
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[1].Value = strGridGenerFormArg.strOneLineFacturerAnp.vszLibelleDossierNew;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[2].Value = strGridGenerFormArg.strOneLineFacturerAnp.vszCodeGroupeNew;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[3].Value = strGridGenerFormArg.strOneLineFacturerAnp.vszLibelleMissionNew;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[5].Value = strGridGenerFormArg.strOneLineFacturerAnp.vszCodeMillesimeNew;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[6].Value = strGridGenerFormArg.strOneLineFacturerAnp.vlfNombreHeuresNew;
            // Column 7 passes through vlfRenvoieDoubleNullWithDouble, unlike the other numeric New
            // cells, which receive the structure's value directly.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[7].Value = ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strGridGenerFormArg.strOneLineFacturerAnp.vlfNombreFOACNew);
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[8].Value = strGridGenerFormArg.strOneLineFacturerAnp.vlfMontantPrixUnitaireNew;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[9].Value = strGridGenerFormArg.strOneLineFacturerAnp.vlfMontantPrixVenteNew;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[10].Value = strGridGenerFormArg.strOneLineFacturerAnp.vszLibelleActiviteNonPrevueNew;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[11].Value = strGridGenerFormArg.strOneLineFacturerAnp.vszLibelleLigneDeTempsNew;
            // The check box cells receive plain bools.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[12].Value = strGridGenerFormArg.strOneLineFacturerAnp.bChkFacturerNew;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[13].Value = strGridGenerFormArg.strOneLineFacturerAnp.bChkNePasFacturerNew;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[14].Value = strGridGenerFormArg.strOneLineFacturerAnp.bChkDejaFactureNew;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[16].Value = strGridGenerFormArg.strOneLineFacturerAnp.bChkProNonRevalorisableNew;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[15].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strGridGenerFormArg.strOneLineFacturerAnp.vDateFacturationUlterieureNew);
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[17].Value = strGridGenerFormArg.strOneLineFacturerAnp.vszCommentaireFacturationNew;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[19].Value = strGridGenerFormArg.strOneLineFacturerAnp.vszNomCollaborateurNew;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[20].Value = strGridGenerFormArg.strOneLineFacturerAnp.vszColNomRspDossier;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[21].Value = strGridGenerFormArg.strOneLineFacturerAnp.vszColNomRspMission;
            // Keys and the category are rewritten too, so the row stays consistent with the
            // structure after any restore.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[22].Value = strGridGenerFormArg.strOneLineFacturerAnp.vlNoEnregPro;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[23].Value = strGridGenerFormArg.strOneLineFacturerAnp.vlProNoEnregProTP;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[24].Value = strGridGenerFormArg.strOneLineFacturerAnp.vlNoEnregMisNew;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[25].Value = strGridGenerFormArg.strOneLineFacturerAnp.vlNoEnregDosEntite;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[26].Value = strGridGenerFormArg.strOneLineFacturerAnp.vszCodeCategorie;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[27].Value = strGridGenerFormArg.strOneLineFacturerAnp.vszCodeCollaborateurNew;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[28].Value = strGridGenerFormArg.strOneLineFacturerAnp.vszCodeActiviteNew;
            // The Old values follow, in the order of the Old block of columns.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[29].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strGridGenerFormArg.strOneLineFacturerAnp.vDateOld);
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[30].Value = strGridGenerFormArg.strOneLineFacturerAnp.vszLibelleDossierOld;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[31].Value = strGridGenerFormArg.strOneLineFacturerAnp.vszCodeGroupeOld;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[32].Value = strGridGenerFormArg.strOneLineFacturerAnp.vszLibelleMissionOld;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[33].Value = strGridGenerFormArg.strOneLineFacturerAnp.vszCodeMillesimeOld;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[34].Value = strGridGenerFormArg.strOneLineFacturerAnp.vlfNombreHeuresOld;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[35].Value = strGridGenerFormArg.strOneLineFacturerAnp.vlfNombreFOACOld;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[36].Value = strGridGenerFormArg.strOneLineFacturerAnp.vlfMontantPrixUnitaireOld;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[37].Value = strGridGenerFormArg.strOneLineFacturerAnp.vlfMontantPrixVenteOld;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[38].Value = strGridGenerFormArg.strOneLineFacturerAnp.vszLibelleActiviteNonPrevueOld;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[39].Value = strGridGenerFormArg.strOneLineFacturerAnp.vszLibelleLigneDeTempsOld;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[40].Value = strGridGenerFormArg.strOneLineFacturerAnp.bChkFacturerOld;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[41].Value = strGridGenerFormArg.strOneLineFacturerAnp.bChkNePasFacturerOld;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[42].Value = strGridGenerFormArg.strOneLineFacturerAnp.bChkDejaFactureOld;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[44].Value = strGridGenerFormArg.strOneLineFacturerAnp.bChkProNonRevalorisableOld;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[43].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strGridGenerFormArg.strOneLineFacturerAnp.vDateFacturationUlterieureOld);
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[45].Value = strGridGenerFormArg.strOneLineFacturerAnp.vszCommentaireFacturationOld;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[46].Value = strGridGenerFormArg.strOneLineFacturerAnp.vszNomCollaborateurOld;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[47].Value = strGridGenerFormArg.strOneLineFacturerAnp.vlNoEnregMisOld;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[48].Value = strGridGenerFormArg.strOneLineFacturerAnp.vszCodeCollaborateurOld;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[49].Value = strGridGenerFormArg.strOneLineFacturerAnp.vszCodeActiviteOld;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[50].Value = strGridGenerFormArg.strOneLineFacturerAnp.vlNoEnregPrdOld;
            // The New product key sits among the Old columns, in column 51.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[51].Value = strGridGenerFormArg.strOneLineFacturerAnp.vlNoEnregPrdNew;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[52].Value = strGridGenerFormArg.strOneLineFacturerAnp.bForfaitActiviteOld;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[53].Value = strGridGenerFormArg.strOneLineFacturerAnp.bForfaitActiviteNew;
            // The Pcdt values come last. The collaborator code goes to 56 and the name to 57.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[54].Value = strGridGenerFormArg.strOneLineFacturerAnp.vszLibelleActiviteNonPrevuePcdt;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[55].Value = strGridGenerFormArg.strOneLineFacturerAnp.vlNoEnregPrdPcdt;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[57].Value = strGridGenerFormArg.strOneLineFacturerAnp.vszNomCollaborateurPcdt;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[56].Value = strGridGenerFormArg.strOneLineFacturerAnp.vszCodeCollaborateurPcdt;
        }

        /// <summary>
        /// Reads a row into the structure using the column map. Every pair of writer and reader
        /// must use the same index for the same field, or an edit lands in the wrong field.
        /// </summary>
        private void TransfertOneLineOnStruOneLineFacturerAnpDataGrid(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg, int lRowIndexArg)
        {
            // Dates are parsed back from the cell value by vRenvoieDateWithStringWithObject.
            strGridGenerFormArg.strOneLineFacturerAnp.vDateNew = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[0].Value);
            // Strings are read through vszRenvoieVariantChaineWithObject with the flag true.
            strGridGenerFormArg.strOneLineFacturerAnp.vszLibelleDossierNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[1].Value, true);
            strGridGenerFormArg.strOneLineFacturerAnp.vszCodeGroupeNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[2].Value, true);
            strGridGenerFormArg.strOneLineFacturerAnp.vszLibelleMissionNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[3].Value, true);
            strGridGenerFormArg.strOneLineFacturerAnp.vszCodeMillesimeNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[5].Value, true);
            // Numbers go through two conversions: the cell object to text by
            // vszFormateNombreWithSeparateurDecimalWithObject, then the text to double? by
            // vlfRenvoieDoubleWithString.
            strGridGenerFormArg.strOneLineFacturerAnp.vlfNombreHeuresNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[6].Value), true, true);
            strGridGenerFormArg.strOneLineFacturerAnp.vlfNombreFOACNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[7].Value), true, true);
            strGridGenerFormArg.strOneLineFacturerAnp.vlfMontantPrixUnitaireNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[8].Value), true, true);
            strGridGenerFormArg.strOneLineFacturerAnp.vlfMontantPrixVenteNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[9].Value), true, true);
            strGridGenerFormArg.strOneLineFacturerAnp.vszLibelleActiviteNonPrevueNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[10].Value, true);
            strGridGenerFormArg.strOneLineFacturerAnp.vszLibelleLigneDeTempsNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[11].Value, true);
            // The check box values are read through bReadOnDataGridViewCell.
            strGridGenerFormArg.strOneLineFacturerAnp.bChkFacturerNew = ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[12].Value);
            strGridGenerFormArg.strOneLineFacturerAnp.bChkNePasFacturerNew = ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[13].Value);
            strGridGenerFormArg.strOneLineFacturerAnp.bChkDejaFactureNew = ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[14].Value);
            strGridGenerFormArg.strOneLineFacturerAnp.bChkProNonRevalorisableNew = ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[16].Value);
            strGridGenerFormArg.strOneLineFacturerAnp.vDateFacturationUlterieureNew = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[15].Value);
            strGridGenerFormArg.strOneLineFacturerAnp.vszCommentaireFacturationNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[17].Value, true);
            strGridGenerFormArg.strOneLineFacturerAnp.vszNomCollaborateurNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[19].Value, true);
            strGridGenerFormArg.strOneLineFacturerAnp.vszColNomRspDossier = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[20].Value, true);
            strGridGenerFormArg.strOneLineFacturerAnp.vszColNomRspMission = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[21].Value, true);
            // Keys go through the same text step and are then parsed to int? by
            // vlRenvoieVariantIntegerWithString.
            strGridGenerFormArg.strOneLineFacturerAnp.vlNoEnregPro = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[22].Value), true);
            strGridGenerFormArg.strOneLineFacturerAnp.vlProNoEnregProTP = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[23].Value), true);
            strGridGenerFormArg.strOneLineFacturerAnp.vlNoEnregMisNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[24].Value), true);
            strGridGenerFormArg.strOneLineFacturerAnp.vlNoEnregDosEntite = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[25].Value), true);
            strGridGenerFormArg.strOneLineFacturerAnp.vszCodeCategorie = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[26].Value, true);
            strGridGenerFormArg.strOneLineFacturerAnp.vszCodeCollaborateurNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[27].Value, true);
            strGridGenerFormArg.strOneLineFacturerAnp.vszCodeActiviteNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[28].Value, true);
            // The Old and Pcdt values are read from the hidden columns the writer filled. A cell
            // edit never reaches them, so they keep the reference values between edits.
            strGridGenerFormArg.strOneLineFacturerAnp.vDateOld = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[29].Value);
            strGridGenerFormArg.strOneLineFacturerAnp.vszLibelleDossierOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[30].Value, true);
            strGridGenerFormArg.strOneLineFacturerAnp.vszCodeGroupeOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[31].Value, true);
            strGridGenerFormArg.strOneLineFacturerAnp.vszLibelleMissionOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[32].Value, true);
            strGridGenerFormArg.strOneLineFacturerAnp.vszCodeMillesimeOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[33].Value, true);
            strGridGenerFormArg.strOneLineFacturerAnp.vlfNombreHeuresOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[34].Value), true, true);
            strGridGenerFormArg.strOneLineFacturerAnp.vlfNombreFOACOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[35].Value), true, true);
            strGridGenerFormArg.strOneLineFacturerAnp.vlfMontantPrixUnitaireOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[36].Value), true, true);
            strGridGenerFormArg.strOneLineFacturerAnp.vlfMontantPrixVenteOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[37].Value), true, true);
            strGridGenerFormArg.strOneLineFacturerAnp.vszLibelleActiviteNonPrevueOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[38].Value, true);
            strGridGenerFormArg.strOneLineFacturerAnp.vszLibelleLigneDeTempsOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[39].Value, true);
            strGridGenerFormArg.strOneLineFacturerAnp.bChkFacturerOld = ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[40].Value);
            strGridGenerFormArg.strOneLineFacturerAnp.bChkNePasFacturerOld = ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[41].Value);
            strGridGenerFormArg.strOneLineFacturerAnp.bChkDejaFactureOld = ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[42].Value);
            strGridGenerFormArg.strOneLineFacturerAnp.bChkProNonRevalorisableOld = ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[44].Value);
            strGridGenerFormArg.strOneLineFacturerAnp.vDateFacturationUlterieureOld = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[43].Value);
            strGridGenerFormArg.strOneLineFacturerAnp.vszCommentaireFacturationOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[45].Value, true);
            strGridGenerFormArg.strOneLineFacturerAnp.vszNomCollaborateurOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[46].Value, true);
            strGridGenerFormArg.strOneLineFacturerAnp.vlNoEnregMisOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[47].Value), true);
            strGridGenerFormArg.strOneLineFacturerAnp.vszCodeCollaborateurOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[48].Value, true);
            strGridGenerFormArg.strOneLineFacturerAnp.vszCodeActiviteOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[49].Value, true);
            strGridGenerFormArg.strOneLineFacturerAnp.vlNoEnregPrdOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[50].Value), true);
            strGridGenerFormArg.strOneLineFacturerAnp.vlNoEnregPrdNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[51].Value), true);
            strGridGenerFormArg.strOneLineFacturerAnp.bForfaitActiviteOld = ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[52].Value);
            strGridGenerFormArg.strOneLineFacturerAnp.bForfaitActiviteNew = ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[53].Value);
            strGridGenerFormArg.strOneLineFacturerAnp.vszLibelleActiviteNonPrevuePcdt = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[54].Value, true);
            strGridGenerFormArg.strOneLineFacturerAnp.vlNoEnregPrdPcdt = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[55].Value), true);
            strGridGenerFormArg.strOneLineFacturerAnp.vszNomCollaborateurPcdt = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[57].Value, true);
            strGridGenerFormArg.strOneLineFacturerAnp.vszCodeCollaborateurPcdt = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[56].Value, true);
        }

        /// <summary>
        /// Maps the current recordset row to the structure and then copies New into Old, so a
        /// freshly loaded row reads as unmodified. The unit price is not stored; it is derived as
        /// total / quantity, e.g. 450.00 / 3 = 150.00, or null when the quantity is zero or null.
        /// </summary>
        private void TransfertOneEnregRcdOnStruOneLineFacturerAnp(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            // The category code decides the switch below and is stored in hidden column 26.
            var varRefString = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strFacturerAnp.rcdRef, "cafCodeCategorie");

            // Holds colCodeCollabo. It becomes the New collaborator code and the second part of
            // the displayed collaborator text.
            var varColNomCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strFacturerAnp.rcdRef, "colCodeCollabo");
            // The displayed collaborator text is built by szRenvChaineWith2Chaines from the name
            // and that code, each null turned into an empty string first.
            var varNomCollaborateur = ClassesDAO.Library.szRenvChaineWith2Chaines(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strFacturerAnp.rcdRef, "colNomCollabo")),
                                                                                        ClassesDAO.CopyLibrary.szNullVide(varColNomCollabo));

            // Folder label from three fields: folder name, company name and folder code.
            string szLibelleDossier = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strFacturerAnp.rcdRef, "dosNomDossier")),
                                                                    ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strFacturerAnp.rcdRef, "dosRaisonSociale")),
                                                                    ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strFacturerAnp.rcdRef, "dosCodeDossier")));
            
            // Activity label from the product label and the product code.
            var varLibelleProduit = ClassesDAO.Library.szRenvChaineWith2Chaines(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strFacturerAnp.rcdRef, "prdLibelleProduit")),
                                                                                    ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strFacturerAnp.rcdRef, "prdCodeProduit")));
            
            // Mission label from the mission label and the mission code.
            var varLibelleMission = ClassesDAO.Library.szRenvChaineWith2Chaines(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strFacturerAnp.rcdRef, "micLibelleMission")),
                                                                                    ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strFacturerAnp.rcdRef, "micCodeMission")));
            
            // Sale total and quantity stay nullable. The total is shown as it is.
            double? varPrixVenteTotal = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strGridGenerFormArg.strFacturerAnp.rcdRef, "proPrixVenteTotal");

            double? varNombre = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strGridGenerFormArg.strFacturerAnp.rcdRef, "proNombre");

            double? varPrixunitaire;
            // For example, a total of 200.00 over a quantity of 2.5 gives 80.00, while a null or
            // zero quantity gives a null unit price, which avoids a division by zero.
            if (ClassesDAO.CopyLibrary.lfNullZero(varNombre) != 0)
            {
                varPrixunitaire = ClassesDAO.CopyLibrary.lfNullZero(varPrixVenteTotal) / ClassesDAO.CopyLibrary.lfNullZero(varNombre);
            }
            else
            {
                varPrixunitaire = null;
            }
            //---
            strGridGenerFormArg.strOneLineFacturerAnp.vDateNew = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strGridGenerFormArg.strFacturerAnp.rcdRef, "proDate");
            strGridGenerFormArg.strOneLineFacturerAnp.vszLibelleDossierNew = szLibelleDossier;
            strGridGenerFormArg.strOneLineFacturerAnp.vszCodeGroupeNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strFacturerAnp.rcdRef, "grpCodeGroupe");
            strGridGenerFormArg.strOneLineFacturerAnp.vszLibelleMissionNew = varLibelleMission;
            //----PriberelButtonModifMissionNew.
            strGridGenerFormArg.strOneLineFacturerAnp.vszCodeMillesimeNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strFacturerAnp.rcdRef, "misCodeMillesime");
            // TP rows take the hours from proNombre and the FOAC count from the forfait quantity.
            // FOAC rows take the count from proNombre and have no hours. Any other category leaves
            // hours, FOAC count and time label untouched.
            switch (varRefString)
            {
                case "TP":
                    strGridGenerFormArg.strOneLineFacturerAnp.vlfNombreHeuresNew = varNombre;
                    strGridGenerFormArg.strOneLineFacturerAnp.vlfNombreFOACNew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strGridGenerFormArg.strFacturerAnp.rcdRef, "proQuantiteForfaitActivite");
                    strGridGenerFormArg.strOneLineFacturerAnp.vszLibelleLigneDeTempsNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strFacturerAnp.rcdRef, "proLibelle");
                    break;
                case "FOAC":
                    strGridGenerFormArg.strOneLineFacturerAnp.vlfNombreFOACNew = varNombre;
                    strGridGenerFormArg.strOneLineFacturerAnp.vszLibelleLigneDeTempsNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strFacturerAnp.rcdRef, "proLibelleLigneTP");
                    strGridGenerFormArg.strOneLineFacturerAnp.vlfNombreHeuresNew = null;
                    break;
            }
            strGridGenerFormArg.strOneLineFacturerAnp.vlfMontantPrixUnitaireNew = varPrixunitaire;
            strGridGenerFormArg.strOneLineFacturerAnp.vlfMontantPrixVenteNew = varPrixVenteTotal;
            strGridGenerFormArg.strOneLineFacturerAnp.vszLibelleActiviteNonPrevueNew = varLibelleProduit;
            // The three billing flags are stored as integers and turned into bools here.
            strGridGenerFormArg.strOneLineFacturerAnp.bChkFacturerNew = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGridGenerFormArg.strFacturerAnp.rcdRef, "proLigneAFacturerAnp"));
            strGridGenerFormArg.strOneLineFacturerAnp.bChkNePasFacturerNew = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGridGenerFormArg.strFacturerAnp.rcdRef, "proLigneNonFacturable"));
            strGridGenerFormArg.strOneLineFacturerAnp.bChkDejaFactureNew = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGridGenerFormArg.strFacturerAnp.rcdRef, "proLigneFacturee"));
            strGridGenerFormArg.strOneLineFacturerAnp.vszNomCollaborateurNew = varNomCollaborateur;
            strGridGenerFormArg.strOneLineFacturerAnp.vszColNomRspDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strFacturerAnp.rcdRef, "colNomRspDossier");
            strGridGenerFormArg.strOneLineFacturerAnp.vszColNomRspMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strFacturerAnp.rcdRef, "colNomRspMission");
            strGridGenerFormArg.strOneLineFacturerAnp.vDateFacturationUlterieureNew = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strGridGenerFormArg.strFacturerAnp.rcdRef, "proDateFacturationUlterieure");
            strGridGenerFormArg.strOneLineFacturerAnp.vszCommentaireFacturationNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strFacturerAnp.rcdRef, "coaLibelleCommentaire");
            // Production and time-line keys go to hidden columns 22 and 23.
            strGridGenerFormArg.strOneLineFacturerAnp.vlNoEnregPro = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGridGenerFormArg.strFacturerAnp.rcdRef, "proNoEnreg");
            strGridGenerFormArg.strOneLineFacturerAnp.vlProNoEnregProTP = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGridGenerFormArg.strFacturerAnp.rcdRef, "proNoEnregProTP");
            strGridGenerFormArg.strOneLineFacturerAnp.bChkProNonRevalorisableNew = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGridGenerFormArg.strFacturerAnp.rcdRef, "proNonRevalorisable"));
            strGridGenerFormArg.strOneLineFacturerAnp.vlNoEnregMisNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGridGenerFormArg.strFacturerAnp.rcdRef, "misNoEnreg");
            // The entity key comes from the group's grpNoEnregDos.
            strGridGenerFormArg.strOneLineFacturerAnp.vlNoEnregDosEntite = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGridGenerFormArg.strFacturerAnp.rcdRef, "grpNoEnregDos");
            strGridGenerFormArg.strOneLineFacturerAnp.vszCodeCategorie = varRefString;
            strGridGenerFormArg.strOneLineFacturerAnp.vszCodeCollaborateurNew = varColNomCollabo;
            strGridGenerFormArg.strOneLineFacturerAnp.vszCodeActiviteNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strFacturerAnp.rcdRef, "prdCodeProduit");
            strGridGenerFormArg.strOneLineFacturerAnp.vlNoEnregPrdNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGridGenerFormArg.strFacturerAnp.rcdRef, "prdNoEnreg");
            strGridGenerFormArg.strOneLineFacturerAnp.bForfaitActiviteNew = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGridGenerFormArg.strFacturerAnp.rcdRef, "proForfaitActivite"));
            // Pcdt starts equal to the loaded activity and collaborator.
            strGridGenerFormArg.strOneLineFacturerAnp.vszLibelleActiviteNonPrevuePcdt = strGridGenerFormArg.strOneLineFacturerAnp.vszLibelleActiviteNonPrevueNew;
            strGridGenerFormArg.strOneLineFacturerAnp.vlNoEnregPrdPcdt = strGridGenerFormArg.strOneLineFacturerAnp.vlNoEnregPrdNew;
            strGridGenerFormArg.strOneLineFacturerAnp.vszCodeCollaborateurPcdt = strGridGenerFormArg.strOneLineFacturerAnp.vszCodeCollaborateurNew;
            strGridGenerFormArg.strOneLineFacturerAnp.vszNomCollaborateurPcdt = strGridGenerFormArg.strOneLineFacturerAnp.vszNomCollaborateurNew;
            SetNewValuesToOldValuesOnStruOneLineFacturerAnp(ref strGridGenerFormArg.strOneLineFacturerAnp);
        }

        /// <summary>
        /// Rebuilds the columns and fills one grid row per record. On FOAC rows the hours, FOAC
        /// count and time label are locked and lose their edit colour.
        /// </summary>
        public void ChargerTableauFacturationAnpForForm01(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            bool bFinEnregTrouve;

            // Rebuilding the columns also empties the grid, so row indexes start at 0 below.
            CreeColonnesTableauGeneriqueForFacturationAnp(ref strGridGenerFormArg);
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            //---
            string szQry = ClassesDAO.FacturationAnp02.szRenvQryForTableauGeneriqueFacturationAnp(
                                                                    ref strGridGenerFormArg,
                                                                    true, false, true, false);
            // Results go into the shared rcdRef, which the loader reads field by field.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strGridGenerFormArg.strFacturerAnp.rcdRef, szQry, strGridGenerFormArg.strArg);
            // With no records, the grid keeps only its columns.
            if (strGridGenerFormArg.strFacturerAnp.rcdRef.RecordCount > 0)
            {
                strGridGenerFormArg.strFacturerAnp.rcdRef.MoveFirst();
                //On peut appeler des zones dans dataGrid.CellValidating, dataGrid.CellValidated, dataGrid.RowAdded, etc.
                //MAIS PAS dataGrid.RowValidating.
                bFinEnregTrouve = false;
                // lIndiceLigne is the grid index of the row being filled. It equals the number of
                // records read so far.
                strGridGenerFormArg.lIndiceLigne = 0;
                while (!bFinEnregTrouve)
                {
                    if (!strGridGenerFormArg.strFacturerAnp.rcdRef.EOF)
                    {
                        // Rows.Add() appends one empty row at index lIndiceLigne, since the grid
                        // started empty.
                        strGridGenerFormArg.grdDataGrid.Rows.Add();
                        //---
                        TransfertOneEnregRcdOnStruOneLineFacturerAnp(ref strGridGenerFormArg);
                        // Writes the loaded values, including Old and Pcdt, into that row.
                        TransfertStruOneLineFacturerAnpOnOneLineDataGrid(ref strGridGenerFormArg, strGridGenerFormArg.lIndiceLigne);
                        switch (strGridGenerFormArg.strOneLineFacturerAnp.vszCodeCategorie)
                        {
                            case "FOAC":
                                // On FOAC rows the hours, 'Nb FOAC' and time label cells are made
                                // read-only per cell and take the grid's default background,
                                // overriding their editable columns.
                                strGridGenerFormArg.grdDataGrid.Rows[strGridGenerFormArg.lIndiceLigne].Cells[6].ReadOnly = true;
                                strGridGenerFormArg.grdDataGrid.Rows[strGridGenerFormArg.lIndiceLigne].Cells[6].Style.BackColor = strGridGenerFormArg.grdDataGrid.DefaultCellStyle.BackColor;
                                strGridGenerFormArg.grdDataGrid.Rows[strGridGenerFormArg.lIndiceLigne].Cells[7].ReadOnly = true;
                                strGridGenerFormArg.grdDataGrid.Rows[strGridGenerFormArg.lIndiceLigne].Cells[7].Style.BackColor = strGridGenerFormArg.grdDataGrid.DefaultCellStyle.BackColor;
                                strGridGenerFormArg.grdDataGrid.Rows[strGridGenerFormArg.lIndiceLigne].Cells[11].ReadOnly = true;
                                strGridGenerFormArg.grdDataGrid.Rows[strGridGenerFormArg.lIndiceLigne].Cells[11].Style.BackColor = strGridGenerFormArg.grdDataGrid.DefaultCellStyle.BackColor;
                                // Records that FOAC rows are present. This method only ever sets
                                // the flag.
                                strGridGenerFormArg.strFacturerAnp.bExistsDatasFOACInGrid = true;
                                break;
                            // TP rows keep the column defaults.
                            case "TP":
                                break;
                        }
                        strGridGenerFormArg.strFacturerAnp.rcdRef.MoveNext();
                        strGridGenerFormArg.lIndiceLigne = strGridGenerFormArg.lIndiceLigne + 1;
                    }
                    else
                    {
                        bFinEnregTrouve = true;
                    }
                }
            }
            // The recordset is closed even when it returned no rows.
            strGridGenerFormArg.strFacturerAnp.rcdRef.Close();
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Finds the grid row whose production key matches the current record. When several rows
        /// match, the last one wins. A return of -1 means no match.
        /// </summary>
        private void RechNoLineWithNoEnregProOnGrid(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            int lWhileCounter;

            // -1 is kept when no row matches.
            strGridGenerFormArg.strFacturerAnp.lNoLineRechOnGrid = -1;
            for (lWhileCounter = 0; lWhileCounter <= strGridGenerFormArg.grdDataGrid.Rows.Count - 1; lWhileCounter++)
            {
                // vlNoEnregLigne carries the loop index and is read back through lNullZero.
                strGridGenerFormArg.vlNoEnregLigne = lWhileCounter;
                // Reads each row into the working structure in turn, so after the scan the
                // structure holds the last row, not the match.
                TransfertOneLineOnStruOneLineFacturerAnpDataGrid(ref strGridGenerFormArg, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne));
                // Key of the current record in rcdRef, which the caller has positioned.
                var varVariant02 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGridGenerFormArg.strFacturerAnp.rcdRef, "proNoEnreg");
                // Both sides are int?, so a row with a null key matches a record with a null key.
                // The scan does not stop at the first match.
                if (strGridGenerFormArg.strOneLineFacturerAnp.vlNoEnregPro == varVariant02)
                {
                    strGridGenerFormArg.strFacturerAnp.lNoLineRechOnGrid = ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne);
                }
            }
        }

        /// <summary>
        /// Scans lNoEnregProTab from index 0 to lNbreEnreg exclusive, looking for the current row's
        /// production key.
        /// </summary>
        private Boolean bRechLineForDeleteLinesNoRefreshedOnGrid(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            Boolean bRechLineForDeleteLinesNoRefreshedOnGridRet = false;
            int lWhileCounter;

            // With no refreshed records the method returns false.
            if (strGridGenerFormArg.strFacturerAnp.lNbreEnreg > 0)
            {
                bRechLineForDeleteLinesNoRefreshedOnGridRet = false;
                Boolean bFin = false;
                lWhileCounter = 0;
                while (!bFin)
                {
                    if (lWhileCounter < strGridGenerFormArg.strFacturerAnp.lNbreEnreg)
                    {
                        // The list holds plain ints, with nulls saved as 0 by lNullZero, so a row
                        // whose key is null never matches. For example, keys 12, 15, 20 with a row
                        // key of 15 stop the loop at index 1 with true.
                        if (strGridGenerFormArg.strOneLineFacturerAnp.vlNoEnregPro == strGridGenerFormArg.strFacturerAnp.lNoEnregProTab[lWhileCounter])
                        {
                            bRechLineForDeleteLinesNoRefreshedOnGridRet = true;
                            bFin = true;
                        }
                    }
                    else
                    {
                        bFin = true;
                    }
                    lWhileCounter++;
                }
            }
            return bRechLineForDeleteLinesNoRefreshedOnGridRet;
        }

        /// <summary>
        /// Removes grid rows whose production key no longer appears in the refreshed query. The
        /// index advances only when a row is kept, because RemoveAt shifts the next row into the
        /// current index.
        /// </summary>
        private void DeleteLinesNoRefreshedOnGrid(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            int lRowIndex;

            // An empty grid is left alone.
            if (strGridGenerFormArg.grdDataGrid.Rows.Count > 0)
            {
                Boolean bFin = false;
                lRowIndex = 0;
                while (!bFin)
                {
                    // Each row is read into the working structure to get its production key.
                    TransfertOneLineOnStruOneLineFacturerAnpDataGrid(ref strGridGenerFormArg, lRowIndex);
                    Boolean bRechLineForDeleteLinesNoRefreshedOnGridRet = bRechLineForDeleteLinesNoRefreshedOnGrid(ref strGridGenerFormArg);
                    if (!bRechLineForDeleteLinesNoRefreshedOnGridRet)
                    {
                        // For example, with rows keyed 5, 7 and 9 and key 7 gone: index 0 is kept,
                        // index 1 is removed, 9 moves to index 1 and is kept, then the index
                        // reaches the count and the loop ends.
                        strGridGenerFormArg.grdDataGrid.Rows.RemoveAt(lRowIndex);
                    }
                    else
                    {
                        lRowIndex++;
                    }
                    // Checked after each step, so removing the last row also ends the loop.
                    if (lRowIndex >= strGridGenerFormArg.grdDataGrid.Rows.Count)
                    {
                        bFin = true;
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes rows already in the grid from a new query without rebuilding them, then
        /// removes rows that disappeared. New records are not added. When no existing row matches,
        /// the grid is cleared entirely.
        /// </summary>
        public void ChargerTableauFacturationAnpForForm02(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            int lIndiceLigne;
            Boolean bFin;

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            //---
            string szQry = ClassesDAO.FacturationAnp02.szRenvQryForTableauGeneriqueFacturationAnp(
                                                                    ref strGridGenerFormArg,
                                                                    true, false, true, false);
            // Same query flags as the initial load, so the same set of lines is compared.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strGridGenerFormArg.strFacturerAnp.rcdRef, szQry, strGridGenerFormArg.strArg);
            // The record count bounds the key scan in bRechLineForDeleteLinesNoRefreshedOnGrid.
            strGridGenerFormArg.strFacturerAnp.lNbreEnreg = strGridGenerFormArg.strFacturerAnp.rcdRef.RecordCount;
            strGridGenerFormArg.strFacturerAnp.lNoEnregProTab.Clear();
            //---
            if (strGridGenerFormArg.strFacturerAnp.lNbreEnreg > 0)
            {
                strGridGenerFormArg.strFacturerAnp.rcdRef.MoveFirst();
                //---
                bFin = false;
                Boolean bLigneTrouvee = false;
                lIndiceLigne = 0;
                while (!bFin)
                {
                    if (!strGridGenerFormArg.strFacturerAnp.rcdRef.EOF)
                    {
                        // Keys are appended to lNoEnregProTab, which is cleared before each
                        // refresh.
                        strGridGenerFormArg.strFacturerAnp.lNoEnregProTab.Add(ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGridGenerFormArg.strFacturerAnp.rcdRef, "proNoEnreg")));
                        // Looks for a grid row holding this record's production key.
                        RechNoLineWithNoEnregProOnGrid(ref strGridGenerFormArg);
                        // The scan left the last grid row in the working structure. Resetting it
                        // keeps those values out of the record about to be loaded, including
                        // fields the loader leaves untouched for other categories.
                        strGridGenerFormArg.strOneLineFacturerAnp.Initialize();
                        if (strGridGenerFormArg.strFacturerAnp.lNoLineRechOnGrid >= 0)
                        {
                            bLigneTrouvee = true;
                            strGridGenerFormArg.lIndiceLigne = strGridGenerFormArg.strFacturerAnp.lNoLineRechOnGrid;
                            // The row takes the database values, and Old is reset to them, so any
                            // unsaved edit on that row is replaced.
                            TransfertOneEnregRcdOnStruOneLineFacturerAnp(ref strGridGenerFormArg);
                            TransfertStruOneLineFacturerAnpOnOneLineDataGrid(ref strGridGenerFormArg, strGridGenerFormArg.lIndiceLigne);
                        }
                        lIndiceLigne++;
                        strGridGenerFormArg.strFacturerAnp.rcdRef.MoveNext();
                    }
                    else
                    {
                        bFin = true;
                    }
                }
                if (bLigneTrouvee)
                {
                    // Rows whose key is not in lNoEnregProTab are removed.
                    DeleteLinesNoRefreshedOnGrid(ref strGridGenerFormArg);
                }
                else
                {
                    // No row matched any record, so every row is dropped.
                    strGridGenerFormArg.grdDataGrid.Rows.Clear();
                }
            }
            else
            {
                // The query returned nothing, so the grid is emptied.
                strGridGenerFormArg.grdDataGrid.Rows.Clear();
            }
            strGridGenerFormArg.strFacturerAnp.rcdRef.Close();
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Runs the production valuation procedure up to the billing preparation date. Without a
        /// stored validation date, the start is the first of the same month, 3 years back when a
        /// mission or folder filter is set and 1 year back otherwise. Example: preparation in June
        /// 2024 with a folder filter starts on 1 June 2021.
        /// </summary>
        private void ValorisationProcStockeesSql(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            TableDossierSuppl varTableDopArg = new();
            TableDossiers varTableDosArg = new();
            BillingDAO.LibrariesBdd.ClsValorisationProduction01 clsValorisationProduction01 = new(ArgumentsDAO, ClassesDAO);
            string szQry;
            DateTime? vDateDebut;
            int lNbDec;

            // The status line shows progress text while the procedure runs. CacherFenFrmMain01
            // hides it at the end.
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Valorisation en cours");
            //---
            if (ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vlNoEnregMission) != 0 ||
                ClassesDAO.CopyLibrary.szNullVide(strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vszCodeDossier) != "")
            {
                // With a mission or folder filter, the look-back is three years.
                lNbDec = 3;
            }
            else
            {
                // Without those filters, the look-back is one year.
                lNbDec = 1;
            }
            //---
            varTableDosArg.vszDosCodeDossier = strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vszCodeEntite;
            // The entity's extra record supplies the stored validation date. It is looked up using
            // the entity code as the folder code.
            ClassesDAO.RechEnregTables.bRechEnregTableDossierSupplWithCode(strGridGenerFormArg.strArg, varTableDopArg, varTableDosArg);
            if (ClassesDAO.CopyLibrary.bTesteIsNull(varTableDopArg.vDopDateValidationValorisation))
            {
                // DateSerial(year minus lNbDec, month, 1). For example, without a filter and with
                // a preparation date in month M of year Y, the start is day 1 of month M in year Y
                // minus 1.
                vDateDebut = Microsoft.VisualBasic.DateAndTime.DateSerial(
                                                    ClassesDAO.CopyLibrary.lAnneeDate(strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vDatePrepaFacture) - lNbDec,
                                                    ClassesDAO.CopyLibrary.lMoisDate(strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vDatePrepaFacture), 1);
            }
            else
            {
                // A stored validation date replaces the computed start.
                vDateDebut = varTableDopArg.vDopDateValidationValorisation;
            }
            // Filter values pass straight to the procedure. Category and production key are left
            // null.
            clsValorisationProduction01.gszCodeEntiteArg = strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vszCodeEntite;
            clsValorisationProduction01.gszCodeGrpeFacturation = strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vszCodeGroupeFacturation;
            clsValorisationProduction01.gszCodeDossier = strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vszCodeDossier;
            clsValorisationProduction01.gszCodeCategorie = null;
            clsValorisationProduction01.gvlNoEnregMis = strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vlNoEnregMission;
            clsValorisationProduction01.gvlNoEnregPro = null;
            // The valuation range runs from the start date to the preparation date.
            clsValorisationProduction01.gvDateDebut = vDateDebut;
            clsValorisationProduction01.gvDateFin = strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vDatePrepaFacture;
            szQry = clsValorisationProduction01.szExecProcGILancerValorisationProduction();

            // Runs on the connection the caller opened. This method neither opens nor closes it.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strGridGenerFormArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            //---
            ArgumentsDAO.CacherFenFrmMain01();
        }

        /// <summary>
        /// Analytic sections are required only when the fiscal year covering the preparation date
        /// has analytic accounting enabled and the no-control option turned off. If no fiscal year
        /// is found, they are not required.
        /// </summary>
        private Boolean bSectionAnalytiqueObligatoire(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            Boolean bSectionAnalytiqueObligatoireRet = false;
            TableExercices varTableExeArg = new();
            TableDossiers varTableDosArg = new();

            // The entity code is used as the folder code for the fiscal-year lookup.
            varTableDosArg.vszDosCodeDossier = strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vszCodeEntite;
            //--- RAR pour l'instant.
            if (ClassesDAO.RechEnregTables.bRechEnregTableExercicesWithOneDate(strGridGenerFormArg.strArg,
                                                                                ref varTableExeArg,
                                                                                varTableDosArg,
                                                                                strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vDatePrepaFacture))
            {
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(varTableExeArg.viExeComptabilisationAnalytique))
                {
                    bSectionAnalytiqueObligatoireRet = true;
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(varTableExeArg.viExeComptaAnaSansControle))
                    {
                        bSectionAnalytiqueObligatoireRet = false;
                    }
                }
            }
            return bSectionAnalytiqueObligatoireRet;
        }

        /// <summary>
        /// Shows the analytic sections warning unless the entity has switched the message off.
        /// </summary>
        private void DialogMessComptaAnalytique(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            TableDossierSuppl varTableDopArg = new();
            TableDossiers varTableDosArg = new();
            string szMess;

            varTableDosArg.vszDosCodeDossier = strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vszCodeEntite;
            // The entity's extra record is read by code for its message switch.
            ClassesDAO.RechEnregTables.bRechEnregTableDossierSupplWithCode(strGridGenerFormArg.strArg, varTableDopArg, varTableDosArg);
            if (!ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(varTableDopArg.viDopAffMessComptaAnalytiqueNon))
            {
                if (bSectionAnalytiqueObligatoire(ref strGridGenerFormArg))
                {
                    // The message text is built piece by piece and shown with the flag true.
                    szMess = "La comptabilité analytique est active. " + "\r\n";
                    szMess = szMess + "Si l'option, sans contrôle à la saisie des sections, de la ";
                    szMess = szMess + "comptabilité analytique ";
                    szMess = szMess + "n'est pas sélectionnée, la zone section affectée au compte ";
                    szMess = szMess + "de la gestion cabinet doit être renseignée.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                }
            }
        }

        /// <summary>
        /// Derives a number from the user id by adding 255 plus the character code of each
        /// character, e.g. "AB" gives (255+65)+(255+66) = 641. A term that would overflow int is
        /// skipped.
        /// </summary>
        private int lEntierColRegrp(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            int lEntierColRegrpRet = 0;
            string szChar;
            Boolean bEof;
            string szStrTotal;
            int lCounter;
            int lEntier;
            int lNbreCar;

            // User id from the argument set. An empty or null id gives 0.
            szChar = strGridGenerFormArg.strArg.GetUserIdCoalaFrm();
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szChar)) > 0)
            {
                bEof = false;
                // Mid is 1-based, so counting starts at 1.
                lCounter = 1;
                lNbreCar = Strings.Len(szChar);
                while (!bEof)
                {
                    szStrTotal = Strings.Mid(szChar, lCounter, 1);
                    if (szStrTotal != "")
                    {
                        // For example, 'A' has code 65, so its term is 320.
                        lEntier = 255 + Strings.Asc(szStrTotal);
                        // Written as a subtraction, so the test itself cannot overflow.
                        if (int.MaxValue - lEntierColRegrpRet > lEntier)
                        {
                            lEntierColRegrpRet = lEntierColRegrpRet + lEntier;
                        }
                    }
                    // The loop runs once past the last character. Mid returns "" there, so that
                    // pass adds nothing.
                    if (lCounter > lNbreCar)
                    {
                        bEof = true;
                    }

                    lCounter++;
                }
            }
            return lEntierColRegrpRet;
        }

        /// <summary>
        /// Runs the invoice preparation procedure, then shows the error report from the temporary
        /// journal. Parameters are positional, so their order must match the procedure's signature.
        /// </summary>
        private void PreparerLesFactures(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            // This method opens and closes its own connection.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            //--- Message pour l'utilisateur.
            DialogMessComptaAnalytique(ref strGridGenerFormArg);
            //--- Message pour l'utilisateur.
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Préparation des factures en cours");
            //---
            var szQry = "EXECUTE procGILancerPreparerFactures ";
            // Parameter order: user id, application code, currency decimals, entity, billing
            // group, folder, preparation date, the number from lEntierColRegrp, mission key, and
            // finally the value of iRenvMajProdModif.
            szQry = szQry + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strArg.GetUserIdCoalaFrm(), true);
            szQry = szQry + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vszCodeAppliPrepaFacture, true);
            //---
            szQry = szQry + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true);
            szQry = szQry + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vszCodeEntite, true);
            szQry = szQry + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vszCodeGroupeFacturation, true);
            szQry = szQry + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vszCodeDossier, true);
            szQry = szQry + ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vDatePrepaFacture, true);
            szQry = szQry + ClassesDAO.Library.szRenvNbreSQLInteger(lEntierColRegrp(ref strGridGenerFormArg), true);
            szQry = szQry + ClassesDAO.Library.szRenvNbreSQLInteger(strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vlNoEnregMission, true);
            //---
            szQry = szQry + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.CoalaIni.iRenvMajProdModif(), false);

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strGridGenerFormArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            //---
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
            //--- Message pour l'utilisateur.
            BillingDAO.LibrariesBdd.TempJournal01 clsTempJournal011 = new(ArgumentsDAO, ClassesDAO);
            // The error report for this application code is produced through TempJournal01.
            clsTempJournal011.TransfertErrVersTjoAndAfficheReport(strGridGenerFormArg.strArg, strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vszCodeAppliPrepaFacture, true, true);
        }

        /// <summary>
        /// Clears this user's error and temporary production tables, then deletes existing invoices
        /// in the chosen scope. No mission, group or folder filter means all groups of the entity.
        /// No mission filter means one group. Otherwise one mission.
        /// </summary>
        private void PreparerTablesTempoAndSupprFactures(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            string szQry;

            //--- Message pour l'utilisateur.
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Début de la préparation des factures");
            //---
            ClassesDAO.SupprTablesTemp01.SupprTableErreur(strGridGenerFormArg.strArg, strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vszCodeAppliPrepaFacture);
            ClassesDAO.SupprTablesTemp01.SupprTempProduction(strGridGenerFormArg.strArg, strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vszCodeAppliPrepaFacture);
            //---
            //---
            if (ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vlNoEnregMission) == 0 &&
                ClassesDAO.CopyLibrary.szNullVide(strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vszCodeGroupeFacturation) == "" &&
                ClassesDAO.CopyLibrary.szNullVide(strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vszCodeDossier) == "")
            {
                //--- Toutes les entités avec leurs groupes.
                szQry = "EXECUTE procGISupprFactAvantGenFactBoucleGroupes ";
                // All-groups variant. Parameters: user id, entity, folder, date, then the
                // iRenvMajProdModif value and a false flag.
                szQry = szQry + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strArg.GetUserIdCoalaFrm(), true);
                szQry = szQry + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vszCodeEntite, true);
                szQry = szQry + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vszCodeDossier, true);
                szQry = szQry + ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vDatePrepaFacture, true);
                //---
                szQry = szQry + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.CoalaIni.iRenvMajProdModif(), true);
                szQry = szQry + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
                //---
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strGridGenerFormArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            }
            else
            {
                // No mission, but a group or folder filter: the one-group variant runs.
                if (ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vlNoEnregMission) == 0)
                {
                    //--- Une seule entité sans groupe.
                    szQry = "EXECUTE procGISupprFactAvantGenFactOneGrp ";
                    // Same parameters as the all-groups variant, with the billing group added
                    // before the folder.
                    szQry = szQry + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strArg.GetUserIdCoalaFrm(), true);
                    szQry = szQry + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vszCodeEntite, true);
                    szQry = szQry + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vszCodeGroupeFacturation, true);
                    szQry = szQry + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vszCodeDossier, true);
                    szQry = szQry + ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vDatePrepaFacture, true);
                    //---
                    szQry = szQry + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.CoalaIni.iRenvMajProdModif(), true);
                    szQry = szQry + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
                    //---
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strGridGenerFormArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                }
                else
                {
                    //--- Une seule entité sans groupe avec une seule mission.
                    szQry = "EXECUTE procGISupprFactAvantGenFactOneMis ";
                    // Mission variant. Parameters: user id, entity, group, date and mission key,
                    // with no folder, ending with the iRenvMajProdModif value.
                    szQry = szQry + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strArg.GetUserIdCoalaFrm(), true);
                    szQry = szQry + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vszCodeEntite, true);
                    szQry = szQry + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vszCodeGroupeFacturation, true);
                    szQry = szQry + ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vDatePrepaFacture, true);
                    szQry = szQry + ClassesDAO.Library.szRenvNbreSQLInteger(strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vlNoEnregMission, true);
                    //---
                    szQry = szQry + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.CoalaIni.iRenvMajProdModif(), false);
                    //---
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strGridGenerFormArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                }
            }
        }

        /// <summary>
        /// Sequence: clear temporary data and invoices, run valuation, show the editing form if
        /// there are lines, then prepare the invoices. If no form is shown, preparation runs
        /// directly.
        /// </summary>
        private void OuvrirFacturerActivitesNonPrevues(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            ADODB.Recordset rcdLocal = new ADODB.RecordsetClass();
            // Set to true once the lines query has run. It decides whether the temporary table is
            // filled when no form is shown.
            Boolean bPrepaFact = false;
            Boolean bLancerPreparerFacture;
            // Set when the lines query returns any record, not only FOAC ones. It decides whether
            // the form opens.
            Boolean bExistsDatasFOACInGrid = false;

            // One connection serves clearing, valuation and the lines query.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            // Clearing runs before valuation, on the same connection.
            PreparerTablesTempoAndSupprFactures(ref strGridGenerFormArg);
            ValorisationProcStockeesSql(ref strGridGenerFormArg);
            // The lines are queried only when the user has expert generation rights and the
            // re-billing parameter for non-planned activities is enabled. Otherwise no form is
            // shown.
            if (strGridGenerFormArg.strFiltrePrcp01.strFlagsDroitsAppli.bDroitsGenerationExpertFrm &&
                ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(EnumJalterioCodeParametre.RefacturationActivitesNonPrevues, EnumCloseDatabase.Yes))
            {
                bPrepaFact = true;
                string szQry = ClassesDAO.FacturationAnp02.szRenvQryForTableauGeneriqueFacturationAnp(
                                                                        ref strGridGenerFormArg,
                                                                        true, false, false, false);
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdLocal, szQry, strGridGenerFormArg.strArg);
                if (rcdLocal.RecordCount > 0)
                {
                    bExistsDatasFOACInGrid = true;
                }
            }
            // The connection is closed before the form is shown.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
            //---
            if (bExistsDatasFOACInGrid)
            {
                //--- ON MET LE LOAD ICI à CAUSE DE FACT PREV.
                ClassesDAO.FacturationAnp02.LoadCollaboAndDroitUtilisateurWithStruGridGenerForm(ref strGridGenerFormArg);
                FrmFacturationAnp01 frmFacturationAnp01 = new(ArgumentsDAO, ClassesDAO);
                frmFacturationAnp01.gbMajEtatFromSaisieTempsFrm = false;
                frmFacturationAnp01.gszCodeCollaboSaisieTPFrm = null;
                RensFormFrmFacturationAnp01WithStruGridGenerForm(ref frmFacturationAnp01, ref strGridGenerFormArg);
                frmFacturationAnp01.ShowDialog();
                // The form's answer decides whether invoices are prepared.
                bLancerPreparerFacture = frmFacturationAnp01.gbLancerPreparerFacturesFrm;
            }
            else
            {
                //--- Cas où le user n'a pas les droits d'ajout/modif/suppr. RAS.
                bLancerPreparerFacture = true;
                //--- On transfert des datas de l'interface graphique dans la table des lignes de temps
                //--- précédemment supprimées si Facturer activités non prévues.
                if (bPrepaFact)
                {
                    // Reopened only when the lines query ran but returned nothing, to fill the
                    // temporary production table.
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                    // Opens the destination that InsertIntoTprLignesProductionActNonPrev writes
                    // to.
                    ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strGridGenerFormArg.strFacturerAnp.strRcdDestTpr, strGridGenerFormArg.strArg);
                    InsertIntoTprLignesProductionActNonPrev(ref strGridGenerFormArg);
                    ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strGridGenerFormArg.strFacturerAnp.strRcdDestTpr, strGridGenerFormArg.strArg);
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
                }
            }
            if (bLancerPreparerFacture)
            {
                PreparerLesFactures(ref strGridGenerFormArg);
            }
        }

        /// <summary>
        /// Entry point from a plain argument set. The billing filter comes from the main filter,
        /// then the full sequence runs.
        /// </summary>
        public void LancerOuvrirFacturerActivitesNonPrevues(StruArg strArgArg)
        {
            // RensStruGridGenerFormForFacturationAnp replaces this instance with a new one.
            StruGridGenerForm strGridGenerFormArg = new(ArgumentsDAO, ClassesDAO);

            RensStruGridGenerFormForFacturationAnp(ref strArgArg, ref strGridGenerFormArg);
            //---
            OuvrirFacturerActivitesNonPrevues(ref strGridGenerFormArg);
        }

        /// <summary>
        /// Entry point from the budget screen. It stops if the month is definitively closed for the
        /// entity, if the group choice is cancelled, or if the chosen group is closed for the
        /// month.
        /// </summary>
        public void LancerOuvrirFacturerActivitesNonPrevuesOnEntiteWithStruMissionBudget(
                                                        ref StruMissionBudget strMissionBudgetArg,
                                                        ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            StruGridGenerForm strGridGenerFormArg = new(ArgumentsDAO, ClassesDAO);
            FrmChoixGroupeFacturation02 frmChoixGroupeFacturation02 = new(ArgumentsDAO, ClassesDAO);
            string szMess;
            Boolean bLancerAction;
            string szTempAgr03;

            strGridGenerFormArg.Initialize();
            bLancerAction = true;
            // Explanatory text for the group chooser, built from the month-end date before any
            // check.
            szTempAgr03 = ClassesDAO.Factures01.szRenvLibelleExplicatifForPrepVerrFactures(strMissionBudgetArg.vDateFinMonthOfDbComboFrm, 21);
            //--- RAR si mois facturé est clôturé.
            if (!ClassesDAO.PrelvtSEPA01.bTesterMoisClotureDefinitif(ref strMissionBudgetArg.strArg,
                                                                        strGestionMissDossPriberelArg.strTablesMission.strDosEntite.vszDosCodeDossier,
                                                                        ref strMissionBudgetArg.vDateFinMonthOfDbComboFrm,
                                                                        true))
            {
                bLancerAction = false;
                szMess = "Vous ne pouvez préparer les factures : ";
                szMess = szMess + "sur cette entité, le mois est clôturé définitivement.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
            }
            //---
            if (bLancerAction)
            {
                //--- Raz l'objet StruGridGenerForm - pour tester sur une seule entité avec groupe.
                strGridGenerFormArg.Initialize();
                // The argument set and main filter come from the budget structure, not from the
                // global filter.
                strGridGenerFormArg.strArg = strMissionBudgetArg.strArg;
                strGridGenerFormArg.strFiltrePrcp01 = strMissionBudgetArg.strFiltrePrcp01;
                strGridGenerFormArg.SetCodePaysAndDecimalesForMonnaie();
                //---
                strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vDatePrepaFacture = strMissionBudgetArg.vDateFinMonthOfDbComboFrm;
                // The folder comes from the budget screen. With no mission filter,
                // PreparerTablesTempoAndSupprFactures uses one of its two procedures without a
                // mission.
                strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vszCodeDossier = strMissionBudgetArg.szCodeDossierPriberel;
                strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vlNoEnregMission = null;
                //---
                strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vszCodeAppliPrepaFacture = strGridGenerFormArg.strFiltrePrcp01.strFiltrePrepaFactures.vszCodeAppliPrepaFactureFrm;
                strGridGenerFormArg.strFacturerAnp.szCodeCollaboSaisieTP = null;
                // The group chooser starts on the entity with no group selected and the entity
                // combo disabled.
                frmChoixGroupeFacturation02.RazElementsForResultat();
                frmChoixGroupeFacturation02.gvlNoEnregEntVpdFrm = strGestionMissDossPriberelArg.strTablesMission.strDosEntite.vlDosNoEnreg;
                frmChoixGroupeFacturation02.gvlNoEnregGrpVpdFrm = null;
                frmChoixGroupeFacturation02.gbCloseDatabaseOnCloseForm = true;
                frmChoixGroupeFacturation02.gbEnableDbcEntiteForm = false;
                frmChoixGroupeFacturation02.gszLibelleExplicatifFrm = szTempAgr03;
                frmChoixGroupeFacturation02.ShowDialog();
                // Cancelling the chooser stops here.
                bLancerAction = frmChoixGroupeFacturation02.gbOkChoixGrpResFrm;
            }
            if (bLancerAction)
            {
                // Entity and group come from the chooser, not from the budget structure.
                strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vszCodeEntite = frmChoixGroupeFacturation02.gszCodeEntiteResFrm;
                strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vszCodeGroupeFacturation = frmChoixGroupeFacturation02.gszCodeGroupeFacturationResFrm;
                //--- RAR si groupe facturé est clôturé.
                if (ClassesDAO.CopyLibrary.szNullVide(frmChoixGroupeFacturation02.gszCodeGroupeFacturationResFrm) != "")
                {
                    // A blank group skips this closure check.
                    if (!ClassesDAO.PrelvtSEPA01.bTesterGroupeFacturationCloture(ref strMissionBudgetArg.strArg,
                                                                                    frmChoixGroupeFacturation02.gszCodeEntiteResFrm,
                                                                                    frmChoixGroupeFacturation02.gszCodeGroupeFacturationResFrm,
                                                                                    ref strMissionBudgetArg.vDateFinMonthOfDbComboFrm,
                                                                                    true))
                    {
                        bLancerAction = false;
                        szMess = "Le groupe de facturation sélectionné est clôturé sur le mois sélectionné. ";
                        szMess = szMess + "Il n'est pas possible d'ajouter une facture.";
                        ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                    }
                }
            }
            if (bLancerAction)
            {
                OuvrirFacturerActivitesNonPrevues(ref strGridGenerFormArg);
            }
        }

        /// <summary>
        /// Status update mode: runs valuation and opens the form only when lines exist. Otherwise
        /// it explains why the list is empty. It never prepares invoices.
        /// </summary>
        private void OuvrirFacturerActivitesNonPrevuesMajEtatWithStruGridGenerForm(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            ADODB.Recordset rcdLocal = new ADODB.RecordsetClass();
            string szQry;
            Boolean bExistsDatasFOACInGrid = false;
            string szMess;

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            //--- Valorisation
            ValorisationProcStockeesSql(ref strGridGenerFormArg);
            //---
            bExistsDatasFOACInGrid = false;
            szQry = ClassesDAO.FacturationAnp02.szRenvQryForTableauGeneriqueFacturationAnp(
                                                                    ref strGridGenerFormArg,
                                                                    true, false, false, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdLocal, szQry, strGridGenerFormArg.strArg);
            if (rcdLocal.RecordCount > 0)
            {
                bExistsDatasFOACInGrid = true;
            }
            else
            {
                // Explains why the list is empty. The wording depends on whether a mission filter
                // is set.
                szMess = "Il n'existe pas de ligne de temps correspondant à des activités non prévues "
                                        + "ou le plan de facturation ";
                if (ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vlNoEnregMission) != 0)
                {
                    szMess = szMess + "de la mission";
                }
                else
                {
                    szMess = szMess + "des missions";
                }
                szMess = szMess + " n'a pas de règles ";
                // The two rule codes are formatted by szRenvChaineSQL with the flag false before
                // they are inserted into the text.
                szMess = szMess + ClassesDAO.Library.szRenvChaineSQL("EXTP", false);
                szMess = szMess + " et/ou ";
                szMess = szMess + ClassesDAO.Library.szRenvChaineSQL("EXFOAC", false);
                szMess = szMess + " sur le mois courant";
                szMess = szMess + ".";
                ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
            //---
            if (bExistsDatasFOACInGrid)
            {
                ClassesDAO.FacturationAnp02.LoadCollaboAndDroitUtilisateurWithStruGridGenerForm(ref strGridGenerFormArg);
                FrmFacturationAnp01 frmFacturationAnp01 = new(ArgumentsDAO, ClassesDAO);
                // Unlike the preparation path, these two values come from strFacturerAnp.
                frmFacturationAnp01.gbMajEtatFromSaisieTempsFrm = strGridGenerFormArg.strFacturerAnp.bMajEtatFromSaisieTemps;
                frmFacturationAnp01.gszCodeCollaboSaisieTPFrm = strGridGenerFormArg.strFacturerAnp.szCodeCollaboSaisieTP;
                RensFormFrmFacturationAnp01WithStruGridGenerForm(ref frmFacturationAnp01, ref strGridGenerFormArg);
                // The form's result is not read, and no invoice step follows.
                frmFacturationAnp01.ShowDialog();
            }
        }

        /// <summary>
        /// Copies the billing filter and the collaborator rights onto the form. Both open paths
        /// call it just before ShowDialog.
        /// </summary>
        public void RensFormFrmFacturationAnp01WithStruGridGenerForm(ref FrmFacturationAnp01 sFormArg, ref StruGridGenerForm strGridGenerFormArg)
        {
            sFormArg.gStrFacturerAnpFiltreFrm = strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre;
            sFormArg.gStrDroitsCollPriberel = strGridGenerFormArg.strDroitsCollPriberel;
        }

        /// <summary>
        /// Replaces the caller's structure with a new one and fills the billing filter from the
        /// main filter.
        /// </summary>
        public void RensStruGridGenerFormForFacturationAnp(ref StruArg strArgArg, ref StruGridGenerForm strGridGenerFormArg)
        {
            CalneLia.BillingCore.Database.AppliFiltrePrcp01 varGiAppliFiltreArg = new(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            //---
            strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormArg.Initialize();
            strGridGenerFormArg.strArg = strArgArg;
            // The main filter is read from ArgumentsDAO.strFiltrePrcp01 through AppliFiltrePrcp01.
            strGridGenerFormArg.strFiltrePrcp01 = varGiAppliFiltreArg.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);
            strGridGenerFormArg.SetCodePaysAndDecimalesForMonnaie();
            //---
            strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vDatePrepaFacture = strGridGenerFormArg.strFiltrePrcp01.strFiltrePrepaFactures.vDatePrepaFactureFrm;
            // Entity comes from the header filter, group and mission from the mission filter, and
            // folder from the folder filter.
            strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vszCodeEntite = strGridGenerFormArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;
            strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vszCodeGroupeFacturation = strGridGenerFormArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation;
            strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vszCodeDossier = strGridGenerFormArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier;
            strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vlNoEnregMission = strGridGenerFormArg.strFiltrePrcp01.strFiltreMissions.vlNoEnregMissionFrm;
            //---
            strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vszCodeAppliPrepaFacture = strGridGenerFormArg.strFiltrePrcp01.strFiltrePrepaFactures.vszCodeAppliPrepaFactureFrm;
        }

        /// <summary>
        /// Entry point for the status update mode.
        /// </summary>
        public void LancerOuvrirFacturerActivitesNonPrevuesMajEtatWithStruArg(StruArg strArgArg)
        {
            StruGridGenerForm strGridGenerFormArg = new(ArgumentsDAO, ClassesDAO);
            
            RensStruGridGenerFormForFacturationAnp(ref strArgArg, ref strGridGenerFormArg);
            //---
            OuvrirFacturerActivitesNonPrevuesMajEtatWithStruGridGenerForm(ref strGridGenerFormArg);
        }

        /// <summary>
        /// True only for the FACTURER_ACT_NONPREV action.
        /// </summary>
        public Boolean bTraitementFacturerActivitesNonPrevues(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            Boolean bTraitementFacturerActivitesNonPrevuesRet = false;
            
            //--- Traitement : exportDatatruValoriserProd - Facturer activités non prévues (CodeAction:FACTURER_ACT_NONPREV).
            if (strGridGenerFormArg.strFiltrePrcp01.strFlagsCommonAppli.szTypeActionFrm == "FACTURER_ACT_NONPREV")
            {
                bTraitementFacturerActivitesNonPrevuesRet = true;
            }
            return bTraitementFacturerActivitesNonPrevuesRet;
        }

        /// <summary>
        /// The file name is FacturationActivitesNonPrevues.&lt;year&gt;&lt;month, 2
        /// digits&gt;.Xlsx, e.g. FacturationActivitesNonPrevues.202406.Xlsx. Only the listed fields
        /// are exported from TempRptProdUser.
        /// </summary>
        private void ExportDatasOfTruToExcelFacturationAnp(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            string szFileName;

            szFileName = "FacturationActivitesNonPrevues";
            szFileName = szFileName + "." + Convert.ToString(ClassesDAO.CopyLibrary.lAnneeDate(strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vDatePrepaFacture));
            szFileName = szFileName + ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(ClassesDAO.CopyLibrary.lMoisDate(strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vDatePrepaFacture)), 2);
            szFileName = szFileName + ".Xlsx";
            //--- chaîne des champs du dataset (Xsd).
            var szListeFieldsSql = "truNoPoste, truCodeApplication, truNoEnreg, ";
            szListeFieldsSql = szListeFieldsSql + "truDateProduction, truCodeEntite, truCodeDossier, truLibelleDossier, ";
            szListeFieldsSql = szListeFieldsSql + "truCodeCollabo, truLibelleCollabo, truCodeGroupe, ";
            szListeFieldsSql = szListeFieldsSql + "truCodeProduit, truLibelleProduit, truCodeMission, truLibelleMission, ";
            szListeFieldsSql = szListeFieldsSql + "truCodeMillesime, truNbrHeuresProduction, truMtVProduction, ";
            szListeFieldsSql = szListeFieldsSql + "truNoEnregProduction, truLibProduction, truProCommentaireFacturation, ";
            szListeFieldsSql = szListeFieldsSql + "truCodeResponsableDossier, truResponsableDossier, ";
            szListeFieldsSql = szListeFieldsSql + "truCodeResponsableMission, truResponsableMission";
            // The export field list is passed through strFiltreExportXls, together with the where
            // clause, table and file name.
            strGridGenerFormArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsListeFieldsSql = szListeFieldsSql;
            // The where clause limits the export to rows of the application code.
            strGridGenerFormArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseWhereSql =
                            ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempRptProdUser(
                                                                strGridGenerFormArg.strArg, "",
                                                                strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vszCodeAppliPrepaFacture,
                                                                EnumValueFieldTruAfficher.WithoutValue, 
                                                                EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue);
            strGridGenerFormArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
            strGridGenerFormArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsTableNameSql = "TempRptProdUser";
            strGridGenerFormArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsPathFileNameXls = szFileName;
            BillingDAO.Others.AttacherTable01 clsAttacherTable011 = new(ArgumentsDAO, ClassesDAO);
            // The export is launched with the filter just filled.
            clsAttacherTable011.LancerExportVersExcelDAOWithStruFiltrePrcp01(strGridGenerFormArg.strArg, strGridGenerFormArg.strFiltrePrcp01, true);
        }

        /// <summary>
        /// Rewrites this user's report rows from the query, then exports them. The rows come from
        /// the database, not from the grid, so unsaved grid edits are not exported.
        /// </summary>
        public void ExporterDatasFacturationAnpToExcel(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            ADODB.Recordset rcdDatasFac = new ADODB.RecordsetClass();
            string szQry;

            // Saves the counter label state, which is restored once the rows are written.
            ClassesDAO.GestionCodeProduit11.SauverAffCompteurLblCompteurTxt(ref strGridGenerFormArg);
            //---
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            // Earlier report rows for the application code are deleted first.
            ClassesDAO.SupprTablesTemp01.SupprTempRptProdUser(strGridGenerFormArg.strArg, 
                                                                strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vszCodeAppliPrepaFacture,
                                                                EnumValueFieldTruAfficher.WithoutValue, 
                                                                EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue);
            // Opens the destination report recordset.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strGridGenerFormArg.strFacturerAnp.strRcdDestTru, strGridGenerFormArg.strArg);
            szQry = ClassesDAO.FacturationAnp02.szRenvQryForTableauGeneriqueFacturationAnp(
                                                    ref strGridGenerFormArg, 
                                                    true, false, false, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdDatasFac, szQry, strGridGenerFormArg.strArg);
            if (rcdDatasFac.RecordCount > 0)
            {
                rcdDatasFac.MoveFirst();
                //--- On peut appeler des zones dans dataGrid.CellValidating, dataGrid.CellValidated, dataGrid.RowAdded, etc.
                //--- MAIS PAS dataGrid.RowValidating.
                Boolean bFin = false;
                strGridGenerFormArg.vlNoEnregLigne = 0;
                while (!bFin)
                {
                    if (!rcdDatasFac.EOF)
                    {
                        // lNoEnregTru is not reset here, so numbering continues from its current
                        // value.
                        strGridGenerFormArg.strFacturerAnp.lNoEnregTru = strGridGenerFormArg.strFacturerAnp.lNoEnregTru + 1;
                        // New destination row. Its fields are set one by one and committed by
                        // UpdateAfterAddNewRecordSetRcdDest.
                        ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strGridGenerFormArg.strFacturerAnp.strRcdDestTru, strGridGenerFormArg.strArg);
                        //---
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGridGenerFormArg.strFacturerAnp.strRcdDestTru.rcdDest,
                                                                            "truNoPoste", 
                                                                            strGridGenerFormArg.strArg.GetUserIdCoalaFrm());
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGridGenerFormArg.strFacturerAnp.strRcdDestTru.rcdDest,
                                                                            "truCodeApplication", 
                                                                            strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vszCodeAppliPrepaFacture);
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGridGenerFormArg.strFacturerAnp.strRcdDestTru.rcdDest,
                                                                            "truNoEnreg", 
                                                                            strGridGenerFormArg.strFacturerAnp.lNoEnregTru);
                        // The remaining fields are copied from the source record by field name.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strGridGenerFormArg.strFacturerAnp.strRcdDestTru.rcdDest,
                                                                            "truDateProduction", rcdDatasFac, "proDate");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strGridGenerFormArg.strFacturerAnp.strRcdDestTru.rcdDest,
                                                                            "truCodeEntite", rcdDatasFac, "grpCodeEntite");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strGridGenerFormArg.strFacturerAnp.strRcdDestTru.rcdDest,
                                                                            "truCodeDossier", rcdDatasFac, "dosCodeDossier");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strGridGenerFormArg.strFacturerAnp.strRcdDestTru.rcdDest,
                                                                            "truLibelleDossier", rcdDatasFac, "dosNomDossier");
                        // Both collaborator code fields take colCodeCollabo.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strGridGenerFormArg.strFacturerAnp.strRcdDestTru.rcdDest,
                                                                            "truCodeCollaboProduction", rcdDatasFac, "colCodeCollabo");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strGridGenerFormArg.strFacturerAnp.strRcdDestTru.rcdDest,
                                                                            "truCodeCollabo", rcdDatasFac, "colCodeCollabo");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strGridGenerFormArg.strFacturerAnp.strRcdDestTru.rcdDest,
                                                                            "truLibelleCollabo", rcdDatasFac, "colNomCollabo");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strGridGenerFormArg.strFacturerAnp.strRcdDestTru.rcdDest,
                                                                            "truCodeGroupe", rcdDatasFac, "grpCodeGroupe");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strGridGenerFormArg.strFacturerAnp.strRcdDestTru.rcdDest,
                                                                            "truCodeProduit", rcdDatasFac, "prdCodeProduit");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strGridGenerFormArg.strFacturerAnp.strRcdDestTru.rcdDest,
                                                                            "truLibelleProduit", rcdDatasFac, "prdLibelleProduit");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strGridGenerFormArg.strFacturerAnp.strRcdDestTru.rcdDest,
                                                                            "truCodeMission", rcdDatasFac, "micCodeMission");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strGridGenerFormArg.strFacturerAnp.strRcdDestTru.rcdDest,
                                                                            "truLibelleMission", rcdDatasFac, "micLibelleMission");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strGridGenerFormArg.strFacturerAnp.strRcdDestTru.rcdDest,
                                                                            "truCodeMillesime", rcdDatasFac, "misCodeMillesime");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strGridGenerFormArg.strFacturerAnp.strRcdDestTru.rcdDest,
                                                                            "truLibProduction", rcdDatasFac, "proLibelle");
                        // proNombre goes into the hours field. For FOAC lines it holds the FOAC
                        // count.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strGridGenerFormArg.strFacturerAnp.strRcdDestTru.rcdDest,
                                                                            "truNbrHeuresProduction", rcdDatasFac, "proNombre");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strGridGenerFormArg.strFacturerAnp.strRcdDestTru.rcdDest,
                                                                            "truMtVProduction", rcdDatasFac, "proPrixVenteTotal");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strGridGenerFormArg.strFacturerAnp.strRcdDestTru.rcdDest,
                                                                            "truCodeResponsableDossier", rcdDatasFac, "colCodeRspDossier");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strGridGenerFormArg.strFacturerAnp.strRcdDestTru.rcdDest,
                                                                            "truResponsableDossier", rcdDatasFac, "colNomRspDossier");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strGridGenerFormArg.strFacturerAnp.strRcdDestTru.rcdDest,
                                                                            "truCodeResponsableMission", rcdDatasFac, "colCodeRspMission");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strGridGenerFormArg.strFacturerAnp.strRcdDestTru.rcdDest,
                                                                            "truResponsableMission", rcdDatasFac, "colNomRspMission");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strGridGenerFormArg.strFacturerAnp.strRcdDestTru.rcdDest,
                                                                            "truNoEnregProduction", rcdDatasFac, "proNoEnreg");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strGridGenerFormArg.strFacturerAnp.strRcdDestTru.rcdDest,
                                                                            "truProCommentaireFacturation", rcdDatasFac, "coaLibelleCommentaire");
                        ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strGridGenerFormArg.strFacturerAnp.strRcdDestTru, strGridGenerFormArg.strArg);
                        //--- Traitement en cours.
                        ClassesDAO.GestionCodeProduit11.AffCompteurLblCompteurTxt(ref strGridGenerFormArg,
                                                                                    "Traitement en cours " + Convert.ToString(strGridGenerFormArg.strFacturerAnp.lNoEnregTru));
                        rcdDatasFac.MoveNext();
                    }
                    else
                    {
                        bFin = true;
                    }
                }
            }
            // Source, destination and connection are closed before the Excel export runs.
            rcdDatasFac.Close();
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strGridGenerFormArg.strFacturerAnp.strRcdDestTru, strGridGenerFormArg.strArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
            //---
            ClassesDAO.GestionCodeProduit11.RemettreAffCompteurLblCompteurTxtEtatInitial(ref strGridGenerFormArg);
            //---
            ExportDatasOfTruToExcelFacturationAnp(ref strGridGenerFormArg);
        }

        /// <summary>
        /// Writes the queried lines into the temporary production table with the bill flag false.
        /// The caller must have opened the destination recordset.
        /// </summary>
        private void InsertIntoTprLignesProductionActNonPrev(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            ADODB.Recordset rcdDatasFac = new ADODB.RecordsetClass();
            string szQry;

            // Built with different flags from the grid query.
            szQry = ClassesDAO.FacturationAnp02.szRenvQryForTableauGeneriqueFacturationAnp(
                                                                    ref strGridGenerFormArg,
                                                                    false, true, false, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdDatasFac, szQry, strGridGenerFormArg.strArg);
            if (rcdDatasFac.RecordCount > 0)
            {
                rcdDatasFac.MoveFirst();
                //--- On peut appeler des zones dans dataGrid.CellValidating, dataGrid.CellValidated, dataGrid.RowAdded, etc.
                //--- MAIS PAS dataGrid.RowValidating.
                Boolean bFin = false;
                while (!bFin)
                {
                    if (!rcdDatasFac.EOF)
                    {
                        // Numbering continues from lNoEnregTpr, so rows added after the grid rows
                        // follow their numbers.
                        strGridGenerFormArg.strFacturerAnp.lNoEnregTpr = strGridGenerFormArg.strFacturerAnp.lNoEnregTpr + 1;
                        ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strGridGenerFormArg.strFacturerAnp.strRcdDestTpr, strGridGenerFormArg.strArg);
                        //---
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGridGenerFormArg.strFacturerAnp.strRcdDestTpr.rcdDest,
                                                                            "tprNoPoste", 
                                                                            strGridGenerFormArg.strArg.GetUserIdCoalaFrm());
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGridGenerFormArg.strFacturerAnp.strRcdDestTpr.rcdDest,
                                                                            "tprCodeApplication", 
                                                                            strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vszCodeAppliPrepaFacture);
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGridGenerFormArg.strFacturerAnp.strRcdDestTpr.rcdDest,
                                                                            "tprNoEnreg", 
                                                                            strGridGenerFormArg.strFacturerAnp.lNoEnregTpr);
                        // tpr_id_lig takes the production key.
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGridGenerFormArg.strFacturerAnp.strRcdDestTpr.rcdDest,
                                                                            "tpr_id_lig",
                                                                            ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdDatasFac, "proNoEnreg"));
                        // Always written as not to bill.
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGridGenerFormArg.strFacturerAnp.strRcdDestTpr.rcdDest,
                                                                            "tprProLigneAFacturerAnp",
                                                                            ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGridGenerFormArg.strFacturerAnp.strRcdDestTpr.rcdDest,
                                                                            "tprProNoEnregMis", 
                                                                            ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdDatasFac, "misNoEnreg"));
                        ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strGridGenerFormArg.strFacturerAnp.strRcdDestTpr, strGridGenerFormArg.strArg);
                        rcdDatasFac.MoveNext();
                    }
                    else
                    {
                        bFin = true;
                    }
                }
            }
            // Only the source recordset is closed here. The destination and the connection stay
            // open for the caller.
            rcdDatasFac.Close();
        }

        /// <summary>
        /// Rebuilds the temporary production table from the grid with each line's bill flag, then
        /// appends the queried lines. Rows are written only for the FACTURER_ACT_NONPREV action.
        /// </summary>
        public void EnregistrerCocherDecocherMajFacturationAnp(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            Boolean bChkFacturerNew;

            ClassesDAO.GestionCodeProduit11.SauverAffCompteurLblCompteurTxt(ref strGridGenerFormArg);
            //---
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            // Numbering restarts at 1 for this rebuild.
            strGridGenerFormArg.strFacturerAnp.lNoEnregTpr = 0;
            // Existing temporary production rows for the application code are cleared.
            ClassesDAO.SupprTablesTemp01.SupprTempProduction(strGridGenerFormArg.strArg,
                                                                strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vszCodeAppliPrepaFacture);
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strGridGenerFormArg.strFacturerAnp.strRcdDestTpr, strGridGenerFormArg.strArg);
            //---
            for (int lNoEnregAgr05 = 0; lNoEnregAgr05 <= strGridGenerFormArg.grdDataGrid.Rows.Count - 1; lNoEnregAgr05++)
            {
                strGridGenerFormArg.vlNoEnregLigne = lNoEnregAgr05;
                TransfertOneLineOnStruOneLineFacturerAnpDataGrid(ref strGridGenerFormArg, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne));
                // The action check does not depend on the row. For any other action the loop only
                // updates the counter text.
                if (bTraitementFacturerActivitesNonPrevues(ref strGridGenerFormArg))
                {
                    strGridGenerFormArg.strFacturerAnp.lNoEnregTpr = strGridGenerFormArg.strFacturerAnp.lNoEnregTpr + 1;
                    ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strGridGenerFormArg.strFacturerAnp.strRcdDestTpr, strGridGenerFormArg.strArg);
                    //---
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGridGenerFormArg.strFacturerAnp.strRcdDestTpr.rcdDest,
                                                                        "tprNoPoste", 
                                                                        strGridGenerFormArg.strArg.GetUserIdCoalaFrm());
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGridGenerFormArg.strFacturerAnp.strRcdDestTpr.rcdDest,
                                                                        "tprCodeApplication", 
                                                                        strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vszCodeAppliPrepaFacture);
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGridGenerFormArg.strFacturerAnp.strRcdDestTpr.rcdDest,
                                                                        "tprNoEnreg", 
                                                                        strGridGenerFormArg.strFacturerAnp.lNoEnregTpr);
                    // Working copy of Facturer; the grid value itself is not changed.
                    bChkFacturerNew = strGridGenerFormArg.strOneLineFacturerAnp.bChkFacturerNew;
                    //--- Si date facturation ultérieure est renseignée (et est valide), la case "Facturer" doit être cochée.
                    if (!bChkFacturerNew)
                    {
                        // An unticked row with a deferred date is still written as to bill when
                        // iCompDate of that date against the preparation date returns 0 or more.
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.strOneLineFacturerAnp.vDateFacturationUlterieureNew))
                        {
                            if (ClassesDAO.CopyLibrary.iCompDate(strGridGenerFormArg.strOneLineFacturerAnp.vDateFacturationUlterieureNew,
                                                                    strGridGenerFormArg.strFacturerAnp.strFacturerAnpFiltre.vDatePrepaFacture) >= 0)
                            {
                                bChkFacturerNew = true;
                            }
                        }
                    }
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGridGenerFormArg.strFacturerAnp.strRcdDestTpr.rcdDest,
                                                                        "tpr_id_lig",
                                                                        strGridGenerFormArg.strOneLineFacturerAnp.vlNoEnregPro);
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGridGenerFormArg.strFacturerAnp.strRcdDestTpr.rcdDest,
                                                                        "tprProLigneAFacturerAnp",
                                                                        ClassesDAO.Library.iRenvIntegerWithBoolean(bChkFacturerNew));
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGridGenerFormArg.strFacturerAnp.strRcdDestTpr.rcdDest,
                                                                        "tprProNoEnregMis", 
                                                                        strGridGenerFormArg.strOneLineFacturerAnp.vlNoEnregMisNew);
                    ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strGridGenerFormArg.strFacturerAnp.strRcdDestTpr, strGridGenerFormArg.strArg);
                }
                //--- Traitement en cours.
                ClassesDAO.GestionCodeProduit11.AffCompteurLblCompteurTxt(ref strGridGenerFormArg,
                                                                            "Traitement en cours " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.strOneLineFacturerAnp.vlNoEnregPro)));
            }
            //--- On ajoute les lignes supprimées précedemment.
            InsertIntoTprLignesProductionActNonPrev(ref strGridGenerFormArg);
            //---
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strGridGenerFormArg.strFacturerAnp.strRcdDestTpr, strGridGenerFormArg.strArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
            //---
            ClassesDAO.GestionCodeProduit11.RemettreAffCompteurLblCompteurTxtEtatInitial(ref strGridGenerFormArg);
        }
        
        /// <summary>
        /// Puts the comment text above the column's generic tooltip on the current cell. With no
        /// comment, the cell shows only the column tooltip.
        /// </summary>
        public void SetToolTipTextColFactAnpCommentaireFacturationNew(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            string varSepare;
            
            // Reads the row of the current cell, whose indexes are held in strFacturerAnp.
            TransfertOneLineOnStruOneLineFacturerAnpDataGrid(ref strGridGenerFormArg, strGridGenerFormArg.strFacturerAnp.lRowIndexCurrentCell);
            if (ClassesDAO.CopyLibrary.szNullVide(strGridGenerFormArg.strOneLineFacturerAnp.vszCommentaireFacturationNew) != "")
            {
                // For example, a comment 'Check rate' gives 'Check rate', a blank line, then the
                // column tooltip.
                varSepare = strGridGenerFormArg.strOneLineFacturerAnp.vszCommentaireFacturationNew + "\r\n\r\n";
                var colLocal = varSepare + strGridGenerFormArg.grdDataGrid.Columns[strGridGenerFormArg.strFacturerAnp.lColumnIndexCurrentCell].ToolTipText;
                strGridGenerFormArg.grdDataGrid.Rows[strGridGenerFormArg.strFacturerAnp.lRowIndexCurrentCell].Cells[strGridGenerFormArg.strFacturerAnp.lColumnIndexCurrentCell].ToolTipText = colLocal;
            }
            else
            {
                // Resets the cell tooltip, so a comment removed earlier does not stay in the
                // tooltip.
                strGridGenerFormArg.grdDataGrid.Rows[strGridGenerFormArg.strFacturerAnp.lRowIndexCurrentCell]
                                .Cells[strGridGenerFormArg.strFacturerAnp.lColumnIndexCurrentCell].ToolTipText
                                = strGridGenerFormArg.grdDataGrid.Columns[strGridGenerFormArg.strFacturerAnp.lColumnIndexCurrentCell].ToolTipText;
            }
        }
    }
}
