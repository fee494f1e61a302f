/*
 * Keeps the lines of a product's pack in a 53-column grid. The columns are built once, the saved
 * lines are loaded from PackLMTempsDetail through a shared ADO recordset, and choice dialogs or
 * cell edits change one line at a time. Every line passes through the single structure
 * strOneLinePrestationsPack, which row readers and writers fill in both directions; hidden Old
 * copies of each value are what change detection compares against. Saving writes every row to
 * TempPeriodeFOAC under the current user and code PLM_SAISIE, checks those rows, then runs a
 * stored procedure. Valuation runs another procedure and reads back two results.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.ProduitsCategorie;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace BillingDAO.DatasHistoCollEntiteProduits
{
    //----------------------------------------------
    // Gestion du code produit (simple remplacement, 
    // Pack, Pack NAM).
    // v. 12.03.2020.
    //----------------------------------------------
    public class GestionCodeProduit06
    {
        /// <summary>
        /// The helpers are built once in the constructor and reused by every call, so all of them
        /// share the same ArgumentsDAO and ClassesDAO as this class.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gives access to the helper libraries (Library, CopyLibrary, LibraryBdd, RechEnregTables
        /// and others) that every method uses. The same instance goes to each helper built in the
        /// constructor and to each dialog opened below, so they all work on the same objects.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        /// <summary>
        /// Supplies the SQL text for the two combo lists, the qualification list and the
        /// valuation-mode list. No other method here uses it.
        /// </summary>
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        /// <summary>
        /// Grid helper that applies back colours to columns and fills the colour structure. The
        /// combo builders and the column builder all go through it, so every column colour is
        /// decided there and not in this class.
        /// </summary>
        private DataGridView01 DataGridView01 { get; set; }

        //------------------
        // Constructeur. 
        // v. 16.12.2019.
        //------------------
        public GestionCodeProduit06(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // Both arguments are kept exactly as given, and every later call reads them from these
            // properties. The helpers built below and every dialog opened later therefore see the
            // same two instances.
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;

            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        //-----------------------------------------------------
        // Remplir en mémoire un DataTable pour un Combo.
        // v. 16.12.2019.
        //-----------------------------------------------------
        private DataTable dtbPopulateForComboBoxQualification()
        {
            // Declared null and passed by ref, so the open call is what assigns the connection.
            // The same variable is then handed to the loader and to the close call.
            SqlConnection SQLConnFrm = null;
            // A new loader is created on every call, so each combo column gets a DataSet of its
            // own. Two columns built one after another never share a table.
            ClsForDataCombo ClsForDataComboLocForm = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            // The connection is closed before the table is returned, so the DataTable handed to
            // the combo column is a detached copy that stays usable without an open connection.
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref SQLConnFrm, 3);
            var szStrCharge = "Produits";
            // -> La qualification pour les produits; uniquement les produits nivellement personnel. 
            // la valorisation peut se faire sur la quantité. 
            ClsForDataComboLocForm.LoadDatas(SQLConnFrm, RenvQrySelectCtrl01.szQryCtrlProduitsNiveauQualification(true, ConstantsTypes.EnumCodeProduitSaisie.Libelle, false, null), szStrCharge);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(SQLConnFrm);
            // The table name must match the one given to LoadDatas just above, or the lookup
            // returns no table and the combo gets no data source.
            return ClsForDataComboLocForm.ObjetDataSetDbCombo.Tables[szStrCharge];
        }

        //---------------------------------------------------------------
        // Remplir une colonne de la grille avec les datas du combo
        // provenant du DataTable.
        // v. 16.12.2019.
        //---------------------------------------------------------------
        public DataGridViewComboBoxColumn dtgCbcCreateComboBoxColumnQualification(ref StruColorGrid strColorGridArg, bool bReadOnlyArg)
        {
            // ValueMember is the product code, not the record number. The cell therefore holds a
            // code string, which is what column 15 receives from vszDbcModeValorisationNew and
            // from prdCodeModeValorisation in the load query.
            var DataGridViewComboBoxColumnLoc = new DataGridViewComboBoxColumn
            {
                HeaderText = "Qualification",
                DropDownWidth = 160,
                Width = 120,
                DataSource = dtbPopulateForComboBoxQualification(),
                ValueMember = "prdCodeProduit",
                DisplayMember = "prdLibelleProduit",
                Name = "coloCodeQualification"
            };
            // The column goes by ref, so the value returned is whatever instance the colour helper
            // leaves in the variable. Here it receives the editable colour together with the
            // caller's read-only flag.
            DataGridView01.SetBackColorToColumnGrid(ref DataGridViewComboBoxColumnLoc, strColorGridArg.colorZoneEditableSeule, bReadOnlyArg);
            return DataGridViewComboBoxColumnLoc;
        }

        //-----------------------------------------------------
        // Remplir en mémoire un DataTable pour un Combo.
        // v. 16.12.2019.
        //-----------------------------------------------------
        private DataTable dtbPopulateForComboBoxModeValorisation()
        {
            SqlConnection SQLConnFrm = null;
            ClsForDataCombo ClsForDataComboLocForm = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            // Opened with the argument 3, the same value that every connection or base opening in
            // this class passes.
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref SQLConnFrm, 3);
            // Same table name as in the qualification loader. The two never clash, because each
            // call builds its own loader and DataSet.
            var szStrCharge = "Produits";
            // Mode de valorisation pour les produits; uniquement pris au forfait ou charge.
            ClsForDataComboLocForm.LoadDatas(SQLConnFrm, RenvQrySelectCtrl01.szQryCtrlProduitsModeValorisation(true, ConstantsTypes.EnumCodeProduitSaisie.Libelle, false, null), szStrCharge);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(SQLConnFrm);
            return ClsForDataComboLocForm.ObjetDataSetDbCombo.Tables[szStrCharge];
        }

        //---------------------------------------------------------------
        // Remplir une colonne de la grille avec les datas du combo
        // provenant du DataTable.
        // v. 16.12.2019.
        //---------------------------------------------------------------
        public DataGridViewComboBoxColumn dtgCbcCreateComboBoxColumnModeValorisation(ref StruColorGrid strColorGridArg, bool bReadOnlyArg)
        {
            // The cell value is the product code (prdCodeProduit). The temporary table then stores
            // it as tmpPlmModeValorisation, so a code missing from this list cannot be shown by
            // the combo.
            var DataGridViewComboBoxColumnLoc = new DataGridViewComboBoxColumn
            {
                HeaderText = "Mode de valorisation",
                DropDownWidth = 160,
                Width = 120,
                DataSource = dtbPopulateForComboBoxModeValorisation(),
                ValueMember = "prdCodeProduit",
                DisplayMember = "prdLibelleProduit",
                Name = "coloCodeValorisation"
            };
            // Within this class the only caller is the column builder, which passes false, so the
            // valuation-mode column it adds is editable and gets the editable colour.
            DataGridView01.SetBackColorToColumnGrid(ref DataGridViewComboBoxColumnLoc, strColorGridArg.colorZoneEditableSeule, bReadOnlyArg);
            return DataGridViewComboBoxColumnLoc;
        }

        //---------------------------------------------------------------
        // Créer les colonnes du tableau des prestations du Pack.
        // v. 16.12.2019.
        //---------------------------------------------------------------
        private void CreeColonnesTableauPrestationsPack(ref StruGestProdLoadForm strGestProdLoadFormArg)
        {
            // Reused for every column. After each Add the new column is fetched back by index, so
            // each index used below must equal the number of columns added before it. A column
            // inserted in the middle would shift every later index, including those used by the
            // row readers and writers.
            DataGridViewColumn DataGridViewColumnLoc;
            var DataGridViewCheckBoxColumnLoc = new DataGridViewCheckBoxColumn();
            var DataGridViewCbcLoc = new DataGridViewComboBoxColumn();
            // Only two of its colours are used below: colorZoneEditableSeule for cells the user
            // types or ticks, and colorZoneWithClickDroitSeul for the label columns that the
            // choice dialogs fill (1, 3, 4, 5, 13 and 14).
            var strColorGridLoc = new StruColorGrid();

            // The columns are built only once per form state. Once the flag is set, later loads
            // keep the existing columns and only add rows, so the flag must be reset whenever the
            // grid is rebuilt elsewhere.
            if (!strGestProdLoadFormArg.bTableauPrestationsPackConstruit)
            {
                // The colour structure is only initialised inside this block. When the columns
                // already exist, the method does no work at all and returns.
                strColorGridLoc.Initialize();
                // The colours are read through the grid helper from the session arguments in
                // strArg, with the true flag passed as given, rather than being fixed here.
                DataGridView01.RensStruColorGridWithTableCollaborateurs(strGestProdLoadFormArg.strArg, ref strColorGridLoc, true);

                // Rows are cleared before columns because a grid cannot drop its columns while
                // rows still depend on them.
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows.Clear();
                // Clearing the columns also drops the combo column of an earlier build. The combo
                // column added below reloads its list from the database each time this block runs.
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Clear();
                // Single-row selection matches the choice dialogs, each of which acts on one row
                // index.
                strGestProdLoadFormArg.grdDataGridPrestationsPack.MultiSelect = false;
                // Users can neither add nor delete rows in the grid itself. New lines come only
                // from the product choice called with a null row index, and that path also sets
                // the line number in column 0.
                strGestProdLoadFormArg.grdDataGridPrestationsPack.AllowUserToAddRows = false;
                strGestProdLoadFormArg.grdDataGridPrestationsPack.AllowUserToDeleteRows = false;
                strGestProdLoadFormArg.grdDataGridPrestationsPack.AllowUserToOrderColumns = false;
                strGestProdLoadFormArg.grdDataGridPrestationsPack.AllowUserToResizeRows = false;
                // With automatic sizing turned off, the fixed Width given to each column below is
                // the width kept on screen.
                strGestProdLoadFormArg.grdDataGridPrestationsPack.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                // The header row grows to fit the header text instead of using a fixed height.
                strGestProdLoadFormArg.grdDataGridPrestationsPack.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                strGestProdLoadFormArg.grdDataGridPrestationsPack.ScrollBars = ScrollBars.Both;

                // -----------------------------------------------------------
                // Colonnes du tableau.
                // -----------------------------------------------------------
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloNoTranche", "No");
                // Column 0 is the line number (NoTranche). It is read-only, and its value is what
                // the checks quote back to the user.
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[0]; DataGridViewColumnLoc.Visible = true; DataGridViewColumnLoc.ReadOnly = true; DataGridViewColumnLoc.Width = 40;

                // Column 1, the product label. It is read-only, is filled by the product dialog
                // (column case 1) and is paired with its Old copy in column 27.
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloLibellePrestation", "Prestation");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[1]; DataGridViewColumnLoc.Visible = true; DataGridViewColumnLoc.ReadOnly = true; DataGridViewColumnLoc.Width = 140;
                DataGridView01.SetBackColorToColumnGrid(ref DataGridViewColumnLoc, strColorGridLoc.colorZoneWithClickDroitSeul, false);

                // Column 2, the category label. It is read-only and gets no dialog colour, because
                // no column case handles index 2. It changes only when a product is chosen, since
                // that choice also sets the category.
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloLibelleCategorie", "Catégorie");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[2]; DataGridViewColumnLoc.Visible = true; DataGridViewColumnLoc.ReadOnly = true; DataGridViewColumnLoc.Width = 110;

                // Column 3, the mission label, filled by the mission dialog (case 3). Its record
                // number is kept in hidden column 23.
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloLibelleMission", "Mission");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[3]; DataGridViewColumnLoc.Visible = true; DataGridViewColumnLoc.ReadOnly = true; DataGridViewColumnLoc.Width = 120;
                DataGridView01.SetBackColorToColumnGrid(ref DataGridViewColumnLoc, strColorGridLoc.colorZoneWithClickDroitSeul, false);

                // Column 4, the collaborator label, filled by the collaborator dialog (case 4).
                // Its record number is kept in hidden column 21.
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloLibelleCollaborateur", "Collaborateur");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[4]; DataGridViewColumnLoc.Visible = true; DataGridViewColumnLoc.ReadOnly = true; DataGridViewColumnLoc.Width = 110;
                DataGridView01.SetBackColorToColumnGrid(ref DataGridViewColumnLoc, strColorGridLoc.colorZoneWithClickDroitSeul, false);

                // Column 5, the periodicity label, filled by the periodicity dialog (case 5). Its
                // record number is kept in hidden column 22, and choosing a weekly periodicity
                // also resets column 11.
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloLibellePeriodicite", "Périodicité");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[5]; DataGridViewColumnLoc.Visible = true; DataGridViewColumnLoc.ReadOnly = true; DataGridViewColumnLoc.Width = 100;
                DataGridView01.SetBackColorToColumnGrid(ref DataGridViewColumnLoc, strColorGridLoc.colorZoneWithClickDroitSeul, false);

                // Column 6, hours, typed by the user. The "0.00" format applies only when a cell
                // holds a number; the load writes values already rounded to two decimals by
                // vszFixWithDouble.
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloNombreHeuresTPFD", "Nombre heures/FD");
                // Hours and activity quantity are the only free numeric inputs besides the
                // quantième. Save refuses a line when both are zero.
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[6]; DataGridViewColumnLoc.Visible = true; DataGridViewColumnLoc.ReadOnly = false; DataGridViewColumnLoc.Width = 60;
                DataGridViewColumnLoc.DefaultCellStyle.Format = "0.00";
                DataGridView01.SetBackColorToColumnGrid(ref DataGridViewColumnLoc, strColorGridLoc.colorZoneEditableSeule, false);

                // Column 7, the activity quantity, typed by the user. It is read back as a double
                // through the same decimal-separator formatter as the hours.
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloQuantiteForfaitTP", "Qté Forfait (Activité)");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[7]; DataGridViewColumnLoc.Visible = true; DataGridViewColumnLoc.ReadOnly = false; DataGridViewColumnLoc.Width = 60;
                DataGridViewColumnLoc.DefaultCellStyle.Format = "0.00";
                DataGridView01.SetBackColorToColumnGrid(ref DataGridViewColumnLoc, strColorGridLoc.colorZoneEditableSeule, false);

                // Column 8, the Forfait (Activité) check box, saved as tmpPlmForfaitActivite.
                DataGridViewCheckBoxColumnLoc = new DataGridViewCheckBoxColumn
                {
                    HeaderText = "Forfait (Activité)",
                    Name = "coloValoriserAuForfait"
                };
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add(DataGridViewCheckBoxColumnLoc);
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[8]; DataGridViewColumnLoc.Visible = true; DataGridViewColumnLoc.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref DataGridViewColumnLoc, strColorGridLoc.colorZoneEditableSeule, false);
                DataGridViewColumnLoc.Width = 60;

                // Column 9, the sale price total, shown with the "c" currency format and paired
                // with its Old copy in column 35.
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloPrixVenteTotal", "Prix de vente");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[9]; DataGridViewColumnLoc.Visible = true; DataGridViewColumnLoc.ReadOnly = true; DataGridViewColumnLoc.Width = 70;
                // Prices are shown read-only. They come from the saved pack lines and are never
                // written to the temporary table on save.
                DataGridViewColumnLoc.DefaultCellStyle.Format = "c";

                // Column 10, the cost price total. It follows the same read-only and currency
                // rules as column 9, and its Old copy is column 36.
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloPrixRevientTotal", "Prix de revient");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[10]; DataGridViewColumnLoc.Visible = true; DataGridViewColumnLoc.ReadOnly = true; DataGridViewColumnLoc.Width = 70;
                DataGridViewColumnLoc.DefaultCellStyle.Format = "c";

                // Column 11, the quantième, typed by the user and saved as tmpPlmQuantieme.
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloPrestaPackQuantieme", "Quantième");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[11]; DataGridViewColumnLoc.Visible = true; DataGridViewColumnLoc.ReadOnly = false; DataGridViewColumnLoc.Width = 60;
                // The quantième is an integer. It is reset to zero when a weekly periodicity is
                // chosen.
                DataGridViewColumnLoc.DefaultCellStyle.Format = "F0";
                DataGridView01.SetBackColorToColumnGrid(ref DataGridViewColumnLoc, strColorGridLoc.colorZoneEditableSeule, false);

                // Column 12, the "Non valorisable" check box, saved as
                // tmpPlmPrestationDevisNonValorisable.
                DataGridViewCheckBoxColumnLoc = new DataGridViewCheckBoxColumn
                {
                    HeaderText = "Non valorisable",
                    Name = "coloPrestatPackNonValorisable"
                };
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add(DataGridViewCheckBoxColumnLoc);
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[12]; DataGridViewColumnLoc.Visible = true; DataGridViewColumnLoc.ReadOnly = false; DataGridViewColumnLoc.Width = 90;
                DataGridView01.SetBackColorToColumnGrid(ref DataGridViewColumnLoc, strColorGridLoc.colorZoneEditableSeule, false);

                // Column 13, the qualification label, filled by the qualification dialog (case
                // 13). Its record number is kept in hidden column 25.
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloLibelleProduitQualification", "Qualification");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[13]; DataGridViewColumnLoc.Visible = true; DataGridViewColumnLoc.ReadOnly = true; DataGridViewColumnLoc.Width = 110;
                DataGridView01.SetBackColorToColumnGrid(ref DataGridViewColumnLoc, strColorGridLoc.colorZoneWithClickDroitSeul, false);

                // Column 14, the qualitative criterion label, filled by the criterion dialog (case
                // 14). Its record number is kept in hidden column 26.
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloLibelleProduitQualitatifNam", "Crit. Qualit.");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[14]; DataGridViewColumnLoc.Visible = true; DataGridViewColumnLoc.ReadOnly = true; DataGridViewColumnLoc.Width = 110;
                DataGridView01.SetBackColorToColumnGrid(ref DataGridViewColumnLoc, strColorGridLoc.colorZoneWithClickDroitSeul, false);

                // Column 15 comes from the valuation-mode builder, which already applies the
                // editable colour; the colour is then set again on the added column. The user
                // picks the mode in the cell itself, so no dialog case handles index 15.
                DataGridViewCbcLoc = dtgCbcCreateComboBoxColumnModeValorisation(ref strColorGridLoc, false);
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add(DataGridViewCbcLoc);
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[15]; DataGridViewColumnLoc.Visible = true; DataGridViewColumnLoc.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref DataGridViewColumnLoc, strColorGridLoc.colorZoneEditableSeule, false);

                // Column 16, the "Effect. par client" check box, saved as
                // tmpPlmPrestationEffectueeParClientDevis.
                DataGridViewCheckBoxColumnLoc = new DataGridViewCheckBoxColumn
                {
                    HeaderText = "Effect. par client",
                    Name = "coloPrestatPackEffectueParClient"
                };
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add(DataGridViewCheckBoxColumnLoc);
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[16]; DataGridViewColumnLoc.Visible = true; DataGridViewColumnLoc.ReadOnly = false; DataGridViewColumnLoc.Width = 90;
                DataGridView01.SetBackColorToColumnGrid(ref DataGridViewColumnLoc, strColorGridLoc.colorZoneEditableSeule, false);

                // Column 17, the "Non facturable" check box, saved as
                // tmpPlmPrestationDevisNonFacturable.
                DataGridViewCheckBoxColumnLoc = new DataGridViewCheckBoxColumn
                {
                    HeaderText = "Non facturable",
                    Name = "coloPrestatPackNonFacturable"
                };
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add(DataGridViewCheckBoxColumnLoc);
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[17]; DataGridViewColumnLoc.Visible = true; DataGridViewColumnLoc.ReadOnly = false; DataGridViewColumnLoc.Width = 90;
                DataGridView01.SetBackColorToColumnGrid(ref DataGridViewColumnLoc, strColorGridLoc.colorZoneEditableSeule, false);

                // Column 18 is the last visible column: a check box saved as
                // tmpPlmPrestationLieeLogicielComptabilite.
                DataGridViewCheckBoxColumnLoc = new DataGridViewCheckBoxColumn
                {
                    HeaderText = "Lien logiciel comptabilité",
                    Name = "coloPrestatPackLienLogicielComptabilite"
                };
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add(DataGridViewCheckBoxColumnLoc);
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[18]; DataGridViewColumnLoc.Visible = true; DataGridViewColumnLoc.ReadOnly = false; DataGridViewColumnLoc.Width = 90;
                DataGridView01.SetBackColorToColumnGrid(ref DataGridViewColumnLoc, strColorGridLoc.colorZoneEditableSeule, false);

                // Colonnes cachées.
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloNoEnregPrdNew", "NoEnregPrdNew");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[19]; DataGridViewColumnLoc.Visible = false; DataGridViewColumnLoc.ReadOnly = true;
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloNoEnregCafNew", "NoEnregCafNew");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[20]; DataGridViewColumnLoc.Visible = false; DataGridViewColumnLoc.ReadOnly = true;
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloNoEnregColNew", "NoEnregColNew");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[21]; DataGridViewColumnLoc.Visible = false; DataGridViewColumnLoc.ReadOnly = true;
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloNoEnregMbuNew", "NoEnregMbuNew");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[22]; DataGridViewColumnLoc.Visible = false; DataGridViewColumnLoc.ReadOnly = true;
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloNoEnregMicNew", "NoEnregMicNew");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[23]; DataGridViewColumnLoc.Visible = false; DataGridViewColumnLoc.ReadOnly = true;
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloNoEnregPlmNew", "NoEnregPlmNew");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[24]; DataGridViewColumnLoc.Visible = false; DataGridViewColumnLoc.ReadOnly = true;
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloNoEnregPrdQualificationNew", "NoEnregPrdQualificationNew");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[25]; DataGridViewColumnLoc.Visible = false; DataGridViewColumnLoc.ReadOnly = true;
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloNoEnregPrdQualitatifNamNew", "NoEnregPrdQualitatifNamNew");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[26]; DataGridViewColumnLoc.Visible = false; DataGridViewColumnLoc.ReadOnly = true;

                // Columns 27 to 52 mirror columns 1 to 26 with the values as loaded. The change
                // check compares each New field with its Old copy kept here, so these columns must
                // stay in the same order as their New counterparts.
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloLibellePrestationOld", "LibellePrestationOld");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[27]; DataGridViewColumnLoc.Visible = false; DataGridViewColumnLoc.ReadOnly = true;
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloLibelleCategorieOld", "LibelleCategorieOld");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[28]; DataGridViewColumnLoc.Visible = false; DataGridViewColumnLoc.ReadOnly = true;
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloLibelleMissionOld", "LibelleMissionOld");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[29]; DataGridViewColumnLoc.Visible = false; DataGridViewColumnLoc.ReadOnly = true;
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloLibelleCollaborateurOld", "LibelleCollaborateurOld");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[30]; DataGridViewColumnLoc.Visible = false; DataGridViewColumnLoc.ReadOnly = true;
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloLibellePeriodiciteOld", "LibellePeriodiciteOld");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[31]; DataGridViewColumnLoc.Visible = false; DataGridViewColumnLoc.ReadOnly = true;
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloNombreHeuresFDOld", "NombreHeuresFDOld");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[32]; DataGridViewColumnLoc.Visible = false; DataGridViewColumnLoc.ReadOnly = true;
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloNombreForfaitTPOld", "NombreForfaitTPOld");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[33]; DataGridViewColumnLoc.Visible = false; DataGridViewColumnLoc.ReadOnly = true;
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloChkForfaitTPOld", "ChkForfaitTPOld");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[34]; DataGridViewColumnLoc.Visible = false; DataGridViewColumnLoc.ReadOnly = true;
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloPrixVenteTotalOld", "PrixVenteTotalOld");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[35]; DataGridViewColumnLoc.Visible = false; DataGridViewColumnLoc.ReadOnly = true;
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloPrixRevientTotalOld", "PrixRevientTotalOld");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[36]; DataGridViewColumnLoc.Visible = false; DataGridViewColumnLoc.ReadOnly = true;
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloQuantiemeOld", "QuantiemeOld");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[37]; DataGridViewColumnLoc.Visible = false; DataGridViewColumnLoc.ReadOnly = true;
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloChkNonValorisableOld", "ChkNonValorisableOld");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[38]; DataGridViewColumnLoc.Visible = false; DataGridViewColumnLoc.ReadOnly = true;
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloLibelleQualificationOld", "LibelleQualificationOld");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[39]; DataGridViewColumnLoc.Visible = false; DataGridViewColumnLoc.ReadOnly = true;
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloLibelleQualitatifNamOld", "LibelleQualitatifNamOld");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[40]; DataGridViewColumnLoc.Visible = false; DataGridViewColumnLoc.ReadOnly = true;
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloDbcModeValorisationOld", "DbcModeValorisationOld");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[41]; DataGridViewColumnLoc.Visible = false; DataGridViewColumnLoc.ReadOnly = true;
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloChkEffectueParClientOld", "ChkEffectueParClientOld");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[42]; DataGridViewColumnLoc.Visible = false; DataGridViewColumnLoc.ReadOnly = true;
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloChkNonFacturableOld", "ChkNonFacturableOld");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[43]; DataGridViewColumnLoc.Visible = false; DataGridViewColumnLoc.ReadOnly = true;
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloChkLienLogicielComptabiliteOld", "ChkLienLogicielComptabiliteOld");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[44]; DataGridViewColumnLoc.Visible = false; DataGridViewColumnLoc.ReadOnly = true;
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloNoEnregPrdOld", "NoEnregPrdOld");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[45]; DataGridViewColumnLoc.Visible = false; DataGridViewColumnLoc.ReadOnly = true;
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloNoEnregCafOld", "NoEnregCafOld");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[46]; DataGridViewColumnLoc.Visible = false; DataGridViewColumnLoc.ReadOnly = true;
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloNoEnregColOld", "NoEnregColOld");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[47]; DataGridViewColumnLoc.Visible = false; DataGridViewColumnLoc.ReadOnly = true;
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloNoEnregMbuOld", "NoEnregMbuOld");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[48]; DataGridViewColumnLoc.Visible = false; DataGridViewColumnLoc.ReadOnly = true;
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloNoEnregMicOld", "NoEnregMicOld");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[49]; DataGridViewColumnLoc.Visible = false; DataGridViewColumnLoc.ReadOnly = true;
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloNoEnregPlmOld", "NoEnregPlmOld");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[50]; DataGridViewColumnLoc.Visible = false; DataGridViewColumnLoc.ReadOnly = true;
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloNoEnregPrdQualificationOld", "NoEnregPrdQualificationOld");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[51]; DataGridViewColumnLoc.Visible = false; DataGridViewColumnLoc.ReadOnly = true;
                strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns.Add("coloNoEnregPrdQualitatifNamOld", "NoEnregPrdQualitatifNamOld");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridPrestationsPack.Columns[52]; DataGridViewColumnLoc.Visible = false; DataGridViewColumnLoc.ReadOnly = true;

                // Set last, so a failure while building leaves the flag false and the next load
                // retries the whole build.
                strGestProdLoadFormArg.bTableauPrestationsPackConstruit = true;
            }
        }

        //---------------------------------------------------------------
        // Renvoyer la requête générique permettant d'un premier chargement
        // du tableau des prestations Pack ou n fois.
        // v. 08.04.2020.
        //---------------------------------------------------------------
        private string szRenvQryForTableauPrestationsPack(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruGestionProduit strGestionProduitArg)
        {
            // Every reference uses a Left Join, so a line whose product, mission, collaborator or
            // other reference is missing still loads, with empty labels.
            var szQryLoc = "SELECT Plm01.*, Prd01.prdLibelleProduit, Caf01.cafLibelleCategorie,  " +
                                  "Mic01.micLibelleMission, Mbu01.mbuLibellePeriodicite, " +
                                  "Col01.colNomCollabo, Prd02.prdLibelleProduit As prdLibelleQualification, " +
                                  "Prd03.prdCodeProduit As prdCodeModeValorisation, " +
                                  "Prd04.prdLibelleProduit As prdLibelleQualitatifNam " +
                           " FROM PackLMTempsDetail As Plm01" +
                           " Left Join Produits As Prd01 On (Plm01.plmNoEnregPrd = Prd01.prdNoEnreg)" +
                           " Left Join Produits As Prd02 On (Plm01.plmNoEnregPrdQualification = Prd02.prdNoEnreg)" +
                           " Left Join Produits As Prd03 On (Plm01.plmNoEnregPrdModeValorisation = Prd03.prdNoEnreg)" +
                           " Left Join Produits As Prd04 On (Plm01.plmNoEnregPrdQualitatifNam = Prd04.prdNoEnreg)" +
                           " Left Join Collaborateurs As Col01 On (Plm01.plmNoEnregCol = Col01.colNoEnreg)" +
                           " Left Join Periodicite As Mbu01 On (Plm01.plmNoEnregMbu = Mbu01.mbuNoEnreg)" +
                           " Left Join MissionCode As Mic01 On (Plm01.plmNoEnregMic = Mic01.micNoEnreg)" +
                           " Left Join CategorieFamille As Caf01 On (Plm01.plmNoEnregCaf = Caf01.cafNoEnreg)" +
                           " Where plmNoEnregPrdPackNam = " + ClassesDAO.Library.szRenvNbreSQLInteger( strGestionProduitArg.strPrd.vlPrdNoEnreg , false) +
                           " Order By Prd01.prdLibelleProduit, Prd01.prdCodeProduit, Plm01.plmNoEnreg";
            // Lines come back sorted by product label, then product code, then line record number.
            // Because the load numbers rows in arrival order, a line's displayed number follows
            // this sort and not the order in which the lines were saved.
            return szQryLoc;
        }

        //---------------------------------------------------------------
        // Charger le tableau des prestations du Pack.
        // v. 03.04.2020.
        //---------------------------------------------------------------
        public void ChargerTableauHistoriquePrestationsPack(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruGestionProduit strGestionProduitArg)
        {
            // Builds the columns if needed, then appends rows. Existing rows are not cleared when
            // the columns already exist, so calling this twice without clearing the grid
            // duplicates the lines.
            CreeColonnesTableauPrestationsPack(ref strGestProdLoadFormArg);
            //-------------------------------------------------
            // Lire les datas dans PackLMTempsDetail.
            //-------------------------------------------------
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGestProdLoadFormArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            // The query is opened on rcdRef, the recordset held in the form structure. The loop
            // below reads its current record through that same reference, so nothing else may move
            // the record pointer during the load.
            var szSQLLoc = szRenvQryForTableauPrestationsPack(ref strGestProdLoadFormArg, ref strGestionProduitArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strGestProdLoadFormArg.rcdRef, szSQLLoc, strGestProdLoadFormArg.strArg);
            // With no saved lines the grid is left empty, and the recordset and base are still
            // closed below.
            if (strGestProdLoadFormArg.rcdRef.RecordCount > 0)
            {
                // Moves to the first record before the loop starts. From then on, the loop relies
                // on EOF alone to stop.
                strGestProdLoadFormArg.rcdRef.MoveFirst();
                // Loop guard. It becomes true only in the EOF branch, and the MoveNext at the end
                // of each pass is what eventually leads there.
                var bLastEnregVpdLoc = false;
                // The row counter starts at zero. It is both the grid row index and, plus one, the
                // displayed line number.
                strGestProdLoadFormArg.lIndiceLigne = 0;
                while (!bLastEnregVpdLoc)
                {
                    // EOF is tested on each pass before the record is used, so a record is never
                    // read once the recordset has run past its end.
                    if (!(strGestProdLoadFormArg.rcdRef.EOF))
                    {
                        // The row is added before the transfer methods index it, because those
                        // methods address cells by this row index.
                        strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows.Add();
                        // The record goes into the structure first, then the structure goes to the
                        // row just added. Both steps share strOneLinePrestationsPack, so after the
                        // loop it still holds the last loaded line.
                        TransfertOneEnregRcdOnStruOneLinePrestationsPack(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLinePrestationsPack);
                        // Example: with an empty grid, the third record is read with lIndiceLigne
                        // 2, written to row 2 and shown as line number 3.
                        TransfertStruOneLinePrestationsPackOnOneLineDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLinePrestationsPack, strGestProdLoadFormArg.lIndiceLigne);
                        // The recordset advances and the counter rises in the same pass, so the
                        // counter always equals the number of rows added by this load.
                        strGestProdLoadFormArg.rcdRef.MoveNext();
                        strGestProdLoadFormArg.lIndiceLigne = strGestProdLoadFormArg.lIndiceLigne + 1;
                    }
                    else
                    {
                        bLastEnregVpdLoc = true;
                    }
                }
            }
            // The recordset is closed even when it held no rows, because it is shared through the
            // form structure and is reopened on the next load.
            strGestProdLoadFormArg.rcdRef.Close();
            // Closes the base opened at the start. The method has no early return, so every pass
            // through it reaches this close.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGestProdLoadFormArg.strArg.strTbaSql);
            // Cleared after the rows are filled, because writing cell values during the load would
            // otherwise count as user edits.
            strGestProdLoadFormArg.bModifDataGridPrestationsPack = false;
        }

        //---------------------------------------------------------------
        // Transférer le contenu du tableau vers la structure TempPeriodeFOAC.
        // via un Record ADO.
        // v. 09.04.2020.
        //---------------------------------------------------------------
        private void TransfererDataGridPrestationsPackVersTempPeriodeFOAC(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruGestionProduit strGestionProduitArg)
        {
            // Reopens the destination recordset on the temporary table before rows are appended,
            // so each save starts from a fresh cursor.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strGestProdLoadFormArg.strRcdDestTmp, strGestProdLoadFormArg.strArg);
            // AllowUserToAddRows is false, so Rows.Count includes no placeholder row and the last
            // index is a real line. Every row is written, changed or not, so the temporary table
            // receives the full set of lines for the pack.
            for (var lRepLoc = 0; lRepLoc <= strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows.Count - 1; lRepLoc++)
            {
                // tmpNoEnreg is the zero-based row index, i.e. the line number minus one. Row 0
                // shown as "1" is stored with tmpNoEnreg 0.
                strGestProdLoadFormArg.lNoEnregTmp = lRepLoc;   // Convention de sauvegarde pour TempPlr du Pack Mensuel; equ. No tranche -1.
                // Each grid row is read back into the shared line structure first. The fields
                // written below come from that structure, not from the cells directly.
                TransfertOneLineOnStruOneLinePrestationsPackDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLinePrestationsPack, strGestProdLoadFormArg.lNoEnregTmp);
                // Starts a new destination record. All the fields below are set on it before the
                // update at the end of this pass.
                ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strGestProdLoadFormArg.strRcdDestTmp, strGestProdLoadFormArg.strArg);
                // The user id and the code PLM_SAISIE together scope the temporary rows. The
                // check, the transfer procedure and the valuation all select by the same pair, so
                // they must stay identical.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpNoPoste", strGestProdLoadFormArg.strArg.GetUserIdCoalaFrm());
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpCodeApplication", "PLM_SAISIE");
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpNoEnreg", strGestProdLoadFormArg.lNoEnregTmp);
                // Every temporary row carries the pack's own record number. This ties the lines to
                // the pack that the transfer procedure writes into.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpPlmNoEnregPrdPackNam", strGestionProduitArg.strPrd.vlPrdNoEnreg);
                // Record numbers come from hidden columns 19 to 26, as read back into the
                // structure just above, and not from the visible labels.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpPrdNoEnreg", strGestProdLoadFormArg.strOneLinePrestationsPack.vlNoEnregPrdNew);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpCafNoEnreg", strGestProdLoadFormArg.strOneLinePrestationsPack.vlNoEnregCafNew);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpMbuNoEnreg", strGestProdLoadFormArg.strOneLinePrestationsPack.vlNoEnregMbuNew);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpColNoEnreg", strGestProdLoadFormArg.strOneLinePrestationsPack.vlNoEnregColNew);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpMicNoEnreg", strGestProdLoadFormArg.strOneLinePrestationsPack.vlNoEnregMicNew);
                // The saved line's own number, read from hidden column 24. The product dialog
                // never sets this field, so a line added in this session keeps whatever was read
                // from its empty column 24.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpPlmNoEnreg", strGestProdLoadFormArg.strOneLinePrestationsPack.vlNoEnregPlmNew);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpPlmNoEnregPrdQualification", strGestProdLoadFormArg.strOneLinePrestationsPack.vlNoEnregPrdQualificationNew);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpPlmNoEnregPrdQualitatifNam", strGestProdLoadFormArg.strOneLinePrestationsPack.vlNoEnregPrdQualitatifNamNew);
                // The number shown in column 0. For a loaded line it is normally tmpNoEnreg + 1;
                // for an added line it is whatever SetNoTrancheToLastLineAddedTableauDataGridView
                // put there.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpNoTranche", strGestProdLoadFormArg.strOneLinePrestationsPack.vlNoTranche);                
                // Hours are stored as tmpPlmNombre and the activity quantity as
                // tmpPlmQuantiteForfaitActivite. The check refuses a line only when both are zero.
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpPlmNombre", strGestProdLoadFormArg.strOneLinePrestationsPack.vlfNombreHeuresFDNew);
                // Example: a line with hours 0 and quantity 3 writes tmpPlmNombre 0 and
                // tmpPlmQuantiteForfaitActivite 3. It passes the check, because one of the two
                // quantities is non-zero.
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpPlmQuantiteForfaitActivite", strGestProdLoadFormArg.strOneLinePrestationsPack.vlfNombreForfaitTPNew);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpPlmQuantieme", strGestProdLoadFormArg.strOneLinePrestationsPack.vlQuantiemeNew);
                // Check boxes are stored as integers through iRenvIntegerWithBoolean. On load they
                // are turned back into booleans with bRenvBooleanWithInteger.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpPlmForfaitActivite", ClassesDAO.Library.iRenvIntegerWithBoolean(strGestProdLoadFormArg.strOneLinePrestationsPack.bChkForfaitTPNew));
                // The four check boxes follow the column order 12, 16, 17 and 18, each turned into
                // an integer before it is stored.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpPlmPrestationDevisNonValorisable", ClassesDAO.Library.iRenvIntegerWithBoolean(strGestProdLoadFormArg.strOneLinePrestationsPack.bChkNonValorisableNew));
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpPlmPrestationEffectueeParClientDevis", ClassesDAO.Library.iRenvIntegerWithBoolean(strGestProdLoadFormArg.strOneLinePrestationsPack.bChkEffectueParClientNew));
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpPlmPrestationDevisNonFacturable", ClassesDAO.Library.iRenvIntegerWithBoolean(strGestProdLoadFormArg.strOneLinePrestationsPack.bChkNonFacturableNew));
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpPlmPrestationLieeLogicielComptabilite", ClassesDAO.Library.iRenvIntegerWithBoolean(strGestProdLoadFormArg.strOneLinePrestationsPack.bChkLienLogicielComptabiliteNew));
                // Unlike the other references, this one is written as a string with
                // SetDbValueStringToFieldADODB, because the combo cell holds a code text rather
                // than a record number.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGestProdLoadFormArg.strRcdDestTmp.rcdDest, "tmpPlmModeValorisation", strGestProdLoadFormArg.strOneLinePrestationsPack.vszDbcModeValorisationNew);
                // Each row is committed as it is added. A failure part way leaves the earlier rows
                // in the temporary table until the next save clears them.
                ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strGestProdLoadFormArg.strRcdDestTmp, strGestProdLoadFormArg.strArg);
            }
            // Closes the destination recordset. The check that follows opens a recordset of its
            // own on the same table.
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strGestProdLoadFormArg.strRcdDestTmp, strGestProdLoadFormArg.strArg);
        }

        //---------------------------------------------------------------
        // Tester le contenu du tableau des tempsPeriode.
        // Envoyer un avertissement éventuel à l'usager.
        // v. 24.03.2020/
        //---------------------------------------------------------------
        private bool bTesterContenuTableauPrestationsPack(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruGestionProduit strGestionProduitArg)
        {
            // The check reads back what the transfer just wrote, so it validates stored values
            // rather than raw grid text.
            var rcdRefLoc = new ADODB.Recordset();
            // Serves both as loop guard and as the result. It starts true and is only ever set to
            // false.
            var bStopLoopTestTableauPrestationsPackLoc = true;
            // Reads only the current user's rows under PLM_SAISIE, the same pair used when they
            // were written. The user id is quoted through szRenvChaineSQL.
            var szQryLoc = "Select * From TempPeriodeFOAC Where tmpNoPoste = " +  ClassesDAO.Library.szRenvChaineSQL( strGestProdLoadFormArg.strArg.GetUserIdCoalaFrm(), false);
            szQryLoc = szQryLoc + " And tmpCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL( "PLM_SAISIE" ,false);
            // Ordered by line number, so when several lines are faulty the first one reported is
            // the lowest-numbered.
            szQryLoc = szQryLoc + " Order By tmpNoTranche";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdRefLoc, szQryLoc, strGestProdLoadFormArg.strArg);
            // RecordCount decides whether the lines are checked or an empty table is reported.
            if (rcdRefLoc.RecordCount > 0)
            {
                var bLastEnregVpdLoc = false;
                rcdRefLoc.MoveFirst();
                // The loop stops at the first faulty line, so only one message is shown per save
                // attempt.
                while (!bLastEnregVpdLoc && bStopLoopTestTableauPrestationsPackLoc != false)
                {
                    if (!(rcdRefLoc.EOF))
                    {
                        // Reset for each record and filled only when that record fails.
                        var szMsgAternateLoc = "";
                        // A line is refused when its mission or its product is zero (null counts
                        // as zero), or when hours and activity quantity are both zero. One of the
                        // two quantities is enough.
                        if (ClassesDAO.CopyLibrary.lNullZero( ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdRefLoc, "tmpMicNoEnreg")) == 0 ||
                        ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdRefLoc, "tmpPrdNoEnreg")) == 0 ||
                        (ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdRefLoc, "tmpPlmQuantiteForfaitActivite")) == 0 && ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdRefLoc, "tmpPlmNombre")) == 0))
                        {
                            // The message quotes tmpNoTranche, the number the user sees in column
                            // 0, not the zero-based tmpNoEnreg.
                            szMsgAternateLoc = "Ligne " + System.Convert.ToString(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdRefLoc, "tmpNoTranche")) + ".\r\n";
                            szMsgAternateLoc = szMsgAternateLoc + "La prestation, la mission ou le nombre ne sont pas renseignés.\r\n";
                            szMsgAternateLoc = szMsgAternateLoc + "Sauvegarde impossible.";
                            ClassesDAO.CopyLibrary.DialogMess(true, szMsgAternateLoc, "Sage Gestion Cabinet Experts");
                            // Ends the loop, but the MoveNext below still runs once more before
                            // the while test sees the flag.
                            bStopLoopTestTableauPrestationsPackLoc = false;
                        }
                        rcdRefLoc.MoveNext();
                    }
                    else
                    {
                        bLastEnregVpdLoc = true;
                    }
                }
            }
            else
            {
                // A pack with no lines is refused outright, so saving can never empty the pack.
                var szMsgAternateLoc = "Le tableau ne contient aucune donnée.\r\n";
                // In the save branch this means no grid rows were written: the temporary rows were
                // just cleared and every grid row is then written by the transfer.
                szMsgAternateLoc = szMsgAternateLoc + "Sauvegarde impossible.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMsgAternateLoc, "Sage Gestion Cabinet Experts");
                bStopLoopTestTableauPrestationsPackLoc = false;
            }
            // The recordset is local to this method and is closed on both paths before the result
            // is returned.
            rcdRefLoc.Close();
            // Returns true only when at least one row exists and none is faulty.
            return bStopLoopTestTableauPrestationsPackLoc;
        }

        //---------------------------------------------------------------
        // Sauvegarder les données du tableau des prestations du Pack.
        // Plus Raz sans sauvegarde.
        // v. 09.04.2020.
        //---------------------------------------------------------------
        public void EnregistrerDatasTableauPrestationsPack(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruGestionProduit strGestionProduitArg, ConstantsTypes.EnumSaveRazDataGrid enumSaveRazDataGridArg)
        {
            // The base is opened once for the whole save and closed at the end, whichever branch
            // runs.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGestProdLoadFormArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            // Temporary rows for this user and code are cleared before either branch. A refused or
            // cancelled save therefore leaves nothing stale behind for the next attempt.
            ClassesDAO.SupprTablesTemp01.SupprTempPeriodeFOAC(strGestProdLoadFormArg.strArg, "PLM_SAISIE");
            // Reset before the outcome is known, so callers see true only after the transfer
            // procedure has run.
            strGestProdLoadFormArg.bTableauSauvegarde = false;
            string szSQLLoc;
            // Assigned in every branch of the switch, so the test after it never reads an unset
            // value.
            bool bEnregOKLoc;
            // Save writes the rows and checks them. Raz writes nothing and asks for confirmation
            // instead. Both lead to the same procedure call when the result is true.
            switch (enumSaveRazDataGridArg)
            {
                case ConstantsTypes.EnumSaveRazDataGrid.Save:
                    // The transfer must run before the check, because the check reads the
                    // temporary table.
                    TransfererDataGridPrestationsPackVersTempPeriodeFOAC(ref strGestProdLoadFormArg, ref strGestionProduitArg);
                    bEnregOKLoc = bTesterContenuTableauPrestationsPack(ref strGestProdLoadFormArg, ref strGestionProduitArg);
                    break;
                case ConstantsTypes.EnumSaveRazDataGrid.Raz:
                    // On Raz nothing is written to the temporary table. If the user confirms, the
                    // transfer procedure runs against the just-emptied set for this pack.
                    var Forms01LocCls = new Forms01(ArgumentsDAO, ClassesDAO);
                    // The confirmation text is built by the forms helper, not here.
                    var szMsgLoc = Forms01LocCls.szRenvMessRazAllDatasInGridFrm(true);
                    // The default button is No, so pressing Enter cancels the reset.
                    bEnregOKLoc = ClassesDAO.Library.bDialogMess(true, szMsgLoc, "Sage Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.No);
                    break;
                default:
                    // Any other value of the enum neither saves nor resets.
                    bEnregOKLoc = false;
                    break;
            }

            // Si les tests sont OK on transfère les données temporaires vers le Pack.
            if (bEnregOKLoc)
            {
                // The procedure name and its three arguments are joined into a single EXECUTE
                // statement.
                szSQLLoc = "EXECUTE procGITransfererTmpVersPlmSaisie ";
                // Arguments are user id, code, then pack record number. The last call passes
                // false, presumably to omit the trailing separator, because it is the final
                // argument.
                szSQLLoc = szSQLLoc + ClassesDAO.Library.szRenvChaineSQL(strGestProdLoadFormArg.strArg.GetUserIdCoalaFrm(), true);
                // This code text must be the same one the transfer wrote into tmpCodeApplication,
                // or the procedure works on a different set of rows.
                szSQLLoc = szSQLLoc + ClassesDAO.Library.szRenvChaineSQL("PLM_SAISIE",  true);
                szSQLLoc = szSQLLoc + ClassesDAO.Library.szRenvNbreSQLInteger(strGestionProduitArg.strPrd.vlPrdNoEnreg, false);
                // Runs on the base opened at the top of this method. QUOTED_IDENTIFIER is passed
                // as No, as in the valuation call.
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSQLLoc, strGestProdLoadFormArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                // Both flags change only after the procedure has been run. A refused check keeps
                // the grid marked as modified.
                strGestProdLoadFormArg.bTableauSauvegarde = true;
                strGestProdLoadFormArg.bModifDataGridPrestationsPack = false;
            }
            //-------------------------------------------------
            // Fermer les bases.
            //-------------------------------------------------
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGestProdLoadFormArg.strArg.strTbaSql);
        }

        //---------------------------------------------------------------
        // Calculer la valorisation du pack ou prest. Nam.
        // v. 09.04.2020.
        //---------------------------------------------------------------
        public void LancerCalculerValorisationPackNam(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruGestionProduit strGestionProduitArg)
        {
            string szStoreProceduresLoc;
            // Receives the dossier looked up by code. Only its record number is used afterwards,
            // as the procedure's fourth argument.
            Tables.TableDossiers Dos01Loc = new Tables.TableDossiers();
            // Used after the procedure to read the two real results under PLM_SAISIE, with the
            // argument 1.
            var NumAutoUser01Loc = new NumAutoUser01(ArgumentsDAO, ClassesDAO);
            //-----------------------------------------------
            // Ouvrir les bases de données.
            //-----------------------------------------------
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGestProdLoadFormArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            // The previous result is cleared first, so a caller reading it after a failure does
            // not see the figures from an earlier pack.
            strGestProdLoadFormArg.vlfPrixVentePackNam = default;
            strGestProdLoadFormArg.vlfPrixRevientPackNam = default;

            //-------------------------------------------------
            // Contrôler que le dossier/Ent. est bien ouvert.
            //-------------------------------------------------
            Dos01Loc.vszDosCodeDossier = strGestProdLoadFormArg.szCodeDossierDosOrEnt;
            // The lookup fills Dos01Loc in place, using the code taken from the form structure on
            // the line above.
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strGestProdLoadFormArg.strArg, Dos01Loc);

            //-------------------------------------------------
            // Contrôler la date de valorisation saisie.
            //-------------------------------------------------
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strGestProdLoadFormArg.vDateValorisationPackNam))
            {
                // An empty valuation date falls back to today's date, and that date is written
                // back to the form structure.
                strGestProdLoadFormArg.vDateValorisationPackNam = ClassesDAO.CopyLibrary.vDateJour();
            }

            //-------------------------------------------------
            // Appel de la Srp de valorisation du pack.
            // v. 01.04.2020.
            //-------------------------------------------------
            szStoreProceduresLoc = "EXECUTE procGILancerValorisationOnePackCommercial ";
            // Arguments in order: user id, code PLM_SAISIE, pack record number, dossier record
            // number, valuation date, then a flag. Every one but the last passes true to its
            // formatting helper.
            szStoreProceduresLoc = szStoreProceduresLoc + ClassesDAO.Library.szRenvChaineSQL(strGestProdLoadFormArg.strArg.GetUserIdCoalaFrm(), true);
            szStoreProceduresLoc = szStoreProceduresLoc + ClassesDAO.Library.szRenvChaineSQL("PLM_SAISIE", true);
            // Same user id, code and pack record number as the transfer procedure called on save.
            szStoreProceduresLoc = szStoreProceduresLoc + ClassesDAO.Library.szRenvNbreSQLInteger(strGestionProduitArg.strPrd.vlPrdNoEnreg , true);
            szStoreProceduresLoc = szStoreProceduresLoc + ClassesDAO.Library.szRenvNbreSQLInteger(Dos01Loc.vlDosNoEnreg , true);
            // The date goes through the day-month-year formatter for stored procedures. By this
            // point an empty date has already been replaced with today's date.
            szStoreProceduresLoc = szStoreProceduresLoc + ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strGestProdLoadFormArg.vDateValorisationPackNam, true);
            // The final argument is the integer form of true.
            szStoreProceduresLoc = szStoreProceduresLoc + ClassesDAO.Library.szRenvNbreSQLInteger( ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
            // Runs on the base opened at the top of this method. The two result reads come only
            // after it returns.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szStoreProceduresLoc, strGestProdLoadFormArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            //--------------------------------------------------
            // Puis le résultat pour retour à la page appelante.
            //--------------------------------------------------
            strGestProdLoadFormArg.vlfPrixVentePackNam = NumAutoUser01Loc.lfGetNombreNauResultReel(ref strGestProdLoadFormArg.strArg, "PLM_SAISIE", 1);
            strGestProdLoadFormArg.vlfPrixRevientPackNam = NumAutoUser01Loc.lfGetNombreNauResultReelBis(ref strGestProdLoadFormArg.strArg, "PLM_SAISIE", 1);

            //-------------------------------------------------
            // Fermer les bases.
            //-------------------------------------------------
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGestProdLoadFormArg.strArg.strTbaSql);
        }

        //---------------------------------------------------------------
        // Appeler le formulaire de choix d'une prestation du Pack Mensuel.
        // Permet aussi le copier/coller.
        // v. 04.03.2020.
        //---------------------------------------------------------------
        public void AppelFenetreChoixForPrestationsPackAllCategories(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruGestionProduit strGestionProduitArg, int? vlRowIndexArg, bool bAllCategoriesArg)
        {
            // The shared line structure is filled only when a product has been validated.
            // Cancelling leaves both the grid and the modified flag untouched.
            var bValiderLoc = false;
            // Placeholder chooser, replaced by the dialog's own chooser once a product is
            // validated. It is only read when bValiderLoc is true.
            var clsChoixProduit01Loc = new ClsChoixProduit01(ArgumentsDAO, ClassesDAO);

            // Cas 1; recherche toutes catégories.
            if (!bAllCategoriesArg)
            {
                // When bAllCategoriesArg is false, ClsFrmChoixProduit03 opens; when it is true,
                // ClsFrmChoixProduit01 opens. The column-1 case below always passes false.
                var frmRechProduitLoc = new ProduitsCategorie.ClsFrmChoixProduit03(ArgumentsDAO, ClassesDAO);
                // The five flags are passed as given. The qualification and criterion cases below
                // open the same dialog class with other flag sets.
                ClassesDAO.GestionCodeProduit02.RensDatasAndOpenFrmChoixProduit03(ref frmRechProduitLoc, false, false, true, false, true);
                // Both the validation flag and a non-zero product number are required. A dialog
                // closed with OK but no product selected does nothing.
                if (frmRechProduitLoc.gbValiderResFrm && ClassesDAO.CopyLibrary.lNullZero(frmRechProduitLoc.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg) != 0)
                {
                    bValiderLoc = true;
                    // Takes over the dialog's chooser. It holds the product together with the
                    // category, mission, periodicity, collaborator, qualification, criterion and
                    // valuation mode read below.
                    clsChoixProduit01Loc = frmRechProduitLoc.clsChoixProduit01Frm;
                }
            }
            // Cas 2; prestations catégories valorisables uniquement.
            else
            {
                var frmRechProduitLoc = new ProduitsCategorie.ClsFrmChoixProduit01(ArgumentsDAO, ClassesDAO);
                // Same pattern as the other branch, except that this dialog reports its OK result
                // through gbOkChoixProdResFrm instead of gbValiderResFrm.
                ClassesDAO.GestionCodeProduit02.RensDatasAndOpenFrmChoixProduit01(ref frmRechProduitLoc, false, false, true, false, true);
                if (frmRechProduitLoc.gbOkChoixProdResFrm && ClassesDAO.CopyLibrary.lNullZero(frmRechProduitLoc.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg) != 0)
                {
                    bValiderLoc = true;
                    clsChoixProduit01Loc = frmRechProduitLoc.clsChoixProduit01Frm;
                }
            }

            // Nothing below runs when no product was validated. The shared structure then keeps
            // whatever the last load or cell change put in it.
            if (bValiderLoc)
            {
                //Ajout de ligne ou réécriture. 
                int lNoRowTmp;
                // A null row index means "add a line". Otherwise the given row is overwritten, and
                // the shared line structure must already hold that row's values, because only the
                // fields below are replaced before the whole structure is written back.
                if (ClassesDAO.CopyLibrary.bTesteIsNull(vlRowIndexArg))
                {
                    // Appends a blank row at the end. Apart from the load, this is the only place
                    // in this class that adds a row.
                    strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows.Add();
                    // The line number is set on the new row first, and the row is then read into
                    // the structure. This way the structure carries that number and empty Old
                    // values, and the line shows as new.
                    ClassesDAO.GestionCodeProduit01.SetNoTrancheToLastLineAddedTableauDataGridView(ref strGestProdLoadFormArg.grdDataGridPrestationsPack);
                    // The new row is always the last one. Example: with 4 rows loaded, Rows.Count
                    // becomes 5 and the new row has index 4.
                    lNoRowTmp = strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows.Count - 1;
                    TransfertOneLineOnStruOneLinePrestationsPackDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLinePrestationsPack, lNoRowTmp);
                }
                else
                {
                    // lNullZero turns the non-null index into a plain int.
                    lNoRowTmp = ClassesDAO.CopyLibrary.lNullZero(vlRowIndexArg);
                }

                //-------------------------------------------------
                // Remplir la structure StruOneLinePrestationsPack.
                //-------------------------------------------------
                strGestProdLoadFormArg.strOneLinePrestationsPack.vlNoEnregPrdNew = clsChoixProduit01Loc.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg;
                // The category number and label come from the chooser's category part, not from
                // the product record itself.
                strGestProdLoadFormArg.strOneLinePrestationsPack.vlNoEnregCafNew = clsChoixProduit01Loc.strCafPrd.vlCafNoEnreg;
                strGestProdLoadFormArg.strOneLinePrestationsPack.vszLibellePrestationNew = clsChoixProduit01Loc.clsStruTableProduit01Prd.strPrd.vszPrdLibelleProduit;
                strGestProdLoadFormArg.strOneLinePrestationsPack.vszLibelleCategorieNew = clsChoixProduit01Loc.strCafPrd.vszCafLibelleCategorie;

                // Hours, quantième and flat-rate flag are taken from the product's standard
                // settings, so choosing a product overwrites values the user had typed on that
                // line.
                strGestProdLoadFormArg.strOneLinePrestationsPack.vlfNombreHeuresFDNew = clsChoixProduit01Loc.clsStruTableProduit01Prd.strPte.vlfPteNombreStandardLettreMission;
                // The chosen product also brings a mission and a periodicity, so a line can be
                // complete without opening the mission or periodicity dialogs.
                strGestProdLoadFormArg.strOneLinePrestationsPack.vlNoEnregMicNew = clsChoixProduit01Loc.strMic.vlMicNoEnreg;
                strGestProdLoadFormArg.strOneLinePrestationsPack.vszLibelleMissionNew = clsChoixProduit01Loc.strMic.vszMicLibelleMission;
                strGestProdLoadFormArg.strOneLinePrestationsPack.vlNoEnregMbuNew = clsChoixProduit01Loc.strMbu.vlMbuNoEnreg;
                strGestProdLoadFormArg.strOneLinePrestationsPack.vszLibellePeriodiciteNew = clsChoixProduit01Loc.strMbu.vszMbuLibellePeriodicite;
                strGestProdLoadFormArg.strOneLinePrestationsPack.vlQuantiemeNew = clsChoixProduit01Loc.clsStruTableProduit01Prd.strPte.vlPteQuantieme;
                // The product's integer forfait setting is turned into the bool that the check box
                // in column 8 expects.
                strGestProdLoadFormArg.strOneLinePrestationsPack.bChkForfaitTPNew = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(clsChoixProduit01Loc.clsStruTableProduit01Prd.strPte.viPteForfaitActivite);

                // Qualification, qualitative criterion and valuation mode also come from the
                // chosen product and replace the line's previous choices.
                strGestProdLoadFormArg.strOneLinePrestationsPack.vlNoEnregPrdQualificationNew = clsChoixProduit01Loc.clsStruTableProduit01Qualification.strPrd.vlPrdNoEnreg;
                strGestProdLoadFormArg.strOneLinePrestationsPack.vlNoEnregPrdQualitatifNamNew = clsChoixProduit01Loc.clsStruTableProduit01QualitatifNam.strPrd.vlPrdNoEnreg;

                strGestProdLoadFormArg.strOneLinePrestationsPack.vszLibelleQualificationNew = clsChoixProduit01Loc.clsStruTableProduit01Qualification.strPrd.vszPrdLibelleProduit;
                strGestProdLoadFormArg.strOneLinePrestationsPack.vszLibelleQualitatifNamNew = clsChoixProduit01Loc.clsStruTableProduit01QualitatifNam.strPrd.vszPrdLibelleProduit;
                // Taken as a product code, the same kind of value that the valuation-mode combo in
                // column 15 holds.
                strGestProdLoadFormArg.strOneLinePrestationsPack.vszDbcModeValorisationNew = clsChoixProduit01Loc.clsStruTableProduit01ModeValorisationLM.strPrd.vszPrdCodeProduit;

                // The collaborator also comes from the chooser and replaces any collaborator
                // already set on the line.
                strGestProdLoadFormArg.strOneLinePrestationsPack.vlNoEnregColNew = clsChoixProduit01Loc.strCol.vlColNoEnreg;
                strGestProdLoadFormArg.strOneLinePrestationsPack.vszLibelleCollaborateurNew = clsChoixProduit01Loc.strCol.vszColNomCollabo;

                //-------------------------------------------------
                // Mettre à jour le tableau.
                //-------------------------------------------------
                TransfertStruOneLinePrestationsPackOnOneLineDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLinePrestationsPack, lNoRowTmp);
                // Set directly because the line has visibly changed. No Old/New comparison is made
                // here.
                strGestProdLoadFormArg.bModifDataGridPrestationsPack = true;
            }
        }

        //---------------------------------------------------------------
        // Appeler le formulaire de choix d'une prestation du Pack Mensuel.
        // Permet aussi le copier/coller.
        // v. 04.03.2020.
        //---------------------------------------------------------------
        public void AppelFenetresChoixForPrestationsPack(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruGestionProduit strGestionProduitArg, int lRowIndexArg, int iColumnIndexArg)
        {
            // The cases are column indices and must match the column order built above: 1 product,
            // 3 mission, 4 collaborator, 5 periodicity, 13 qualification, 14 criterion. Other
            // columns do nothing. Each case writes into the shared line structure, which must
            // already hold row lRowIndexArg.
            switch (iColumnIndexArg)
            {
                // Prestation.
                case 1:
                    // The row index is passed, so the product choice rewrites this row instead of
                    // adding one, using the ClsFrmChoixProduit03 dialog.
                    AppelFenetreChoixForPrestationsPackAllCategories(ref strGestProdLoadFormArg, ref strGestionProduitArg, lRowIndexArg, false);
                    break;

                // Mission.
                case 3:
                    var frmSelectMissionLoc = new Forms.FrmChoixMissionCode01(ArgumentsDAO, ClassesDAO)
                    {
                        // Par défaut en catégorie "Temps passé comptable".
                        gviChoixLettreMissionFrm = 1
                    };
                    // The dialog is modal, so the code after it runs only once the dialog has
                    // closed.
                    frmSelectMissionLoc.ShowDialog();
                    // Validation and a non-zero mission number are both required.
                    if (frmSelectMissionLoc.gbValiderResFrm && ClassesDAO.CopyLibrary.lNullZero(frmSelectMissionLoc.gvlNoEnregMissionCodeResFrm) != 0)
                    {
                        // Example: choosing mission 12 on row 3 replaces only the mission number
                        // and label. Hours, collaborator and the hidden Old copies are written
                        // back to row 3 unchanged.
                        strGestProdLoadFormArg.strOneLinePrestationsPack.vlNoEnregMicNew = frmSelectMissionLoc.gvlNoEnregMissionCodeResFrm;
                        strGestProdLoadFormArg.strOneLinePrestationsPack.vszLibelleMissionNew = frmSelectMissionLoc.gszLibelleMissionCodeResFrm;
                        //-------------------------------------------------
                        // Mettre à jour la grille.
                        //-------------------------------------------------
                        TransfertStruOneLinePrestationsPackOnOneLineDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLinePrestationsPack, lRowIndexArg);
                    }
                    break;

                // Collaborateur.
                case 4:
                    // The collaborator is optional here (gbCollaboObligatoireVpdFrm false,
                    // undefined collaborator allowed), so a validated choice may carry a zero
                    // record number and still clears the line's collaborator.
                    var frmSelectCollaboLoc = new Forms.FrmChoixCollabo02(ArgumentsDAO, ClassesDAO)
                    {
                        gviGrpColArchiveVpdFrm = 1,
                        gbAvecCollaboIndefiniVpdFrm = true,
                        gbCollaboObligatoireVpdFrm = false,
                        gbWithCurrentCollaboVpdFrm = true,
                        gszWithoutThisCodeCollaboVpdFrm = ""
                    };
                    // Modal, as with the mission dialog.
                    frmSelectCollaboLoc.ShowDialog();
                    // Only the validation flag is tested, unlike the other cases, because an empty
                    // collaborator is an accepted result.
                    if (frmSelectCollaboLoc.gbValiderResFrm)
                    {
                        strGestProdLoadFormArg.strOneLinePrestationsPack.vlNoEnregColNew = frmSelectCollaboLoc.clsChoixCollaborateur01Frm.strCol.vlColNoEnreg;
                        strGestProdLoadFormArg.strOneLinePrestationsPack.vszLibelleCollaborateurNew = frmSelectCollaboLoc.clsChoixCollaborateur01Frm.strCol.vszColNomCollabo;
                        TransfertStruOneLinePrestationsPackOnOneLineDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLinePrestationsPack, lRowIndexArg);
                    }
                    break;

                // Périodicité
                case 5:
                    // Opened without preset properties, unlike the mission and collaborator
                    // dialogs.
                    var frmSelectPeriodiciteLoc = new Forms.FrmChoixPeriodicitePRIBEREL01(ArgumentsDAO, ClassesDAO);
                    // An empty periodicity record, filled by the lookup below from the chosen
                    // number.
                    var tbePeriodiciteLoc = new Tables.TablePeriodicite();
                    frmSelectPeriodiciteLoc.ShowDialog();
                    // Only a non-zero periodicity number is tested. No validation flag is read
                    // from this dialog.
                    if (ClassesDAO.CopyLibrary.lNullZero(frmSelectPeriodiciteLoc.gvlMbuNoEnregResFrm) != 0)
                    {
                        // The periodicity record is re-read to get its label and weekly flag. The
                        // base is opened and closed around this single lookup.
                        ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                        // The chosen number is copied into the record first, because the lookup
                        // uses it as its key.
                        tbePeriodiciteLoc.vlMbuNoEnreg = frmSelectPeriodiciteLoc.gvlMbuNoEnregResFrm;
                        ClassesDAO.RechEnregTables.bRechEnregTablePeriodiciteWithNoEnreg(ArgumentsDAO.strArg, tbePeriodiciteLoc);
                        ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
                        // A weekly periodicity takes no quantième, so the day value is reset to
                        // zero.
                        if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(tbePeriodiciteLoc.viMbuPeriodiciteHebdomadaire))
                        {
                            // Example: a line with quantième 15 moved to a weekly periodicity gets
                            // the default value here, and column 11 is then rewritten from it.
                            strGestProdLoadFormArg.strOneLinePrestationsPack.vlQuantiemeNew = default;
                        }
                        strGestProdLoadFormArg.strOneLinePrestationsPack.vlNoEnregMbuNew = tbePeriodiciteLoc.vlMbuNoEnreg;
                        strGestProdLoadFormArg.strOneLinePrestationsPack.vszLibellePeriodiciteNew = tbePeriodiciteLoc.vszMbuLibellePeriodicite;
                        TransfertStruOneLinePrestationsPackOnOneLineDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLinePrestationsPack, lRowIndexArg);
                    }
                    break;

                //-------------------------------------------------
                // Qualification.
                //-------------------------------------------------
                case 13:
                    // Same dialog class as the product choice, but opened with the first flag true
                    // and the third flag false.
                    var frmRechQualifLoc = new ProduitsCategorie.ClsFrmChoixProduit03(ArgumentsDAO, ClassesDAO);
                    // Afficher uniquement; Pas de nouveau, personnel en tête, Niveau Qualification.
                    ClassesDAO.GestionCodeProduit02.RensDatasAndOpenFrmChoixProduit03(ref frmRechQualifLoc, true, false, false, false, true);
                    // Validation and a non-zero product number are both required, as in the
                    // product choice. A dialog closed without a product leaves the row unchanged.
                    if (frmRechQualifLoc.gbValiderResFrm && ClassesDAO.CopyLibrary.lNullZero(frmRechQualifLoc.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg) != 0)
                    {
                        // Mettre à jour la structure des datas temporaires puis la grille.
                        strGestProdLoadFormArg.strOneLinePrestationsPack.vlNoEnregPrdQualificationNew = frmRechQualifLoc.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg;
                        strGestProdLoadFormArg.strOneLinePrestationsPack.vszLibelleQualificationNew = frmRechQualifLoc.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vszPrdLibelleProduit;
                        TransfertStruOneLinePrestationsPackOnOneLineDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLinePrestationsPack, lRowIndexArg);
                    }
                    break;

                //-------------------------------------------------
                // Critères de qualité.
                //-------------------------------------------------
                case 14:
                    // Same dialog class again. This time the second flag is true, which is what
                    // sets it apart from the qualification case.
                    var frmRechQualitatifLoc = new ProduitsCategorie.ClsFrmChoixProduit03(ArgumentsDAO, ClassesDAO);
                    // Afficher uniquement; Pas de nouveau, personnel en tête, Critère  de qualité.
                    ClassesDAO.GestionCodeProduit02.RensDatasAndOpenFrmChoixProduit03(ref frmRechQualitatifLoc, false, true, false, false, true);
                    if (frmRechQualitatifLoc.gbValiderResFrm && ClassesDAO.CopyLibrary.lNullZero(frmRechQualitatifLoc.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg) != 0)
                    {
                        // Only the criterion number and label are replaced before the write-back.
                        strGestProdLoadFormArg.strOneLinePrestationsPack.vlNoEnregPrdQualitatifNamNew = frmRechQualitatifLoc.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg;
                        strGestProdLoadFormArg.strOneLinePrestationsPack.vszLibelleQualitatifNamNew = frmRechQualitatifLoc.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vszPrdLibelleProduit;
                        TransfertStruOneLinePrestationsPackOnOneLineDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLinePrestationsPack, lRowIndexArg);
                    }
                    break;
            }
        }

        //---------------------------------------------------------------
        // Forcer les nouvelles valeurs à la place des anciennes valeurs.
        // v. 04.03.2020/
        //---------------------------------------------------------------
        private void SetNewValuesToOldValuesOnStruOneLinePrestationsPack(ref StruOneLinePrestationsPack strOneLinePrestationsPackArg)
        {
            // Copies every New value into its Old twin, so a freshly loaded line compares as
            // unchanged. Each field added to one side must be added here too.
            strOneLinePrestationsPackArg.vszLibellePrestationOld = strOneLinePrestationsPackArg.vszLibellePrestationNew;
            strOneLinePrestationsPackArg.vszLibelleCategorieOld = strOneLinePrestationsPackArg.vszLibelleCategorieNew;
            strOneLinePrestationsPackArg.vszLibelleMissionOld = strOneLinePrestationsPackArg.vszLibelleMissionNew;
            strOneLinePrestationsPackArg.vszLibelleCollaborateurOld = strOneLinePrestationsPackArg.vszLibelleCollaborateurNew;
            strOneLinePrestationsPackArg.vszLibellePeriodiciteOld = strOneLinePrestationsPackArg.vszLibellePeriodiciteNew;
            strOneLinePrestationsPackArg.vlfNombreHeuresFDOld = strOneLinePrestationsPackArg.vlfNombreHeuresFDNew;
            strOneLinePrestationsPackArg.vlfNombreForfaitTPOld = strOneLinePrestationsPackArg.vlfNombreForfaitTPNew;
            strOneLinePrestationsPackArg.bChkForfaitTPOld = strOneLinePrestationsPackArg.bChkForfaitTPNew;
            // Prices are copied as well, so the change check covers them even though their cells
            // are read-only.
            strOneLinePrestationsPackArg.vlfPrixVenteTotalOld = strOneLinePrestationsPackArg.vlfPrixVenteTotalNew;
            strOneLinePrestationsPackArg.vlfPrixRevientTotalOld = strOneLinePrestationsPackArg.vlfPrixRevientTotalNew;
            strOneLinePrestationsPackArg.vlQuantiemeOld = strOneLinePrestationsPackArg.vlQuantiemeNew;
            strOneLinePrestationsPackArg.bChkNonValorisableOld = strOneLinePrestationsPackArg.bChkNonValorisableNew;
            strOneLinePrestationsPackArg.vszLibelleQualificationOld = strOneLinePrestationsPackArg.vszLibelleQualificationNew;
            strOneLinePrestationsPackArg.vszLibelleQualitatifNamOld = strOneLinePrestationsPackArg.vszLibelleQualitatifNamNew;
            strOneLinePrestationsPackArg.vszDbcModeValorisationOld = strOneLinePrestationsPackArg.vszDbcModeValorisationNew;
            strOneLinePrestationsPackArg.bChkEffectueParClientOld = strOneLinePrestationsPackArg.bChkEffectueParClientNew;
            strOneLinePrestationsPackArg.bChkNonFacturableOld = strOneLinePrestationsPackArg.bChkNonFacturableNew;
            strOneLinePrestationsPackArg.bChkLienLogicielComptabiliteOld = strOneLinePrestationsPackArg.bChkLienLogicielComptabiliteNew;
            strOneLinePrestationsPackArg.vlNoEnregPrdOld = strOneLinePrestationsPackArg.vlNoEnregPrdNew;
            strOneLinePrestationsPackArg.vlNoEnregCafOld = strOneLinePrestationsPackArg.vlNoEnregCafNew;
            strOneLinePrestationsPackArg.vlNoEnregColOld = strOneLinePrestationsPackArg.vlNoEnregColNew;
            strOneLinePrestationsPackArg.vlNoEnregMbuOld = strOneLinePrestationsPackArg.vlNoEnregMbuNew;
            strOneLinePrestationsPackArg.vlNoEnregMicOld = strOneLinePrestationsPackArg.vlNoEnregMicNew;
            strOneLinePrestationsPackArg.vlNoEnregPlmOld = strOneLinePrestationsPackArg.vlNoEnregPlmNew;
            strOneLinePrestationsPackArg.vlNoEnregPrdQualificationOld = strOneLinePrestationsPackArg.vlNoEnregPrdQualificationNew;
            // Last pair copied. vlNoTranche has no Old twin and is left as it is.
            strOneLinePrestationsPackArg.vlNoEnregPrdQualitatifNamOld = strOneLinePrestationsPackArg.vlNoEnregPrdQualitatifNamNew;
        }

        //---------------------------------------------------------------
        // Transférer la structure du formulaire vers une ligne de la
        // DataGrid du formulaire.
        // v. 03.04.2020.
        //---------------------------------------------------------------
        private void TransfertStruOneLinePrestationsPackOnOneLineDataGrid(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruOneLinePrestationsPack strOneLinePrestationsPackArg, int lRowIndexArg)
        {
            // Numbers are written as text through szNullVide, so an empty value shows as a blank
            // cell, not as a literal null.
            strGestProdLoadFormArg.grdDataGridPrestationsPack[0, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLinePrestationsPackArg.vlNoTranche));
            // Labels are written as they are, without the null-to-empty conversion applied to the
            // numbers.
            strGestProdLoadFormArg.grdDataGridPrestationsPack[1, lRowIndexArg].Value = strOneLinePrestationsPackArg.vszLibellePrestationNew;
            strGestProdLoadFormArg.grdDataGridPrestationsPack[2, lRowIndexArg].Value = strOneLinePrestationsPackArg.vszLibelleCategorieNew;
            strGestProdLoadFormArg.grdDataGridPrestationsPack[3, lRowIndexArg].Value = strOneLinePrestationsPackArg.vszLibelleMissionNew;
            strGestProdLoadFormArg.grdDataGridPrestationsPack[4, lRowIndexArg].Value = strOneLinePrestationsPackArg.vszLibelleCollaborateurNew;
            strGestProdLoadFormArg.grdDataGridPrestationsPack[5, lRowIndexArg].Value = strOneLinePrestationsPackArg.vszLibellePeriodiciteNew;
            // Hours and quantity go through vszFixWithDouble with 2 decimals, then through
            // szNullVide.
            strGestProdLoadFormArg.grdDataGridPrestationsPack[6, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLinePrestationsPackArg.vlfNombreHeuresFDNew, 2, true));
            strGestProdLoadFormArg.grdDataGridPrestationsPack[7, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLinePrestationsPackArg.vlfNombreForfaitTPNew, 2, true));
            // Check-box cells receive the bool directly.
            strGestProdLoadFormArg.grdDataGridPrestationsPack[8, lRowIndexArg].Value = strOneLinePrestationsPackArg.bChkForfaitTPNew;
            // Prices are rounded to the currency's number of decimals. Hours and quantities are
            // rounded to 2.
            strGestProdLoadFormArg.grdDataGridPrestationsPack[9, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLinePrestationsPackArg.vlfPrixVenteTotalNew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
            strGestProdLoadFormArg.grdDataGridPrestationsPack[10, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLinePrestationsPackArg.vlfPrixRevientTotalNew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
            // The quantième goes through the integer formatter, so it is written as a whole
            // number.
            strGestProdLoadFormArg.grdDataGridPrestationsPack[11, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLinePrestationsPackArg.vlQuantiemeNew));
            strGestProdLoadFormArg.grdDataGridPrestationsPack[12, lRowIndexArg].Value = strOneLinePrestationsPackArg.bChkNonValorisableNew;
            strGestProdLoadFormArg.grdDataGridPrestationsPack[13, lRowIndexArg].Value = strOneLinePrestationsPackArg.vszLibelleQualificationNew;
            strGestProdLoadFormArg.grdDataGridPrestationsPack[14, lRowIndexArg].Value = strOneLinePrestationsPackArg.vszLibelleQualitatifNamNew;
            strGestProdLoadFormArg.grdDataGridPrestationsPack[15, lRowIndexArg].Value = strOneLinePrestationsPackArg.vszDbcModeValorisationNew;
            strGestProdLoadFormArg.grdDataGridPrestationsPack[16, lRowIndexArg].Value = strOneLinePrestationsPackArg.bChkEffectueParClientNew;
            strGestProdLoadFormArg.grdDataGridPrestationsPack[17, lRowIndexArg].Value = strOneLinePrestationsPackArg.bChkNonFacturableNew;
            strGestProdLoadFormArg.grdDataGridPrestationsPack[18, lRowIndexArg].Value = strOneLinePrestationsPackArg.bChkLienLogicielComptabiliteNew;
            // Colonnes cachées.
            strGestProdLoadFormArg.grdDataGridPrestationsPack[19, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLinePrestationsPackArg.vlNoEnregPrdNew));
            strGestProdLoadFormArg.grdDataGridPrestationsPack[20, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLinePrestationsPackArg.vlNoEnregCafNew));
            strGestProdLoadFormArg.grdDataGridPrestationsPack[21, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLinePrestationsPackArg.vlNoEnregColNew));
            strGestProdLoadFormArg.grdDataGridPrestationsPack[22, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLinePrestationsPackArg.vlNoEnregMbuNew));
            strGestProdLoadFormArg.grdDataGridPrestationsPack[23, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLinePrestationsPackArg.vlNoEnregMicNew));
            strGestProdLoadFormArg.grdDataGridPrestationsPack[24, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLinePrestationsPackArg.vlNoEnregPlmNew));
            strGestProdLoadFormArg.grdDataGridPrestationsPack[25, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLinePrestationsPackArg.vlNoEnregPrdQualificationNew));
            // Last New record number, column 26. The Old block starts right after it.
            strGestProdLoadFormArg.grdDataGridPrestationsPack[26, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLinePrestationsPackArg.vlNoEnregPrdQualitatifNamNew));
            // Old values go to the hidden columns 27 to 52 at the same offset as their New
            // counterparts, 26 columns earlier.
            strGestProdLoadFormArg.grdDataGridPrestationsPack[27, lRowIndexArg].Value = strOneLinePrestationsPackArg.vszLibellePrestationOld;
            strGestProdLoadFormArg.grdDataGridPrestationsPack[28, lRowIndexArg].Value = strOneLinePrestationsPackArg.vszLibelleCategorieOld;
            strGestProdLoadFormArg.grdDataGridPrestationsPack[29, lRowIndexArg].Value = strOneLinePrestationsPackArg.vszLibelleMissionOld;
            strGestProdLoadFormArg.grdDataGridPrestationsPack[30, lRowIndexArg].Value = strOneLinePrestationsPackArg.vszLibelleCollaborateurOld;
            strGestProdLoadFormArg.grdDataGridPrestationsPack[31, lRowIndexArg].Value = strOneLinePrestationsPackArg.vszLibellePeriodiciteOld;
            strGestProdLoadFormArg.grdDataGridPrestationsPack[32, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLinePrestationsPackArg.vlfNombreHeuresFDOld, 2, true));
            strGestProdLoadFormArg.grdDataGridPrestationsPack[33, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLinePrestationsPackArg.vlfNombreForfaitTPOld, 2, true));
            // Old check-box values go to plain text columns. The reverse method reads both the
            // visible check box and this copy with bReadOnDataGridViewCell.
            strGestProdLoadFormArg.grdDataGridPrestationsPack[34, lRowIndexArg].Value = strOneLinePrestationsPackArg.bChkForfaitTPOld;
            // Old prices use the currency decimals, like the visible ones. A loaded price and its
            // Old copy are therefore written from the same value with the same rounding.
            strGestProdLoadFormArg.grdDataGridPrestationsPack[35, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLinePrestationsPackArg.vlfPrixVenteTotalOld, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
            strGestProdLoadFormArg.grdDataGridPrestationsPack[36, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLinePrestationsPackArg.vlfPrixRevientTotalOld, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
            strGestProdLoadFormArg.grdDataGridPrestationsPack[37, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLinePrestationsPackArg.vlQuantiemeOld));
            strGestProdLoadFormArg.grdDataGridPrestationsPack[38, lRowIndexArg].Value = strOneLinePrestationsPackArg.bChkNonValorisableOld;
            strGestProdLoadFormArg.grdDataGridPrestationsPack[39, lRowIndexArg].Value = strOneLinePrestationsPackArg.vszLibelleQualificationOld;
            strGestProdLoadFormArg.grdDataGridPrestationsPack[40, lRowIndexArg].Value = strOneLinePrestationsPackArg.vszLibelleQualitatifNamOld;
            strGestProdLoadFormArg.grdDataGridPrestationsPack[41, lRowIndexArg].Value = strOneLinePrestationsPackArg.vszDbcModeValorisationOld;
            strGestProdLoadFormArg.grdDataGridPrestationsPack[42, lRowIndexArg].Value = strOneLinePrestationsPackArg.bChkEffectueParClientOld;
            strGestProdLoadFormArg.grdDataGridPrestationsPack[43, lRowIndexArg].Value = strOneLinePrestationsPackArg.bChkNonFacturableOld;
            strGestProdLoadFormArg.grdDataGridPrestationsPack[44, lRowIndexArg].Value = strOneLinePrestationsPackArg.bChkLienLogicielComptabiliteOld;
            strGestProdLoadFormArg.grdDataGridPrestationsPack[45, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLinePrestationsPackArg.vlNoEnregPrdOld));
            strGestProdLoadFormArg.grdDataGridPrestationsPack[46, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLinePrestationsPackArg.vlNoEnregCafOld));
            strGestProdLoadFormArg.grdDataGridPrestationsPack[47, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLinePrestationsPackArg.vlNoEnregColOld));
            strGestProdLoadFormArg.grdDataGridPrestationsPack[48, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLinePrestationsPackArg.vlNoEnregMbuOld));
            strGestProdLoadFormArg.grdDataGridPrestationsPack[49, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLinePrestationsPackArg.vlNoEnregMicOld));
            strGestProdLoadFormArg.grdDataGridPrestationsPack[50, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLinePrestationsPackArg.vlNoEnregPlmOld));
            strGestProdLoadFormArg.grdDataGridPrestationsPack[51, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLinePrestationsPackArg.vlNoEnregPrdQualificationOld));
            // Column 52 is the highest index the builder creates, so this is the last cell written
            // for a row.
            strGestProdLoadFormArg.grdDataGridPrestationsPack[52, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLinePrestationsPackArg.vlNoEnregPrdQualitatifNamOld));
        }

        //---------------------------------------------------------------
        // Transférer une ligne de la DataGrid du formulaire vers la
        // structure du formulaire.
        // v. 03.04.2020.
        //---------------------------------------------------------------
        private void TransfertOneLineOnStruOneLinePrestationsPackDataGrid(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruOneLinePrestationsPack strOneLinePrestationsPackArg, int lRowIndexArg)
        {
            // Cell text goes through the decimal-separator formatter before parsing, so values
            // typed with either separator read the same.
            strOneLinePrestationsPackArg.vlNoTranche = ClassesDAO.Library.vlRenvoieVariantIntegerWithString( ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject( strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[0].Value) , true);
            // Cells are read by fixed index, in the same order the writer above uses. A column
            // inserted in the builder must move to the same index in both methods and in the save.
            strOneLinePrestationsPackArg.vszLibellePrestationNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[1].Value, true);
            strOneLinePrestationsPackArg.vszLibelleCategorieNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[2].Value, true);
            strOneLinePrestationsPackArg.vszLibelleMissionNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[3].Value, true);
            strOneLinePrestationsPackArg.vszLibelleCollaborateurNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[4].Value, true);
            strOneLinePrestationsPackArg.vszLibellePeriodiciteNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[5].Value, true);
            // Typed hours and quantities are taken from the cells as the user left them, which is
            // how edits reach the temporary table.
            strOneLinePrestationsPackArg.vlfNombreHeuresFDNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject( strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[6].Value) , true, true);
            // The quantity goes through the same separator formatter as the hours before it is
            // parsed.
            strOneLinePrestationsPackArg.vlfNombreForfaitTPNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[7].Value), true, true);
            // Check boxes are read through bReadOnDataGridViewCell, the same reader used for their
            // Old copies further down.
            strOneLinePrestationsPackArg.bChkForfaitTPNew = ClassesDAO.Library.bReadOnDataGridViewCell(strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[8].Value);
            // Prices are read back even though the user cannot edit them, so they keep the values
            // written at load.
            strOneLinePrestationsPackArg.vlfPrixVenteTotalNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[9].Value) , true , true);
            strOneLinePrestationsPackArg.vlfPrixRevientTotalNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject( strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[10].Value) , true, true);
            strOneLinePrestationsPackArg.vlQuantiemeNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[11].Value) , true);
            strOneLinePrestationsPackArg.bChkNonValorisableNew = ClassesDAO.Library.bReadOnDataGridViewCell(strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[12].Value);
            strOneLinePrestationsPackArg.vszLibelleQualificationNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[13].Value , true);
            strOneLinePrestationsPackArg.vszLibelleQualitatifNamNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[14].Value , true);
            // The combo's selected value, a product code text.
            strOneLinePrestationsPackArg.vszDbcModeValorisationNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[15].Value , true);
            strOneLinePrestationsPackArg.bChkEffectueParClientNew = ClassesDAO.Library.bReadOnDataGridViewCell(strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[16].Value);
            strOneLinePrestationsPackArg.bChkNonFacturableNew = ClassesDAO.Library.bReadOnDataGridViewCell(strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[17].Value);
            strOneLinePrestationsPackArg.bChkLienLogicielComptabiliteNew = ClassesDAO.Library.bReadOnDataGridViewCell(strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[18].Value);
            // Colonnes cachées.
            strOneLinePrestationsPackArg.vlNoEnregPrdNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString( ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject( strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[19].Value) , true);
            strOneLinePrestationsPackArg.vlNoEnregCafNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString( ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject( strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[20].Value) , true);
            strOneLinePrestationsPackArg.vlNoEnregColNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[21].Value) , true);
            strOneLinePrestationsPackArg.vlNoEnregMbuNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[22].Value) , true);
            strOneLinePrestationsPackArg.vlNoEnregMicNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject( strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[23].Value) , true);
            strOneLinePrestationsPackArg.vlNoEnregPlmNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString( ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject( strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[24].Value) , true);
            strOneLinePrestationsPackArg.vlNoEnregPrdQualificationNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString( ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject( strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[25].Value) , true);
            strOneLinePrestationsPackArg.vlNoEnregPrdQualitatifNamNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString( ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject( strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[26].Value) , true);
            // Old copies start at column 27. For a row just added they come from empty cells, so
            // once a product is set they differ from the New values.
            strOneLinePrestationsPackArg.vszLibellePrestationOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[27].Value , true);
            strOneLinePrestationsPackArg.vszLibelleCategorieOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[28].Value , true);
            strOneLinePrestationsPackArg.vszLibelleMissionOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[29].Value , true);
            strOneLinePrestationsPackArg.vszLibelleCollaborateurOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[30].Value, true);
            strOneLinePrestationsPackArg.vszLibellePeriodiciteOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[31].Value , true);
            strOneLinePrestationsPackArg.vlfNombreHeuresFDOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[32].Value), true , true);
            strOneLinePrestationsPackArg.vlfNombreForfaitTPOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[33].Value) , true , true);
            strOneLinePrestationsPackArg.bChkForfaitTPOld = ClassesDAO.Library.bReadOnDataGridViewCell(strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[34].Value);
            strOneLinePrestationsPackArg.vlfPrixVenteTotalOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[35].Value) ,true, true );
            strOneLinePrestationsPackArg.vlfPrixRevientTotalOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[36].Value) , true, true);
            strOneLinePrestationsPackArg.vlQuantiemeOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject( strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[37].Value) , true);
            strOneLinePrestationsPackArg.bChkNonValorisableOld = ClassesDAO.Library.bReadOnDataGridViewCell(strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[38].Value);
            strOneLinePrestationsPackArg.vszLibelleQualificationOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[39].Value , true);
            strOneLinePrestationsPackArg.vszLibelleQualitatifNamOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[40].Value , true);
            strOneLinePrestationsPackArg.vszDbcModeValorisationOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[41].Value , true);
            strOneLinePrestationsPackArg.bChkEffectueParClientOld = ClassesDAO.Library.bReadOnDataGridViewCell(strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[42].Value);
            strOneLinePrestationsPackArg.bChkNonFacturableOld = ClassesDAO.Library.bReadOnDataGridViewCell(strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[43].Value);
            strOneLinePrestationsPackArg.bChkLienLogicielComptabiliteOld = ClassesDAO.Library.bReadOnDataGridViewCell(strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[44].Value);
            strOneLinePrestationsPackArg.vlNoEnregPrdOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString( ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[45].Value) , true);
            strOneLinePrestationsPackArg.vlNoEnregCafOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString( ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject( strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[46].Value) , true);
            strOneLinePrestationsPackArg.vlNoEnregColOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString( ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject( strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[47].Value), true);
            strOneLinePrestationsPackArg.vlNoEnregMbuOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString( ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject( strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[48].Value) , true);
            strOneLinePrestationsPackArg.vlNoEnregMicOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[49].Value) , true);
            strOneLinePrestationsPackArg.vlNoEnregPlmOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[50].Value) , true);
            strOneLinePrestationsPackArg.vlNoEnregPrdQualificationOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject( strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[51].Value) , true);
            strOneLinePrestationsPackArg.vlNoEnregPrdQualitatifNamOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString( ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGestProdLoadFormArg.grdDataGridPrestationsPack.Rows[lRowIndexArg].Cells[52].Value) , true);
        }

        //---------------------------------------------------------------
        // Transférer l'enregistrement courant du Recordset vers la
        // structure du formulaire.
        // v. 06.03.2020.
        //---------------------------------------------------------------
        private void TransfertOneEnregRcdOnStruOneLinePrestationsPack(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruOneLinePrestationsPack strOneLinePrestationsPackArg)
        {
            // Line numbers are one-based: index 0 gives line 1.
            strOneLinePrestationsPackArg.vlNoTranche = strGestProdLoadFormArg.lIndiceLigne + 1;     // Zéro initial.
            // Field names must match the aliases in the load query: prdLibelleProduit from Prd01,
            // then prdLibelleQualification, prdCodeModeValorisation and prdLibelleQualitatifNam
            // from Prd02 to Prd04.
            strOneLinePrestationsPackArg.vszLibellePrestationNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "prdLibelleProduit");
            strOneLinePrestationsPackArg.vszLibelleQualificationNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "prdLibelleQualification");
            strOneLinePrestationsPackArg.vszLibelleQualitatifNamNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "prdLibelleQualitatifNam");
            strOneLinePrestationsPackArg.vszLibelleCategorieNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "cafLibelleCategorie");
            strOneLinePrestationsPackArg.vszLibelleMissionNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "micLibelleMission");
            strOneLinePrestationsPackArg.vszLibelleCollaborateurNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "colNomCollabo");
            strOneLinePrestationsPackArg.vszLibellePeriodiciteNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "mbuLibellePeriodicite");
            // The valuation mode is the product code, matching the combo's ValueMember.
            strOneLinePrestationsPackArg.vszDbcModeValorisationNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "prdCodeModeValorisation");
            strOneLinePrestationsPackArg.vlfNombreHeuresFDNew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "plmNombre");
            strOneLinePrestationsPackArg.vlfNombreForfaitTPNew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "plmQuantiteForfaitActivite");
            // Prices are only loaded for display. They are not saved back from the grid.
            strOneLinePrestationsPackArg.vlfPrixRevientTotalNew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "plmPrixRevientTotal");
            strOneLinePrestationsPackArg.vlfPrixVenteTotalNew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "plmPrixVenteTotal");
            // The quantième is read as an integer from plmQuantieme.
            strOneLinePrestationsPackArg.vlQuantiemeNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "plmQuantieme");
            // Integer flags from the table become the bools that the check-box columns expect.
            strOneLinePrestationsPackArg.bChkEffectueParClientNew = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "plmPrestationEffectueeParClientDevis"));
            strOneLinePrestationsPackArg.bChkForfaitTPNew = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "plmForfaitActivite"));
            strOneLinePrestationsPackArg.bChkLienLogicielComptabiliteNew = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "plmPrestationLieeLogicielComptabilite"));
            strOneLinePrestationsPackArg.bChkNonFacturableNew = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "plmPrestationDevisNonFacturable"));
            strOneLinePrestationsPackArg.bChkNonValorisableNew = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "plmPrestationDevisNonValorisable"));
            // Record numbers come from the pack line's own columns (Plm01.*), not from the joined
            // tables. They are read even when a join found no match.
            strOneLinePrestationsPackArg.vlNoEnregPrdNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "plmNoEnregPrd");
            strOneLinePrestationsPackArg.vlNoEnregPrdQualificationNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "plmNoEnregPrdQualification");
            strOneLinePrestationsPackArg.vlNoEnregPrdQualitatifNamNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "plmNoEnregPrdQualitatifNam");
            strOneLinePrestationsPackArg.vlNoEnregCafNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "plmNoEnregCaf");
            strOneLinePrestationsPackArg.vlNoEnregColNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "plmNoEnregCol");
            strOneLinePrestationsPackArg.vlNoEnregMbuNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "plmNoEnregMbu");
            strOneLinePrestationsPackArg.vlNoEnregMicNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "plmNoEnregMic");
            // The saved line's own record number, which ends up in hidden column 24.
            strOneLinePrestationsPackArg.vlNoEnregPlmNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGestProdLoadFormArg.rcdRef, "plmNoEnreg");
            // Must run last, after every New field is filled. Otherwise the Old copies would keep
            // values from the previous line held in the shared structure.
            SetNewValuesToOldValuesOnStruOneLinePrestationsPack(ref strOneLinePrestationsPackArg);
        }

        //---------------------------------------------------------------
        // Retrouver la modif de la ligne DataGrid.
        // v. 04.03.2020.
        //---------------------------------------------------------------
        private bool bLigneModifieeForDatagrdDataGridPrestationsPackDataGrid(ref StruOneLinePrestationsPack strOneLinePrestationsPackArg)
        {
            // The first difference found sets the flag, and the remaining tests are then skipped.
            // Nulls are normalised (empty text, zero, false), so a null compared with an empty or
            // zero value does not count as a change.
            var bModifieeLoc = false;
            // Example: Old hours 2.00 and New hours 2.5 pass every earlier test and differ at the
            // hours test, so the method returns true.
            if (!bModifieeLoc && ClassesDAO.CopyLibrary.szNullVide(strOneLinePrestationsPackArg.vszLibellePrestationOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLinePrestationsPackArg.vszLibellePrestationNew)) { bModifieeLoc = true; }
            if (!bModifieeLoc && ClassesDAO.CopyLibrary.szNullVide(strOneLinePrestationsPackArg.vszLibelleCategorieOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLinePrestationsPackArg.vszLibelleCategorieNew)) { bModifieeLoc = true; }
            if (!bModifieeLoc && ClassesDAO.CopyLibrary.szNullVide(strOneLinePrestationsPackArg.vszLibelleMissionOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLinePrestationsPackArg.vszLibelleMissionNew)) { bModifieeLoc = true; }
            if (!bModifieeLoc && ClassesDAO.CopyLibrary.szNullVide(strOneLinePrestationsPackArg.vszLibelleCollaborateurOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLinePrestationsPackArg.vszLibelleCollaborateurNew)) { bModifieeLoc = true; }
            if (!bModifieeLoc && ClassesDAO.CopyLibrary.szNullVide(strOneLinePrestationsPackArg.vszLibellePeriodiciteOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLinePrestationsPackArg.vszLibellePeriodiciteNew)) { bModifieeLoc = true; }
            // Hours and quantities are compared as exact doubles after lfNullZero. Both sides come
            // from text rounded to two decimals, so a freshly loaded line compares as equal.
            if (!bModifieeLoc && ClassesDAO.CopyLibrary.lfNullZero(strOneLinePrestationsPackArg.vlfNombreHeuresFDOld) != ClassesDAO.CopyLibrary.lfNullZero(strOneLinePrestationsPackArg.vlfNombreHeuresFDNew)) { bModifieeLoc = true; }
            if (!bModifieeLoc && ClassesDAO.CopyLibrary.lfNullZero(strOneLinePrestationsPackArg.vlfNombreForfaitTPOld) != ClassesDAO.CopyLibrary.lfNullZero(strOneLinePrestationsPackArg.vlfNombreForfaitTPNew)) { bModifieeLoc = true; }
            if (!bModifieeLoc && ClassesDAO.Library.bNullBoolean(strOneLinePrestationsPackArg.bChkForfaitTPOld) != ClassesDAO.Library.bNullBoolean(strOneLinePrestationsPackArg.bChkForfaitTPNew)) { bModifieeLoc = true; }
            if (!bModifieeLoc && ClassesDAO.CopyLibrary.lfNullZero(strOneLinePrestationsPackArg.vlfPrixVenteTotalOld) != ClassesDAO.CopyLibrary.lfNullZero(strOneLinePrestationsPackArg.vlfPrixVenteTotalNew)) { bModifieeLoc = true; }
            if (!bModifieeLoc && ClassesDAO.CopyLibrary.lfNullZero(strOneLinePrestationsPackArg.vlfPrixRevientTotalOld) != ClassesDAO.CopyLibrary.lfNullZero(strOneLinePrestationsPackArg.vlfPrixRevientTotalNew)) { bModifieeLoc = true; }
            // The quantième, like the record numbers further down, is compared as an integer after
            // lNullZero.
            if (!bModifieeLoc && ClassesDAO.CopyLibrary.lNullZero(strOneLinePrestationsPackArg.vlQuantiemeOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLinePrestationsPackArg.vlQuantiemeNew)) { bModifieeLoc = true; }
            if (!bModifieeLoc && ClassesDAO.Library.bNullBoolean(strOneLinePrestationsPackArg.bChkNonValorisableOld) != ClassesDAO.Library.bNullBoolean(strOneLinePrestationsPackArg.bChkNonValorisableNew)) { bModifieeLoc = true; }
            if (!bModifieeLoc && ClassesDAO.CopyLibrary.szNullVide(strOneLinePrestationsPackArg.vszLibelleQualificationOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLinePrestationsPackArg.vszLibelleQualificationNew)) { bModifieeLoc = true; }
            if (!bModifieeLoc && ClassesDAO.CopyLibrary.szNullVide(strOneLinePrestationsPackArg.vszLibelleQualitatifNamOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLinePrestationsPackArg.vszLibelleQualitatifNamNew)) { bModifieeLoc = true; }
            // The valuation mode is compared as text, so picking another entry in the combo counts
            // as a change.
            if (!bModifieeLoc && ClassesDAO.CopyLibrary.szNullVide(strOneLinePrestationsPackArg.vszDbcModeValorisationOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLinePrestationsPackArg.vszDbcModeValorisationNew)) { bModifieeLoc = true; }
            if (!bModifieeLoc && ClassesDAO.Library.bNullBoolean(strOneLinePrestationsPackArg.bChkEffectueParClientOld) != ClassesDAO.Library.bNullBoolean(strOneLinePrestationsPackArg.bChkEffectueParClientNew)) { bModifieeLoc = true; }
            if (!bModifieeLoc && ClassesDAO.Library.bNullBoolean(strOneLinePrestationsPackArg.bChkNonFacturableOld) != ClassesDAO.Library.bNullBoolean(strOneLinePrestationsPackArg.bChkNonFacturableNew)) { bModifieeLoc = true; }
            if (!bModifieeLoc && ClassesDAO.Library.bNullBoolean(strOneLinePrestationsPackArg.bChkLienLogicielComptabiliteOld) != ClassesDAO.Library.bNullBoolean(strOneLinePrestationsPackArg.bChkLienLogicielComptabiliteNew)) { bModifieeLoc = true; }
            if (!bModifieeLoc && ClassesDAO.CopyLibrary.lNullZero(strOneLinePrestationsPackArg.vlNoEnregPrdOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLinePrestationsPackArg.vlNoEnregPrdNew)) { bModifieeLoc = true; }
            if (!bModifieeLoc && ClassesDAO.CopyLibrary.lNullZero(strOneLinePrestationsPackArg.vlNoEnregCafOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLinePrestationsPackArg.vlNoEnregCafNew)) { bModifieeLoc = true; }
            if (!bModifieeLoc && ClassesDAO.CopyLibrary.lNullZero(strOneLinePrestationsPackArg.vlNoEnregColOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLinePrestationsPackArg.vlNoEnregColNew)) { bModifieeLoc = true; }
            if (!bModifieeLoc && ClassesDAO.CopyLibrary.lNullZero(strOneLinePrestationsPackArg.vlNoEnregMbuOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLinePrestationsPackArg.vlNoEnregMbuNew)) { bModifieeLoc = true; }
            if (!bModifieeLoc && ClassesDAO.CopyLibrary.lNullZero(strOneLinePrestationsPackArg.vlNoEnregMicOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLinePrestationsPackArg.vlNoEnregMicNew)) { bModifieeLoc = true; }
            // The saved line's own record number is compared too, although nothing in this class
            // changes it after load.
            if (!bModifieeLoc && ClassesDAO.CopyLibrary.lNullZero(strOneLinePrestationsPackArg.vlNoEnregPlmOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLinePrestationsPackArg.vlNoEnregPlmNew)) { bModifieeLoc = true; }
            if (!bModifieeLoc && ClassesDAO.CopyLibrary.lNullZero(strOneLinePrestationsPackArg.vlNoEnregPrdQualificationOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLinePrestationsPackArg.vlNoEnregPrdQualificationNew)) { bModifieeLoc = true; }
            if (!bModifieeLoc && ClassesDAO.CopyLibrary.lNullZero(strOneLinePrestationsPackArg.vlNoEnregPrdQualitatifNamOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLinePrestationsPackArg.vlNoEnregPrdQualitatifNamNew)) { bModifieeLoc = true; }
            // Returns false only when all 26 pairs match.
            return bModifieeLoc;
        }

        //---------------------------------------------------------------
        // Détecter la modification d'une ligne du tableau.
        // v. 02.03.2020.
        //---------------------------------------------------------------
        public void dtgViewForDatasPrestaPackCellValueChanged01(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruGestionProduit strGestionProduitArg, int lRowIndexArg, int? vlColumnIndexArg)
        {
            // Reads the edited row into the shared line structure. This is also what the choice
            // dialogs rely on, since they overwrite that structure and write it back to the same
            // row.
            TransfertOneLineOnStruOneLinePrestationsPackDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLinePrestationsPack,  lRowIndexArg);
            // The flag is only ever raised here, never lowered. Undoing an edit keeps the grid
            // marked as modified until a load or a successful save clears it.
            if (bLigneModifieeForDatagrdDataGridPrestationsPackDataGrid(ref strGestProdLoadFormArg.strOneLinePrestationsPack))
            {
                strGestProdLoadFormArg.bModifDataGridPrestationsPack = true;
            }
        }
    }
}
