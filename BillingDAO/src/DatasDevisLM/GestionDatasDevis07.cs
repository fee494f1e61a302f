/*
 * Loads, checks and saves a mission's PRIBEREL activity budget lines through the grid
 * grdDataGridActPRIBERELMission held in StruDatasValidDevis. CreeColonnesTableauMissionActPriberel
 * lays out 27 columns: seven visible New-value columns, then hidden ids, codes, Old copies, a
 * folder code and a totals flag. Every other method addresses cells by those indexes. Rows come
 * either from the mission's BudgetsActivites records or from the quote's Dlm and Dmt records; the
 * latter pass through the shared strOneLineModifLigPriberelDet structure. On save, each row is
 * read back into that structure, checked and sent to a stored procedure, after which the Dmm
 * record may be date-stamped.
 */
using System.Windows.Forms;

using CalneLia.BillingCore.FileCopier;
using CalneLia.BillingCore.Database;
using ADODB;
using Microsoft.VisualBasic;

using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.Tables;

namespace BillingDAO.DatasDevisLM
{
    public class GestionDatasDevis07
    {
        #region Variables partagées private
        /// <summary>
        /// The methods below never read this property; the constructor hands the same object
        /// straight to the helpers it builds.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Hub for every database, SQL-formatting, time-conversion and budget-check call in the
        /// methods below, so each of them depends on it being set by the constructor.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        private LibrariesBdd.RazStructTables RazStructTables { get; set; }
        private LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        /// <summary>
        /// Grid helper that fills the colour set from the collaborators table and colours columns;
        /// only CreeColonnesTableauMissionActPriberel uses it.
        /// </summary>
        private DataGridView01 DataGridView01 { get; set; }
        #endregion

        #region Constructeur
        /// <summary>
        /// The helpers built here receive the same two objects as this instance, so they all work
        /// through one ClassesDAO. Nothing is opened here; database connections are opened and
        /// closed by each loading or saving method.
        /// </summary>
        public GestionDatasDevis07(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RazStructTables = new LibrariesBdd.RazStructTables();

            RenvQrySelectCtrl01 = new LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);

            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }
        #endregion

        #region Fonctions private générales

        #region Créer les colonnes d'un tableau des activités PRIBEREL de la DLM

