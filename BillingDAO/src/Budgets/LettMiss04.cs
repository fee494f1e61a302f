/*
 * Manages the grid of detailed activity lines in a mission letter: it builds the columns, loads
 * the mission's lines, reacts to cell edits and choice dialogs, prices and validates each line,
 * saves it, and deletes or exports lines. Every row passes through one working structure,
 * strOneLineLettMissActDet, held in the StruMissionBudget shared by reference: cells are read into
 * it by position and written back. Each compared field has a New and an Old copy. A line counts as
 * modified when a pair differs, and a save copies New into Old. The column order fixes every cell
 * index used.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.VisualBasic;
namespace BillingDAO.Budgets
{
    #region Class LettMiss04
    /// <summary>
    /// Opérations diverses sur la lettre de mission pour les dossiers.
    /// </summary>
    public class LettMiss04
    {
        #region Properties
        /// <summary>
        /// Structures des arguments passés en paramètres.
        /// </summary>
        private BillingDAO.Libraries.ArgumentsDAO clsTools00;
        /// <summary>
        /// DAO des modules génériques créés lors de l'initialisation des objets.
        /// </summary>
        private BillingDAO.Libraries.ClassesDAO cldClass;
        /// <summary>
        /// Structure de toutes les tables utilisées.
        /// </summary>
        private BillingDAO.LibrariesBdd.RazStructTables clsRazStru;
        /// <summary>
        /// Builds the select query for the periodicity combo. It is used only by
        /// dtbPopulateForComboBoxPeriodicite, which calls szQryCtrlPeriodicitePriberelOrFacturation
        /// with fixed arguments each time the combo column is created.
        /// </summary>
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 clsRqsCtrl;
        /// <summary>
        /// Writes MissionsActivitesPrevues rows for the save. It does the insert for new lines on
        /// the direct path, and the update used on both paths, including the second write of
        /// recomputed totals after the stored procedure on detailed missions.
        /// </summary>
        private BillingDAO.LibrariesBdd.ReecritAjoutEnreg01 clsReeEnr;
        /// <summary>
        /// Grid helper with three uses: it colours columns, fills the colour structure from the
        /// collaborators table, and moves the current cell onto a newly added row.
        /// </summary>
        private BillingDAO.Libraries.DataGridView01 clsDtg;
        #endregion Properties

        #region CreateClasses
        /// <summary>
        /// CreateClasses
        /// </summary>
        /// <param name="myArgumentsDAO"></param>
        /// <param name="myClassesDAO"></param>
        public LettMiss04(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            // Stores the two objects passed in. Every dialog and helper this class creates later
            // receives the same pair. cldClass must be set before any other member runs, because
            // nearly every method reaches the database, the record lookups and the conversion
            // helpers through it.
            this.clsTools00 = myArgumentsDAO;
            this.cldClass = myClassesDAO;

            // clsRazStru needs neither shared object. It only resets table structures before they
            // are filled: a line about to be saved, and the category filter of the activity
            // dialog.
            this.clsRazStru = new BillingDAO.LibrariesBdd.RazStructTables();
            this.clsRqsCtrl = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            this.clsReeEnr = new BillingDAO.LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            // These helpers are created once per instance and reused by later calls, so reloading
            // the grid does not rebuild them.
            this.clsDtg = new BillingDAO.Libraries.DataGridView01(myArgumentsDAO, myClassesDAO);
        }
        #endregion CreateClasses

        #region dtbPopulateForComboBoxPeriodicite
        /// <summary>
        /// Création du data table pour alimenter une combobox : Périodicité
        /// </summary>
        /// <returns></returns>
        private DataTable dtbPopulateForComboBoxPeriodicite()
        {
            // The connection starts null and is created by OpenConnectionSQLWithSqlConnection
            // through the ref parameter. This method closes that connection itself; it is separate
            // from the ADO connection the other methods open and close.
            SqlConnection cnWithDatabaseSql = null;
            BillingDAO.LibrariesBdd.ClsForDataCombo clsFdbPeriod
                = new BillingDAO.LibrariesBdd.ClsForDataCombo(this.clsTools00, this.cldClass);

            // The connection is opened for the combo load and closed right after. The table
            // returned stays in the data set of clsFdbPeriod.
            this.cldClass.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref cnWithDatabaseSql, 3);
            string szDatasetForDgc = "Periodicite";

            // The data set key must match the table name read on the return line.
            clsFdbPeriod.LoadDatas(cnWithDatabaseSql, this.clsRqsCtrl.szQryCtrlPeriodicitePriberelOrFacturation(1, 3, true), szDatasetForDgc);
            this.cldClass.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(cnWithDatabaseSql);

            // The table is fetched by the same key that was passed to LoadDatas.
            // DataTableCollection returns null for a key that has no table, and that null would
            // then become the combo's data source.
            return clsFdbPeriod.ObjetDataSetDbCombo.Tables[szDatasetForDgc];
        }
        #endregion dtbPopulateForComboBoxPeriodicite

        #region dtgCbcCreateComboBoxColumnPeriodicite
        /// <summary>
        /// Création de la colonne combo box pour la périodicité
        /// </summary>
        /// <param name="strColorGridArg"></param>
        /// <param name="bReadOnlyArg"></param>
        /// <returns></returns>
        public DataGridViewComboBoxColumn dtgCbcCreateComboBoxColumnPeriodicite(ref BillingDAO.ConstantsTypes.StruColorGrid strColorGridArg, bool bReadOnlyArg)
        {
            // Each call builds a new column and queries the periodicity list again, so every
            // rebuild of the grid reads the current list from the database rather than reusing an
            // earlier one.
            DataGridViewComboBoxColumn cboCol = new DataGridViewComboBoxColumn();

            cboCol.HeaderText = "Périodicité";

            // The open list is 160 wide while the cell is 100, so labels longer than the cell stay
            // readable while the user chooses.
            cboCol.DropDownWidth = 160;
            cboCol.Width = 100;

            cboCol.DataSource = this.dtbPopulateForComboBoxPeriodicite();
            // The cell value is the periodicity code, which the row reader takes from column 1 as
            // text.
            cboCol.ValueMember = "mbuCodePeriodicite";
            // The user picks by label, while the cell value is the code. A code written into cell
            // 1 must therefore be one of the listed codes for its label to show.
            cboCol.DisplayMember = "mbuNomCodePeriodicite001";
            // The column gets a name, but this class reaches it only through index 1.
            cboCol.Name = "coloCodePeriodiciteNew";
            this.clsDtg.SetBackColorToColumnGrid(ref cboCol, strColorGridArg.colorZoneEditableSeule, bReadOnlyArg);

            return cboCol;
        }
        #endregion dtgCbcCreateComboBoxColumnPeriodicite

        #region CreeColonnesTableauGeneriqueForDossLettMissActDet
        /// <summary>
        /// Création des différentes colonnes du tableau générique pour visualiser les activités :
        /// Pour la lettre de mission dans le dossier
        /// </summary>
        /// <param name="strMissionBudgetArg"></param>
        /// <param name="strGestionMissDossPriberelArg"></param>
        private void CreeColonnesTableauGeneriqueForDossLettMissActDet(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            // Rebuilds the grid from nothing: rows and columns are cleared, then 36 columns are
            // added. Columns 0 to 14 are shown as the budget type allows, and columns 15 to 35 are
            // hidden. After each Add the column is fetched back by index, and that index equals
            // the number of columns added before it. Inserting or moving a column shifts every
            // Cells[n] index used by both transfer methods and by the column switches of the
            // handlers.
            DataGridViewColumn c;
            DataGridViewCheckBoxColumn cAf;
            DataGridViewComboBoxColumn cAa, cAc, cCe;
            bool bVis, bReadOnly;
            // The colour structure is local to this call. It is initialised, filled from the
            // collaborators table, then handed to each column builder below.
            BillingDAO.ConstantsTypes.StruColorGrid strColorGridB = new BillingDAO.ConstantsTypes.StruColorGrid();

            // Editable colouring follows the annex flag of the letter. The columns themselves keep
            // their own ReadOnly settings.
            bReadOnly = !strMissionBudgetArg.strEnableCtrlLettMiss.bCtrlAnnexeEnable;
            strColorGridB.Initialize();
            // The columns below take colorZoneWithClickDroitSeul for cells changed through dialogs
            // and colorZoneEditableSeule for typed cells. Both colours come from this fill, so it
            // must run before the first column is coloured.
            this.clsDtg.RensStruColorGridWithTableCollaborateurs(strMissionBudgetArg.strArg, ref strColorGridB, true);
            // Only detailed budgets show the valuation columns. Otherwise just the activity and
            // the three checkboxes are visible.
            if (strGestionMissDossPriberelArg.strTablesMission.strMis.vszMisTypeGestionBudgetMission == "PRIBEREL_DETAILLE") bVis = true;
            else bVis = false;

            //Tous les datagridview
            strMissionBudgetArg.grdDataGridPriberelDet.Rows.Clear();
            // Rows are cleared just above and columns here.
            // ChargerTableauGeneriqueForDossLettMissActDetForForm relies on this empty grid when
            // it numbers new rows from 0.
            strMissionBudgetArg.grdDataGridPriberelDet.Columns.Clear();
            // No multi-select, and no user add, delete, reorder or row resize. Rows are added only
            // by this class, each in the structure layout, and the user cannot drag a column away
            // from the index the code reads.
            strMissionBudgetArg.grdDataGridPriberelDet.MultiSelect = false;
            strMissionBudgetArg.grdDataGridPriberelDet.AllowUserToAddRows = false;
            strMissionBudgetArg.grdDataGridPriberelDet.AllowUserToDeleteRows = false;
            strMissionBudgetArg.grdDataGridPriberelDet.AllowUserToOrderColumns = false;
            strMissionBudgetArg.grdDataGridPriberelDet.AllowUserToResizeRows = false;
            // Header rows grow in height to fit their text at the narrow widths set below.
            strMissionBudgetArg.grdDataGridPriberelDet.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            // Column 0 is the activity label and is read-only. A new activity comes from the
            // product dialog in case 0 of AppelFenetresChoixForDossLettMissActDet01, which also
            // fills the hidden activity code in column 15.
            strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloLibelleActiviteNew", "Activité");
            c = strMissionBudgetArg.grdDataGridPriberelDet.Columns[0];
            c.Visible = true;
            c.ReadOnly = true;
            this.clsDtg.SetBackColorToColumnGrid(ref c, strColorGridB.colorZoneWithClickDroitSeul, bReadOnly);
            c.Width = 110;

            // The periodicity combo does not set ReadOnly, so bReadOnly only reaches its colouring
            // and cell 1 stays editable whatever the annex flag is.
            cCe = this.dtgCbcCreateComboBoxColumnPeriodicite(ref strColorGridB, bReadOnly);
            // On non-detailed missions the valuation columns are hidden but still created. The
            // cell indexes are therefore the same for every budget type, and the transfer methods
            // need no special case.
            cCe.Visible = bVis;
            strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add(cCe);

            // The valuation mode combo (column 2) and the qualification combo (column 4) are built
            // by GestionCodeProduit06. Their codes are later resolved into records by category, in
            // the validated handler and in the save.
            cAc = this.cldClass.GestionCodeProduit06.dtgCbcCreateComboBoxColumnModeValorisation(ref strColorGridB, bReadOnly);
            cAc.Visible = bVis;
            strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add(cAc);

            // Column 3 is the collaborator name and is read-only. The dialog in case 3 of
            // AppelFenetresChoixForDossLettMissActDet01 fills it together with the hidden
            // collaborator code in column 18.
            strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloLibelleCollaborateurNew", "Collaborateur");
            c = strMissionBudgetArg.grdDataGridPriberelDet.Columns[3];
            c.Visible = bVis;
            c.ReadOnly = true;
            this.clsDtg.SetBackColorToColumnGrid(ref c, strColorGridB.colorZoneWithClickDroitSeul, bReadOnly);
            c.Width = 110;

            cAa = this.cldClass.GestionCodeProduit06.dtgCbcCreateComboBoxColumnQualification(ref strColorGridB, bReadOnly);
            cAa.Visible = bVis;
            strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add(cAa);

            // Column 5 holds the hours typed for the line and is the only editable time cell. It
            // is read back as minutes, zero is refused on validation, and the first totals of a
            // price edit are computed on it.
            strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloNbreHeures", "Nbre heures");
            c = strMissionBudgetArg.grdDataGridPriberelDet.Columns[5];
            c.Visible = bVis;
            c.ReadOnly = false;
            this.clsDtg.SetBackColorToColumnGrid(ref c, strColorGridB.colorZoneEditableSeule, bReadOnly);
            c.DefaultCellStyle.Format = "HH:MM";
            c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            c.Width = 55;

            // Column 6 shows the cumulated budget minutes from the load query or the save. The
            // totals are priced on this value, not on column 5.
            strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloNbreHeuresNew", "NbHr. Cumul");
            c = strMissionBudgetArg.grdDataGridPriberelDet.Columns[6];
            c.Visible = bVis;
            c.ReadOnly = true;
            c.DefaultCellStyle.Format = "HH:MM";
            c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            c.Width = 55;

            // Columns 7 and 8 hold the editable hourly cost and sale prices, formatted with the
            // unit-price decimals. A zero or empty value in either one restores the whole line
            // when the cell is validated.
            strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloPrixRevientHoraire", "Prix revient horaire");
            c = strMissionBudgetArg.grdDataGridPriberelDet.Columns[7];
            // Cost, sale unit price and margin are hidden unless margins may be shown for the
            // letter.
            c.Visible = (strMissionBudgetArg.bAfficherMargeLettMiss && bVis);
            c.ReadOnly = false;
            this.clsDtg.SetBackColorToColumnGrid(ref c, strColorGridB.colorZoneEditableSeule, bReadOnly);
            c.DefaultCellStyle.Format = this.cldClass.Library.szRenvFormatDtgMonnaiePrixUnitaire();
            c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            c.Width = 85;

            strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloPrixVenteHoraire", "Prix vente horaire");
            c = strMissionBudgetArg.grdDataGridPriberelDet.Columns[8];
            c.Visible = (strMissionBudgetArg.bAfficherMargeLettMiss && bVis);
            c.ReadOnly = false;
            this.clsDtg.SetBackColorToColumnGrid(ref c, strColorGridB.colorZoneEditableSeule, bReadOnly);
            c.DefaultCellStyle.Format = this.cldClass.Library.szRenvFormatDtgMonnaiePrixUnitaire();
            c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            c.Width = 80;

            // Column 9 is the computed sale total and is read-only. The cost total has no visible
            // column; it is kept in hidden column 35.
            strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloPrixVenteTotal", "Px tot Vte");
            c = strMissionBudgetArg.grdDataGridPriberelDet.Columns[9];
            c.Visible = bVis;
            c.ReadOnly = true;
            c.DefaultCellStyle.Format = "c";
            c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            c.Width = 80;

            // Column 10 holds the margin, computed as sale total minus cost total, and is
            // read-only.
            strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloPrixMargeNew", "Marge");
            c = strMissionBudgetArg.grdDataGridPriberelDet.Columns[10];
            c.Visible = (strMissionBudgetArg.bAfficherMargeLettMiss && bVis);
            c.ReadOnly = true;
            c.DefaultCellStyle.Format = "c";
            c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            c.Width = 80;

            // Checkbox columns 11 to 13 are visible and editable for every budget type and
            // whatever the annex flag. The rules between them run in the value-changed handler,
            // and the save runs when the cell is validated.
            cAf = new DataGridViewCheckBoxColumn();
            cAf.HeaderText = "Cab. etab.";
            cAf.Name = "coloChkCabEtabliss";
            strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add(cAf);
            c = strMissionBudgetArg.grdDataGridPriberelDet.Columns[11];
            c.Visible = true;
            c.ReadOnly = false;
            c.Width = 55;

            cAf = new DataGridViewCheckBoxColumn();
            cAf.HeaderText = "Cab. contr";
            cAf.Name = "coloChkCabControle";
            strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add(cAf);
            c = strMissionBudgetArg.grdDataGridPriberelDet.Columns[12];
            c.Visible = true;
            c.ReadOnly = false;
            c.Width = 55;

            cAf = new DataGridViewCheckBoxColumn();
            cAf.HeaderText = "Fait client";
            cAf.Name = "coloChkFaitClient";
            strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add(cAf);
            c = strMissionBudgetArg.grdDataGridPriberelDet.Columns[13];
            c.Visible = true;
            c.ReadOnly = false;
            c.Width = 55;

            // Column 14 is the day of month, shown with no decimals. Values above 31 are capped to
            // 31 on validation. With a weekly periodicity, any non-zero day fails the line check.
            strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloQuantieme", "Quantième");
            c = strMissionBudgetArg.grdDataGridPriberelDet.Columns[14];
            c.Visible = bVis;
            c.ReadOnly = false;
            c.DefaultCellStyle.Format = "F0";
            this.clsDtg.SetBackColorToColumnGrid(ref c, strColorGridB.colorZoneEditableSeule, bReadOnly);
            c.Width = 70;

            // Columns 15 to 35 are hidden storage for codes, keys, GUIDs and old values. They are
            // used for the change detection and the saves.
            strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloCodeProduitActiviteNew", "CodeProduitActiviteNew");
            c = strMissionBudgetArg.grdDataGridPriberelDet.Columns[15];
            c.Visible = false;
            c.ReadOnly = true;

            // Columns 15 to 20 hold keys the user never sees: the activity code, the periodicity
            // key and GUID, the collaborator code, and the line's own key and GUID. An empty key
            // in column 19 marks a line not yet saved.
            strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloNoEnregMbuNew", "NoEnregMbuNew");
            c = strMissionBudgetArg.grdDataGridPriberelDet.Columns[16];
            c.Visible = false;
            c.ReadOnly = true;

            strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloRefGuidMbuNew", "RefGuidMbuNew");
            c = strMissionBudgetArg.grdDataGridPriberelDet.Columns[17];
            c.Visible = false;
            c.ReadOnly = true;

            strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloCodeCollaboNew", "CodeCollaboNew");
            c = strMissionBudgetArg.grdDataGridPriberelDet.Columns[18];
            c.Visible = false;
            c.ReadOnly = true;

            strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloNoEnregMpi", "NoEnregMpi");
            c = strMissionBudgetArg.grdDataGridPriberelDet.Columns[19];
            c.Visible = false;
            c.ReadOnly = true;

            strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloRefGuidMpi", "RefGuidMpi");
            c = strMissionBudgetArg.grdDataGridPriberelDet.Columns[20];
            c.Visible = false;
            c.ReadOnly = true;

            // Columns 21 to 34 hold the Old copy of each compared field. The structure keeps only
            // one line at a time, so these cells are where each row's Old values survive between
            // events.
            strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloNbreHeuresOld", "NbreHeuresOld");
            c = strMissionBudgetArg.grdDataGridPriberelDet.Columns[21];
            c.Visible = false;
            c.ReadOnly = true;

            strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloCodeCollaboOld", "CodeCollaboOld");
            c = strMissionBudgetArg.grdDataGridPriberelDet.Columns[22];
            c.Visible = false;
            c.ReadOnly = true;

            strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloCodeProduitActiviteOld", "CodeProduitActiviteOld");
            c = strMissionBudgetArg.grdDataGridPriberelDet.Columns[23];
            c.Visible = false;
            c.ReadOnly = true;

            strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloCodeProduitValorisationOld", "CodeProduitValorisationOld");
            c = strMissionBudgetArg.grdDataGridPriberelDet.Columns[24];
            c.Visible = false;
            c.ReadOnly = true;

            strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloCodeProduitQualificationOld", "CodeProduitQualificationOld");
            c = strMissionBudgetArg.grdDataGridPriberelDet.Columns[25];
            c.Visible = false;
            c.ReadOnly = true;

            strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloCodePeriodiciteOld", "CodePeriodiciteOld");
            c = strMissionBudgetArg.grdDataGridPriberelDet.Columns[26];
            c.Visible = false;
            c.ReadOnly = true;

            strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloNoEnregMbuOld", "NoEnregMbuOld");
            c = strMissionBudgetArg.grdDataGridPriberelDet.Columns[27];
            c.Visible = false;
            c.ReadOnly = true;

            strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloRefGuidMbuOld", "RefGuidMbuOld");
            c = strMissionBudgetArg.grdDataGridPriberelDet.Columns[28];
            c.Visible = false;
            c.ReadOnly = true;

            strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloQuantiemeOld", "QuantiemeOld");
            c = strMissionBudgetArg.grdDataGridPriberelDet.Columns[29];
            c.Visible = false;
            c.ReadOnly = true;

            // Code refers to this column by index only, never by name.
            strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloChkCabinetEtablissOld ", "ChkCabinetEtablissOld");
            c = strMissionBudgetArg.grdDataGridPriberelDet.Columns[30];
            c.Visible = false;
            c.ReadOnly = true;

            strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloChkCabinetControleOld", "ChkCabinetControleOld");
            c = strMissionBudgetArg.grdDataGridPriberelDet.Columns[31];
            c.Visible = false;
            c.ReadOnly = true;

            strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloChkFaitClientOld", "ChkFaitClientOld");
            c = strMissionBudgetArg.grdDataGridPriberelDet.Columns[32];
            c.Visible = false;
            c.ReadOnly = true;

            strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloPrixRevientUnitaireOld", "PrixRevientUnitaireOld");
            c = strMissionBudgetArg.grdDataGridPriberelDet.Columns[33];
            c.Visible = false;
            c.ReadOnly = true;

            strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloPrixVenteUnitaireOld", "PrixVenteUnitaireOld");
            c = strMissionBudgetArg.grdDataGridPriberelDet.Columns[34];
            c.Visible = false;
            c.ReadOnly = true;

            strMissionBudgetArg.grdDataGridPriberelDet.Columns.Add("coloPrixRevientTotalNew", "PrixRevientTotalNew");
            c = strMissionBudgetArg.grdDataGridPriberelDet.Columns[35];
            c.Visible = false;
            c.ReadOnly = true;
        }
        #endregion CreeColonnesTableauGeneriqueForDossLettMissActDet

        #region szRenvQryForTableauGeneriqueForDossLettMissActDet
        /// <summary>
        /// Requête pour alimenter le tableau générique des activités.
        /// </summary>
        ///<param name="strMissionBudgetArg"></param>
        ///<param name="strGestionMissDossPriberelArg"></param>
        public string szRenvQryForTableauGeneriqueForDossLettMissActDet(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg,
                                                                             ref BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            // Only detailed lines of this mission are returned, ordered by activity code and then
            // by record number. SumMbgNombreMinutes001 is null when no budget line exists, and the
            // loader treats null as zero.
            return "Select Mpi01.*, Prd01.prdCodeProduit As CodeProduitActivite, Caf01.cafCodeCategorie As TypeProduitActivite, " +
                   "Prd03.prdCodeProduit As CodeProduitModeValorisation, Prd03.prdLibelleProduit As LibelleProduitModeValorisation, " +
                   "Col01.colCodeCollabo, " +
                   "Prd02.prdCodeProduit As CodeProduitQualif, Caf02.cafCodeCategorie As TypeProduitQualif, " +
                   "Col01.colNomCollabo, Prd01.prdLibelleProduit As libelleProduit, " +
                   "Prd02.prdLibelleProduit As libelleQualification, Mbu01.*, " +
                   "(SELECT Sum(Mbg01.mbgNombreMinutes) FROM MissionBudgetGlobal As Mbg01 " +
                   " WHERE Mbg01.mbgNoEnregMpi = Mpi01.mpiNoEnreg) As SumMbgNombreMinutes001 " +
                   "From MissionsActivitesPrevues As Mpi01 " +
                   "Left Join Collaborateurs As Col01 On (Col01.colNoEnreg = Mpi01.mpiNoEnregCol) " +
                   "Left Join Produits As Prd01 On (Mpi01.mpiNoEnregPrd = Prd01.prdNoEnreg) " +
                   "Left Join CategorieFamille As Caf01 On (Prd01.prdNoEnregCaf = Caf01.cafNoEnreg) " +
                   "Left Join Produits As Prd02 On (Mpi01.mpiNoEnregPrdQualification = Prd02.prdNoEnreg) " +
                   "Left Join CategorieFamille As Caf02 On (Prd02.prdNoEnregCaf = Caf02.cafNoEnreg) " +
                   "Left Join Produits As Prd03 On (Mpi01.mpiNoEnregPrdModeValorisation = Prd03.prdNoEnreg) " +
                   "Left Join Periodicite As Mbu01 On (Mbu01.mbuNoEnreg = Mpi01.mpiNoEnregMbu) " +
                   "Where Mpi01.mpiNoEnregMis = " + this.cldClass.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, false) +
                   " And IsNull(Mpi01.mpiTypeGestionBudgetMission, '') = " + this.cldClass.Library.szRenvChaineSQL("PRIBEREL_DETAILLE", false) +
                   " Order By Prd01.prdCodeProduit, Mpi01.mpiNoEnreg";
        }
        #endregion szRenvQryForTableauGeneriqueForDossLettMissActDet

        #region TransfertOneEnregRcdOnStruOneLineDossLettMissActDet
        /// <summary>
        /// Mise à jour d'une structure avec un enregistrement du recordset.
        /// </summary>
        /// <param name="strMissionBudgetArg"></param>
        /// <param name="strGestionMissDossPriberelArg"></param>
        public void TransfertOneEnregRcdOnStruOneLineDossLettMissActDet(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg,
                                                                        ref BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            // The same field loads both the new and the old value, so a freshly loaded line always
            // compares as unmodified.
            strMissionBudgetArg.strOneLineLettMissActDet.vlNbreMinutesNew = this.cldClass.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "mpiNombreMinutes");
            // The current record of rcdMiss is read as it stands; the caller moves the recordset
            // before and after this call. The line's own key and GUID are taken here, so a loaded
            // line is known to be saved.
            strMissionBudgetArg.strOneLineLettMissActDet.vlNoEnregMpi = this.cldClass.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "mpiNoEnreg");
            strMissionBudgetArg.strOneLineLettMissActDet.szRefGuidMpi = this.cldClass.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "mpiGuid");
            strMissionBudgetArg.strOneLineLettMissActDet.vlNbreMinutesOld = this.cldClass.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "mpiNombreMinutes");
            // The day of month loads into both copies, for the same reason as the minutes.
            strMissionBudgetArg.strOneLineLettMissActDet.vlQuantiemeOld = this.cldClass.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "mpiQuantieme");
            strMissionBudgetArg.strOneLineLettMissActDet.vlQuantiemeNew = this.cldClass.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "mpiQuantieme");
            // Labels have no Old copy, because the modified test compares codes only. A label
            // change without a code change is therefore never saved.
            strMissionBudgetArg.strOneLineLettMissActDet.szLibelleActiviteNew = this.cldClass.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "libelleProduit");
            strMissionBudgetArg.strOneLineLettMissActDet.szNomCollaboNew = this.cldClass.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "colNomCollabo");
            // The cumulated minutes come from the subquery column SumMbgNombreMinutes001 of the
            // load query. They have no Old copy and are not compared.
            strMissionBudgetArg.strOneLineLettMissActDet.vlNbreMinutesCumulNew = this.cldClass.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "SumMbgNombreMinutes001");
            // Totals are taken as stored, without being recomputed from prices and minutes at load
            // time.
            strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixVenteTotalNew = this.cldClass.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "mpiPrixVenteTotal");
            strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixRevientTotalNew = this.cldClass.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "mpiPrixRevientTotal");
            // The margin is the sale total minus the cost total, with null totals counted as zero.
            // For example, 300 − 210 = 90.
            strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixMargeNew = this.cldClass.CopyLibrary.lfNullZero(strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixVenteTotalNew)
                                                                         - this.cldClass.CopyLibrary.lfNullZero(strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixRevientTotalNew);
            // With no minutes the unit prices cannot be derived, so they stay null rather than
            // being divided by zero.
            if (this.cldClass.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissActDet.vlNbreMinutesOld) == 0)
            {
                strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixRevientUnitaireNew = null;
                strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixVenteUnitaireNew = null;
            }
            else
            {
                double? lfTotalTemps;

                // The unit prices are worked back from the stored totals and the stored minutes.
                // For example, a sale total of 300 over 180 minutes (3 hours) gives 100 per hour.
                // Zero minutes is handled above, so this never divides by zero.
                lfTotalTemps = strMissionBudgetArg.strOneLineLettMissActDet.vlNbreMinutesOld / 60.0;
                strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixRevientUnitaireNew = strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixRevientTotalNew / (double)lfTotalTemps;
                strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixVenteUnitaireNew = strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixVenteTotalNew / (double)lfTotalTemps;
            }
            // The old unit prices equal the derived new ones, so the derivation by itself never
            // marks the line as modified.
            strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixRevientUnitaireOld = strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixRevientUnitaireNew;
            strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixVenteUnitaireOld = strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixVenteUnitaireNew;

            // The stored integers become booleans. Null counts as false.
            strMissionBudgetArg.strOneLineLettMissActDet.bCabinetEtablissNew = this.cldClass.CopyLibrary.bRenvBooleanWithInteger(this.cldClass.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "mpiFaitParCabinetEtablissement"));
            strMissionBudgetArg.strOneLineLettMissActDet.bCabinetControleNew = this.cldClass.CopyLibrary.bRenvBooleanWithInteger(this.cldClass.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "mpiFaitParCabinetControle"));
            strMissionBudgetArg.strOneLineLettMissActDet.bFaitClientNew = this.cldClass.CopyLibrary.bRenvBooleanWithInteger(this.cldClass.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "mpiFaitParClient"));
            // The Old flags take the converted New flags, so the checkboxes also start unmodified.
            strMissionBudgetArg.strOneLineLettMissActDet.bCabinetEtablissOld = strMissionBudgetArg.strOneLineLettMissActDet.bCabinetEtablissNew;
            strMissionBudgetArg.strOneLineLettMissActDet.bCabinetControleOld = strMissionBudgetArg.strOneLineLettMissActDet.bCabinetControleNew;
            strMissionBudgetArg.strOneLineLettMissActDet.bFaitClientOld = strMissionBudgetArg.strOneLineLettMissActDet.bFaitClientNew;

            // Codes come from the aliased columns of the load query. These names must match the
            // aliases there exactly.
            strMissionBudgetArg.strOneLineLettMissActDet.szCodeProduitActiviteNew = this.cldClass.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "CodeProduitActivite");
            strMissionBudgetArg.strOneLineLettMissActDet.szDbcCodeProduitValorisationNew = this.cldClass.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "CodeProduitModeValorisation");
            strMissionBudgetArg.strOneLineLettMissActDet.szDbcCodeProduitQualificationNew = this.cldClass.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "CodeProduitQualif");
            // The periodicity key and GUID come from the Periodicite columns joined as Mbu01. A
            // line with no periodicity gets empty values from the left join.
            strMissionBudgetArg.strOneLineLettMissActDet.vlNoEnregMbuNew = this.cldClass.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "mbuNoEnreg");
            strMissionBudgetArg.strOneLineLettMissActDet.szRefGuidMbuNew = this.cldClass.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "mbuGuid");
            strMissionBudgetArg.strOneLineLettMissActDet.szDbcCodePeriodiciteNew = this.cldClass.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "mbuCodePeriodicite");
            strMissionBudgetArg.strOneLineLettMissActDet.szCodeCollaboNew = this.cldClass.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "colCodeCollabo");
            // Each Old value reads the same column as its New value. A difference in the column
            // names would make every loaded line look modified.
            strMissionBudgetArg.strOneLineLettMissActDet.szCodeProduitActiviteOld = this.cldClass.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "CodeProduitActivite");
            strMissionBudgetArg.strOneLineLettMissActDet.szCodeProduitValorisationOld = this.cldClass.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "CodeProduitModeValorisation");
            strMissionBudgetArg.strOneLineLettMissActDet.szCodeProduitQualificationOld = this.cldClass.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "CodeProduitQualif");
            strMissionBudgetArg.strOneLineLettMissActDet.szCodeCollaboOld = this.cldClass.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "colCodeCollabo");
            strMissionBudgetArg.strOneLineLettMissActDet.szCodePeriodiciteOld = this.cldClass.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "mbuCodePeriodicite");
            strMissionBudgetArg.strOneLineLettMissActDet.vlNoEnregMbuOld = this.cldClass.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "mbuNoEnreg");
            strMissionBudgetArg.strOneLineLettMissActDet.szRefGuidMbuOld = this.cldClass.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "mbuGuid");
        }
        #endregion TransfertOneEnregRcdOnStruOneLineDossLettMissActDet

        #region RemettreOldValuesOnStruOneLineLettMissActDet
        /// <summary>
        /// Remettre les Old values dans les New Values
        /// </summary>
        /// <param name="strOneLineLettMissActDetArg"></param>
        private void RemettreOldValuesOnStruOneLineLettMissActDet(ref BillingDAO.ConstantsTypes.StruOneLineLettMissActDet strOneLineLettMissActDetArg)
        {
            // Undoes an edit by copying each compared Old field into its New field. These are
            // exactly the 14 fields that bLigneModifieeForDossLettMissActDetDataGrid checks, so
            // afterwards the line reads as unmodified. Labels, totals, margin, cumulated minutes
            // and the line's own key are left unchanged. A caller that then writes the row shows
            // the restored codes and prices next to the current totals.
            strOneLineLettMissActDetArg.szCodeCollaboNew = strOneLineLettMissActDetArg.szCodeCollaboOld;
            strOneLineLettMissActDetArg.szCodeProduitActiviteNew = strOneLineLettMissActDetArg.szCodeProduitActiviteOld;
            strOneLineLettMissActDetArg.szDbcCodeProduitValorisationNew = strOneLineLettMissActDetArg.szCodeProduitValorisationOld;
            strOneLineLettMissActDetArg.szDbcCodeProduitQualificationNew = strOneLineLettMissActDetArg.szCodeProduitQualificationOld;
            strOneLineLettMissActDetArg.vlNbreMinutesNew = strOneLineLettMissActDetArg.vlNbreMinutesOld;
            strOneLineLettMissActDetArg.szDbcCodePeriodiciteNew = strOneLineLettMissActDetArg.szCodePeriodiciteOld;
            strOneLineLettMissActDetArg.vlQuantiemeNew = strOneLineLettMissActDetArg.vlQuantiemeOld;
            strOneLineLettMissActDetArg.vlNoEnregMbuNew = strOneLineLettMissActDetArg.vlNoEnregMbuOld;
            strOneLineLettMissActDetArg.szRefGuidMbuNew = strOneLineLettMissActDetArg.szRefGuidMbuOld;
            strOneLineLettMissActDetArg.bCabinetEtablissNew = strOneLineLettMissActDetArg.bCabinetEtablissOld;
            strOneLineLettMissActDetArg.bCabinetControleNew = strOneLineLettMissActDetArg.bCabinetControleOld;
            strOneLineLettMissActDetArg.bFaitClientNew = strOneLineLettMissActDetArg.bFaitClientOld;
            strOneLineLettMissActDetArg.vlfPrixRevientUnitaireNew = strOneLineLettMissActDetArg.vlfPrixRevientUnitaireOld;
            strOneLineLettMissActDetArg.vlfPrixVenteUnitaireNew = strOneLineLettMissActDetArg.vlfPrixVenteUnitaireOld;
        }
        #endregion RemettreOldValuesOnStruOneLineLettMissActDet

        #region SetNewValuesToOldValuesOnStruOneLineLettMissActDet
        /// <summary>
        /// Mettre les new values dans les old values.
        /// </summary>
        /// <param name="strOneLineLettMissActDetArg"></param>
        private void SetNewValuesToOldValuesOnStruOneLineLettMissActDet(ref BillingDAO.ConstantsTypes.StruOneLineLettMissActDet strOneLineLettMissActDetArg)
        {
            // The reverse of RemettreOldValuesOnStruOneLineLettMissActDet, over the same 14
            // fields. Afterwards the modified test returns false until something changes again. It
            // runs after a save and after a new line is filled from a dialog.
            strOneLineLettMissActDetArg.szCodeCollaboOld = strOneLineLettMissActDetArg.szCodeCollaboNew;
            strOneLineLettMissActDetArg.szCodeProduitActiviteOld = strOneLineLettMissActDetArg.szCodeProduitActiviteNew;
            strOneLineLettMissActDetArg.szCodeProduitValorisationOld = strOneLineLettMissActDetArg.szDbcCodeProduitValorisationNew;
            strOneLineLettMissActDetArg.szCodeProduitQualificationOld = strOneLineLettMissActDetArg.szDbcCodeProduitQualificationNew;
            strOneLineLettMissActDetArg.vlNbreMinutesOld = strOneLineLettMissActDetArg.vlNbreMinutesNew;
            strOneLineLettMissActDetArg.szCodePeriodiciteOld = strOneLineLettMissActDetArg.szDbcCodePeriodiciteNew;
            strOneLineLettMissActDetArg.vlQuantiemeOld = strOneLineLettMissActDetArg.vlQuantiemeNew;
            strOneLineLettMissActDetArg.vlNoEnregMbuOld = strOneLineLettMissActDetArg.vlNoEnregMbuNew;
            strOneLineLettMissActDetArg.szRefGuidMbuOld = strOneLineLettMissActDetArg.szRefGuidMbuNew;
            strOneLineLettMissActDetArg.bCabinetEtablissOld = strOneLineLettMissActDetArg.bCabinetEtablissNew;
            strOneLineLettMissActDetArg.bCabinetControleOld = strOneLineLettMissActDetArg.bCabinetControleNew;
            strOneLineLettMissActDetArg.bFaitClientOld = strOneLineLettMissActDetArg.bFaitClientNew;
            strOneLineLettMissActDetArg.vlfPrixRevientUnitaireOld = strOneLineLettMissActDetArg.vlfPrixRevientUnitaireNew;
            strOneLineLettMissActDetArg.vlfPrixVenteUnitaireOld = strOneLineLettMissActDetArg.vlfPrixVenteUnitaireNew;
        }
        #endregion SetNewValuesToOldValuesOnStruOneLineLettMissActDet

        #region TransfertOneLineOnStruOneLineLettMissActDetDataGrid
        /// <summary>
        /// Mise à jour de la structure des lignes de la lettre de mission avec les valeurs de la ligne d'un DataGrid.
        /// </summary>
        /// <param name="strMissionBudgetArg"></param>
        /// <param name="strGestionMissDossPriberelArg"></param>
        /// <param name="lRowIndexArg"></param>
        private void TransfertOneLineOnStruOneLineLettMissActDetDataGrid(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg,
                                                           ref BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg)
        {
            // Cells are read by position, so the column order built in CreeColonnes must not
            // change. Column 35 holds the cost total, which has no visible column.
            strMissionBudgetArg.strOneLineLettMissActDet.szLibelleActiviteNew = this.cldClass.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[0].Value, true);
            // Cells 1 to 4 give the periodicity code, valuation code, collaborator name and
            // qualification code as text. The combo cells return their stored code, not the label
            // they show.
            strMissionBudgetArg.strOneLineLettMissActDet.szDbcCodePeriodiciteNew = this.cldClass.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[1].Value, true);
            strMissionBudgetArg.strOneLineLettMissActDet.szDbcCodeProduitValorisationNew = this.cldClass.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[2].Value, true);
            strMissionBudgetArg.strOneLineLettMissActDet.szNomCollaboNew = this.cldClass.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[3].Value, true);
            strMissionBudgetArg.strOneLineLettMissActDet.szDbcCodeProduitQualificationNew = this.cldClass.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[4].Value, true);
            // Minutes come back from the displayed hours-and-minutes text. The writer stores
            // minutes in that same text form, so 150 minutes written into the cell read back as
            // 150.
            strMissionBudgetArg.strOneLineLettMissActDet.vlNbreMinutesNew = this.cldClass.Library.vlRenvMinutesWithStringFormateeHHMM((this.cldClass.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[5].Value, false, true)));
            strMissionBudgetArg.strOneLineLettMissActDet.vlNbreMinutesCumulNew = this.cldClass.Library.vlRenvMinutesWithStringFormateeHHMM((this.cldClass.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[6].Value, false, true)));
            // Prices are read from their formatted text, so the value that comes back is the one
            // shown, rounded to the displayed decimals. If two decimals are shown, a price of
            // 83.333 returns as 83.33.
            strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixRevientUnitaireNew = this.cldClass.CopyLibrary.vlfRenvoieDoubleWithString(this.cldClass.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[7].Value), true, true);
            strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixVenteUnitaireNew = this.cldClass.CopyLibrary.vlfRenvoieDoubleWithString(this.cldClass.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[8].Value), true, true);
            strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixRevientTotalNew = this.cldClass.CopyLibrary.vlfRenvoieDoubleWithString(this.cldClass.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[35].Value), true, true);
            strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixVenteTotalNew = this.cldClass.CopyLibrary.vlfRenvoieDoubleWithString(this.cldClass.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[9].Value), true, true);
            // The margin is taken as displayed, not recomputed from the two totals read just
            // above.
            strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixMargeNew = this.cldClass.CopyLibrary.vlfRenvoieDoubleWithString(this.cldClass.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[10].Value), true, true);

            // Checkbox cells become booleans through bReadOnDataGridViewCell, the same helper used
            // for the Old flags in columns 30 to 32.
            strMissionBudgetArg.strOneLineLettMissActDet.bCabinetEtablissNew = this.cldClass.Library.bReadOnDataGridViewCell(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[11].Value);
            strMissionBudgetArg.strOneLineLettMissActDet.bCabinetControleNew = this.cldClass.Library.bReadOnDataGridViewCell(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[12].Value);
            strMissionBudgetArg.strOneLineLettMissActDet.bFaitClientNew = this.cldClass.Library.bReadOnDataGridViewCell(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[13].Value);
            strMissionBudgetArg.strOneLineLettMissActDet.vlQuantiemeNew = this.cldClass.Library.vlRenvoieVariantIntegerWithString(this.cldClass.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[14].Value), true);
            // From here the hidden cells are read. Each one mirrors a field that
            // TransfertStruOneLineDossLettMissActDetOnOneLineDataGrid writes at the same index, so
            // the two methods must change together.
            strMissionBudgetArg.strOneLineLettMissActDet.szCodeProduitActiviteNew = this.cldClass.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[15].Value, true);
            strMissionBudgetArg.strOneLineLettMissActDet.vlNoEnregMbuNew = this.cldClass.Library.vlRenvoieVariantIntegerWithString(this.cldClass.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[16].Value), true);
            strMissionBudgetArg.strOneLineLettMissActDet.szRefGuidMbuNew = this.cldClass.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[17].Value, true);
            strMissionBudgetArg.strOneLineLettMissActDet.szCodeCollaboNew = this.cldClass.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[18].Value, true);
            // The line key comes from column 19. When it is zero or empty,
            // bTesterOneLineForForDossLettMissActDet01 treats the line as new and saves it even if
            // nothing was edited.
            strMissionBudgetArg.strOneLineLettMissActDet.vlNoEnregMpi = this.cldClass.Library.vlRenvoieVariantIntegerWithString(this.cldClass.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[19].Value), true);
            strMissionBudgetArg.strOneLineLettMissActDet.szRefGuidMpi = this.cldClass.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[20].Value, true);

            // The Old codes come from columns 22 to 28, but not in column order: the collaborator
            // code sits in 22, ahead of activity (23), valuation (24) and qualification (25).
            strMissionBudgetArg.strOneLineLettMissActDet.szCodeProduitActiviteOld = this.cldClass.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[23].Value, true);
            strMissionBudgetArg.strOneLineLettMissActDet.szCodeProduitValorisationOld = this.cldClass.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[24].Value, true);
            strMissionBudgetArg.strOneLineLettMissActDet.szCodeProduitQualificationOld = this.cldClass.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[25].Value, true);
            strMissionBudgetArg.strOneLineLettMissActDet.szCodeCollaboOld = this.cldClass.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[22].Value, true);
            strMissionBudgetArg.strOneLineLettMissActDet.szCodePeriodiciteOld = this.cldClass.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[26].Value, true);
            // The old minutes are read back from the hh:mm text written into column 21.
            strMissionBudgetArg.strOneLineLettMissActDet.vlNbreMinutesOld = this.cldClass.Library.vlRenvMinutesWithStringFormateeHHMM((this.cldClass.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[21].Value, false, true)));
            strMissionBudgetArg.strOneLineLettMissActDet.vlQuantiemeOld = this.cldClass.Library.vlRenvoieVariantIntegerWithString(this.cldClass.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[29].Value), true);
            strMissionBudgetArg.strOneLineLettMissActDet.vlNoEnregMbuOld = this.cldClass.Library.vlRenvoieVariantIntegerWithString(this.cldClass.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[27].Value), true);
            strMissionBudgetArg.strOneLineLettMissActDet.szRefGuidMbuOld = this.cldClass.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[28].Value, true);

            // The Old unit prices also come back from formatted text, with the same decimals as
            // the New prices. Both sides of the modified test are rounded alike, so a round trip
            // alone shows no change.
            strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixRevientUnitaireOld = this.cldClass.CopyLibrary.vlfRenvoieDoubleWithString(this.cldClass.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[33].Value), true, true);
            strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixVenteUnitaireOld = this.cldClass.CopyLibrary.vlfRenvoieDoubleWithString(this.cldClass.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[34].Value), true, true);
            strMissionBudgetArg.strOneLineLettMissActDet.bCabinetEtablissOld = this.cldClass.Library.bReadOnDataGridViewCell(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[30].Value);
            strMissionBudgetArg.strOneLineLettMissActDet.bCabinetControleOld = this.cldClass.Library.bReadOnDataGridViewCell(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[31].Value);
            strMissionBudgetArg.strOneLineLettMissActDet.bFaitClientOld = this.cldClass.Library.bReadOnDataGridViewCell(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[32].Value);
            // The old day of month is read twice from column 29. The second read gives the same
            // value.
            strMissionBudgetArg.strOneLineLettMissActDet.vlQuantiemeOld = this.cldClass.Library.vlRenvoieVariantIntegerWithString(this.cldClass.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[29].Value), true);
        }
        #endregion TransfertOneLineOnStruOneLineLettMissActDetDataGrid

        #region TransfertStruOneLineDossLettMissActDetOnOneLineDataGrid
        /// <summary>
        /// Mise à jour d'une ligne d'un DataGrid avec les valeur d'une structure d'une ligne de la lettre de mission.
        /// </summary>
        /// <param name="strMissionBudgetArg"></param>
        /// <param name="strGestionMissDossPriberelArg"></param>
        /// <param name="lRowIndexArg"></param>
        private void TransfertStruOneLineDossLettMissActDetOnOneLineDataGrid(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg,
                                                           ref BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg)
        {
            // Writes cells 0 to 35 of a row that already exists; callers add the row first. Apart
            // from the grid's own editing, this is where row cell values are set in this class, so
            // each handler calls it after changing the structure.
            strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[0].Value = strMissionBudgetArg.strOneLineLettMissActDet.szLibelleActiviteNew;
            // Cell 1 receives the periodicity code, which matches the combo's ValueMember
            // mbuCodePeriodicite.
            strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[1].Value = strMissionBudgetArg.strOneLineLettMissActDet.szDbcCodePeriodiciteNew;
            strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[2].Value = strMissionBudgetArg.strOneLineLettMissActDet.szDbcCodeProduitValorisationNew;
            strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[3].Value = strMissionBudgetArg.strOneLineLettMissActDet.szNomCollaboNew;
            strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[4].Value = strMissionBudgetArg.strOneLineLettMissActDet.szDbcCodeProduitQualificationNew;
            // Minutes are shown as hours and minutes. A null value is shown as zero.
            strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[5].Value = this.cldClass.Library.szCalcTotMinuteInStringHeureMin(this.cldClass.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissActDet.vlNbreMinutesNew), true, null);
            strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[6].Value = this.cldClass.Library.szCalcTotMinuteInStringHeureMin(this.cldClass.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissActDet.vlNbreMinutesCumulNew), true, null);
            // Unit prices use the unit-price decimals, while totals and margin use the currency
            // decimals. Null prices are shown as empty text.
            strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[7].Value = this.cldClass.CopyLibrary.szNullVide(this.cldClass.Library.vszFixWithDouble(strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixRevientUnitaireNew, this.cldClass.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
            strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[8].Value = this.cldClass.CopyLibrary.szNullVide(this.cldClass.Library.vszFixWithDouble(strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixVenteUnitaireNew, this.cldClass.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
            strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[9].Value = this.cldClass.CopyLibrary.szNullVide(this.cldClass.Library.vszFixWithDouble(strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixVenteTotalNew, this.cldClass.Library.lRenvNbreDecimalesForMonnaie(), true));
            strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[10].Value = this.cldClass.CopyLibrary.szNullVide(this.cldClass.Library.vszFixWithDouble(strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixMargeNew, this.cldClass.Library.lRenvNbreDecimalesForMonnaie(), true));

            // Checkbox cells receive booleans directly, which bReadOnDataGridViewCell reads back.
            strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[11].Value = strMissionBudgetArg.strOneLineLettMissActDet.bCabinetEtablissNew;
            strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[12].Value = strMissionBudgetArg.strOneLineLettMissActDet.bCabinetControleNew;
            strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[13].Value = strMissionBudgetArg.strOneLineLettMissActDet.bFaitClientNew;
            // The day of month, keys and GUIDs are written as raw values, not formatted text. The
            // reader converts them back through its number and text helpers.
            strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[14].Value = strMissionBudgetArg.strOneLineLettMissActDet.vlQuantiemeNew;
            strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[15].Value = strMissionBudgetArg.strOneLineLettMissActDet.szCodeProduitActiviteNew;
            strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[16].Value = strMissionBudgetArg.strOneLineLettMissActDet.vlNoEnregMbuNew;
            strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[17].Value = strMissionBudgetArg.strOneLineLettMissActDet.szRefGuidMbuNew;
            strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[18].Value = strMissionBudgetArg.strOneLineLettMissActDet.szCodeCollaboNew;
            strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[19].Value = strMissionBudgetArg.strOneLineLettMissActDet.vlNoEnregMpi;
            strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[20].Value = strMissionBudgetArg.strOneLineLettMissActDet.szRefGuidMpi;

            // The Old minutes are written in the same hours-and-minutes text as column 5, which is
            // the form the reader expects in column 21.
            strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[21].Value = this.cldClass.Library.szCalcTotMinuteInStringHeureMin(this.cldClass.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissActDet.vlNbreMinutesOld), true, null);
            strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[22].Value = strMissionBudgetArg.strOneLineLettMissActDet.szCodeCollaboOld;
            strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[23].Value = strMissionBudgetArg.strOneLineLettMissActDet.szCodeProduitActiviteOld;
            strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[24].Value = strMissionBudgetArg.strOneLineLettMissActDet.szCodeProduitValorisationOld;
            strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[25].Value = strMissionBudgetArg.strOneLineLettMissActDet.szCodeProduitQualificationOld;
            strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[26].Value = strMissionBudgetArg.strOneLineLettMissActDet.szCodePeriodiciteOld;
            strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[27].Value = strMissionBudgetArg.strOneLineLettMissActDet.vlNoEnregMbuOld;
            strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[28].Value = strMissionBudgetArg.strOneLineLettMissActDet.szRefGuidMbuOld;
            strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[29].Value = strMissionBudgetArg.strOneLineLettMissActDet.vlQuantiemeOld;

            strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[30].Value = strMissionBudgetArg.strOneLineLettMissActDet.bCabinetEtablissOld;
            strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[31].Value = strMissionBudgetArg.strOneLineLettMissActDet.bCabinetControleOld;
            strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[32].Value = strMissionBudgetArg.strOneLineLettMissActDet.bFaitClientOld;
            // The Old prices use the same unit-price decimals as columns 7 and 8, so comparing
            // them after a round trip finds no difference.
            strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[33].Value = this.cldClass.CopyLibrary.szNullVide(this.cldClass.Library.vszFixWithDouble(strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixRevientUnitaireOld, this.cldClass.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
            strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[34].Value = this.cldClass.CopyLibrary.szNullVide(this.cldClass.Library.vszFixWithDouble(strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixVenteUnitaireOld, this.cldClass.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
            // The hidden column 35 holds the cost total, so it survives the round trip between
            // structure and grid.
            strMissionBudgetArg.grdDataGridPriberelDet.Rows[lRowIndexArg].Cells[35].Value = this.cldClass.CopyLibrary.szNullVide(this.cldClass.Library.vszFixWithDouble(strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixRevientTotalNew, this.cldClass.Library.lRenvNbreDecimalesForMonnaie(), true));
        }
        #endregion TransfertStruOneLineDossLettMissActDetOnOneLineDataGrid

        #region bLigneModifieeForDossLettMissActDetDataGrid
        /// <summary>
        /// Teste si la ligne a été modifiée.
        /// </summary>
        /// <param name="strOneLineLettMissActDetArg"></param>
        private bool bLigneModifieeForDossLettMissActDetDataGrid(ref BillingDAO.ConstantsTypes.StruOneLineLettMissActDet strOneLineLettMissActDetArg)
        {
            // The fields are compared after nulls are folded into empty text, zero or false, so
            // null and empty count as the same value. The check stops at the first difference.
            bool bRetour = false;

            // The 14 pairs checked here are the same fields that
            // RemettreOldValuesOnStruOneLineLettMissActDet and
            // SetNewValuesToOldValuesOnStruOneLineLettMissActDet copy. A field added to one of the
            // three must be added to the others, or edits to it are missed or never undone.
            if (!bRetour)
                if (this.cldClass.CopyLibrary.szNullVide(strOneLineLettMissActDetArg.szCodeCollaboOld) != this.cldClass.CopyLibrary.szNullVide(strOneLineLettMissActDetArg.szCodeCollaboNew))
                    bRetour = true;

            if (!bRetour)
                if (this.cldClass.CopyLibrary.szNullVide(strOneLineLettMissActDetArg.szCodeProduitActiviteOld) != this.cldClass.CopyLibrary.szNullVide(strOneLineLettMissActDetArg.szCodeProduitActiviteNew))
                    bRetour = true;

            if (!bRetour)
                if (this.cldClass.CopyLibrary.szNullVide(strOneLineLettMissActDetArg.szCodeProduitValorisationOld) != this.cldClass.CopyLibrary.szNullVide(strOneLineLettMissActDetArg.szDbcCodeProduitValorisationNew))
                    bRetour = true;

            if (!bRetour)
                if (this.cldClass.CopyLibrary.szNullVide(strOneLineLettMissActDetArg.szCodeProduitQualificationOld) != this.cldClass.CopyLibrary.szNullVide(strOneLineLettMissActDetArg.szDbcCodeProduitQualificationNew))
                    bRetour = true;

            // Minutes compare as whole numbers, after both sides were parsed from the same kind of
            // text.
            if (!bRetour)
                if (this.cldClass.CopyLibrary.lNullZero(strOneLineLettMissActDetArg.vlNbreMinutesOld) != this.cldClass.CopyLibrary.lNullZero(strOneLineLettMissActDetArg.vlNbreMinutesNew))
                    bRetour = true;

            if (!bRetour)
                if (this.cldClass.CopyLibrary.szNullVide(strOneLineLettMissActDetArg.szCodePeriodiciteOld) != this.cldClass.CopyLibrary.szNullVide(strOneLineLettMissActDetArg.szDbcCodePeriodiciteNew))
                    bRetour = true;

            if (!bRetour)
                if (this.cldClass.CopyLibrary.lNullZero(strOneLineLettMissActDetArg.vlQuantiemeOld) != this.cldClass.CopyLibrary.lNullZero(strOneLineLettMissActDetArg.vlQuantiemeNew))
                    bRetour = true;

            if (!bRetour)
                if (this.cldClass.CopyLibrary.lNullZero(strOneLineLettMissActDetArg.vlNoEnregMbuOld) != this.cldClass.CopyLibrary.lNullZero(strOneLineLettMissActDetArg.vlNoEnregMbuNew))
                    bRetour = true;

            if (!bRetour)
                if (this.cldClass.CopyLibrary.szNullVide(strOneLineLettMissActDetArg.szRefGuidMbuOld) != this.cldClass.CopyLibrary.szNullVide(strOneLineLettMissActDetArg.szRefGuidMbuNew))
                    bRetour = true;

            if (!bRetour)
                if (this.cldClass.Library.bNullBoolean(strOneLineLettMissActDetArg.bCabinetEtablissOld) != this.cldClass.Library.bNullBoolean(strOneLineLettMissActDetArg.bCabinetEtablissNew))
                    bRetour = true;

            if (!bRetour)
                if (this.cldClass.Library.bNullBoolean(strOneLineLettMissActDetArg.bCabinetControleOld) != this.cldClass.Library.bNullBoolean(strOneLineLettMissActDetArg.bCabinetControleNew))
                    bRetour = true;

            if (!bRetour)
                if (this.cldClass.Library.bNullBoolean(strOneLineLettMissActDetArg.bFaitClientOld) != this.cldClass.Library.bNullBoolean(strOneLineLettMissActDetArg.bFaitClientNew))
                    bRetour = true;

            // Unit prices compare as doubles. Both sides were already rounded to the displayed
            // decimals by the reader, so digits beyond those never count as a change.
            if (!bRetour)
                if (this.cldClass.CopyLibrary.lfNullZero(strOneLineLettMissActDetArg.vlfPrixRevientUnitaireOld) != this.cldClass.CopyLibrary.lfNullZero(strOneLineLettMissActDetArg.vlfPrixRevientUnitaireNew))
                    bRetour = true;

            if (!bRetour)
                if (this.cldClass.CopyLibrary.lfNullZero(strOneLineLettMissActDetArg.vlfPrixVenteUnitaireOld) != this.cldClass.CopyLibrary.lfNullZero(strOneLineLettMissActDetArg.vlfPrixVenteUnitaireNew))
                    bRetour = true;

            return bRetour;
        }
        #endregion bLigneModifieeForDossLettMissActDetDataGrid

        #region RechEnregInMpiWithStruMissionBudget
        /// <summary>
        /// Recherche du nbre d'enregistrements dans la table mpi.
        /// </summary>
        /// <param name="strArgArg"></param>
        /// <param name="strGestionMissDossPriberelArg"></param>
        /// <param name="lNbreEnregArg"></param>
        public void RechEnregInMpiWithStruMissionBudget(ref BillingDAO.ConstantsTypes.StruArg strArgArg, ref BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg,
                                                            ref int lNbreEnregArg)
        {
            // Counts every line of the mission in MissionsActivitesPrevues, whatever its budget
            // type; the load query, by contrast, keeps only detailed lines. bRechCountEnregInTable
            // reads the SumMpi001 column and puts the count into lNbreEnregArg.
            string szChampCalcule;
            string szQryWhere;

            szChampCalcule = "SumMpi001";
            szQryWhere = "Select Count(*) As " + szChampCalcule + " From MissionsActivitesPrevues";
            szQryWhere += " Where mpiNoEnregMis = ";
            szQryWhere += this.cldClass.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, false);
            this.cldClass.RechEnregTables.bRechCountEnregInTable(strArgArg, szQryWhere, szChampCalcule, ref lNbreEnregArg);
        }
        #endregion RechEnregInMpiWithStruMissionBudget

        #region RechEnregInMpiAndTransfertBuaVersMpi
        /// <summary>
        /// Transfert des datas de BuaC dans Mpi si nécessaire
        /// </summary>
        /// <param name="strMissionBudgetArg"></param>
        /// <param name="strGestionMissDossPriberelArg"></param>
        public void RechEnregInMpiAndTransfertBuaVersMpi(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            // Runs inside the connection its caller has opened and opens none itself. Because the
            // count covers all budget types, a mission that holds only non-detailed lines gets
            // nothing copied.
            int vlCount = 0;
            string szQry;

            this.RechEnregInMpiWithStruMissionBudget(ref strMissionBudgetArg.strArg, ref strGestionMissDossPriberelArg, ref vlCount);
            // The lines are copied from the older budget table only when the mission has none yet.
            // Once any line exists, reopening the form copies nothing again.
            if (vlCount == 0)
            {
                // The procedure takes the user id, a mode string and the mission key, in that
                // order. Each argument except the last is built with a trailing separator.
                szQry = "EXECUTE procGITransfererBuaVersMpiOneMission ";
                szQry += this.cldClass.Library.szRenvChaineSQL(strMissionBudgetArg.strArg.GetUserIdCoalaFrm(), true);
                szQry += this.cldClass.Library.szRenvChaineSQL("BAG_VERS_MBG", true);
                szQry += this.cldClass.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, false);
                this.cldClass.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strMissionBudgetArg.strArg.strTbaSql);
            }
        }
        #endregion RechEnregInMpiAndTransfertBuaVersMpi

        #region ChargerTableauGeneriqueForDossLettMissActDetForForm
        /// <summary>
        /// Chargement des données dans la grille des activités donnée en paramètres.
        /// </summary>
        /// <param name="strMissionBudgetArg"></param>
        /// <param name="strGestionMissDossPriberelArg"></param>
        public void ChargerTableauGeneriqueForDossLettMissActDetForForm(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg,
                  ref BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            // Full load sequence: rebuild the columns, which clears the grid; open the connection;
            // copy older budget lines if the mission has none; read the detailed lines and append
            // one row per record; then close the recordset and the connection.
            string szQrySelect;
            bool bSortie;

            this.CreeColonnesTableauGeneriqueForDossLettMissActDet(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);

            // The connection stays open for the copy and for the load, and is closed after the
            // recordset.
            this.cldClass.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);
            //Transfert des datas de BuaC dans Mpi si nécessaire
            this.RechEnregInMpiAndTransfertBuaVersMpi(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);

            szQrySelect = this.szRenvQryForTableauGeneriqueForDossLettMissActDet(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
            // rcdMiss is the recordset held in the mission structure. It is opened here on the
            // query just built and closed before this method returns.
            this.cldClass.LibraryBdd.OpenRecordSetADODB(strMissionBudgetArg.rcdMiss, szQrySelect, strMissionBudgetArg.strArg);
            // An empty result leaves the grid with its columns only.
            if (strMissionBudgetArg.rcdMiss.RecordCount > 0)
            {
                // The loop starts from the first record and ends when EOF is reached, at which
                // point bSortie is set.
                strMissionBudgetArg.rcdMiss.MoveFirst();
                bSortie = false;
                strMissionBudgetArg.lIndiceLigne = 0;
                while (bSortie == false)
                {
                    if (strMissionBudgetArg.rcdMiss.EOF == false)
                    {
                        // strMpi and strMbu are left holding the last record read. Other code
                        // reads strMpi.
                        this.cldClass.RensStructTables.RensStruTableMissionsActivitesPrevues(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strMpi);
                        // These calls copy the record into strMpi and strMbu. The line transfer
                        // below reads rcdMiss directly, not these structures.
                        this.cldClass.RensStructTables.RensStruTablePeriodicite(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strMbu);

                        // The row is added before it is filled, and lIndiceLigne follows the new
                        // row's index starting at 0. Both depend on the grid being cleared when
                        // the columns are built.
                        strMissionBudgetArg.grdDataGridPriberelDet.Rows.Add();
                        this.TransfertOneEnregRcdOnStruOneLineDossLettMissActDet(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);

                        this.TransfertStruOneLineDossLettMissActDetOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, strMissionBudgetArg.lIndiceLigne);
                        strMissionBudgetArg.rcdMiss.MoveNext();
                        strMissionBudgetArg.lIndiceLigne += 1;
                    }
                    else
                    {
                        bSortie = true;
                    }
                }
            }
            strMissionBudgetArg.rcdMiss.Close();
            this.cldClass.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
        }
        #endregion ChargerTableauGeneriqueForDossLettMissActDetForForm

        #region AppelFenetresChoixForDossLettMissActDet01
        /// <summary>
        /// Choix d'un produit pour les activités ou d'un collaborateur.
        /// </summary>
        /// <param name="strMissionBudgetArg"></param>
        /// <param name="strGestionMissDossPriberelArg"></param>
        /// <param name="lRowIndexArg"></param>
        /// <param name="iColumnIndexArg"></param>
        /// <param name="e"></param>
        public void AppelFenetresChoixForDossLettMissActDet01(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg,
           ref BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg, int iColumnIndexArg, DataGridViewCellMouseEventArgs e)
        {
            // The row is first read into the structure so the choice only overrides the activity
            // or the collaborator, and the other cells are kept.
            this.TransfertOneLineOnStruOneLineLettMissActDetDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);

            // Only columns 0 and 3 open a dialog. For any other column, the row is reloaded into
            // the structure and nothing else happens.
            switch (iColumnIndexArg)
            {
                ///Activité
                case 0:
                    BillingDAO.Forms.FrmChoixProduit02 clsProdAs = new BillingDAO.Forms.FrmChoixProduit02(this.clsTools00, this.cldClass);

                    // Category code "TP" matches the one the save and valuation mode "A" use to
                    // resolve the activity code, so the chosen product can be found again by code
                    // there.
                    clsProdAs.gEnumSaisieColumnCodeActiviteVpdFrm = BillingDAO.ConstantsTypes.EnumSaisieCodeActivite.LettreMission;
                    clsProdAs.gEnumCodeProduitSaisie = BillingDAO.ConstantsTypes.EnumCodeProduitSaisie.NonDefini;
                    clsProdAs.gszCodeCategorieVpdFrm = "TP";
                    clsProdAs.gviChoixVerrouProduitVpdFrm = 1;
                    clsProdAs.gviChoixLettMissTravMissVpdFrm = 2;
                    clsProdAs.gviChoixInterneExterneVpdFrm = 3;
                    clsProdAs.gbAvecProduitsVerrouillesVpdFrm = false;
                    clsProdAs.gbWithOnlyActivitesLettreMissionVpdFrm = true;
                    clsProdAs.gbAvecProduitIndefiniVpdFrm = false;
                    clsProdAs.gbChoixProduitObligatoireVpdFrm = true;
                    clsProdAs.ShowDialog();
                    // The selection is applied only when the dialog is confirmed with a real
                    // product (a non-zero record number).
                    if (clsProdAs.gbValiderResFrm && this.cldClass.CopyLibrary.lNullZero(clsProdAs.gvlNoEnregProduitSelectionneResFrm) != 0)
                    {
                        // A connection is opened only for the product lookup and closed before the
                        // grid is touched.
                        this.cldClass.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);

                        BillingDAO.Tables.TableProduits strPrd = new BillingDAO.Tables.TableProduits();
                        BillingDAO.Tables.TableProduitTer strPte = new BillingDAO.Tables.TableProduitTer();
                        BillingDAO.Tables.TableProduitAutre strPra = new BillingDAO.Tables.TableProduitAutre();

                        strPrd.vlPrdNoEnreg = clsProdAs.gvlNoEnregProduitSelectionneResFrm;
                        this.cldClass.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strMissionBudgetArg.strArg, strPrd, strPte, strPra);

                        this.cldClass.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
                        strMissionBudgetArg.strOneLineLettMissActDet.szLibelleActiviteNew = strPrd.vszPrdLibelleProduit;
                        strMissionBudgetArg.strOneLineLettMissActDet.szCodeProduitActiviteNew = strPrd.vszPrdCodeProduit;
                        // The row is written before the price calculation, because that call, with
                        // its third flag true, reloads the line from the grid. Without this write
                        // the new activity would be lost.
                        this.TransfertStruOneLineDossLettMissActDetOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        // A new activity can change the prices under activity-based valuation, so
                        // a full lookup is forced.
                        this.CalcPrixVenteRevientUnitaire(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, true, true, true, true);

                        // The line is saved silently once it validates. No message is shown while
                        // the user is still filling it in.
                        this.bTesterOneLineForForDossLettMissActDet01(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, false/*bDialogMessArg*/);
                    }
                    break;

                ///Collaborateur
                case 3:
                    BillingDAO.Forms.FrmChoixCollabo01 clsFrmChoixColl = new BillingDAO.Forms.FrmChoixCollabo01(this.clsTools00, this.cldClass);

                    BillingDAO.Tables.TableProduits strPrdCol = new BillingDAO.Tables.TableProduits();
                    BillingDAO.Tables.TableProduitTer strPteCol = new BillingDAO.Tables.TableProduitTer();
                    BillingDAO.Tables.TableProduitAutre strPraCol = new BillingDAO.Tables.TableProduitAutre();

                    // The collaborator list is limited by the dossier code of the mission and the
                    // time-budget rights. The group and required-choice settings are passed as the
                    // dialog expects.
                    clsFrmChoixColl.clsDroitsPriberelFacturationVpdFrm.gszCodeDossierForCollaboFrm = strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodeDossier;
                    clsFrmChoixColl.clsDroitsPriberelFacturationVpdFrm.gEnumDroitsPriberelFacturationVpdFrm = BillingDAO.ConstantsTypes.EnumDroitsPriberelFacturation.BudgetTemps;
                    clsFrmChoixColl.gviGrpColArchiveVpdFrm = 1;
                    clsFrmChoixColl.gbCollaboObligatoireVpdFrm = true;
                    // Choosing a collaborator also sets the qualification from the collaborator's
                    // own product when there is one. It then reprices the line and may clear "fait
                    // client".
                    clsFrmChoixColl.gbAvecCollaboIndefiniVpdFrm = false;
                    clsFrmChoixColl.ShowDialog();
                    // Success is judged only by a non-empty collaborator code coming back from the
                    // dialog.
                    if (Strings.Len(this.cldClass.CopyLibrary.szNullVide(clsFrmChoixColl.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo)) > 0)
                    {
                        this.cldClass.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);

                        strPrdCol.vlPrdNoEnreg = clsFrmChoixColl.clsChoixCollaborateur01Frm.strCol.vlColNoEnregPrd;
                        this.cldClass.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strMissionBudgetArg.strArg, strPrdCol, strPteCol, strPraCol);

                        this.cldClass.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
                        // When the collaborator has no product number, vlPrdNoEnreg stays zero and
                        // the qualification already on the line is kept.
                        if (this.cldClass.CopyLibrary.lNullZero(strPrdCol.vlPrdNoEnreg) != 0)
                            strMissionBudgetArg.strOneLineLettMissActDet.szDbcCodeProduitQualificationNew = strPrdCol.vszPrdCodeProduit;
                        strMissionBudgetArg.strOneLineLettMissActDet.szNomCollaboNew = clsFrmChoixColl.clsChoixCollaborateur01Frm.strCol.vszColNomCollabo;
                        strMissionBudgetArg.strOneLineLettMissActDet.szCodeCollaboNew = clsFrmChoixColl.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo;
                        this.TransfertStruOneLineDossLettMissActDetOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);

                        // Repricing, the fait-client check and the silent save run in this order,
                        // so the save sees the new prices and the corrected checkboxes.
                        this.CalcPrixVenteRevientUnitaire(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, true, true, true, true);
                        //Controle si l'on fait par client
                        this.ControleDatasValorisationForFaitParClient(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        this.bTesterOneLineForForDossLettMissActDet01(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, false/*bDialogMessArg*/);
                    }
                    break;
            }
        }
        #endregion AppelFenetresChoixForDossLettMissActDet01

        #region RechValorisationInQualifCollabo
        /// <summary>
        /// Recherche dans les qualifications d'un collaborateur de la valorisation.
        /// </summary>
        /// <param name="strArgArg"></param>
        /// <param name="strMissionBudgetArg"></param>
        private void RechValorisationInQualifCollabo(ref BillingDAO.ConstantsTypes.StruArg strArgArg, ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg)
        {
            // Searches the qualification history for the collaborator's qualification product, the
            // entity chosen in RechDatasForValorisationLigneActiviteLettMiss and the valuation
            // date. It reads structures that method fills, so it only makes sense after those
            // lookups.
            this.cldClass.RechEnregTables.bRechEnregTableHistoQualification(strArgArg, strMissionBudgetArg.strValoLettMiss.strPrdQualifCol,
                                                                    strMissionBudgetArg.strValoLettMiss.strHqa, strMissionBudgetArg.strValoLettMiss.strDosEntiteForHdo, strMissionBudgetArg.vDateForValorisation);
            // The qualification history only fills prices still at zero. A price found earlier
            // takes precedence.
            if (this.cldClass.CopyLibrary.lfNullZero(strMissionBudgetArg.strValoLettMiss.vlfPrixUnitaireVente) == 0.0)
            {
                strMissionBudgetArg.strValoLettMiss.vlfPrixUnitaireVente = strMissionBudgetArg.strValoLettMiss.strHqa.vlfHqaPrixVenteHoraire;
            }
            if (this.cldClass.CopyLibrary.lfNullZero(strMissionBudgetArg.strValoLettMiss.vlfPrixUnitaireRevient) == 0.0)
            {
                strMissionBudgetArg.strValoLettMiss.vlfPrixUnitaireRevient = strMissionBudgetArg.strValoLettMiss.strHqa.vlfHqaPrixRevientHoraire;
            }
        }
        #endregion RechValorisationInQualifCollabo

        #region SetPrixUnitaireVenteFromCollaborateur
        /// <summary>
        /// Set les prix votés sur le collaborateur.
        /// </summary>
        /// <param name="strMissionBudgetArg"></param>
        private void SetPrixUnitaireVenteFromCollaborateur(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg)
        {
            // This fills only an empty or zero sale price, so it never overrides a price found
            // earlier.
            if (this.cldClass.CopyLibrary.lfNullZero(strMissionBudgetArg.strValoLettMiss.vlfPrixUnitaireVente) == 0.0)
            {
                strMissionBudgetArg.strValoLettMiss.vlfPrixUnitaireVente = strMissionBudgetArg.strValoLettMiss.vlfPuVenteCol;
            }
        }
        #endregion SetPrixUnitaireVenteFromCollaborateur

        #region SetPrixUnitaireRevientFromCollaborateur
        /// <summary>
        /// Set les prix votés sur le collaborateur.
        /// </summary>
        /// <param name="strMissionBudgetArg"></param>
        private void SetPrixUnitaireRevientFromCollaborateur(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg)
        {
            // Same rule as the sale price: the collaborator's cost price only fills a cost that is
            // empty or zero.
            if (this.cldClass.CopyLibrary.lfNullZero(strMissionBudgetArg.strValoLettMiss.vlfPrixUnitaireRevient) == 0.0)
            {
                strMissionBudgetArg.strValoLettMiss.vlfPrixUnitaireRevient = strMissionBudgetArg.strValoLettMiss.vlfPuRevientCol;
            }
        }
        #endregion SetPrixUnitaireRevientFromCollaborateur

        #region RechDatasForValorisationLigneActiviteLettMiss
        /// <summary>
        /// Recherche des prix de vente unitaires de valorisation et des prix de revient unitaires.
        /// </summary>
        /// <param name="strArgArg"></param>
        /// <param name="strMissionBudgetArg"></param>
        /// <param name="strGestionMissDossPriberelArg"></param>
        /// <param name="bOpenAndCloseDatabaseArg"></param>
        public void RechDatasForValorisationLigneActiviteLettMiss(ref BillingDAO.ConstantsTypes.StruArg strArgArg, ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg,
                                                                  ref BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg, bool bOpenAndCloseDatabaseArg)
        {
            // The caller decides whether the connection is opened here. Pass false when a
            // connection is already open, so it is not closed under the caller.
            if (bOpenAndCloseDatabaseArg == true) this.cldClass.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);

            // Fills vlfPrixUnitaireVente and vlfPrixUnitaireRevient in strValoLettMiss for the
            // collaborator, mode and activity already copied into it. First it finds the
            // collaborator by code, then their qualification product, their own entity dossier and
            // their price history at vDateForValorisation. Next it runs the search for the
            // valuation mode. Finally the collaborator history prices fill whatever is still zero.
            strMissionBudgetArg.strValoLettMiss.strCol.vszColCodeCollabo = strMissionBudgetArg.strValoLettMiss.szCodeCollaboNew;
            this.cldClass.RechEnregTables.bRechEnregTableCollaborateursWithCode(strArgArg, strMissionBudgetArg.strValoLettMiss.strCol);
            // The qualification product comes from the collaborator record, not from the
            // qualification chosen on the line.
            strMissionBudgetArg.strValoLettMiss.strPrdQualifCol.vlPrdNoEnreg = strMissionBudgetArg.strValoLettMiss.strCol.vlColNoEnregPrd;
            this.cldClass.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strArgArg, strMissionBudgetArg.strValoLettMiss.strPrdQualifCol, strMissionBudgetArg.strValoLettMiss.strPte, strMissionBudgetArg.strValoLettMiss.strPra);
            // The entity dossier comes from the collaborator's own dossier number. The check below
            // replaces it with the mission's entity when that number is zero.
            strMissionBudgetArg.strValoLettMiss.strDosEntiteForHdo.vlDosNoEnreg = strMissionBudgetArg.strValoLettMiss.strCol.vlColNoEnregDos;
            this.cldClass.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(strArgArg, strMissionBudgetArg.strValoLettMiss.strDosEntiteForHdo);
            // When the collaborator has no entity of their own, the mission's entity is used for
            // the history lookups.
            if (this.cldClass.CopyLibrary.lNullZero(strMissionBudgetArg.strValoLettMiss.strDosEntiteForHdo.vlDosNoEnreg) == 0)
            {
                strMissionBudgetArg.strValoLettMiss.strDosEntiteForHdo = strGestionMissDossPriberelArg.strTablesMission.strDosEntite;
            }
            //Rechercher les caracteristiques du Collaborateur associé à la généralisées à la date du jour
            strMissionBudgetArg.strValoLettMiss.strColForHdo.vszColCodeCollabo = strMissionBudgetArg.strValoLettMiss.szCodeCollaboNew;
            // strColForHdo is a separate collaborator structure keyed by the same code; the
            // history search uses it with the valuation date.
            this.cldClass.RechEnregTables.bRechEnregTableHistoCollaborateur(strArgArg, strMissionBudgetArg.strValoLettMiss.strHco
                                                                               , strMissionBudgetArg.strValoLettMiss.strColForHdo, strMissionBudgetArg.vDateForValorisation);
            // The collaborator's hourly prices at the valuation date are kept as the last
            // fallback. They only fill prices still at zero at the end.
            if (this.cldClass.CopyLibrary.lNullZero(strMissionBudgetArg.strValoLettMiss.strHco.vlHcoNoEnreg) != 0)
            {
                // Only a found history record, with a non-zero key, updates these two fallbacks.
                // Otherwise they keep the values they already held in strValoLettMiss.
                strMissionBudgetArg.strValoLettMiss.vlfPuRevientCol = strMissionBudgetArg.strValoLettMiss.strHco.vlfHcoPrixRevientHoraire;
                strMissionBudgetArg.strValoLettMiss.vlfPuVenteCol = strMissionBudgetArg.strValoLettMiss.strHco.vlfHcoPrixVenteHoraire;
            }

            //Collaborateur
            if ((this.cldClass.CopyLibrary.szNullVide(strMissionBudgetArg.strValoLettMiss.szDbcCodeValorisationNew) == "") ||
                (this.cldClass.CopyLibrary.szNullVide(strMissionBudgetArg.strValoLettMiss.szDbcCodeValorisationNew) == "C"))
            {
                // Empty mode or "C": the mission's valuation for this collaborator sets the sale
                // price when it is non-zero. Then the collaborator history prices fill any zero,
                // and the qualification history is tried last. When the history prices are
                // non-zero, that last step changes nothing.
                this.cldClass.RechEnregTables.bRechEnregTableValorisationsForCollabo(strArgArg, strGestionMissDossPriberelArg.strTablesMission.strMis,
                                                                      strMissionBudgetArg.strValoLettMiss.strVao, strMissionBudgetArg.strValoLettMiss.strCol);
                if (this.cldClass.CopyLibrary.lfNullZero(strMissionBudgetArg.strValoLettMiss.strVao.vlfVaoPrixUnitaireVente) != 0.0)
                {
                    strMissionBudgetArg.strValoLettMiss.vlfPrixUnitaireVente = strMissionBudgetArg.strValoLettMiss.strVao.vlfVaoPrixUnitaireVente;
                }
                //Récupérer les prix du niveau sur le collaborateur
                this.SetPrixUnitaireVenteFromCollaborateur(ref strMissionBudgetArg);
                //Récupérer les prix du niveau sur le collaborateur
                this.SetPrixUnitaireRevientFromCollaborateur(ref strMissionBudgetArg);
                //Niveau du collaborateur
                this.RechValorisationInQualifCollabo(ref strArgArg, ref strMissionBudgetArg);
            }

            //Niveau du collaborateur
            if (this.cldClass.CopyLibrary.szNullVide(strMissionBudgetArg.strValoLettMiss.szDbcCodeValorisationNew) == "N")
            {
                // Mode "N": the mission's valuation for the collaborator's qualification product
                // at the date sets the sale price, then the qualification history fills zeros. The
                // collaborator history prices only come in at the end.
                this.cldClass.RechEnregTables.bRechEnregTableValorisationsForNiveau(strArgArg, strGestionMissDossPriberelArg.strTablesMission.strMis,
                                                                            strMissionBudgetArg.strValoLettMiss.strVao, strMissionBudgetArg.strValoLettMiss.strPrdQualifCol, strMissionBudgetArg.vDateForValorisation);
                if (this.cldClass.CopyLibrary.lfNullZero(strMissionBudgetArg.strValoLettMiss.strVao.vlfVaoPrixUnitaireVente) != 0.0)
                {
                    strMissionBudgetArg.strValoLettMiss.vlfPrixUnitaireVente = strMissionBudgetArg.strValoLettMiss.strVao.vlfVaoPrixUnitaireVente;
                }
                //Récupérer les prix du niveau sur le collaborateur
                this.RechValorisationInQualifCollabo(ref strArgArg, ref strMissionBudgetArg);
            }

            //Activité
            if (this.cldClass.CopyLibrary.szNullVide(strMissionBudgetArg.strValoLettMiss.szDbcCodeValorisationNew) == "A")
            {
                // Mode "A": the activity product is found by code inside category "TP", and its
                // mission valuation sets the sale price. If that price is still zero, the
                // product's own values are tried. Nothing in this branch sets the cost, so it
                // comes from the final collaborator fill.
                strMissionBudgetArg.strValoLettMiss.strCaf.vszCafCodeCategorie = "TP";
                this.cldClass.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strArgArg, strMissionBudgetArg.strValoLettMiss.strCaf);
                strMissionBudgetArg.strValoLettMiss.strPrdActivity.vszPrdCodeProduit = strMissionBudgetArg.strValoLettMiss.szCodeProduitActiviteNew;
                strMissionBudgetArg.strValoLettMiss.strPrdActivity.vlPrdNoEnregCaf = strMissionBudgetArg.strValoLettMiss.strCaf.vlCafNoEnreg;
                this.cldClass.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strArgArg, strMissionBudgetArg.strValoLettMiss.strPrdActivity, strMissionBudgetArg.strValoLettMiss.strPte, strMissionBudgetArg.strValoLettMiss.strPra);
                //Valorisation sur activité pour collaborateur donné
                this.cldClass.RechEnregTables.bRechEnregTableValorisationsForActivity(strArgArg, strGestionMissDossPriberelArg.strTablesMission.strMis, strMissionBudgetArg.strValoLettMiss.strVao,
                    strMissionBudgetArg.strValoLettMiss.strPrdActivity);
                if (this.cldClass.CopyLibrary.lfNullZero(strMissionBudgetArg.strValoLettMiss.strVao.vlfVaoPrixUnitaireVente) != 0.0)
                {
                    strMissionBudgetArg.strValoLettMiss.vlfPrixUnitaireVente = strMissionBudgetArg.strValoLettMiss.strVao.vlfVaoPrixUnitaireVente;
                }
                //Recherche dans valeud associées aux produits à la date du mouvement
                if (this.cldClass.CopyLibrary.lfNullZero(strMissionBudgetArg.strValoLettMiss.vlfPrixUnitaireVente) == 0.0)
                {
                    // The "<=" argument goes with vDateForValorisation, for a product value dated
                    // on or before the valuation date.
                    this.cldClass.RechEnregTables.bRechEnregTableValeursProduits(strArgArg, strMissionBudgetArg.strValoLettMiss.strVap,
                                                                         strMissionBudgetArg.strValoLettMiss.strPrdActivity, strMissionBudgetArg.vDateForValorisation, "<=");
                    if (this.cldClass.CopyLibrary.lfNullZero(strMissionBudgetArg.strValoLettMiss.strVap.vlfVapPrixUnitaireVente) != 0.0)
                    {
                        strMissionBudgetArg.strValoLettMiss.vlfPrixUnitaireVente = strMissionBudgetArg.strValoLettMiss.strVap.vlfVapPrixUnitaireVente;
                    }
                }
            }

            //Récupérer les prix du niveau sur le collaborateur
            this.SetPrixUnitaireVenteFromCollaborateur(ref strMissionBudgetArg);
            //Récupérer les prix du niveau sur le collaborateur
            this.SetPrixUnitaireRevientFromCollaborateur(ref strMissionBudgetArg);

            // With a mode other than empty, "C", "N" or "A", no mode block runs and only the final
            // collaborator fill sets the prices. The close matches the open at the start, under
            // the same flag.
            if (bOpenAndCloseDatabaseArg == true) this.cldClass.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
        }
        #endregion RechDatasForValorisationLigneActiviteLettMiss

        #region CalcPrixVenteRevientUnitaire
        /// <summary>
        /// Calcul du prix de vente unitaire et prix de revient unitaire général
        /// </summary>
        /// <param name="strMissionBudgetArg"></param>
        /// <param name="strGestionMissDossPriberelArg"></param>
        /// <param name="lRowIndexArg"></param>
        /// <param name="bRechDatasValoHistoArg"></param>
        /// <param name="bCalcPrixTotauxArg"></param>
        /// <param name="bRensStruOneLineLettMissActDetArg"></param>
        /// <param name="bRensOneLineDataGridWithStruArg"></param>
        private void CalcPrixVenteRevientUnitaire(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg,
                                           ref BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg, bool bRechDatasValoHistoArg, bool bCalcPrixTotauxArg,
                                           bool bRensStruOneLineLettMissActDetArg, bool bRensOneLineDataGridWithStruArg)
        {
            // Does nothing unless the mission is PRIBEREL_DETAILLE. The four flags choose the
            // steps: force a price lookup, recompute totals and margin, reload the line from the
            // grid first, and write it back last. The save passes (false, true, false, false),
            // which keeps the structure as it is and only recomputes the totals.
            if (strGestionMissDossPriberelArg.strTablesMission.strMis.vszMisTypeGestionBudgetMission == "PRIBEREL_DETAILLE")
            {
                if (bRensStruOneLineLettMissActDetArg == true)
                {
                    this.TransfertOneLineOnStruOneLineLettMissActDetDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                }
                // The totals are priced on the cumulated minutes (grid column 6), not on the
                // minutes typed in column 5. For example, 150 cumulated minutes give 2.5 hours,
                // and at 80 per hour that is a sale total of 200.
                double lfTotalTemps = this.cldClass.CopyLibrary.lfNullZero(strMissionBudgetArg.strOneLineLettMissActDet.vlNbreMinutesCumulNew) / 60.0;
                // Prices are looked up again when the caller asks for it, or when either unit
                // price is empty or zero. Otherwise the unit prices already on the line are kept
                // and copied into strValoLettMiss, so the totals below use them.
                if (bRechDatasValoHistoArg == true
                    || this.cldClass.CopyLibrary.lfNullZero(strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixVenteUnitaireNew) == 0.0
                    || this.cldClass.CopyLibrary.lfNullZero(strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixRevientUnitaireNew) == 0.0)
                {
                    // The lookup works on strValoLettMiss, so the collaborator, valuation mode and
                    // activity are copied into it first.
                    strMissionBudgetArg.strValoLettMiss.szCodeCollaboNew = strMissionBudgetArg.strOneLineLettMissActDet.szCodeCollaboNew;
                    strMissionBudgetArg.strValoLettMiss.szDbcCodeValorisationNew = strMissionBudgetArg.strOneLineLettMissActDet.szDbcCodeProduitValorisationNew;
                    strMissionBudgetArg.strValoLettMiss.szCodeProduitActiviteNew = strMissionBudgetArg.strOneLineLettMissActDet.szCodeProduitActiviteNew;
                    this.RechDatasForValorisationLigneActiviteLettMiss(ref strMissionBudgetArg.strArg, ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, true/*bOpenAndCloseDatabaseArg*/);
                    // Whatever the lookup found, including zero, replaces both unit prices on the
                    // line.
                    strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixVenteUnitaireNew = strMissionBudgetArg.strValoLettMiss.vlfPrixUnitaireVente;
                    strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixRevientUnitaireNew = strMissionBudgetArg.strValoLettMiss.vlfPrixUnitaireRevient;
                }
                else
                {
                    strMissionBudgetArg.strValoLettMiss.vlfPrixUnitaireVente = strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixVenteUnitaireNew;
                    strMissionBudgetArg.strValoLettMiss.vlfPrixUnitaireRevient = strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixRevientUnitaireNew;
                }
                // The totals use the unit prices now held in strValoLettMiss, which both branches
                // above have just set.
                if (bCalcPrixTotauxArg == true)
                {
                    // With no cumulated minutes, lfTotalTemps is 0, so both totals and the margin
                    // become 0.
                    strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixVenteTotalNew = lfTotalTemps * this.cldClass.CopyLibrary.lfNullZero(strMissionBudgetArg.strValoLettMiss.vlfPrixUnitaireVente);
                    strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixRevientTotalNew = lfTotalTemps * this.cldClass.CopyLibrary.lfNullZero(strMissionBudgetArg.strValoLettMiss.vlfPrixUnitaireRevient);
                    strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixMargeNew = this.cldClass.CopyLibrary.lfNullZero(strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixVenteTotalNew)
                                                                                 - this.cldClass.CopyLibrary.lfNullZero(strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixRevientTotalNew);
                }
                if (bRensOneLineDataGridWithStruArg == true)
                {
                    // The write-back shows the new prices and totals in the grid. The save path
                    // skips it and relies on bTesterOneLineForForDossLettMissActDet01 writing the
                    // row afterwards.
                    this.TransfertStruOneLineDossLettMissActDetOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                }
            }
        }
        #endregion CalcPrixVenteRevientUnitaire

        #region bDatasValorisationExist
        /// <summary>
        /// Teste si des données de valorisation existent sur la ligne.
        /// </summary>
        /// <param name="strMissionBudgetArg"></param>
        /// <param name="strGestionMissDossPriberelArg"></param>
        /// <param name="lRowIndexArg"></param>
        private bool bDatasValorisationExist(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg,
                                        ref BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg)
        {
            // Inspects the structure only, so the line must already be loaded from the grid.
            // Totals, margin and cumulated minutes are not checked, so a line holding only totals
            // counts as having no valuation data.
            bool bExist;

            // Any filled valuation field counts as data: periodicity, mode, qualification,
            // collaborator, minutes, either unit price or day of month.
            if (this.cldClass.CopyLibrary.szNullVide(strMissionBudgetArg.strOneLineLettMissActDet.szDbcCodePeriodiciteNew) != ""
                || this.cldClass.CopyLibrary.szNullVide(strMissionBudgetArg.strOneLineLettMissActDet.szDbcCodeProduitValorisationNew) != ""
                || this.cldClass.CopyLibrary.szNullVide(strMissionBudgetArg.strOneLineLettMissActDet.szDbcCodeProduitQualificationNew) != ""
                || this.cldClass.CopyLibrary.szNullVide(strMissionBudgetArg.strOneLineLettMissActDet.szCodeCollaboNew) != ""
                || this.cldClass.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissActDet.vlNbreMinutesNew) != 0
                || this.cldClass.CopyLibrary.lfNullZero(strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixRevientUnitaireNew) != 0.0
                || this.cldClass.CopyLibrary.lfNullZero(strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixVenteUnitaireNew) != 0.0
                || this.cldClass.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissActDet.vlQuantiemeNew) != 0)
            {
                bExist = true;
            }
            else
            {
                bExist = false;
            }
            return bExist;
        }
        #endregion bDatasValorisationExist

        #region ControleDatasValorisationForFaitParClient
        /// <summary>
        /// Control des données de valorisation obligatoire si le client est coché.
        /// </summary>
        /// <param name="strMissionBudgetArg"></param>
        /// <param name="strGestionMissDossPriberelArg"></param>
        private void ControleDatasValorisationForFaitParClient(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg,
                                        ref BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg)
        {
            // A line that holds valuation data cannot stay "fait client". It is moved to "cabinet
            // établissement" instead.
            if (this.bDatasValorisationExist(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg) == true
                   && strMissionBudgetArg.strOneLineLettMissActDet.bFaitClientNew == true)
            {
                strMissionBudgetArg.strOneLineLettMissActDet.bFaitClientNew = false;
                strMissionBudgetArg.strOneLineLettMissActDet.bCabinetEtablissNew = true;
                // The row is written back only when the flags were changed; otherwise the grid is
                // left untouched.
                this.TransfertStruOneLineDossLettMissActDetOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
            }
        }
        #endregion ControleDatasValorisationForFaitParClient

        #region dtgViewForDossLettMissActDetCellValueChanged01
        /// <summary>
        /// Cellule changée.
        /// </summary>
        /// <param name="strMissionBudgetArg"></param>
        /// <param name="strGestionMissDossPriberelArg"></param>
        public void dtgViewForDossLettMissActDetCellValueChanged01(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg,
                                                        ref BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg, int iColumnIndexArg)
        {
            // Applies the rules between the three checkboxes. Ticking a cabinet box clears "fait
            // client", and ticking "fait client" clears both cabinet boxes. Unticking a box
            // triggers nothing here, and each rule writes the row back only when it has changed
            // something.
            string szMessErr;

            // Dans Value Changed seulement pour les checkbox
            this.TransfertOneLineOnStruOneLineLettMissActDetDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
            // Nothing runs unless the row really differs from its old values, which keeps
            // programmatic writes to the grid from re-triggering the checkbox rules.
            if (this.bLigneModifieeForDossLettMissActDetDataGrid(ref strMissionBudgetArg.strOneLineLettMissActDet) == true)
            {
                switch (iColumnIndexArg)
                {
                    ///Cabinet établissement
                    case 11:
                        // The two cabinet boxes can both be ticked; only "fait client" excludes
                        // them.
                        if (strMissionBudgetArg.strOneLineLettMissActDet.bCabinetEtablissNew == true
                            && strMissionBudgetArg.strOneLineLettMissActDet.bFaitClientNew == true)
                        {
                            strMissionBudgetArg.strOneLineLettMissActDet.bFaitClientNew = false;
                            this.TransfertStruOneLineDossLettMissActDetOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        }
                        break;

                    ///Cabinet controle
                    case 12:
                        if (strMissionBudgetArg.strOneLineLettMissActDet.bCabinetControleNew == true
                            && strMissionBudgetArg.strOneLineLettMissActDet.bFaitClientNew == true)
                        {
                            strMissionBudgetArg.strOneLineLettMissActDet.bFaitClientNew = false;
                            this.TransfertStruOneLineDossLettMissActDetOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        }
                        break;

                    ///Fait par le client
                    case 13:
                        if (strMissionBudgetArg.strOneLineLettMissActDet.bFaitClientNew == true)
                        {
                            // Ticking "fait client" on a line that already holds valuation data
                            // asks for confirmation first. On "yes" every valuation field is
                            // cleared; on "no" the tick is undone.
                            if (this.bDatasValorisationExist(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg) == true)
                            {
                                szMessErr = "Attention, vous allez perdre les données de valorisation sur cette ligne.\r\n";
                                szMessErr += "Etes-vous sûr de vouloir continuer ?";
                                if (this.cldClass.Library.bDialogMess(true, szMessErr, "Sage Gestion Cabinet Experts", BillingDAO.ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes) == true)
                                {
                                    // On "yes" the New valuation fields are set to null, but their
                                    // Old copies keep their values. The line then reads as
                                    // modified, and the validation of column 13 saves the cleared
                                    // line, since a line done by the client needs only an
                                    // activity.
                                    strMissionBudgetArg.strOneLineLettMissActDet.szDbcCodePeriodiciteNew = null;
                                    strMissionBudgetArg.strOneLineLettMissActDet.vlNoEnregMbuNew = null;
                                    strMissionBudgetArg.strOneLineLettMissActDet.szRefGuidMbuNew = null;
                                    strMissionBudgetArg.strOneLineLettMissActDet.szDbcCodeProduitQualificationNew = null;
                                    strMissionBudgetArg.strOneLineLettMissActDet.szCodeCollaboNew = null;
                                    strMissionBudgetArg.strOneLineLettMissActDet.szDbcCodeProduitValorisationNew = null;
                                    strMissionBudgetArg.strOneLineLettMissActDet.szNomCollaboNew = null;
                                    strMissionBudgetArg.strOneLineLettMissActDet.vlNbreMinutesNew = null;
                                    strMissionBudgetArg.strOneLineLettMissActDet.vlNbreMinutesCumulNew = null;
                                    strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixRevientUnitaireNew = null;
                                    strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixVenteUnitaireNew = null;
                                    strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixRevientTotalNew = null;
                                    strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixVenteTotalNew = null;
                                    strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixMargeNew = null;
                                    strMissionBudgetArg.strOneLineLettMissActDet.vlQuantiemeNew = null;
                                }
                                else
                                {
                                    strMissionBudgetArg.strOneLineLettMissActDet.bFaitClientNew = false;
                                }

                            }
                            // Whatever the answer to the dialog, both cabinet boxes are cleared
                            // here while "fait client" stays ticked. If the user declined, the
                            // line ends with none of the three boxes ticked.
                            if (strMissionBudgetArg.strOneLineLettMissActDet.bCabinetEtablissNew == true)
                            {
                                strMissionBudgetArg.strOneLineLettMissActDet.bCabinetEtablissNew = false;
                            }
                            if (strMissionBudgetArg.strOneLineLettMissActDet.bCabinetControleNew == true)
                            {
                                strMissionBudgetArg.strOneLineLettMissActDet.bCabinetControleNew = false;
                            }
                            // A single write-back covers both answers to the dialog and the
                            // cleared cabinet boxes.
                            this.TransfertStruOneLineDossLettMissActDetOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        }
                        break;
                }
            }
        }
        #endregion dtgViewForDossLettMissActDetCellValueChanged01

        #region dtgViewForDossLettMissActDetCellValidated01
        /// <summary>
        /// Cellule validée.
        /// </summary>
        /// <param name="strMissionBudgetArg"></param>
        /// <param name="strGestionMissDossPriberelArg"></param>
        /// <param name="lRowIndexArg"></param>
        /// <param name="iColumnIndexArg"></param>
        public void dtgViewForDossLettMissActDetCellValidated01(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg,
                                                        ref BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg, int iColumnIndexArg)
        {
            // Handles a finished edit by column. Lookups fill the keys behind a chosen code, price
            // edits recompute the totals, a zero price or zero hours restores the line, and most
            // cases end with the fait-client check and a silent save. Columns 3, 6, 9 and 10 do
            // nothing here, since they cannot be typed into.
            BillingDAO.Tables.TableProduits strPrdVal;
            BillingDAO.Tables.TableProduitTer strPteVal;
            BillingDAO.Tables.TableProduitAutre strPraVal;
            BillingDAO.Tables.TableCategorieFamille strCafVal;
            bool bLigneModifiee;
            BillingDAO.Tables.TablePeriodicite strMbuVal;
            BillingDAO.Tables.TableCollaborateurs strColQua;

            // These product and category structures are shared by the cases below. Each case sets
            // the fields it searches on before each lookup.
            strPrdVal = new BillingDAO.Tables.TableProduits();
            strPteVal = new BillingDAO.Tables.TableProduitTer();
            strPraVal = new BillingDAO.Tables.TableProduitAutre();
            strCafVal = new BillingDAO.Tables.TableCategorieFamille();

            // Editing a cell that leaves the row equal to its old values triggers no lookup,
            // recalculation or save.
            bLigneModifiee = true;
            this.TransfertOneLineOnStruOneLineLettMissActDetDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);

            if (this.bLigneModifieeForDossLettMissActDetDataGrid(ref strMissionBudgetArg.strOneLineLettMissActDet) == false)
            {
                bLigneModifiee = false;
            }
            if (bLigneModifiee == true)
            {
                switch (iColumnIndexArg)
                {
                    ///Collaborateur
                    case 3:
                    /// Qté d'heures
                    case 6:
                    /// PU Vente
                    case 9:
                    /// Marge
                    case 10:
                        break;

                    ///Périodicité
                    case 1:
                        // A periodicity change has no effect on prices, so no recalculation
                        // follows it.
                        strMbuVal = new BillingDAO.Tables.TablePeriodicite();
                        this.cldClass.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);
                        // The periodicity combo only holds the code. Its record number and GUID
                        // are looked up here so they can be saved with the line.
                        strMbuVal.vszMbuCodePeriodicite = strMissionBudgetArg.strOneLineLettMissActDet.szDbcCodePeriodiciteNew;
                        // strMbuVal is created fresh for this case, so the key and GUID put on the
                        // line come only from this lookup.
                        this.cldClass.RechEnregTables.bRechEnregTablePeriodiciteWithCode(strMissionBudgetArg.strArg, strMbuVal);
                        this.cldClass.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
                        strMissionBudgetArg.strOneLineLettMissActDet.vlNoEnregMbuNew = strMbuVal.vlMbuNoEnreg;
                        strMissionBudgetArg.strOneLineLettMissActDet.szRefGuidMbuNew = strMbuVal.vszMbuGuid;
                        this.TransfertStruOneLineDossLettMissActDetOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);

                        //Controle si l'on fait par client
                        this.ControleDatasValorisationForFaitParClient(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        this.bTesterOneLineForForDossLettMissActDet01(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, false/*bDialogMessArg*/);
                        break;

                    ///Mode valorisation
                    case 2:
                        this.cldClass.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);
                        // The valuation code is looked up inside the "MODEVALORISATION" category,
                        // and the line then takes the code returned. If nothing matches, the
                        // returned value replaces what the user chose.
                        strCafVal.vszCafCodeCategorie = "MODEVALORISATION";
                        this.cldClass.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strMissionBudgetArg.strArg, strCafVal);
                        strPrdVal.vszPrdCodeProduit = strMissionBudgetArg.strOneLineLettMissActDet.szDbcCodeProduitValorisationNew;
                        strPrdVal.vlPrdNoEnregCaf = strCafVal.vlCafNoEnreg;
                        this.cldClass.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strMissionBudgetArg.strArg, strPrdVal, strPteVal, strPraVal);
                        this.cldClass.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
                        strMissionBudgetArg.strOneLineLettMissActDet.szDbcCodeProduitValorisationNew = strPrdVal.vszPrdCodeProduit;
                        this.TransfertStruOneLineDossLettMissActDetOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);

                        // A new valuation mode forces a fresh price lookup (first flag true),
                        // because the source of the prices changes.
                        this.CalcPrixVenteRevientUnitaire(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, true, true, true, true);

                        //Controle si l'on fait par client
                        this.ControleDatasValorisationForFaitParClient(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        this.bTesterOneLineForForDossLettMissActDet01(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, false/*bDialogMessArg*/);
                        break;

                    ///Qualification
                    case 4:
                        // The chosen qualification code is looked up inside category "T", then
                        // checked against the collaborator's own qualification product.
                        strColQua = new BillingDAO.Tables.TableCollaborateurs();
                        this.cldClass.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);
                        strColQua.vszColCodeCollabo = strMissionBudgetArg.strOneLineLettMissActDet.szCodeCollaboNew;
                        this.cldClass.RechEnregTables.bRechEnregTableCollaborateursWithCode(strMissionBudgetArg.strArg, strColQua);
                        strCafVal.vszCafCodeCategorie = "T";
                        this.cldClass.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strMissionBudgetArg.strArg, strCafVal);
                        strPrdVal.vszPrdCodeProduit = strMissionBudgetArg.strOneLineLettMissActDet.szDbcCodeProduitQualificationNew;
                        strPrdVal.vlPrdNoEnregCaf = strCafVal.vlCafNoEnreg;
                        this.cldClass.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strMissionBudgetArg.strArg, strPrdVal, strPteVal, strPraVal);
                        // When the collaborator has a qualification product of their own, that
                        // product is loaded and compared with the chosen one. On a mismatch a
                        // message is shown, and the line then takes the code of the last product
                        // loaded.
                        if (this.cldClass.CopyLibrary.lNullZero(strColQua.vlColNoEnregPrd) != 0)
                        {
                            //se repositionner sur le produit du collaborateur
                            strPrdVal.vlPrdNoEnreg = strColQua.vlColNoEnregPrd;
                            this.cldClass.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strMissionBudgetArg.strArg, strPrdVal, strPteVal, strPraVal);
                            if (this.cldClass.CopyLibrary.szNullVide(strMissionBudgetArg.strOneLineLettMissActDet.szDbcCodeProduitQualificationNew) != this.cldClass.CopyLibrary.szNullVide(strPrdVal.vszPrdCodeProduit))
                            {
                                // The message does not stop the flow. The line is still updated,
                                // repriced and saved afterwards.
                                this.cldClass.CopyLibrary.DialogMess(true, "La qualification choisie ne correspond pas à celle du collaborateur", "Sage Gestion Cabinet Experts");
                            }
                        }
                        this.cldClass.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
                        strMissionBudgetArg.strOneLineLettMissActDet.szDbcCodeProduitQualificationNew = strPrdVal.vszPrdCodeProduit;
                        this.TransfertStruOneLineDossLettMissActDetOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);

                        // The lookup is forced here too, and the line is reloaded from the grid
                        // that was just written.
                        this.CalcPrixVenteRevientUnitaire(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, true, true, true, true);

                        //Controle si l'on fait par client
                        this.ControleDatasValorisationForFaitParClient(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        this.bTesterOneLineForForDossLettMissActDet01(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, false/*bDialogMessArg*/);
                        break;

                    ///Prix revient horaire
                    case 7:
                        // A zero or empty cost price is rejected by restoring every old value of
                        // the line, not only the price.
                        if (this.cldClass.CopyLibrary.lfNullZero(strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixRevientUnitaireNew) == 0.0)
                        {
                            this.RemettreOldValuesOnStruOneLineLettMissActDet(ref strMissionBudgetArg.strOneLineLettMissActDet);
                            this.TransfertStruOneLineDossLettMissActDetOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                            break;
                        }
                        else
                        {
                            // The cost total uses the minutes typed in column 5. The recalculation
                            // that follows, with lookups turned off, recomputes the totals on the
                            // cumulated minutes. For example, 90 per hour over 120 minutes gives
                            // 180 here first.
                            strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixRevientTotalNew = strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixRevientUnitaireNew
                                                                                                * (strMissionBudgetArg.strOneLineLettMissActDet.vlNbreMinutesNew / 60.0);
                            strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixMargeNew = this.cldClass.CopyLibrary.lfNullZero(strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixVenteTotalNew)
                                                                                         - this.cldClass.CopyLibrary.lfNullZero(strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixRevientTotalNew);
                        }
                        // The row is written back before the recalculation, because that call
                        // reloads the line from the grid.
                        this.TransfertStruOneLineDossLettMissActDetOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);

                        // The first flag is false so the price the user typed is kept. The line is
                        // reloaded from the grid that was just updated.
                        this.CalcPrixVenteRevientUnitaire(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, false, true, true, true);

                        //Controle si l'on fait par client
                        this.ControleDatasValorisationForFaitParClient(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        this.bTesterOneLineForForDossLettMissActDet01(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, false/*bDialogMessArg*/);
                        break;

                    ///Prix vente horaire
                    case 8:
                        // A zero or empty sale price is handled like the cost price: the whole
                        // line goes back to its old values.
                        if (this.cldClass.CopyLibrary.lfNullZero(strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixVenteUnitaireNew) == 0.0)
                        {
                            this.RemettreOldValuesOnStruOneLineLettMissActDet(ref strMissionBudgetArg.strOneLineLettMissActDet);
                            this.TransfertStruOneLineDossLettMissActDetOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                            break;
                        }
                        else
                        {
                            // For example, a sale price of 100 over 90 typed minutes gives 150
                            // here, before the recalculation reprices the line on the cumulated
                            // minutes.
                            strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixVenteTotalNew = strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixVenteUnitaireNew
                                                                                                * (strMissionBudgetArg.strOneLineLettMissActDet.vlNbreMinutesNew / 60.0);
                            strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixMargeNew = this.cldClass.CopyLibrary.lfNullZero(strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixVenteTotalNew)
                                                                                       - this.cldClass.CopyLibrary.lfNullZero(strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixRevientTotalNew);
                        }
                        this.TransfertStruOneLineDossLettMissActDetOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);

                        // The lookup flag is off so the typed sale price survives. If the cost
                        // price on the line is zero, however, the calculation looks both prices up
                        // again and replaces the typed one.
                        this.CalcPrixVenteRevientUnitaire(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, false, true, true, true);

                        //Controle si l'on fait par client
                        this.ControleDatasValorisationForFaitParClient(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        this.bTesterOneLineForForDossLettMissActDet01(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, false/*bDialogMessArg*/);
                        break;

                    ///Temps / Nombre d'heures
                    case 5:
                        // Zero hours is refused by restoring the old values. Non-zero hours are
                        // not repriced here; the totals change when the line is saved.
                        if (this.cldClass.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissActDet.vlNbreMinutesNew) == 0)
                        {
                            this.RemettreOldValuesOnStruOneLineLettMissActDet(ref strMissionBudgetArg.strOneLineLettMissActDet);
                            this.TransfertStruOneLineDossLettMissActDetOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                            break;
                        }
                        //Controle si l'on fait par client
                        this.ControleDatasValorisationForFaitParClient(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        this.bTesterOneLineForForDossLettMissActDet01(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, false/*bDialogMessArg*/);
                        break;

                    // Values above 31 are capped rather than refused. A negative value passes here
                    // and then fails the silent check on detailed lines not done by the client, so
                    // that line is not saved.
                    case 14:
                        //Controle quantieme pas supérieur à 31
                        if (this.cldClass.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissActDet.vlQuantiemeNew) > 31)
                        {
                            strMissionBudgetArg.strOneLineLettMissActDet.vlQuantiemeNew = 31;
                        }
                        this.TransfertStruOneLineDossLettMissActDetOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);

                        //Controle si l'on fait par client
                        this.ControleDatasValorisationForFaitParClient(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                        this.bTesterOneLineForForDossLettMissActDet01(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, false/*bDialogMessArg*/);
                        break;

                    // Checkbox changes are saved on validation. Their exclusion rules have already
                    // run in the value-changed handler.
                    case 11:
                        this.bTesterOneLineForForDossLettMissActDet01(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, false/*bDialogMessArg*/);
                        break;

                    case 12:
                        this.bTesterOneLineForForDossLettMissActDet01(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, false/*bDialogMessArg*/);
                        break;

                    case 13:
                        this.bTesterOneLineForForDossLettMissActDet01(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, false/*bDialogMessArg*/);
                        break;
                }
            }
        }
        #endregion dtgViewForDossLettMissActDetCellValidated01

        #region bTesterDatasActivitesDossLettMissActDet
        /// <summary>
        /// Fonction pour contrôler les données
        /// </summary>
        /// <param name="strOneLineLettMissActDetArg"></param>
        /// <param name="strMissionBudgetArg"></param>
        /// <param name="strGestionMissDossPriberelArg"></param>
        /// <returns></returns>
        private bool bTesterDatasActivitesDossLettMissActDet(ref BillingDAO.ConstantsTypes.StruOneLineLettMissActDet strOneLineLettMissActDetArg,
            ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg, bool bDialogMessArg)
        {
            // Checks the line in a fixed order and stops at the first failure. The activity comes
            // first. Then, for detailed lines not done by the client, it checks collaborator,
            // periodicity, valuation mode, qualification, hours, sale price, cost price, day of
            // month and the weekly rule. The boolean result is what callers act on; bDialogMessArg
            // is passed to each message call.
            bool bValide;
            string szMessErr;
            BillingDAO.Tables.TablePeriodicite strMbuTemp;

            strMbuTemp = new BillingDAO.Tables.TablePeriodicite();

            //Code_Produit_Activité
            bValide = true;
            if (bValide == true)
            {
                // An activity is always required, even on lines done by the client.
                if (this.cldClass.CopyLibrary.szNullVide(strOneLineLettMissActDetArg.szCodeProduitActiviteNew) == "" || this.cldClass.CopyLibrary.szNullVide(strOneLineLettMissActDetArg.szLibelleActiviteNew) == "")
                {
                    this.cldClass.CopyLibrary.DialogMess(bDialogMessArg, "Sélectionner une activité.", "Sage Gestion Cabinet Experts");
                    bValide = false;
                    // lNoZoneInError holds the grid column the caller should focus. Price and hour
                    // errors all point to column 5.
                    strMissionBudgetArg.lNoZoneInError = 0;
                }
            }

            //Seulement pour PRIBEREL en détaillé
            if (strGestionMissDossPriberelArg.strTablesMission.strMis.vszMisTypeGestionBudgetMission == "PRIBEREL_DETAILLE" && strOneLineLettMissActDetArg.bFaitClientNew == false)
            {
                //Collaborateur
                if (bValide == true)
                {
                    if (this.cldClass.CopyLibrary.szNullVide(strOneLineLettMissActDetArg.szCodeCollaboNew) == "" || this.cldClass.CopyLibrary.szNullVide(strOneLineLettMissActDetArg.szNomCollaboNew) == "")
                    {
                        this.cldClass.CopyLibrary.DialogMess(bDialogMessArg, "Sélectionner un collaborateur.", "Sage Gestion Cabinet Experts");
                        bValide = false;
                        strMissionBudgetArg.lNoZoneInError = 0;
                    }
                }

                //Code_Periodicite
                if (bValide == true)
                {
                    // The periodicity needs both a key and a code. A code picked in the combo
                    // whose key lookup has not run in the validated handler fails here.
                    if (this.cldClass.CopyLibrary.lNullZero(strOneLineLettMissActDetArg.vlNoEnregMbuNew) == 0 || this.cldClass.CopyLibrary.szNullVide(strOneLineLettMissActDetArg.szDbcCodePeriodiciteNew) == "")
                    {
                        this.cldClass.CopyLibrary.DialogMess(bDialogMessArg, "Sélectionner une périodicité.", "Sage Gestion Cabinet Experts");
                        bValide = false;
                        strMissionBudgetArg.lNoZoneInError = 1;
                    }
                }

                //Code_Produit_Valorisation
                if (bValide == true)
                {
                    if (this.cldClass.CopyLibrary.szNullVide(strOneLineLettMissActDetArg.szDbcCodeProduitValorisationNew) == "")
                    {
                        this.cldClass.CopyLibrary.DialogMess(bDialogMessArg, "Sélectionner la valorisation.", "Sage Gestion Cabinet Experts");
                        bValide = false;
                        strMissionBudgetArg.lNoZoneInError = 2;
                    }
                }

                //Code_Produit_Qualification
                if (bValide == true)
                {
                    if (this.cldClass.CopyLibrary.szNullVide(strOneLineLettMissActDetArg.szDbcCodeProduitQualificationNew) == "")
                    {
                        this.cldClass.CopyLibrary.DialogMess(bDialogMessArg, "Sélectionner une qualification.", "Sage Gestion Cabinet Experts");
                        bValide = false;
                        strMissionBudgetArg.lNoZoneInError = 4;
                    }
                }
                //Nombre_Minutes
                if (bValide == true)
                {
                    if (this.cldClass.CopyLibrary.lNullZero(strOneLineLettMissActDetArg.vlNbreMinutesNew) == 0)
                    {
                        this.cldClass.CopyLibrary.DialogMess(bDialogMessArg, "Le nombre d'heures ne peut être nul.", "Sage Gestion Cabinet Experts");
                        bValide = false;
                        strMissionBudgetArg.lNoZoneInError = 5;
                    }
                }
                if (bValide == true)
                {
                    // bTesterOneLineForForDossLettMissActDet01 runs the price calculation first,
                    // and that calculation looks up any zero price. A zero here therefore means
                    // the lookup found nothing either.
                    if (this.cldClass.CopyLibrary.lfNullZero(strOneLineLettMissActDetArg.vlfPrixVenteUnitaireNew) == 0)
                    {
                        this.cldClass.CopyLibrary.DialogMess(bDialogMessArg, "Le prix de vente unitaire ne peut être nul.", "Sage Gestion Cabinet Experts");
                        bValide = false;
                        strMissionBudgetArg.lNoZoneInError = 5;
                    }
                }
                if (bValide == true)
                {
                    if (this.cldClass.CopyLibrary.lfNullZero(strOneLineLettMissActDetArg.vlfPrixRevientUnitaireNew) == 0)
                    {
                        this.cldClass.CopyLibrary.DialogMess(bDialogMessArg, "Le prix de revient unitaire ne peut être nul.", "Sage Gestion Cabinet Experts");
                        bValide = false;
                        strMissionBudgetArg.lNoZoneInError = 5;
                    }
                }
                //quantieme entre 1 et 31 jours
                if (bValide == true)
                {
                    // The day of month must be between 0 and 31. Zero means none is set.
                    if (this.cldClass.CopyLibrary.lNullZero(strOneLineLettMissActDetArg.vlQuantiemeNew) < 0 || this.cldClass.CopyLibrary.lNullZero(strOneLineLettMissActDetArg.vlQuantiemeNew) > 31)
                    {
                        szMessErr = this.cldClass.BudgetsActivites00.szRenvMessErrForQuantieme();
                        this.cldClass.CopyLibrary.DialogMess(bDialogMessArg, szMessErr, "Sage Gestion Cabinet Experts");
                        bValide = false;
                    }

                }
                //Controle si le quantième est > 0 alors la périodicité ne peut pas être Hebdomadaire
                if (bValide == true && this.cldClass.CopyLibrary.lNullZero(strOneLineLettMissActDetArg.vlQuantiemeNew) != 0)
                {
                    // The weekly rule is tested only when a day of month is set, with a connection
                    // opened and closed around this single lookup.
                    this.cldClass.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);
                    strMbuTemp.vlMbuNoEnreg = strOneLineLettMissActDetArg.vlNoEnregMbuNew;
                    this.cldClass.RechEnregTables.bRechEnregTablePeriodiciteWithNoEnreg(strMissionBudgetArg.strArg, strMbuTemp);
                    // The weekly flag is stored as an integer and converted to a boolean here.
                    if (this.cldClass.CopyLibrary.bRenvBooleanWithInteger(strMbuTemp.viMbuPeriodiciteHebdomadaire))
                    {
                        szMessErr = "Le quantième ne peut être affecté avec une périodicité hebdomadaire.";
                        this.cldClass.CopyLibrary.DialogMess(bDialogMessArg, szMessErr, "Sage Gestion Cabinet Experts");
                        bValide = false;
                    }
                    this.cldClass.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
                }
            }
            return bValide;
        }
        #endregion bTesterDatasActivitesDossLettMissActDet

        #region EnregOneLineForDossLettMissActDet
        /// <summary>
        /// Enregistrer la ligne sélectionnée
        /// </summary>
        /// <param name="strMissionBudgetArg"></param>
        /// <param name="strGestionMissDossPriberelArg"></param>
        private void EnregOneLineForDossLettMissActDet01(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg,
                                                         ref BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg)
        {
            // Turns the line's codes into record keys and GUIDs, then writes the
            // MissionsActivitesPrevues row, through the stored procedure for detailed missions or
            // directly otherwise. It runs inside the connection opened by
            // bTesterOneLineForForDossLettMissActDet01 and opens none itself. On return, the key
            // and GUID in the structure point at the saved row.
            BillingDAO.Tables.TableCollaborateurs strColVal;
            BillingDAO.Tables.TableProduits strPrdVal;
            BillingDAO.Tables.TableProduitTer strPteVal;
            BillingDAO.Tables.TableProduitAutre strPraVal;
            BillingDAO.Tables.TableCategorieFamille strCafVal;
            BillingDAO.Tables.TableMissionsActivitesPrevues strMpiVal;
            string szQry, szValgr, szChampCalcule;
            int vlCount = 0;

            strColVal = new BillingDAO.Tables.TableCollaborateurs();
            strPrdVal = new BillingDAO.Tables.TableProduits();
            strPteVal = new BillingDAO.Tables.TableProduitTer();
            strPraVal = new BillingDAO.Tables.TableProduitAutre();
            strCafVal = new BillingDAO.Tables.TableCategorieFamille();
            strMpiVal = new BillingDAO.Tables.TableMissionsActivitesPrevues();

            // The row structure is reset first, so fields not set below do not carry values over
            // from an earlier save.
            this.clsRazStru.RazStruTableMissionsActivitesPrevues(strMpiVal);

            // A zero or null key here means the line has never been saved. It decides between
            // insert and update below.
            strMpiVal.vlMpiNoEnreg = strMissionBudgetArg.strOneLineLettMissActDet.vlNoEnregMpi;
            strMpiVal.vlMpiNoEnregMis = strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg;
            strMpiVal.vszMpiRefGuidMis = strGestionMissDossPriberelArg.strTablesMission.strMis.vszMisGuid;

            // Each code is resolved inside its own category: "TP" for activities,
            // "MODEVALORISATION" for the valuation mode and "T" for qualifications. The same
            // product code can therefore point to different records depending on the category.
            strCafVal.vszCafCodeCategorie = "TP";
            this.cldClass.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strMissionBudgetArg.strArg, strCafVal);
            strMpiVal.vlMpiNoEnregCaf = strCafVal.vlCafNoEnreg;
            strMpiVal.vszMpiRefGuidCaf = strCafVal.vszCafGuid;

            strPrdVal.vszPrdCodeProduit = strMissionBudgetArg.strOneLineLettMissActDet.szCodeProduitActiviteNew;
            strPrdVal.vlPrdNoEnregCaf = strCafVal.vlCafNoEnreg;
            this.cldClass.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strMissionBudgetArg.strArg, strPrdVal, strPteVal, strPraVal);
            strMpiVal.vlMpiNoEnregPrd = strPrdVal.vlPrdNoEnreg;
            strMpiVal.vszMpiRefGuidPrd = strPrdVal.vszPrdGuid;

            // The periodicity key and GUID are taken as stored on the line, without a new lookup.
            strMpiVal.vlMpiNoEnregMbu = strMissionBudgetArg.strOneLineLettMissActDet.vlNoEnregMbuNew;
            strMpiVal.vszMpiRefGuidMbu = strMissionBudgetArg.strOneLineLettMissActDet.szRefGuidMbuNew;

            strCafVal.vszCafCodeCategorie = "MODEVALORISATION";
            this.cldClass.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strMissionBudgetArg.strArg, strCafVal);
            strPrdVal.vszPrdCodeProduit = strMissionBudgetArg.strOneLineLettMissActDet.szDbcCodeProduitValorisationNew;
            strPrdVal.vlPrdNoEnregCaf = strCafVal.vlCafNoEnreg;
            this.cldClass.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strMissionBudgetArg.strArg, strPrdVal, strPteVal, strPraVal);
            strMpiVal.vlMpiNoEnregPrdModeValorisation = strPrdVal.vlPrdNoEnreg;
            strMpiVal.vszMpiRefGuidPrdModeValorisation = strPrdVal.vszPrdGuid;

            strColVal.vszColCodeCollabo = strMissionBudgetArg.strOneLineLettMissActDet.szCodeCollaboNew;
            this.cldClass.RechEnregTables.bRechEnregTableCollaborateursWithCode(strMissionBudgetArg.strArg, strColVal);
            strMpiVal.vlMpiNoEnregCol = strColVal.vlColNoEnreg;
            strMpiVal.vszMpiRefGuidCol = strColVal.vszColGuid;

            // strPrdVal and strCafVal are reused for each lookup. The code and category are set
            // before every search, so each search runs on its own key.
            strCafVal.vszCafCodeCategorie = "T";
            this.cldClass.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strMissionBudgetArg.strArg, strCafVal);
            strPrdVal.vszPrdCodeProduit = strMissionBudgetArg.strOneLineLettMissActDet.szDbcCodeProduitQualificationNew;
            strPrdVal.vlPrdNoEnregCaf = strCafVal.vlCafNoEnreg;
            this.cldClass.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strMissionBudgetArg.strArg, strPrdVal, strPteVal, strPraVal);
            strMpiVal.vlMpiNoEnregPrdQualification = strPrdVal.vlPrdNoEnreg;
            strMpiVal.vszMpiRefGuidPrdQualification = strPrdVal.vszPrdGuid;

            // These fields are never filled from this grid and are always saved as null.
            strMpiVal.vlMpiNoEnregPrdQualitatifNam = null;
            strMpiVal.vszMpiRefGuidPrdQualitatifNam = null;
            // The minutes and day of month saved are the New values on the line; the cumulated
            // minutes are not saved here.
            strMpiVal.vlMpiNombreMinutes = strMissionBudgetArg.strOneLineLettMissActDet.vlNbreMinutesNew;
            strMpiVal.vlMpiQuantieme = strMissionBudgetArg.strOneLineLettMissActDet.vlQuantiemeNew;
            strMpiVal.vlfMpiNombre = null;
            // Totals are rounded to the currency's number of decimals before they are stored.
            strMpiVal.vlfMpiPrixRevientTotal = this.cldClass.Library.vlfMoneyRounded(strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixRevientTotalNew, this.cldClass.Library.lRenvNbreDecimalesForMonnaie());
            strMpiVal.vlfMpiPrixVenteTotal = this.cldClass.Library.vlfMoneyRounded(strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixVenteTotalNew, this.cldClass.Library.lRenvNbreDecimalesForMonnaie());
            //Case à cocher
            strMpiVal.viMpiFaitParCabinetEtablissement = this.cldClass.Library.iRenvIntegerWithBoolean(strMissionBudgetArg.strOneLineLettMissActDet.bCabinetEtablissNew);
            strMpiVal.viMpiFaitParCabinetControle = this.cldClass.Library.iRenvIntegerWithBoolean(strMissionBudgetArg.strOneLineLettMissActDet.bCabinetControleNew);
            strMpiVal.viMpiFaitParClient = this.cldClass.Library.iRenvIntegerWithBoolean(strMissionBudgetArg.strOneLineLettMissActDet.bFaitClientNew);
            // Both "non valorisable" and "non facturable" follow the "fait par le client" flag. A
            // line done by the client is neither valued nor billed.
            strMpiVal.viMpiPrestationDevisNonValorisable = this.cldClass.Library.iRenvIntegerWithBoolean(strMissionBudgetArg.strOneLineLettMissActDet.bFaitClientNew);
            strMpiVal.viMpiPrestationDevisNonFacturable = this.cldClass.Library.iRenvIntegerWithBoolean(strMissionBudgetArg.strOneLineLettMissActDet.bFaitClientNew);
            // The row is always tagged PRIBEREL_DETAILLE, which is the value the load query
            // filters on, so a saved line is listed again on the next load.
            strMpiVal.vszMpiTypeGestionBudgetMission = "PRIBEREL_DETAILLE";

            // A line with no record number is new and gets a fresh GUID. An existing line keeps
            // the GUID it was loaded with, so the stored procedure can match it.
            if (this.cldClass.CopyLibrary.lNullZero(strMpiVal.vlMpiNoEnreg) == 0)
            {
                // szValgr holds the GUID used to find the row again after the write. For an
                // existing line it is the GUID read from hidden column 20.
                szValgr = this.cldClass.CopyLibrary.szCreateGUID(true);
                strMpiVal.vszMpiGuid = szValgr;
            }
            else
            {
                szValgr = strMissionBudgetArg.strOneLineLettMissActDet.szRefGuidMpi;
            }
            // Detailed missions are saved through the stored procedure, which also updates the
            // budget table. Other mission types write MissionsActivitesPrevues directly through
            // clsReeEnr.
            if (this.cldClass.CopyLibrary.szNullVide(strGestionMissDossPriberelArg.strTablesMission.strMis.vszMisTypeGestionBudgetMission) == "PRIBEREL_DETAILLE")
            {
                // The parameters are positional and must stay in the order the procedure expects.
                // Only the last one is built without a trailing separator (false).
                szQry = "EXECUTE procGIUpdateOneEnregMpiAndUpdateMbg ";
                // Argument order: user, mode, mission key, line key, line GUID, then key and GUID
                // pairs for category, activity, periodicity, valuation mode and collaborator.
                // These are followed by the minutes, the day of month, the two totals, the five
                // flags, the qualification key and GUID, and the budget type.
                szQry += this.cldClass.Library.szRenvChaineSQL(strMissionBudgetArg.strArg.GetUserIdCoalaFrm(), true);
                szQry += this.cldClass.Library.szRenvChaineSQL("LETT_MISS_MBG", true);
                szQry += this.cldClass.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, true);
                szQry += this.cldClass.Library.szRenvNbreSQLInteger(strMpiVal.vlMpiNoEnreg, true);
                szQry += this.cldClass.Library.szRenvChaineSQL(szValgr, true);
                szQry += this.cldClass.Library.szRenvNbreSQLInteger(strMpiVal.vlMpiNoEnregCaf, true);
                szQry += this.cldClass.Library.szRenvChaineSQL(strMpiVal.vszMpiRefGuidCaf, true);
                szQry += this.cldClass.Library.szRenvNbreSQLInteger(strMpiVal.vlMpiNoEnregPrd, true);
                szQry += this.cldClass.Library.szRenvChaineSQL(strMpiVal.vszMpiRefGuidPrd, true);
                szQry += this.cldClass.Library.szRenvNbreSQLInteger(strMpiVal.vlMpiNoEnregMbu, true);
                szQry += this.cldClass.Library.szRenvChaineSQL(strMpiVal.vszMpiRefGuidMbu, true);
                szQry += this.cldClass.Library.szRenvNbreSQLInteger(strMpiVal.vlMpiNoEnregPrdModeValorisation, true);
                szQry += this.cldClass.Library.szRenvChaineSQL(strMpiVal.vszMpiRefGuidPrdModeValorisation, true);
                szQry += this.cldClass.Library.szRenvNbreSQLInteger(strMpiVal.vlMpiNoEnregCol, true);
                szQry += this.cldClass.Library.szRenvChaineSQL(strMpiVal.vszMpiRefGuidCol, true);
                szQry += this.cldClass.Library.szRenvNbreSQLInteger(strMpiVal.vlMpiNombreMinutes, true);
                szQry += this.cldClass.Library.szRenvNbreSQLInteger(strMpiVal.vlMpiQuantieme, true);
                szQry += this.cldClass.Library.szRenvNbreSQLDouble(strMpiVal.vlfMpiPrixRevientTotal, strMissionBudgetArg.strDecimalisation.lNbreDecimalesForMonnaie, true, true);
                szQry += this.cldClass.Library.szRenvNbreSQLDouble(strMpiVal.vlfMpiPrixVenteTotal, strMissionBudgetArg.strDecimalisation.lNbreDecimalesForMonnaie, true, true);
                szQry += this.cldClass.Library.szRenvNbreSQLInteger(strMpiVal.viMpiFaitParCabinetEtablissement, true);
                szQry += this.cldClass.Library.szRenvNbreSQLInteger(strMpiVal.viMpiFaitParCabinetControle, true);
                szQry += this.cldClass.Library.szRenvNbreSQLInteger(strMpiVal.viMpiFaitParClient, true);
                szQry += this.cldClass.Library.szRenvNbreSQLInteger(strMpiVal.viMpiPrestationDevisNonValorisable, true);
                szQry += this.cldClass.Library.szRenvNbreSQLInteger(strMpiVal.viMpiPrestationDevisNonFacturable, true);
                szQry += this.cldClass.Library.szRenvNbreSQLInteger(strMpiVal.vlMpiNoEnregPrdQualification, true);
                szQry += this.cldClass.Library.szRenvChaineSQL(strMpiVal.vszMpiRefGuidPrdQualification, true);
                szQry += this.cldClass.Library.szRenvChaineSQL("PRIBEREL_DETAILLE", false);

                this.cldClass.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strMissionBudgetArg.strArg.strTbaSql);
                // For a new line the procedure creates the row, so its number is found again
                // through the GUID generated before the call.
                if (this.cldClass.CopyLibrary.lNullZero(strMpiVal.vlMpiNoEnreg) == 0)
                {
                    strMissionBudgetArg.strMpi.vszMpiGuid = szValgr;
                    // This search fills strMissionBudgetArg.strMpi rather than strMpiVal, and only
                    // its key is copied over.
                    this.cldClass.RechEnregTables.bRechEnregTableMissionsActivitesPrevuesWithGuid(strMissionBudgetArg.strArg, strMissionBudgetArg.strMpi);

                    strMpiVal.vlMpiNoEnreg = strMissionBudgetArg.strMpi.vlMpiNoEnreg;
                }
                // strMpiVal is reloaded from the saved row by its key before the totals are
                // recomputed and written back.
                this.cldClass.RechEnregTables.bRechEnregTableMissionsActivitesPrevuesWithNoEnreg(strMissionBudgetArg.strArg, strMpiVal);
                szChampCalcule = "SumNombreMinutes001";
                szQry = "SELECT Sum(Mbg01.mbgNombreMinutes) As " + szChampCalcule;
                szQry += " FROM MissionBudgetGlobal As Mbg01 ";
                szQry += " WHERE Mbg01.mbgNoEnregMpi = ";
                szQry += this.cldClass.Library.szRenvNbreSQLInteger(strMpiVal.vlMpiNoEnreg, false);
                // The budget minutes for this line are summed into vlCount, which replaces the
                // cumulated minutes before the totals are recomputed.
                this.cldClass.RechEnregTables.bRechCountEnregInTable(strMissionBudgetArg.strArg, szQry, szChampCalcule, ref vlCount);
                // For example, budget rows of 60 and 90 minutes give a total of 150, so at 80 per
                // hour the recomputed sale total is 200.
                strMissionBudgetArg.strOneLineLettMissActDet.vlNbreMinutesCumulNew = vlCount;
                // The totals are recomputed on the cumulated minutes that were just read back,
                // without reloading from the grid (bRens flags false). The rounded results are
                // then written back to the MissionsActivitesPrevues row below.
                this.CalcPrixVenteRevientUnitaire(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, false, true, false, false);

                //Recopier les enregistrement dans enreg mpi
                strMpiVal.vlfMpiPrixRevientTotal = this.cldClass.Library.vlfMoneyRounded(strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixRevientTotalNew, this.cldClass.Library.lRenvNbreDecimalesForMonnaie());
                strMpiVal.vlfMpiPrixVenteTotal = this.cldClass.Library.vlfMoneyRounded(strMissionBudgetArg.strOneLineLettMissActDet.vlfPrixVenteTotalNew, this.cldClass.Library.lRenvNbreDecimalesForMonnaie());
                // This update writes the rounded recomputed totals onto the row the procedure
                // saved, so the stored totals follow the cumulated minutes, not the typed ones.
                this.clsReeEnr.bUpdateEnregTableMissionsActivitesPrevues(ref strMissionBudgetArg.strArg, ref strMpiVal);
            }
            else
            {
                // Direct path: a new line is inserted, found again by its GUID to learn its key,
                // and then updated like an existing line. The update runs in both cases.
                if (this.cldClass.CopyLibrary.lNullZero(strMpiVal.vlMpiNoEnreg) == 0)
                {
                    this.clsReeEnr.AddEnregInTableMissionsActivitesPrevues(ref strMissionBudgetArg.strArg, ref strMpiVal);
                    strMissionBudgetArg.strMpi.vszMpiGuid = szValgr;
                    this.cldClass.RechEnregTables.bRechEnregTableMissionsActivitesPrevuesWithGuid(strMissionBudgetArg.strArg, strMissionBudgetArg.strMpi);
                    strMpiVal.vlMpiNoEnreg = strMissionBudgetArg.strMpi.vlMpiNoEnreg;
                }
                this.clsReeEnr.bUpdateEnregTableMissionsActivitesPrevues(ref strMissionBudgetArg.strArg, ref strMpiVal);
                this.cldClass.RechEnregTables.bRechEnregTableMissionsActivitesPrevuesWithNoEnreg(strMissionBudgetArg.strArg, strMpiVal);
            }
            // The structure takes the saved key and GUID. The caller's write-back then puts them
            // into hidden columns 19 and 20, so later checks treat the line as existing.
            strMissionBudgetArg.strOneLineLettMissActDet.vlNoEnregMpi = strMpiVal.vlMpiNoEnreg;
            strMissionBudgetArg.strOneLineLettMissActDet.szRefGuidMpi = strMpiVal.vszMpiGuid;
        }
        #endregion EnregOneLineForDossLettMissActDet

        #region bTesterOneLineForForDossLettMissActDet01
        /// <summary>
        /// Fonction pour tester.
        /// </summary>
        /// <param name="strMissionBudgetArg"></param>
        /// <param name="strGestionMissDossPriberelArg"></param>
        /// <param name="lRowIndexArg"></param>
        /// <param name="bDialogMessArg"></param>
        /// <returns></returns>
        public bool bTesterOneLineForForDossLettMissActDet01(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg,
            ref BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg, bool bDialogMessArg)
        {
            // The entry point for saving a line: reload it from the grid, decide whether it needs
            // saving, complete its prices, validate it, then save it and mark it unmodified. It
            // returns true when nothing needed saving, and false only when validation fails.
            bool bValide = true;
            bool bLigneModifiee = false;

            // The grid row is reloaded into the structure before the comparison, so edits made in
            // the grid are taken into account.
            this.TransfertOneLineOnStruOneLineLettMissActDetDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
            if (this.bLigneModifieeForDossLettMissActDetDataGrid(ref strMissionBudgetArg.strOneLineLettMissActDet) == true)
            {
                bLigneModifiee = true;
            }
            else if (this.cldClass.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissActDet.vlNoEnregMpi) == 0)
            {
                // A line never saved is saved even without edits. This is how a line added from
                // the dialog reaches the database.
                bLigneModifiee = true;
            }
            if (bLigneModifiee == true)
            {
                //Calculer le prix de vente unitaire
                this.CalcPrixVenteRevientUnitaire(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, false, false, false, false);
                bValide = this.bTesterDatasActivitesDossLettMissActDet(ref strMissionBudgetArg.strOneLineLettMissActDet, ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, bDialogMessArg);
                if (bValide == true)
                {
                    // Saving runs only on a valid line. Afterwards the old values are set to the
                    // new ones, so the next comparison sees the line as unchanged.
                    this.cldClass.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);
                    this.EnregOneLineForDossLettMissActDet01(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                    // This must follow the save. Otherwise the line would keep reading as modified
                    // and be saved again on every check.
                    this.SetNewValuesToOldValuesOnStruOneLineLettMissActDet(ref strMissionBudgetArg.strOneLineLettMissActDet);
                    // The row is rewritten so its hidden cells hold the saved key and GUID and the
                    // new Old values, and the grid shows the cumulated minutes and totals
                    // recomputed during the save.
                    this.TransfertStruOneLineDossLettMissActDetOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                    // The connection is closed here, on the save path, which is the only place it
                    // was opened in this method.
                    this.cldClass.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
                }
            }
            return bValide;
        }
        #endregion bTesterOneLineForForDossLettMissActDet01

        #region bAddOneLineInDataGridPriberelWithStruOneLineLettMissActDet
        /// <summary>
        /// Ajouter une ligne dans le datagridbdt avec les valeurs par défaut de le struOneLineLettMissActDet
        /// </summary>
        /// <param name="strMissionBudgetArg"></param>
        /// <param name="strGestionMissDossPriberelArg"></param>
        public bool bAddOneLineInDataGridPriberelWithStruOneLineLettMissActDet(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg,
                                                                  ref BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            // Adds a line through a choice dialog once the current row has passed its check. The
            // detailed branch asks for activity, valuation, qualification, periodicity and
            // collaborator and leaves the hours to be typed. The other branch asks only for an
            // activity and saves the line at once. It returns false when the check fails or the
            // dialog is cancelled.
            int lRowIndex = 0;
            bool bValide;

            //Tester la ligne en cours si modifiée
            if (strMissionBudgetArg.grdDataGridPriberelDet.Rows.Count > 0)
            {
                // Adding a line first validates and saves the current row with messages shown. If
                // that check fails, nothing is added.
                bValide = this.bTesterOneLineForForDossLettMissActDet01(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, strMissionBudgetArg.grdDataGridPriberelDet.CurrentRow.Index, true /*bDialogMessArg*/);
            }
            else
            {
                // An empty grid has no current row to check.
                bValide = true;
            }
            if (bValide == true)
            {
                if (strGestionMissDossPriberelArg.strTablesMission.strMis.vszMisTypeGestionBudgetMission == "PRIBEREL_DETAILLE")
                {
                    // The dialog's defaults come from the choices kept after the previous add, so
                    // lines added one after another start with the same values.
                    BillingDAO.Forms.FrmPriberelLettMiss02 clsPriberelLettMiss = new BillingDAO.Forms.FrmPriberelLettMiss02(this.clsTools00, this.cldClass);

                    clsPriberelLettMiss.gviChoixLettreMissionActiviteFrm = 2;
                    clsPriberelLettMiss.gviChoixVerrouProduitActiviteFrm = 1;

                    clsPriberelLettMiss.clsDroitsPriberelFacturationVpdFrm.gszCodeDossierForCollaboFrm = strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodeDossier;
                    clsPriberelLettMiss.clsDroitsPriberelFacturationVpdFrm.gEnumDroitsPriberelFacturationVpdFrm = BillingDAO.ConstantsTypes.EnumDroitsPriberelFacturation.BudgetTemps;
                    clsPriberelLettMiss.gbCollaboObligatoireFrm = true;
                    clsPriberelLettMiss.gviGrpColArchive = 1;

                    clsPriberelLettMiss.gvlNoEnregPrdActiviteVpdFrm = strMissionBudgetArg.vlNoEnregPrdVpdForActivitesPriberelAdd;
                    //Affectation du produit Valo lettre mission référencé sur dossier si produit null
                    if (this.cldClass.CopyLibrary.lNullZero(strMissionBudgetArg.vlNoEnregPrdVpdForValorisationLettMissAdd) == 0)
                    {
                        // With no valuation product kept yet, the default comes from the entity's
                        // mission-letter valuation product stored in strDoqEntite.
                        clsPriberelLettMiss.gvlNoEnregPrdValorisationVpdFrm = strGestionMissDossPriberelArg.strTablesMission.strDoqEntite.vlDoqNoEnregPrdModeValorisationLM;
                    }
                    else
                    {
                        clsPriberelLettMiss.gvlNoEnregPrdValorisationVpdFrm = strMissionBudgetArg.vlNoEnregPrdVpdForValorisationLettMissAdd;
                    }
                    clsPriberelLettMiss.gvlNoEnregPrdQualificationVpdFrm = strMissionBudgetArg.vlNoEnregPrdVpdForQualificationLettMissAdd;
                    clsPriberelLettMiss.gvszCodeCollaboVpdFrm = strMissionBudgetArg.vszCodeCollaboVpdForActivitesPriberelAdd;
                    clsPriberelLettMiss.gvlNoEnregMbuVpdFrm = strMissionBudgetArg.vlNoEnregMbuVpdForActivitesPriberelAdd;
                    clsPriberelLettMiss.ShowDialog();
                    if (clsPriberelLettMiss.gbValider == false)
                    {
                        bValide = false;
                    }
                    else
                    {
                        // Initialize resets the working structure before it is filled for the new
                        // row.
                        strMissionBudgetArg.strOneLineLettMissActDet.Initialize();

                        strMissionBudgetArg.grdDataGridPriberelDet.Rows.Add();
                        // GetLastRow with no state filter gives the index of the row just added.
                        lRowIndex = strMissionBudgetArg.grdDataGridPriberelDet.Rows.GetLastRow(DataGridViewElementStates.None);
                        strMissionBudgetArg.strOneLineLettMissActDet.szLibelleActiviteNew = clsPriberelLettMiss.clsChoixProduit01ActiviteFrm.clsStruTableProduit01Prd.strPrd.vszPrdLibelleProduit;
                        strMissionBudgetArg.strOneLineLettMissActDet.szCodeProduitActiviteNew = clsPriberelLettMiss.clsChoixProduit01ActiviteFrm.clsStruTableProduit01Prd.strPrd.vszPrdCodeProduit;
                        strMissionBudgetArg.strOneLineLettMissActDet.szDbcCodeProduitValorisationNew = clsPriberelLettMiss.clsChoixProduit01ValorisationFrm.clsStruTableProduit01Prd.strPrd.vszPrdCodeProduit;
                        strMissionBudgetArg.strOneLineLettMissActDet.szDbcCodeProduitQualificationNew = clsPriberelLettMiss.clsChoixProduit01QualificationFrm.clsStruTableProduit01Prd.strPrd.vszPrdCodeProduit;
                        strMissionBudgetArg.strOneLineLettMissActDet.szDbcCodePeriodiciteNew = clsPriberelLettMiss.gszCodePeriodiciteResFrm;
                        strMissionBudgetArg.strOneLineLettMissActDet.szCodeCollaboNew = clsPriberelLettMiss.gszCodeCollaboResFrm;
                        strMissionBudgetArg.strOneLineLettMissActDet.vlNoEnregMbuNew = clsPriberelLettMiss.gvlMbuNoEnregResFrm;
                        strMissionBudgetArg.strOneLineLettMissActDet.szRefGuidMbuNew = clsPriberelLettMiss.gszMbuGuidResFrm;
                        strMissionBudgetArg.strOneLineLettMissActDet.szNomCollaboNew = clsPriberelLettMiss.gszNomCollaboResFrm;
                        //En dur le choix par défaut "Cabinet etablissement" coché dans le cas
                        //des dossier non référencés MPI avec MissionType "PRIBEREL_DETAILLE"
                        strMissionBudgetArg.strOneLineLettMissActDet.bCabinetEtablissNew = true;

                        // Old values are set equal to the new ones, so the line is not seen as
                        // modified until it is edited. It is saved later by the next check, since
                        // its record number is still zero.
                        this.SetNewValuesToOldValuesOnStruOneLineLettMissActDet(ref strMissionBudgetArg.strOneLineLettMissActDet);
                        this.TransfertStruOneLineDossLettMissActDetOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndex);
                        // Focus moves to the hours cell, the first field still empty after the
                        // dialog.
                        this.clsDtg.SetCurrentRowAndCurrentCell(ref strMissionBudgetArg.grdDataGridPriberelDet, lRowIndex, 5, true);

                        // The last choices are kept as defaults for the next line added.
                        strMissionBudgetArg.vlNoEnregPrdVpdForActivitesPriberelAdd = clsPriberelLettMiss.clsChoixProduit01ActiviteFrm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg;
                        strMissionBudgetArg.vlNoEnregPrdVpdForValorisationLettMissAdd = clsPriberelLettMiss.clsChoixProduit01ValorisationFrm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg;
                        strMissionBudgetArg.vlNoEnregPrdVpdForQualificationLettMissAdd = clsPriberelLettMiss.clsChoixProduit01QualificationFrm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg;
                        strMissionBudgetArg.vszCodeCollaboVpdForActivitesPriberelAdd = clsPriberelLettMiss.gszCodeCollaboResFrm;
                        strMissionBudgetArg.vlNoEnregMbuVpdForActivitesPriberelAdd = clsPriberelLettMiss.gvlMbuNoEnregResFrm;

                        // Prices are looked up and totals computed for the new row. No check or
                        // save runs here: the line waits for its hours and is saved by a later
                        // check.
                        this.CalcPrixVenteRevientUnitaire(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndex, true, true, true, true);
                    }
                }
                else
                {
                    //Choix des activités
                    BillingDAO.ProduitsCategorie.ClsFrmChoixProduit03 clsFrmProd = new BillingDAO.ProduitsCategorie.ClsFrmChoixProduit03(this.clsTools00, this.cldClass);

                    // This dialog opens and closes its own connection, and its product selection
                    // is set to "TP".
                    clsFrmProd.gbOpenCloseDatabaseVpdFrm = true;
                    clsFrmProd.gStrArg = strMissionBudgetArg.strArg;
                    clsFrmProd.gEnumSaisieColumnCodeActiviteVpdFrm = BillingDAO.ConstantsTypes.EnumSaisieCodeActivite.LettreMission;
                    clsFrmProd.gvlNoEnregPrdVpdFrm = strMissionBudgetArg.vlNoEnregPrdVpdForActivitesPriberelAdd;
                    clsFrmProd.gbWithProduitNullVpdFrm = false;
                    clsFrmProd.gbChoixProduitObligatoireVpdFrm = true;
                    clsFrmProd.gviChoixLettreMissionVpdFrm = 3;
                    clsFrmProd.gviChoixVerrouProduitVpdFrm = 1;
                    clsFrmProd.gClsSelProd01VpdFrm.gbSelProdTP = true;

                    this.clsRazStru.RazStruTableCategorieFamille(clsFrmProd.clsChoixProduit01Frm.strCafPrd);

                    clsFrmProd.ShowDialog();

                    // A cancelled dialog and a zero product key both count as no choice.
                    if (clsFrmProd.gbValiderResFrm == false || this.cldClass.CopyLibrary.lNullZero(clsFrmProd.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg) == 0)
                    {
                        bValide = false;
                    }
                    else
                    {
                        strMissionBudgetArg.strOneLineLettMissActDet.Initialize();

                        strMissionBudgetArg.grdDataGridPriberelDet.Rows.Add();
                        lRowIndex = strMissionBudgetArg.grdDataGridPriberelDet.Rows.GetLastRow(DataGridViewElementStates.None);

                        strMissionBudgetArg.strOneLineLettMissActDet.szLibelleActiviteNew = clsFrmProd.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vszPrdLibelleProduit;
                        strMissionBudgetArg.strOneLineLettMissActDet.szCodeProduitActiviteNew = clsFrmProd.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vszPrdCodeProduit;
                        //En dur le choix par défaut "Cabinet etablissement" coché dans le cas
                        //des dossier non référencés MPI avec MissionType "PRIBEREL_DETAILLE"
                        strMissionBudgetArg.strOneLineLettMissActDet.bCabinetEtablissNew = true;
                        this.SetNewValuesToOldValuesOnStruOneLineLettMissActDet(ref strMissionBudgetArg.strOneLineLettMissActDet);
                        this.TransfertStruOneLineDossLettMissActDetOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndex);

                        // In non-detailed budgets only the activity is required, so the new line
                        // is saved right away.
                        this.bTesterOneLineForForDossLettMissActDet01(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndex, false/*bDialogMessArg*/);
                        // Focus goes back to the activity cell of the new row.
                        this.clsDtg.SetCurrentRowAndCurrentCell(ref strMissionBudgetArg.grdDataGridPriberelDet, lRowIndex, 0, true);

                        // In this branch only the activity is kept for the next add.
                        strMissionBudgetArg.vlNoEnregPrdVpdForActivitesPriberelAdd = clsFrmProd.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg;
                    }
                }
            }
            return bValide;
        }
        #endregion bAddOneLineInDataGridPriberelWithStruOneLineLettMissActDet

        #region SuppressionAllLinesMissBudgWithStruOneLineLettMissActDet
        /// <summary>
        /// Suppression de toutes les lignes d'une mission budget en détaillé.
        /// </summary>
        /// <param name="strMissionBudgetArg"></param>
        /// <param name="strGestionMissDossPriberelArg"></param>
        /// <param name="szMpiTypeGestionBudgetMissionArg"></param>
        public void SuppressionAllLinesMissBudgWithStruOneLineLettMissActDet(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg,
                                                           ref BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg, string szMpiTypeGestionBudgetMissionArg)
        {
            // Asks for confirmation, then removes every line of the given budget type for the
            // mission, with its budget rows, through one stored procedure. The grid rows are left
            // as they are.
            string szQry, szMsg;
            bool bContinue = true;
            BillingDAO.Libraries.Forms01 clsForms;

            clsForms = new BillingDAO.Libraries.Forms01(this.clsTools00, this.cldClass);

            // The base message comes from Forms01, and the lines below are appended to it.
            szMsg = clsForms.szRenvMessRazAllDatasInGridFrm(true);
            // The extra warning text is added only when the type being cleared is the mission's
            // current budget type.
            if (this.cldClass.CopyLibrary.szNullVide(szMpiTypeGestionBudgetMissionArg) == this.cldClass.CopyLibrary.szNullVide(strGestionMissDossPriberelArg.strTablesMission.strMis.vszMisTypeGestionBudgetMission))
            {
                szMsg += "\r\nSi le budget des temps est renseigné pour cette mission,\r\n";
                // With PRIBEREL_GLOBAL, for example, the added text reads "le budget de la lettre
                // de mission reprendra les données du budget des temps, une fois la suppression
                // effectuée". Any other type adds nothing before " les données".
                switch (szMpiTypeGestionBudgetMissionArg)
                {
                    case "PRIBEREL_DETAILLE":
                        szMsg += "les activités de la lettre de mission reprendront";
                        break;
                    case "PRIBEREL_GLOBAL":
                        szMsg += "le budget de la lettre de mission reprendra";
                        break;
                    // "PRIBEREL_SANS" adds no subject, so the message then continues straight with "
                    // les données".
                    case "PRIBEREL_SANS":
                        break;
                }
                szMsg += " les données\r\n";
                szMsg += "du budget des temps, une fois la suppression effectuée.";
            }
            if (this.cldClass.Library.bDialogMess(true, szMsg, "Sage Gestion Cabinet Experts", BillingDAO.ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes) == false)
            {
                bContinue = false;
            }

            if (bContinue == true)
            {
                this.cldClass.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);

                // The mission key comes first, then the budget type, which is passed exactly as
                // the caller gave it.
                szQry = "EXECUTE procGISupprimerMpiAndMbgAllInOneMission ";
                szQry += this.cldClass.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, true);
                szQry += this.cldClass.Library.szRenvChaineSQL(szMpiTypeGestionBudgetMissionArg, false);
                this.cldClass.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strMissionBudgetArg.strArg.strTbaSql);

                this.cldClass.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
            }
        }
        #endregion SuppressionAllLinesMissBudgWithStruOneLineLettMissActDet

        #region SuppressionLigMissBudgWithStruOneLineLettMissActDet
        /// <summary>
        /// Suppression de la ligne de mission budgétisée avec la structure
        /// </summary>
        /// <param name="strMissionBudgetArg"></param>
        /// <param name="strGestionMissDossPriberelArg"></param>
        public void SuppressionLigMissBudgWithStruOneLineLettMissActDet(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg,
                                   ref BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg, int? vlNoEnregMpiArg, bool bSupprInTbeArg)
        {

            string szQry;

            // Deletes the line whose key is passed in, together with its budget rows, not the line
            // held in the structure. The caller reads that key from the grid first.
            this.cldClass.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);
            szQry = "EXECUTE procGISupprimerMpiAndMbg ";
            szQry += this.cldClass.Library.szRenvNbreSQLInteger(vlNoEnregMpiArg, false);
            this.cldClass.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strMissionBudgetArg.strArg.strTbaSql);
            // The query for TempBudgAct08 is built here but not run.
            if (bSupprInTbeArg == true)
            {
                szQry = "Delete From TempBudgAct08 ";
                szQry += this.cldClass.RepartBudgets03.szRenvQryWhereForTbe(ref strMissionBudgetArg.strArg, strMissionBudgetArg.szCodeAppliForPriberelGlob,
                                                              strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodeDossier,
                                                              strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNoEnregTbe, false, false);
            }
            this.cldClass.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
        }
        #endregion SuppressionLigMissBudgWithStruOneLineLettMissActDet

        #region SuppressionLigModBudgGlobalWithStruOneLineLettMissActDet
        /// <summary>
        /// Suppression de la ligne de mission du budget global.
        /// </summary>
        /// <param name="strMissionBudgetArg"></param>
        public void SuppressionLigModBudgGlobalWithStruOneLineLettMissActDet(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg,
                                                                   ref BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            string szMessErr;
            bool bDelete = true;

            // Nothing happens when the grid has no current row.
            if (!this.cldClass.CopyLibrary.bTesteIsNull(strMissionBudgetArg.grdDataGridPriberelDet.CurrentRow))
            {
                szMessErr = "Confirmez-vous la suppression de cette ligne ?";
                if (this.cldClass.Library.bDialogMess(true, szMessErr, "Sage Gestion Cabinet Experts", BillingDAO.ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes) == false)
                {
                    bDelete = false;
                }
                if (bDelete == true)
                {
                    // The row is read into the structure only to get its key from hidden column
                    // 19.
                    this.TransfertOneLineOnStruOneLineLettMissActDetDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, strMissionBudgetArg.grdDataGridPriberelDet.CurrentRow.Index);
                    // The database row is removed before the grid row. RemoveAt uses CurrentRow
                    // again, which is still the same row.
                    this.SuppressionLigMissBudgWithStruOneLineLettMissActDet(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, strMissionBudgetArg.strOneLineLettMissActDet.vlNoEnregMpi, false/*bSupprInTbeArg*/);
                    strMissionBudgetArg.grdDataGridPriberelDet.Rows.RemoveAt(strMissionBudgetArg.grdDataGridPriberelDet.CurrentRow.Index);
                }
            }
        }
        #endregion SuppressionLigModBudgGlobalWithStruOneLineLettMissActDet

        #region LancerExportExcelLettMissActDetWithStruMissionBudget
        /// <summary>
        /// Lancer export des activités des lettres de mission du dossier vers excel avec une structure mission et budget.
        /// </summary>
        /// <param name="strMissionBudgetArg"></param>
        /// <param name="strGestionMissDossPriberelArg"></param>
        public void LancerExportExcelLettMissActDetWithStruMissionBudget(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg,
                                                                          ref BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            // Fills a filter structure for the spreadsheet export: no field list and no grouping,
            // a Where clause on the mission key, the view chosen by the cost-price right, and the
            // output file name MissionActivitesPrevues.
            CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFprcp01;
            CalneLia.BillingCore.Database.AppliFiltrePrcp01 clsAflPrcp = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(this.clsTools00.DatasCopyFilesOdbcVALBEDOR);
            string szValgr, szFrom;

            strFprcp01 = new CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01();
            // Initialize and RazStruFiltreFrmPrincip01 reset the filter before the export fields
            // are set.
            strFprcp01.Initialize();
            clsAflPrcp.RazStruFiltreFrmPrincip01(ref strFprcp01);
            // The export is limited to the lines of the current mission, whatever their budget
            // type.
            szValgr = " Where mpiNoEnregMis = ";
            szValgr += this.cldClass.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, false);
            // Users allowed to see cost prices export the 501 view. Other users export the 502
            // view.
            if (strMissionBudgetArg.strDroitsCollPriberel.bAffAndCalcPrixRevientForTP == true)
            {
                szFrom = "viewMissionsActivitesPrevues501";
            }
            else
            {
                szFrom = "viewMissionsActivitesPrevues502";
            }
            strFprcp01.strFiltreExportXls.vszExportXlsListeFieldsSql = "";
            strFprcp01.strFiltreExportXls.vszExportXlsClauseWhereSql = szValgr;
            strFprcp01.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
            strFprcp01.strFiltreExportXls.vszExportXlsTableNameSql = szFrom;
            strFprcp01.strFiltreExportXls.vszExportXlsPathFileNameXls = "MissionActivitesPrevues";

            // The export runs through AttacherTable01 with the caller's argument structure and the
            // filter built above.
            BillingDAO.Others.AttacherTable01 clsAttTab = new BillingDAO.Others.AttacherTable01(this.clsTools00, this.cldClass);

            clsAttTab.LancerExportVersExcelDAOWithStruFiltrePrcp01(strMissionBudgetArg.strArg, strFprcp01, true);
        }
        #endregion LancerExportExcelLettMissActDetWithStruMissionBudget
    }
    #endregion Class LettMiss04
}