        /// <summary>
        /// Resets the grid and lays out its 27 columns in a fixed order. The loaders, both row
        /// transfer methods and the save loop rely on these indexes, so adding or moving a column
        /// means updating every Cells[n] and [n, row] access in this class. bWithDmmArg only
        /// changes the header text of the hours column.
        /// </summary>
        private void CreeColonnesTableauMissionActPriberel(ref StruDatasValidDevis strDatasValidDevisArg, bool bWithDmmArg)
        {
            DataGridViewCheckBoxColumn colToEdit = new DataGridViewCheckBoxColumn();
            DataGridViewColumn objMyColumn;

            // The colour set starts from its initialised values and is then passed by ref to the
            // collaborators-table call below before any column takes a colour from it.
            StruColorGrid strMyColorGrid = new StruColorGrid();
            strMyColorGrid.Initialize();

            //Check with the collaborators datatable
            DataGridView01.RensStruColorGridWithTableCollaborateurs(strDatasValidDevisArg.strArg, ref strMyColorGrid, true);

            // Clearing rows and columns lets this method run again on a grid that already holds an
            // earlier load. The loaders count on an empty grid, because they add rows and write
            // them from index 0.
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows.Clear(); //To refresh the datagridview
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns.Clear();    //To refresh the datagridview

            //Property grid with a 1 row selected
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.MultiSelect = false;

            //Can't add row with row model
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.AllowUserToAddRows = false;

            //Can't add delete with row model
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.AllowUserToDeleteRows = false;

            //Can't affect the column header
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.AllowUserToOrderColumns = false;

            //Can't affect the height size for row 
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.AllowUserToResizeRows = false;

            //Column header mode size
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;



            //1ere colonne : libellé de l'activité
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns.Add("coloPriberelLibelleActiviteNew", "Activité");
            // Because the column collection was just cleared, the column added above sits at index
            // 0; each Columns[n] below matches its Add only while the Add calls stay in this
            // order.
            objMyColumn = strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns[0];
            objMyColumn.Visible = true;
            objMyColumn.ReadOnly = true;
            // Read-only display columns share colorZoneWithClickDroitSeul, while each editable
            // column below uses one of the two editable colours.
            DataGridView01.SetBackColorToColumnGrid(ref objMyColumn, strMyColorGrid.colorZoneWithClickDroitSeul, false);
            objMyColumn.Width = 120;


            //2eme colonne : libellé de la périodicité
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns.Add("coloPriberelLibellePeriodiciteNew", "Périodicité");
            objMyColumn = strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns[1];
            objMyColumn.Visible = true;
            objMyColumn.ReadOnly = true;
            DataGridView01.SetBackColorToColumnGrid(ref objMyColumn, strMyColorGrid.colorZoneWithClickDroitSeul, false);
            objMyColumn.Width = 100;

            //3eme colonne : nom du collaborateur
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns.Add("coloPriberelNomCollaborateurNew", "Collaborateur");
            objMyColumn = strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns[2];
            objMyColumn.Visible = true;
            objMyColumn.ReadOnly = true;
            DataGridView01.SetBackColorToColumnGrid(ref objMyColumn, strMyColorGrid.colorZoneWithClickDroitSeul, false);
            objMyColumn.Width = 110;

            //4eme colonne : nombre d'heures
            string strLibelleColumn4 = "Nbre heures";
            // With bWithDmmArg true, as in the Dlm/Dmt load, the header becomes "Nbre heures
            // total"; the BudgetsActivites load passes false and keeps "Nbre heures".
            if (bWithDmmArg)
            {
                strLibelleColumn4 = strLibelleColumn4 + " " + "total";
            }
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns.Add("coloPriberelNbreHeuresNew", strLibelleColumn4);
            objMyColumn = strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns[3];
            objMyColumn.Visible = true;
            // Hours are user-editable. The text typed here is read back into
            // vlNombreMinutesNewFrm, next to the Old hours kept in hidden column 21.
            objMyColumn.ReadOnly = false;
            //Format sous forme d'heures
            objMyColumn.DefaultCellStyle.Format = "HH:MM";
            DataGridView01.SetBackColorToColumnGrid(ref objMyColumn, strMyColorGrid.colorZoneEditableSeule, false);
            objMyColumn.Width = 55;


            //5eme colonne
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns.Add("coloPriberelQuantiemeNew", "Quantième");
            objMyColumn = strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns[4];
            objMyColumn.Visible = true;
            objMyColumn.ReadOnly = false;
            // F0 shows a numeric cell value with no decimal places, for example 12.0 as 12; a
            // value held as text is displayed unchanged.
            objMyColumn.DefaultCellStyle.Format = "F0";
            // Quantième uses colorZoneEditableWithClickDroit, unlike the other editable columns,
            // which use colorZoneEditableSeule.
            DataGridView01.SetBackColorToColumnGrid(ref objMyColumn, strMyColorGrid.colorZoneEditableWithClickDroit, false);
            objMyColumn.Width = 70;


            //6eme colonne
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns.Add("coloPriberelDateDebutBudgetNew", "Début budget");
            objMyColumn = strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns[5];
            objMyColumn.Visible = true;
            objMyColumn.ReadOnly = false;
            objMyColumn.DefaultCellStyle.Format = "d";
            // Start and end dates are editable. On read-back they are parsed by
            // vRenvoieDateWithStringWithObject, so the text shown must stay in a form that helper
            // accepts.
            DataGridView01.SetBackColorToColumnGrid(ref objMyColumn, strMyColorGrid.colorZoneEditableSeule, false);
            objMyColumn.Width = 80;


            //7eme colonne
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns.Add("coloPriberelDateFinBudgetNew", "Fin budget");
            objMyColumn = strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns[6];
            objMyColumn.Visible = true;
            objMyColumn.ReadOnly = false;
            objMyColumn.DefaultCellStyle.Format = "d";
            DataGridView01.SetBackColorToColumnGrid(ref objMyColumn, strMyColorGrid.colorZoneEditableSeule, false);
            objMyColumn.Width = 80;

            //Dernières colonnes de type clé
            //La 8eme colonnes
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns.Add("coloNoEnregMis", "NoEnregMis");
            // Columns 7 to 26 are hidden. They carry record ids, codes, the Old copy of each
            // displayed value, the folder code and the totals flag, so the row alone holds
            // everything needed to check and save it.
            objMyColumn = strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns[7];
            objMyColumn.Visible = false;
            objMyColumn.ReadOnly = false;

            //La 9eme colonnes
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns.Add("coloNoEnregBua", "NoEnregBua");
            // Column 8 holds the BudgetsActivites record id: rows from BudgetsActivites get
            // buaNoEnreg, while rows from the Dlm/Dmt load get null.
            objMyColumn = strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns[8];
            objMyColumn.Visible = false;
            objMyColumn.ReadOnly = false;

            //La 10 eme colonnes
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns.Add("coloGuidBua", "GuidBua");
            objMyColumn = strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns[9];
            objMyColumn.Visible = false;
            objMyColumn.ReadOnly = false;

            //La 11 eme colonnes
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns.Add("coloNoEnregColNew", "NoEnregColNew");
            // Columns 10, 11 and 13 hold the New collaborator, periodicity and product record ids.
            // Of these, only the periodicity id is sent by the save, which identifies product and
            // collaborator by the codes in columns 14 and 15.
            objMyColumn = strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns[10];
            objMyColumn.Visible = false;
            objMyColumn.ReadOnly = false;

            //La 12 eme colonnes
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns.Add("coloNoEnregMbuNew", "NoEnregMbuNew");
            objMyColumn = strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns[11];
            objMyColumn.Visible = false;
            objMyColumn.ReadOnly = false;

            //La 13 eme colonnes
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns.Add("coloNoEnregMbuOld", "NoEnregMbuOld");
            // Column 12 keeps the periodicity id as loaded, beside the New id in column 11, so
            // both values are available when the row is read back.
            objMyColumn = strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns[12];
            objMyColumn.Visible = false;
            objMyColumn.ReadOnly = false;

            //La 14 eme colonnes
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns.Add("coloNoEnregPrdNew", "NoEnregPrdNew");
            objMyColumn = strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns[13];
            objMyColumn.Visible = false;
            objMyColumn.ReadOnly = false;

            //La 15 eme colonnes
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns.Add("coloCodeProduitNew", "CodeProduitNew");
            objMyColumn = strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns[14];
            objMyColumn.Visible = false;
            objMyColumn.ReadOnly = false;

            //La 16 eme colonnes
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns.Add("coloCodeCollaboNew", "CodeCollaboNew");
            objMyColumn = strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns[15];
            objMyColumn.Visible = false;
            objMyColumn.ReadOnly = false;


            //La 17 eme colonnes
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns.Add("coloCodeProduitOld", "CodeProduitOld");
            // Columns 16 to 24 keep the Old copy of codes, quantième, dates, hours and labels as
            // first loaded. Within this class they are rewritten only on a reload, or when a row
            // is redisplayed with Old values after a refused change.
            objMyColumn = strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns[16];
            objMyColumn.Visible = false;
            objMyColumn.ReadOnly = false;

            //La 18 eme colonnes
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns.Add("coloCodeCollaboOld", "CodeCollaboOld");
            objMyColumn = strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns[17];
            objMyColumn.Visible = false;
            objMyColumn.ReadOnly = false;

            //La 19 eme colonnes
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns.Add("coloQuantiemeOld", "QuantiemeOld");
            objMyColumn = strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns[18];
            objMyColumn.Visible = false;
            objMyColumn.ReadOnly = false;

            //La 20 eme colonnes
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns.Add("coloDateDebutBudgetOld", "DateDebutBudgetOld");
            objMyColumn = strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns[19];
            objMyColumn.Visible = false;
            objMyColumn.ReadOnly = false;

            //La 21 eme colonnes
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns.Add("coloDateFinBudgetOld", "DateFinBudgetOld");
            objMyColumn = strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns[20];
            objMyColumn.Visible = false;
            objMyColumn.ReadOnly = false;

            //La 22 eme colonnes
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns.Add("coloNombreHeuresOld", "NombreHeuresOld");
            // Old hours are stored as the same hour-minute text as column 3. Both therefore go
            // through identical parsing on read-back, and an unchanged value yields the same
            // minute count on each side.
            objMyColumn = strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns[21];
            objMyColumn.Visible = false;
            objMyColumn.ReadOnly = false;

            //La 23 eme colonnes
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns.Add("coloLibelleActiviteOld", "LibelleActiviteOld");
            objMyColumn = strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns[22];
            objMyColumn.Visible = false;
            objMyColumn.ReadOnly = false;

            //La 24 eme colonnes
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns.Add("coloLibellePeriodiciteOld", "LibellePeriodiciteOld");
            objMyColumn = strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns[23];
            objMyColumn.Visible = false;
            objMyColumn.ReadOnly = false;

            //La 25 eme colonnes
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns.Add("coloNomCollaborateurOld", "NomCollaborateurOld");
            objMyColumn = strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns[24];
            objMyColumn.Visible = false;
            objMyColumn.ReadOnly = false;

            //La 26 eme colonnes
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns.Add("coloCodeDossier", "CodeDossier");
            // The folder code is taken from the mission context rather than from each record, so
            // every row of one load carries the same value.
            objMyColumn = strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns[25];
            objMyColumn.Visible = false;
            objMyColumn.ReadOnly = false;

            //La 27 eme colonnes
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns.Add("coloRensWithNbreMinutesTotales", "RensWithNbreMinutesTotales");
            // Totals flag: true for rows built from the Dlm or Dmt, false for rows read from
            // BudgetsActivites. The save passes it as the last stored procedure argument.
            objMyColumn = strDatasValidDevisArg.grdDataGridActPRIBERELMission.Columns[26];
            objMyColumn.Visible = false;
            objMyColumn.ReadOnly = false;
        }

        #endregion

        #region Charger le tableau avec les enregistrements de la Dlm et de la Dmm

        /// <summary>
        /// Fills rows from the quote's Dlm records. Each record goes through
        /// strOneLineModifLigPriberelDet and then onto a new row at index lNoEnregLigne, which the
        /// caller must have set to the grid's current row count.
        /// </summary>
        private void ChargerTableauHistoriqueMissionActPriberelWithDlmAndDmm(ref StruDatasValidDevis strDatasValidDevisArg, ref StruGestionDevis strGestionDevisArg)
        {
            // The query text comes from GestionDatasDevis04 and depends only on
            // strGestionDevisArg. It must return the column names read by the shared and the Dlm
            // transfer methods.
            string strSQL = ClassesDAO.GestionDatasDevis04.szRenvQryForTableauPrestationDevisMissionFromDlmForPRIBEREL(ref strGestionDevisArg);

            // The recordset object is the shared rcdDlmDmt, which the Dmt loader also uses; it
            // relies on the database opened by ChargerTableauHistoriqueMissionActPriberelWithDmm.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strDatasValidDevisArg.rcdDlmDmt, strSQL, strDatasValidDevisArg.strArg);

            // With no records, the loop is skipped and no rows are added, but the recordset is
            // still closed below.
            if (strDatasValidDevisArg.rcdDlmDmt.RecordCount > 0)
            {
                // The loop walks forward from the first record and stops on EOF. bFin is set only
                // in the else branch, so each record before EOF produces exactly one grid row.
                strDatasValidDevisArg.rcdDlmDmt.MoveFirst();
                bool bFin = false;

                while (!bFin)
                {
                    if (!strDatasValidDevisArg.rcdDlmDmt.EOF)
                    {
                        // Shared fields come first, then the Dlm-specific minutes, quantième and
                        // ids. The two calls write disjoint fields, and together they set every
                        // field the row writer reads, so no value carries over from the previous
                        // record.
                        TransfertOneEnregRcdDlmDmtOnStruActPriberelDataGrid(ref strDatasValidDevisArg.rcdDlmDmt, ref strDatasValidDevisArg.strOneLineModifLigPriberelDet, ref strGestionDevisArg);

                        TransfertOneEnregRcdDlmOnStruActPriberelDataGrid(ref strDatasValidDevisArg.rcdDlmDmt, ref strDatasValidDevisArg.strOneLineModifLigPriberelDet, ref strGestionDevisArg);

                        // The row must exist before TransfertStruActPriberelOnOneLineDataGrid writes
                        // into it by index.
                        strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows.Add();

                        // Writes into the row just added. lNoEnregLigne equals that row's index as
                        // long as the grid was empty when the counter was reset to 0. Example:
                        // after three Dlm records the counter is 3, so the Dmt loader starts at
                        // row 3.
                        TransfertStruActPriberelOnOneLineDataGrid(ref strDatasValidDevisArg, strDatasValidDevisArg.lNoEnregLigne);

                        strDatasValidDevisArg.rcdDlmDmt.MoveNext();
                        // The counter is advanced on the shared structure, not locally, so its
                        // value carries into the Dmt loader.
                        strDatasValidDevisArg.lNoEnregLigne = strDatasValidDevisArg.lNoEnregLigne + 1;
                    }
                    else
                    {
                        bFin = true;
                    }
                }
            }

            // Closing here lets ChargerTableauHistoriqueMissionActPriberelWithDmtAndDmm reopen the
            // same rcdDlmDmt object.
            strDatasValidDevisArg.rcdDlmDmt.Close();
        }
        #endregion

        #region Charger le tableau avec les enregistrements de la Dmt et de la Dmm

        /// <summary>
        /// Same loop as the Dlm loader, but over the quote's Dmt records, with
        /// TransfertOneEnregRcdDmtOnStruActPriberelDataGrid supplying the minutes, quantième and
        /// ids. It appends after the Dlm rows because lNoEnregLigne is not reset here.
        /// </summary>
        private void ChargerTableauHistoriqueMissionActPriberelWithDmtAndDmm(ref StruDatasValidDevis strDatasValidDevisArg, ref StruGestionDevis strGestionDevisArg)
        {
            var strSQL = ClassesDAO.GestionDatasDevis04.szRenvQryForTableauPrestationDevisMissionFromDmtForPRIBEREL(ref strGestionDevisArg);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strDatasValidDevisArg.rcdDlmDmt, strSQL, strDatasValidDevisArg.strArg);

            // No Dmt records leaves the Dlm rows as they are.
            if (strDatasValidDevisArg.rcdDlmDmt.RecordCount > 0)
            {
                strDatasValidDevisArg.rcdDlmDmt.MoveFirst();
                bool bFin = false;

                while (!bFin)
                {
                    if (!strDatasValidDevisArg.rcdDlmDmt.EOF)
                    {
                        TransfertOneEnregRcdDlmDmtOnStruActPriberelDataGrid(ref strDatasValidDevisArg.rcdDlmDmt, ref strDatasValidDevisArg.strOneLineModifLigPriberelDet, ref strGestionDevisArg);

                        TransfertOneEnregRcdDmtOnStruActPriberelDataGrid(ref strDatasValidDevisArg.rcdDlmDmt, ref strDatasValidDevisArg.strOneLineModifLigPriberelDet, ref strGestionDevisArg);

                        // The row is added before the writer runs because the writer indexes
                        // Rows[lNoEnregLigne], which must already exist.
                        strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows.Add();

                        TransfertStruActPriberelOnOneLineDataGrid(ref strDatasValidDevisArg, strDatasValidDevisArg.lNoEnregLigne);

                        strDatasValidDevisArg.rcdDlmDmt.MoveNext();
                        strDatasValidDevisArg.lNoEnregLigne = strDatasValidDevisArg.lNoEnregLigne + 1;
                    }
                    else
                    {
                        bFin = true;
                    }
                }
            }

            // Leaves rcdDlmDmt closed for the next load.
            strDatasValidDevisArg.rcdDlmDmt.Close();
        }
        #endregion

        #endregion

        #region Fonctions spécifiques aux fiches LM (API)

        #region Charger le tableau avec les enregistrements de la Dlm, de la Dmt et de la Dmm

        /// <summary>
        /// Builds a grid of quote lines: columns with the total header, then Dlm rows followed by
        /// Dmt rows, all inside one open and close of the GI database. These rows come out with
        /// null BudgetsActivites ids and the totals flag set to true.
        /// </summary>
        public void ChargerTableauHistoriqueMissionActPriberelWithDmm(ref StruDatasValidDevis strDatasValidDevisArg, ref StruGestionDevis strGestionDevisArg)
        {
            //Purger la sélection
            strDatasValidDevisArg.lNoEnregLigne = 0;

            //Créer les colonnes
            CreeColonnesTableauMissionActPriberel(ref strDatasValidDevisArg, true);

            // The database is opened once here and serves the recordsets of both loaders below.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasValidDevisArg.strArg, 3,
                                                        EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);


            // Dlm rows are loaded first and occupy indexes from 0 upward; swapping these two calls
            // would change the row order, not the content.
            ChargerTableauHistoriqueMissionActPriberelWithDlmAndDmm(ref strDatasValidDevisArg, ref strGestionDevisArg);

            ChargerTableauHistoriqueMissionActPriberelWithDmtAndDmm(ref strDatasValidDevisArg, ref strGestionDevisArg);


            // Closes the connection identified by strArg.strTbaSql that was opened above.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasValidDevisArg.strArg.strTbaSql);
        }
        #endregion

        #region Charger le tableau d'historique des activités PRIBEREL avec une mission 

        /// <summary>
        /// Selects the mission's detailed budget lines (type PRIBEREL_DETAILLE), ordered by product code
        /// and then record number. The left join keeps lines that have no collaborator, with empty
        /// collaborator columns. The inner joins drop lines whose periodicity or product record is
        /// missing.
        /// </summary>
        private string szRenvQryForTableauMissionActPriberelWithMis(ref StruDatasValidDevis strDatasValidDevisArg, ref StruGestionDevis strGestionDevisArg)
        {
            // Only the mission id from strGestionDevisArg feeds the query; strDatasValidDevisArg
            // is not read. The aliases Bua01, Mbu01, Prd01 and Col01 supply the field names read
            // in ChargerTableauHistoriqueMissionActPriberelWithMis.
            return "Select Bua01.*, Mbu01.mbuLibellePeriodicite, " +
                    "Prd01.prdCodeProduit, Prd01.prdLibelleProduit, " +
                    "Col01.colCodeCollabo, Col01.colNomCollabo " +
                    " From BudgetsActivites As Bua01 " +
                    " Inner Join Periodicite As Mbu01 On (Bua01.buaNoEnregMbu = Mbu01.mbuNoEnreg) " +
                    " Left Join Collaborateurs As Col01 On (Bua01.buaNoEnregCol = Col01.colNoEnreg) " +
                    " Inner Join Produits As Prd01 On (Bua01.buaNoEnregPrd = Prd01.prdNoEnreg) " +
                    " Where Bua01.buaNoEnregMis  = " + ClassesDAO.Library.szRenvNbreSQLInteger(strGestionDevisArg.strTablesMission.strMis.vlMisNoEnreg, false) +
                    " And Bua01.buaTypeGestionBudgetMission = " + ClassesDAO.Library.szRenvChaineSQL("PRIBEREL_DETAILLE", false) +
                    " Order By Prd01.prdCodeProduit, Bua01.buaNoEnreg";
        }

        /// <summary>
        /// Fills the grid from the mission's existing BudgetsActivites lines. Each cell is written
        /// directly from the record, with New and Old columns given the same values, so right after
        /// loading they agree until the user edits the row. Unlike the Dlm/Dmt load, it uses its
        /// own recordset and row counter and leaves lNoEnregLigne alone.
        /// </summary>
        public void ChargerTableauHistoriqueMissionActPriberelWithMis(ref StruDatasValidDevis strDatasValidDevisArg, ref StruGestionDevis strGestionDevisArg)
        {
            // A local recordset, separate from the shared rcdDlmDmt, closed at the end of the
            // method.
            Recordset rcdPriberel = new Recordset();

            //Créer les colonnes
            CreeColonnesTableauMissionActPriberel(ref strDatasValidDevisArg, false);

            //Ouvrir les bases en lecture pour charger le tableau (tbablcSql et tbaSql) 
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasValidDevisArg.strArg, 3,
                                EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            //Requête SQL
            string strSQL = szRenvQryForTableauMissionActPriberelWithMis(ref strDatasValidDevisArg, ref strGestionDevisArg);

            //Ouvrir le record Set en lecture seule
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdPriberel, strSQL, strDatasValidDevisArg.strArg);

            // An empty result leaves only the empty columns; the recordset and the database are
            // still closed below.
            if (rcdPriberel.RecordCount > 0)
            {
                rcdPriberel.MoveFirst();
                bool bFin = false;
                // iNumLigne tracks the index of the row added in each pass; it starts at 0 because
                // the column builder cleared the rows.
                int iNumLigne = 0;  //0 -> ... 

                while (!bFin)
                {
                    if (!rcdPriberel.EOF)
                    {
                        // The row must exist before the [column, row] indexer below is used on it.
                        strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows.Add();

                        // Columns 0 to 2 show the product, periodicity and collaborator labels.
                        // The collaborator comes through a left join, so a line without a
                        // collaborator gets whatever vszNullValueDbADODB returns for a null field.
                        strDatasValidDevisArg.grdDataGridActPRIBERELMission[0, iNumLigne].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdPriberel, "prdLibelleProduit");
                        strDatasValidDevisArg.grdDataGridActPRIBERELMission[1, iNumLigne].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdPriberel, "mbuLibellePeriodicite");
                        strDatasValidDevisArg.grdDataGridActPRIBERELMission[2, iNumLigne].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdPriberel, "colNomCollabo");
                        // Stored minutes are turned into hour-minute text; a missing minute count
                        // goes through lNullZero before formatting.
                        strDatasValidDevisArg.grdDataGridActPRIBERELMission[3, iNumLigne].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdPriberel, "buaNombreMinutes")), false, null);
                        // Quantième is stored as returned, so the F0 format of column 4 applies
                        // when that value is numeric.
                        strDatasValidDevisArg.grdDataGridActPRIBERELMission[4, iNumLigne].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdPriberel, "buaQuantieme");
                        // Dates are converted to text by szRenvoieDatePourExportCoala. The Old
                        // dates in columns 19 and 20 use the same conversion, so New and Old read
                        // back alike.
                        strDatasValidDevisArg.grdDataGridActPRIBERELMission[5, iNumLigne].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdPriberel, "buaDateDebut"));
                        strDatasValidDevisArg.grdDataGridActPRIBERELMission[6, iNumLigne].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdPriberel, "buaDateFin"));
                        // Columns 7 to 9 hold the mission id, the BudgetsActivites record id and
                        // its guid. Column 8 gets buaNoEnreg here, while the Dlm/Dmt load leaves
                        // it null.
                        strDatasValidDevisArg.grdDataGridActPRIBERELMission[7, iNumLigne].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdPriberel, "buaNoEnregMis");
                        strDatasValidDevisArg.grdDataGridActPRIBERELMission[8, iNumLigne].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdPriberel, "buaNoEnreg");
                        strDatasValidDevisArg.grdDataGridActPRIBERELMission[7, iNumLigne].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdPriberel, "buaNoEnregMis");
                        strDatasValidDevisArg.grdDataGridActPRIBERELMission[8, iNumLigne].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdPriberel, "buaNoEnreg");
                        strDatasValidDevisArg.grdDataGridActPRIBERELMission[9, iNumLigne].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdPriberel, "buaGuid");
                        // The same periodicity id goes into Old (column 12) and New (column 11),
                        // so both start equal.
                        strDatasValidDevisArg.grdDataGridActPRIBERELMission[12, iNumLigne].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdPriberel, "buaNoEnregMbu");
                        strDatasValidDevisArg.grdDataGridActPRIBERELMission[11, iNumLigne].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdPriberel, "buaNoEnregMbu");
                        // Collaborator and product ids fill the New id columns 10 and 13; there
                        // are no Old id columns for them.
                        strDatasValidDevisArg.grdDataGridActPRIBERELMission[10, iNumLigne].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdPriberel, "buaNoEnregCol");
                        strDatasValidDevisArg.grdDataGridActPRIBERELMission[13, iNumLigne].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdPriberel, "buaNoEnregPrd");
                        // Product and collaborator codes are written twice: to the New columns 14
                        // and 15 and to the Old columns 16 and 17.
                        strDatasValidDevisArg.grdDataGridActPRIBERELMission[14, iNumLigne].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdPriberel, "prdCodeProduit");
                        strDatasValidDevisArg.grdDataGridActPRIBERELMission[15, iNumLigne].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdPriberel, "colCodeCollabo");
                        strDatasValidDevisArg.grdDataGridActPRIBERELMission[16, iNumLigne].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdPriberel, "prdCodeProduit");
                        strDatasValidDevisArg.grdDataGridActPRIBERELMission[17, iNumLigne].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdPriberel, "colCodeCollabo");
                        // Old quantième, dates and hours in columns 18 to 21 use exactly the same
                        // conversions as their New counterparts.
                        strDatasValidDevisArg.grdDataGridActPRIBERELMission[18, iNumLigne].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdPriberel, "buaQuantieme");
                        strDatasValidDevisArg.grdDataGridActPRIBERELMission[19, iNumLigne].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdPriberel, "buaDateDebut"));
                        strDatasValidDevisArg.grdDataGridActPRIBERELMission[20, iNumLigne].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdPriberel, "buaDateFin"));
                        strDatasValidDevisArg.grdDataGridActPRIBERELMission[21, iNumLigne].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdPriberel, "buaNombreMinutes")), false, null);
                        strDatasValidDevisArg.grdDataGridActPRIBERELMission[22, iNumLigne].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdPriberel, "prdLibelleProduit");
                        strDatasValidDevisArg.grdDataGridActPRIBERELMission[23, iNumLigne].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdPriberel, "mbuLibellePeriodicite");
                        strDatasValidDevisArg.grdDataGridActPRIBERELMission[24, iNumLigne].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdPriberel, "colNomCollabo");
                        // The folder code comes from the mission context and is identical on every
                        // row.
                        strDatasValidDevisArg.grdDataGridActPRIBERELMission[25, iNumLigne].Value = strGestionDevisArg.strTablesMission.strDosDossier.vszDosCodeDossier;
                        // The totals flag is false for BudgetsActivites rows; the Dlm/Dmt path
                        // sets it to true.
                        strDatasValidDevisArg.grdDataGridActPRIBERELMission[26, iNumLigne].Value = false;

                        rcdPriberel.MoveNext();
                        iNumLigne = iNumLigne + 1;
                    }
                    else
                    {
                        bFin = true;
                    }
                }
            }

            // Closes the local recordset before the database connection is closed.
            rcdPriberel.Close();

            // Closes the connection opened at the start of this method.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasValidDevisArg.strArg.strTbaSql);
        }
        #endregion

        #region Transférer le enregistrement rcdArg dans la structure structure des activités PRIBEREL pour utilisation dans modif PRIBEREL et pour le tableau

        /// <summary>
        /// Copies the Dmt-specific quantities into the row structure. Call it after
        /// TransfertOneEnregRcdDlmDmtOnStruActPriberelDataGrid, which fills the shared fields. New and
        /// Old receive the same values.
        /// </summary>
        public void TransfertOneEnregRcdDmtOnStruActPriberelDataGrid(ref Recordset rcdArg, ref StruOneLineModifLigPriberelDet strOneLineModifLigPriberelDetArg, ref StruGestionDevis strGestionDevisArg)
        {
            //Nombre de minutes New
            strOneLineModifLigPriberelDetArg.vlNombreMinutesNewFrm = ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "dmtNombre") * 60));

            //Nombre de minutes Old
            strOneLineModifLigPriberelDetArg.vlNombreMinutesOldFrm = ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "dmtNombre") * 60));


            //Quantième New
            strOneLineModifLigPriberelDetArg.vlQuantiemeNewFrm = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dmtQuantieme");

            //Quantième Old
            strOneLineModifLigPriberelDetArg.vlQuantiemeOldFrm = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dmtQuantieme");


            //Id mode de calcul DLM Old
            strOneLineModifLigPriberelDetArg.vlNoEnregMbuOldFrm = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dmtNoEnregMbu");

            //Id mode de calcul DLM New
            strOneLineModifLigPriberelDetArg.vlNoEnregMbuNewFrm = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dmtNoEnregMbu");


            //Id collaborateur New
            strOneLineModifLigPriberelDetArg.vlNoEnregColNewFrm = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dmtNoEnregCol");

            //Id produit New
            strOneLineModifLigPriberelDetArg.vlNoEnregPrdNewFrm = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dmtNoEnregPrd");
        }
        #endregion

        #region Transférer le enregistrement rcdArg dans la structure structure des activités PRIBEREL pour utilisation dans modif PRIBEREL et pour le tableau

        /// <summary>
        /// Mirror of TransfertOneEnregRcdDmtOnStruActPriberelDataGrid for Dlm records. It reads
        /// dlmNombre, dlmQuantieme, dlmNoEnregMbu, dlmNoEnregCol and dlmNoEnregPrd and writes the
        /// same fields, with New and Old set equal. Hours become minutes by multiplying dlmNombre
        /// by 60, passing the product through lfNullZero, then converting with lNombreDoubleToInt;
        /// for example, 1.5 gives 90.0 and then 90. Call it after
        /// TransfertOneEnregRcdDlmDmtOnStruActPriberelDataGrid, on the same record.
        /// </summary>
        public void TransfertOneEnregRcdDlmOnStruActPriberelDataGrid(ref Recordset rcdArg, ref StruOneLineModifLigPriberelDet strOneLineModifLigPriberelDetArg, ref StruGestionDevis strGestionDevisArg)
        {
            //Nombre de minutes New
            strOneLineModifLigPriberelDetArg.vlNombreMinutesNewFrm = ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "dlmNombre") * 60));

            //Nombre de minutes Old
            strOneLineModifLigPriberelDetArg.vlNombreMinutesOldFrm = ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdArg, "dlmNombre") * 60));


            //Quantième New
            strOneLineModifLigPriberelDetArg.vlQuantiemeNewFrm = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dlmQuantieme");

            //Quantième Old
            strOneLineModifLigPriberelDetArg.vlQuantiemeOldFrm = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dlmQuantieme");


            //Id mode de calcul DLM Old
            strOneLineModifLigPriberelDetArg.vlNoEnregMbuOldFrm = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dlmNoEnregMbu");

            //Id mode de calcul DLM New
            strOneLineModifLigPriberelDetArg.vlNoEnregMbuNewFrm = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dlmNoEnregMbu");


            //Id collaborateur New
            strOneLineModifLigPriberelDetArg.vlNoEnregColNewFrm = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dlmNoEnregCol");

            //Id produit New
            strOneLineModifLigPriberelDetArg.vlNoEnregPrdNewFrm = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdArg, "dlmNoEnregPrd");
        }
        #endregion

        #region Transférer le enregistrement rcdArg dans la structure structure des activités PRIBEREL pour utilisation dans modif PRIBEREL et pour le tableau

        /// <summary>
        /// Fills the fields common to Dlm and Dmt rows. Labels and codes come from the current
        /// record; budget dates, mission data and folder come from the quote and mission context.
        /// Old fields get the same values as New. The Dlm- or Dmt-specific transfer must follow,
        /// for minutes, quantième and ids.
        /// </summary>
        public void TransfertOneEnregRcdDlmDmtOnStruActPriberelDataGrid(ref Recordset rcdArg, ref StruOneLineModifLigPriberelDet strOneLineModifLigPriberelDetArg, ref StruGestionDevis strGestionDevisArg)
        {
            //Libellé de l'activité
            strOneLineModifLigPriberelDetArg.szLibelleActiviteNewFrm = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "prdLibelleProduit");
            // Periodicity and collaborator labels are read under the same names as in the
            // BudgetsActivites query, mbuLibellePeriodicite and colNomCollabo, so the Dlm and Dmt
            // queries must return them under those names.
            strOneLineModifLigPriberelDetArg.szLibellePeriodiciteNewFrm = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "mbuLibellePeriodicite");
            strOneLineModifLigPriberelDetArg.szNomCollaborateurNewFrm = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "colNomCollabo");


            // Budget dates are the quote's start and end dates, not per-record values, so every
            // Dlm/Dmt row gets the same period.
            strOneLineModifLigPriberelDetArg.vDateDebutBudgetNewFrm = strGestionDevisArg.strDdl.vDdlDateDebutDevis;
            strOneLineModifLigPriberelDetArg.vDateFinBudgetNewFrm = strGestionDevisArg.strDdl.vDdlDateFinDevis;
            // Mission label, szMillesimeMissionFrm and mission id come from the mission context;
            // of these, only the id is written to the grid, in column 7.
            strOneLineModifLigPriberelDetArg.szLibelleMissionFrm = strGestionDevisArg.strTablesMission.strMic.vszMicLibelleMission;
            strOneLineModifLigPriberelDetArg.szMillesimeMissionFrm = strGestionDevisArg.strTablesMission.strMim.vszMimCodeMillesime;
            strOneLineModifLigPriberelDetArg.vlNoEnregMisFrm = strGestionDevisArg.strTablesMission.strMis.vlMisNoEnreg;
            // No BudgetsActivites line is read for these rows, so its id and guid are null; the
            // save sends these nulls as they are to the stored procedure.
            strOneLineModifLigPriberelDetArg.vlNoEnregBuaFrm = null;
            strOneLineModifLigPriberelDetArg.szGuidBuaFrm = null;

            //Code produit New
            strOneLineModifLigPriberelDetArg.szCodeProduitNewFrm = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "prdCodeProduit");

            //Code collaborateur New
            strOneLineModifLigPriberelDetArg.szCodeCollaboNewFrm = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "colCodeCollabo");

            //Code produit Old
            strOneLineModifLigPriberelDetArg.szCodeProduitOldFrm = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "prdCodeProduit");

            //Code collaborateur Old
            strOneLineModifLigPriberelDetArg.szCodeCollaboOldFrm = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "colCodeCollabo");


            // Old dates and labels equal the New ones, so the row starts with matching New and Old
            // values.
            strOneLineModifLigPriberelDetArg.vDateDebutBudgetOldFrm = strGestionDevisArg.strDdl.vDdlDateDebutDevis;
            strOneLineModifLigPriberelDetArg.vDateFinBudgetOldFrm = strGestionDevisArg.strDdl.vDdlDateFinDevis;
            strOneLineModifLigPriberelDetArg.szLibelleActiviteOldFrm = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "prdLibelleProduit");
            strOneLineModifLigPriberelDetArg.szLibellePeriodiciteOldFrm = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "mbuLibellePeriodicite");
            strOneLineModifLigPriberelDetArg.szNomCollaborateurOldFrm = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdArg, "colNomCollabo");

            // The folder code goes to hidden column 25; the folder name stays only in the
            // structure.
            strOneLineModifLigPriberelDetArg.szCodeDossierFrm = strGestionDevisArg.strTablesMission.strDosDossier.vszDosCodeDossier;
            strOneLineModifLigPriberelDetArg.szNomDossierFrm = strGestionDevisArg.strTablesMission.strDosDossier.vszDosNomDossier;

            //On force le flag bRensWithNbreMinutesTotales à true pour la totalisation
            strOneLineModifLigPriberelDetArg.bRensWithNbreMinutesTotales = true;
        }
        #endregion

        #region Transférer le struActPriberel sur une ligne de la dataGrid des activités PRIBEREL 

        /// <summary>
        /// Writes strOneLineModifLigPriberelDet onto one existing row. Columns are addressed by index,
        /// so they must match CreeColonnesTableauMissionActPriberel. It is also used to redisplay Old
        /// values after a change is refused.
        /// </summary>
        public void TransfertStruActPriberelOnOneLineDataGrid(ref StruDatasValidDevis strDatasValidDevisArg, int lRowIndexArg)
        {
            //Colonne 26 en invisible
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[26].Value = strDatasValidDevisArg.strOneLineModifLigPriberelDet.bRensWithNbreMinutesTotales;

            //Code Dossier Colonne 25 en invisible
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[25].Value = strDatasValidDevisArg.strOneLineModifLigPriberelDet.szCodeDossierFrm;

            //Désignation produit Colonne 0 en visible
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[0].Value = strDatasValidDevisArg.strOneLineModifLigPriberelDet.szLibelleActiviteNewFrm;

            //Libellé périodicité
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[1].Value = strDatasValidDevisArg.strOneLineModifLigPriberelDet.szLibellePeriodiciteNewFrm;

            //NomCollaborateur
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[2].Value = strDatasValidDevisArg.strOneLineModifLigPriberelDet.szNomCollaborateurNewFrm;


            //Nbre heures New Colonne 3 visible
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[3].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strDatasValidDevisArg.strOneLineModifLigPriberelDet.vlNombreMinutesNewFrm), false, null);

            //Nbre heures Old Colonne 21 invisible
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[21].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strDatasValidDevisArg.strOneLineModifLigPriberelDet.vlNombreMinutesOldFrm), false, null);


            //Quantième New visible
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[4].Value = strDatasValidDevisArg.strOneLineModifLigPriberelDet.vlQuantiemeNewFrm;

            //Debut de budget New visible
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[5].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strDatasValidDevisArg.strOneLineModifLigPriberelDet.vDateDebutBudgetNewFrm);

            //Fin budget New visible
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[6].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strDatasValidDevisArg.strOneLineModifLigPriberelDet.vDateFinBudgetNewFrm);

            //No ENreg Mis invisible
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[7].Value = strDatasValidDevisArg.strOneLineModifLigPriberelDet.vlNoEnregMisFrm;

            //No ENreg BUA
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[8].Value = strDatasValidDevisArg.strOneLineModifLigPriberelDet.vlNoEnregBuaFrm;

            //No ENreg GUID BUA
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[9].Value = strDatasValidDevisArg.strOneLineModifLigPriberelDet.szGuidBuaFrm;


            //No code produit New invisible
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[14].Value = strDatasValidDevisArg.strOneLineModifLigPriberelDet.szCodeProduitNewFrm;

            //No collaborateur New invisible
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[15].Value = strDatasValidDevisArg.strOneLineModifLigPriberelDet.szCodeCollaboNewFrm;

            //No Id periodicite  New invisible
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[11].Value = strDatasValidDevisArg.strOneLineModifLigPriberelDet.vlNoEnregMbuNewFrm;

            //No Id collaborateur New invisible
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[10].Value = strDatasValidDevisArg.strOneLineModifLigPriberelDet.vlNoEnregColNewFrm;

            //No Id produit New invisible
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[13].Value = strDatasValidDevisArg.strOneLineModifLigPriberelDet.vlNoEnregPrdNewFrm;



            //No code produit Old invisible
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[16].Value = strDatasValidDevisArg.strOneLineModifLigPriberelDet.szCodeProduitOldFrm;

            //No collaborateur Old invisible
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[17].Value = strDatasValidDevisArg.strOneLineModifLigPriberelDet.szCodeCollaboOldFrm;

            //No Id periodicite Old invisible
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[12].Value = strDatasValidDevisArg.strOneLineModifLigPriberelDet.vlNoEnregMbuOldFrm;


            //Quantième Old invisible
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[18].Value = strDatasValidDevisArg.strOneLineModifLigPriberelDet.vlQuantiemeOldFrm;

            //Debut de budget Old invisible
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[19].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strDatasValidDevisArg.strOneLineModifLigPriberelDet.vDateDebutBudgetOldFrm);

            //Fin budget Old invisible
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[20].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strDatasValidDevisArg.strOneLineModifLigPriberelDet.vDateFinBudgetOldFrm);

            //Désignation produit Old invisible
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[22].Value = strDatasValidDevisArg.strOneLineModifLigPriberelDet.szLibelleActiviteOldFrm;

            //Libellé périodicite Old invisible
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[23].Value = strDatasValidDevisArg.strOneLineModifLigPriberelDet.szLibellePeriodiciteOldFrm;

            //NomCollaborateur Old invisible
            strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[24].Value = strDatasValidDevisArg.strOneLineModifLigPriberelDet.szNomCollaborateurOldFrm;
        }
        #endregion

        #region Recopier une ligne de datagridview dans la structure StruOneLineModifLigPriberelDet qui est dans strDatasValidDevisArg

        /// <summary>
        /// Reverse of TransfertStruActPriberelOnOneLineDataGrid: it reads one row back into
        /// strOneLineModifLigPriberelDet. The modification check and the save both work from this
        /// structure, not from the cells directly.
        /// </summary>
        public void TransfertOneLineOnStruActPriberelDataGrid(ref StruDatasValidDevis strDatasValidDevisArg, int lRowIndexArg)
        {
            //Colonne 26 en invisible
            strDatasValidDevisArg.strOneLineModifLigPriberelDet.bRensWithNbreMinutesTotales = ClassesDAO.Library.bReadOnDataGridViewCell(strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[26].Value);

            //Code Dossier Colonne 25 en invisible
            strDatasValidDevisArg.strOneLineModifLigPriberelDet.szCodeDossierFrm = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[25].Value, true);


            //Désignation produit Colonne 0 en visible
            strDatasValidDevisArg.strOneLineModifLigPriberelDet.szLibelleActiviteNewFrm = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[0].Value, true);

            //Libellé périodicité
            strDatasValidDevisArg.strOneLineModifLigPriberelDet.szLibellePeriodiciteNewFrm = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[1].Value, true);

            //NomCollaborateur
            strDatasValidDevisArg.strOneLineModifLigPriberelDet.szNomCollaborateurNewFrm = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[2].Value, true);


            //Nbre heures New Colonne 3 visible
            strDatasValidDevisArg.strOneLineModifLigPriberelDet.vlNombreMinutesNewFrm = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[3].Value, false, false));

            //Nbre heures Old Colonne 21 invisible
            strDatasValidDevisArg.strOneLineModifLigPriberelDet.vlNombreMinutesOldFrm = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[21].Value, false, false));


            //Quantième New visible
            strDatasValidDevisArg.strOneLineModifLigPriberelDet.vlQuantiemeNewFrm = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[4].Value), false);

            //Debut de budget New visible
            strDatasValidDevisArg.strOneLineModifLigPriberelDet.vDateDebutBudgetNewFrm = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[5].Value);

            //Fin budget New visible
            strDatasValidDevisArg.strOneLineModifLigPriberelDet.vDateFinBudgetNewFrm = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[6].Value);

            //No ENreg Mis invisible
            strDatasValidDevisArg.strOneLineModifLigPriberelDet.vlNoEnregMisFrm = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[7].Value), false);

            //No ENreg detail BUA invisible
            strDatasValidDevisArg.strOneLineModifLigPriberelDet.vlNoEnregBuaFrm = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[8].Value), false);

            //GUID BUA invisible
            strDatasValidDevisArg.strOneLineModifLigPriberelDet.szGuidBuaFrm = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[9].Value, true);


            //No code produit New invisible
            strDatasValidDevisArg.strOneLineModifLigPriberelDet.szCodeProduitNewFrm = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[14].Value, true);

            //No collaborateur New invisible
            strDatasValidDevisArg.strOneLineModifLigPriberelDet.szCodeCollaboNewFrm = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[15].Value, true);

            //No Id periodicite New invisible
            strDatasValidDevisArg.strOneLineModifLigPriberelDet.vlNoEnregMbuNewFrm = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[11].Value), false);

            //No Id collaborateur New invisible
            strDatasValidDevisArg.strOneLineModifLigPriberelDet.vlNoEnregColNewFrm = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[10].Value), false);

            //No Id produit New invisible
            strDatasValidDevisArg.strOneLineModifLigPriberelDet.vlNoEnregPrdNewFrm = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[13].Value), false);




            //No code produit Old invisible
            strDatasValidDevisArg.strOneLineModifLigPriberelDet.szCodeProduitOldFrm = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[16].Value, true);

            //No collaborateur Old invisible
            strDatasValidDevisArg.strOneLineModifLigPriberelDet.szCodeCollaboOldFrm = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[17].Value, true);

            //No Id periodicite Old invisible
            strDatasValidDevisArg.strOneLineModifLigPriberelDet.vlNoEnregMbuOldFrm = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[12].Value), false);


            //Quantième Old invisible
            strDatasValidDevisArg.strOneLineModifLigPriberelDet.vlQuantiemeOldFrm = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[18].Value), false);

            //Debut de budget Old invisible
            strDatasValidDevisArg.strOneLineModifLigPriberelDet.vDateDebutBudgetOldFrm = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[19].Value);

            //Fin budget Old invisible
            strDatasValidDevisArg.strOneLineModifLigPriberelDet.vDateFinBudgetOldFrm = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[20].Value);


            //Désignation produit Old invisible
            strDatasValidDevisArg.strOneLineModifLigPriberelDet.szLibelleActiviteOldFrm = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[22].Value, true);

            //Libellé périodicité Old invisible
            strDatasValidDevisArg.strOneLineModifLigPriberelDet.szLibellePeriodiciteOldFrm = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[23].Value, true);

            //NomCollaborateur Old invisible
            strDatasValidDevisArg.strOneLineModifLigPriberelDet.szNomCollaborateurOldFrm = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows[lRowIndexArg].Cells[24].Value, true);
        }
        #endregion

        #region Tester la ligne DataGridView des activités PRIBEREL

        /// <summary>
        /// Checks one row after an edit. The row is first read into strOneLineModifLigPriberelDet,
        /// and an unmodified row returns true at once. A modified row is checked against
        /// BudgetsActivites, with messages shown in a dialog. On refusal, the Old values are
        /// restored and redrawn and false is returned; otherwise the result of
        /// bTesterDatasOneLineModifPriberel02 is returned.
        /// </summary>
        public bool bTesterOneLineForActPriberelDataGrid(ref StruDatasValidDevis strDatasValidDevisArg, int lRowIndexArg)
        {
            // Stays true for an unmodified row; only the refusal branch or the final data check
            // can change it.
            bool bIsOk = true;
            // Set only when the row is modified and the BudgetsActivites check allows the change;
            // it gates the detailed data check below.
            bool bModifActPossiblesArg = false;

            // The row must be read first, because both checks below work on the structure, not on
            // the cells.
            TransfertOneLineOnStruActPriberelDataGrid(ref strDatasValidDevisArg, lRowIndexArg);

            //Vérifie si la ligne est modifiée
            if (ClassesDAO.GestionBudgets01.bLigneModifieeForModifPriberel01DataGrid(ref strDatasValidDevisArg.strOneLineModifLigPriberelDet))
            {
                //Pour vérifier dans BudgetsActivites si la modif est possible
                if (!ClassesDAO.BudgetsActivites00.bModifOneEnregInBudgetsActivitesPossible(ref strDatasValidDevisArg.strArg, null, lRowIndexArg,
                                                                    ref strDatasValidDevisArg.strOneLineModifLigPriberelDet,
                                                                    EnumModifEnregInBua.ModifGenerique, EnumSortieMess.DialogBox, true))
                {
                    //Remettre les valeurs Old dans StruModifLigPriberelDet car la cellule active est modifiée dans la datagridview 
                    ClassesDAO.GestionBudgets03.RemettreOldValuesOnStruModifLigPriberelDet(ref strDatasValidDevisArg.strOneLineModifLigPriberelDet);

                    //Réafficher la ligne avec les valeurs Old
                    TransfertStruActPriberelOnOneLineDataGrid(ref strDatasValidDevisArg, lRowIndexArg);

                    //Envoie un message permettant de sortir de la procédure en cours
                    bIsOk = false;
                }
                else
                {
                    bModifActPossiblesArg = true;
                }
            }

            //La ligne est modifiée et la modification est possible
            if (bModifActPossiblesArg)
            {
                // Also receives strModifLigPriberelDet and the row index. Its result becomes the
                // return value, for example false when the detailed check rejects the edited
                // values.
                bIsOk = ClassesDAO.GestionBudgets03.bTesterDatasOneLineModifPriberel02(ref strDatasValidDevisArg.strOneLineModifLigPriberelDet, ref strDatasValidDevisArg.strModifLigPriberelDet, lRowIndexArg, false);
            }
            return bIsOk;
        }
        #endregion

        #region Recopier les valeurs trouvées en VPD dans la structure strDatasValidDevisArg 

        /// <summary>
        /// Copies into the shared row structure only the New dates, the collaborator name and code,
        /// the periodicity label, and the periodicity, collaborator and product ids from the given
        /// structure. Minutes, quantième, product code and label, Old values and BudgetsActivites
        /// ids stay as they were, and no grid cell is written here.
        /// </summary>
        public void RechVpdForNewLineForActPriberelDataGrid(ref StruDatasValidDevis strDatasValidDevisArg, ref StruOneLineModifLigPriberelDet strOneLineModifLigPriberelDetArg)
        {
            /* Seuls les dates, le collaborateur, la périodicité et le produit sont repris du vpd  */

            strDatasValidDevisArg.strOneLineModifLigPriberelDet.vDateDebutBudgetNewFrm = strOneLineModifLigPriberelDetArg.vDateDebutBudgetNewFrm;
            strDatasValidDevisArg.strOneLineModifLigPriberelDet.vDateFinBudgetNewFrm = strOneLineModifLigPriberelDetArg.vDateFinBudgetNewFrm;

            strDatasValidDevisArg.strOneLineModifLigPriberelDet.szNomCollaborateurNewFrm = strOneLineModifLigPriberelDetArg.szNomCollaborateurNewFrm;
            strDatasValidDevisArg.strOneLineModifLigPriberelDet.szCodeCollaboNewFrm = strOneLineModifLigPriberelDetArg.szCodeCollaboNewFrm;

            strDatasValidDevisArg.strOneLineModifLigPriberelDet.szLibellePeriodiciteNewFrm = strOneLineModifLigPriberelDetArg.szLibellePeriodiciteNewFrm;

            strDatasValidDevisArg.strOneLineModifLigPriberelDet.vlNoEnregMbuNewFrm = strOneLineModifLigPriberelDetArg.vlNoEnregMbuNewFrm;
            strDatasValidDevisArg.strOneLineModifLigPriberelDet.vlNoEnregColNewFrm = strOneLineModifLigPriberelDetArg.vlNoEnregColNewFrm;
            // Only the product id is taken. The product code sent by the save still comes from
            // szCodeProduitNewFrm, which this method leaves unchanged.
            strDatasValidDevisArg.strOneLineModifLigPriberelDet.vlNoEnregPrdNewFrm = strOneLineModifLigPriberelDetArg.vlNoEnregPrdNewFrm;
        }
        #endregion

        #region Enregister la datagridview dans la BDD

        /// <summary>
        /// Pour les ajouts on utilise une sauvegarde directe car on ne maîtrise pas les valeurs des Id à la sauvegarde en mode normal.
        /// </summary>
        /// <param name="strArgArg"></param>
        /// <param name="strDatasValidDevisArg"></param>
        /// <param name="strGestionDevisArg"></param>
        public void EnregOneLineForActPriberelDataGridForForm(ref StruArg strArgArg, ref StruDatasValidDevis strDatasValidDevisArg, ref StruGestionDevis strGestionDevisArg)
        {
            // The parameters are positional, so their order below must match the stored
            // procedure's parameter list. The order is: user id, application code, mission id,
            // BudgetsActivites id, a constant true, product and collaborator codes, minutes, start
            // and end dates, quantième, periodicity id, guid, a second constant true, and the
            // totals flag.
            string strSQL;

            //Appel de la procédure stockée
            strSQL = "EXECUTE procGIUpdateOneEnregBuaAndUpdateBag ";

            // User id and application code come from strArgArg, which the save loop passes as
            // strDatasValidDevisArg.strArg.
            strSQL += ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), true);
            strSQL += ClassesDAO.Library.szRenvChaineSQL(strArgArg.strArgConst.vszCodeApplicationTbaFrm, true);

            // The mission id is read from strGestionDevisArg, while the BudgetsActivites id comes
            // from the row structure. For rows from the Dlm/Dmt load, the grid cell holding that
            // id was written as null.
            strSQL += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionDevisArg.strTablesMission.strMis.vlMisNoEnreg, true);
            strSQL += ClassesDAO.Library.szRenvNbreSQLInteger(strDatasValidDevisArg.strOneLineModifLigPriberelDet.vlNoEnregBuaFrm, true);
            // A constant true, converted to an integer by iRenvIntegerWithBoolean, fills this slot
            // on every call.
            strSQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), true);

            // Product and collaborator are sent by code, not by record id.
            strSQL += ClassesDAO.Library.szRenvChaineSQL(strDatasValidDevisArg.strOneLineModifLigPriberelDet.szCodeProduitNewFrm, true);
            strSQL += ClassesDAO.Library.szRenvChaineSQL(strDatasValidDevisArg.strOneLineModifLigPriberelDet.szCodeCollaboNewFrm, true);
            // Minutes are the integer read back from the hour-minute text of column 3, not an
            // hours value.
            strSQL += ClassesDAO.Library.szRenvNbreSQLInteger(strDatasValidDevisArg.strOneLineModifLigPriberelDet.vlNombreMinutesNewFrm, true);

            // Dates go through the stored-procedure date helper, not the display conversion used
            // for the grid cells.
            strSQL += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strDatasValidDevisArg.strOneLineModifLigPriberelDet.vDateDebutBudgetNewFrm, true);
            strSQL += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strDatasValidDevisArg.strOneLineModifLigPriberelDet.vDateFinBudgetNewFrm, true);

            strSQL += ClassesDAO.Library.szRenvNbreSQLInteger(strDatasValidDevisArg.strOneLineModifLigPriberelDet.vlQuantiemeNewFrm, true);
            strSQL += ClassesDAO.Library.szRenvNbreSQLInteger(strDatasValidDevisArg.strOneLineModifLigPriberelDet.vlNoEnregMbuNewFrm, true);

            // The guid is null for rows from the Dlm/Dmt load, like the BudgetsActivites id.
            strSQL += ClassesDAO.Library.szRenvChaineSQL(strDatasValidDevisArg.strOneLineModifLigPriberelDet.szGuidBuaFrm, true);
            strSQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), true);
            // Every argument before this one passes true as the helper's second flag, and this
            // last one passes false; keep that pattern when adding or moving parameters.
            strSQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strDatasValidDevisArg.strOneLineModifLigPriberelDet.bRensWithNbreMinutesTotales), false);


            // Runs on the strTbaSql connection, which the caller must already have opened; the two
            // exception enums are left at their default values.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strSQL, strArgArg.strTbaSql, default(EnumAffDialogException),
                                                        default(EnumEndPrgException), EnumQUOTED_IDENTIFIER.No);
        }
        #endregion

        #region Mettre à jour le dmmDateCreationMissionInPRIBEREL dans la Dmm

        /// <summary>
        /// Sets the Dmm creation date to the SQL Server current date for the record that strMiaArg
        /// points to. The Is NULL condition keeps the first date: a second save matches no row and
        /// changes nothing.
        /// </summary>
        public void UpdateDmmDateCreationMissionInPRIBEREL(ref StruArg strArgArg, ref TableMissionAutre strMiaArg)
        {
            var strSQL = "Update DevisLMMission Set dmmDateCreationMissionInPRIBEREL = GetDate() ";
            strSQL += "Where dmmNoEnreg = ";
            strSQL += ClassesDAO.Library.szRenvNbreSQLInteger(strMiaArg.vlMiaNoEnregDmm, false);
            strSQL += " And dmmDateCreationMissionInPRIBEREL Is NULL";

            // Uses the connection already opened by the save loop that calls this method.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strSQL, strArgArg.strTbaSql, default(EnumAffDialogException),
                                                        default(EnumEndPrgException), EnumQUOTED_IDENTIFIER.No);
        }
        #endregion

        #region Boucler la dataGridView pour enregistrer les activités PRIBEREL

        /// <summary>
        /// Saves every grid row that bLigneModifieeForModifPriberel01DataGrid reports as modified
        /// and that BudgetsActivites accepts, without showing messages. It then stamps the Dmm once
        /// if anything was saved or the grid is empty. Rows whose change is refused are skipped
        /// silently. Example: five rows, two modified, one accepted gives one stored procedure call
        /// and one Dmm update; five unmodified rows give neither.
        /// </summary>
        public void EnregistrerDatasForActPriberelDataGridForForm(ref StruDatasValidDevis strDatasValidDevisArg, ref StruGestionDevis strGestionDevisArg)
        {
            //Initialiser le flag de mise à jour de la Dmm
            strDatasValidDevisArg.bUpdateOnDmm = false;

            // An empty grid still leads to the Dmm update below.
            if (strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows.Count == 0)
            {
                strDatasValidDevisArg.bUpdateOnDmm = true;
            }

            //Ouvrir les bases (tbablcSql et tbaSql) 
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasValidDevisArg.strArg, 3,
                                        EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            // Walks every row from 0 to Count - 1; with no rows, the body never runs.
            for (int ilnoEnregLigne = 0; ilnoEnregLigne <= strDatasValidDevisArg.grdDataGridActPRIBERELMission.Rows.Count - 1; ilnoEnregLigne++)
            {
                // The current index is kept in lNoEnregLigne, which therefore ends on the last row
                // index after the loop.
                strDatasValidDevisArg.lNoEnregLigne = ilnoEnregLigne;

                // Each row overwrites the shared structure, so the check and save below work on
                // this row's values.
                TransfertOneLineOnStruActPriberelDataGrid(ref strDatasValidDevisArg, strDatasValidDevisArg.lNoEnregLigne);

                //Vérifie si la ligne est modifiée
                if (ClassesDAO.GestionBudgets01.bLigneModifieeForModifPriberel01DataGrid(ref strDatasValidDevisArg.strOneLineModifLigPriberelDet))
                {
                    //Pour vérifier dans BudgetsActivites si la modif est possible
                    if (ClassesDAO.BudgetsActivites00.bModifOneEnregInBudgetsActivitesPossible(ref strDatasValidDevisArg.strArg, null, strDatasValidDevisArg.lNoEnregLigne,
                                                                        ref strDatasValidDevisArg.strOneLineModifLigPriberelDet,
                                                                        EnumModifEnregInBua.ModifGenerique, EnumSortieMess.None, false))
                    {
                        //On doit mettre à jour la Dmm
                        strDatasValidDevisArg.bUpdateOnDmm = true;


                        // Saves this one row through the stored procedure; the flag set just above
                        // makes the Dmm update run after the loop.
                        EnregOneLineForActPriberelDataGridForForm(ref strDatasValidDevisArg.strArg, ref strDatasValidDevisArg, ref strGestionDevisArg);
                    }
                }
            }

            //Mettre à jour la Dmm
            if (strDatasValidDevisArg.bUpdateOnDmm)
            {
                // Runs once, after all rows, not once per row.
                UpdateDmmDateCreationMissionInPRIBEREL(ref strDatasValidDevisArg.strArg, ref strGestionDevisArg.strTablesMission.strMia);
            }


            // Closes the connection opened before the loop; the Dmm update above needs it, so it
            // must stay before this call.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasValidDevisArg.strArg.strTbaSql);
        }
        #endregion

        #endregion
    }
}
