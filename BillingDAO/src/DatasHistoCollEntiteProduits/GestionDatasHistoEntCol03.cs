/*
 * Loads one collaborator's dated cost history into a DataGridView, tracks edits, checks and saves
 * the history, and can delete it. ChargerTableauDatasHistoOneCollaborateur builds the grid columns
 * once, reads the history rows in start-date order and fills one row per record. Beside each
 * visible value it keeps a hidden copy of the loaded value.
 * dtgViewForDatasHistoColCellValueChanged01 compares visible and hidden values to raise
 * bModifDataGridHistoCol. bEnregistrerDatasPeriodeHistoCol writes the grid into two temporary
 * tables and runs a period check on the first; only if the check passes does it run a stored
 * procedure and reset the hidden copies. Every row move goes through the shared strOneLineHistoCol
 * structure.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using System.Data;
using CalneLia.BillingCore.Database;

namespace BillingDAO.DatasHistoCollEntiteProduits
{
    /// <summary>
    /// Each public method takes the caller's StruDatasHistoEntCol by ref and reads or updates its
    /// fields: code, grid, recordset, record destinations, flags and scratch line. The per-screen
    /// state therefore lives in that structure. This class keeps only the two argument objects and
    /// the helpers built in the constructor, so one instance can serve whatever structure it is
    /// handed.
    /// </summary>
    public class GestionDatasHistoEntCol03
    {
        /// <summary>
        /// Set once in the constructor. It is passed to each helper built there and also to
        /// ClsForDataCombo, Forms01 and StruGestProdLoadForm, which the methods below create on the
        /// fly.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Entry point for the LibraryBdd, Library, CopyLibrary, SupprTablesTemp01 and
        /// GestionCodeProduit02 members. Every database call and every value conversion below goes
        /// through them.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        /// <summary>
        /// Supplies the query text for the fiscal power product list that feeds the combo box
        /// column.
        /// </summary>
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        /// <summary>
        /// Used only while the columns are built: it fills the color structure, runs the pre-add
        /// step on the grid and colors the editable columns.
        /// </summary>
        private DataGridView01 DataGridView01 { get; set; }

        public GestionDatasHistoEntCol03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // Réceptionne les arguments dans la variable globale.
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;

            // Instancie les librairies.
            RazStructTables = new RazStructTables();
            // The helpers get the same ArgumentsDAO and ClassesDAO instances as this class, so
            // they work in the same context as the methods here.
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        // Fonction de peuplement de la combobox des puissances fiscales de véhicule.
        private DataTable dtbPopulateForComboBoxPuissFiscaleVehic()
        {
            // Starts as null and is filled by the open call through ref. The same instance must
            // then reach the close call below, or the connection opened here is not the one
            // closed.
            SqlConnection sqlConn = null;
            // Holds the DataSet that LoadDatas fills. The table returned at the end lives inside
            // that DataSet.
            ClsForDataCombo clsForDataCombo = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            string szTemp;

            // Ouvre le SQLserveur.
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref sqlConn, 3);

            // The same string names the table given to LoadDatas and the table read back from
            // ObjetDataSetDbCombo. The two must match, because the DataTableCollection indexer
            // returns null for an unknown name.
            szTemp = "Produits";

            // Asks for the products of category PUISS_FISCALE_VEHIC; the other arguments go to the
            // query builder as they stand. The combo box column later binds to prdCodeProduit and
            // prdNomCodeProduit0001, so the query result must carry those two columns.
            clsForDataCombo.LoadDatas(sqlConn, RenvQrySelectCtrl01.szQryCtrlProduitsWithCodeCategorie("PUISS_FISCALE_VEHIC",
                                                                                                       true,
                                                                                                       BillingDAO.ConstantsTypes.EnumCodeProduitSaisie.Libelle,
                                                                                                       false,
                                                                                                       null
                                                                                                     ),
                                     szTemp);

            // The connection is closed before the table is returned. The caller only reads the
            // table through the DataSet held by clsForDataCombo.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(sqlConn);

            // Renvoie le objet dataset.
            return (clsForDataCombo.ObjetDataSetDbCombo.Tables[szTemp]);
        }

        // Fonction de création de la colonne de combobox additionnelle de la grille.
        private DataGridViewComboBoxColumn dtgCbcCreateComboBoxColumnPuissFiscaleVehic()
        {
            DataTable dataTable = new DataTable();
            DataGridViewComboBoxColumn dcb = new DataGridViewComboBoxColumn();

            // Alimente la dataTable.
            dataTable = dtbPopulateForComboBoxPuissFiscaleVehic();

            // Paramètre la colonne de combobox.
            dcb.HeaderText = "Puissance fiscale";
            // The drop-down list opens 160 pixels wide while the column itself stays 80 pixels
            // wide in the grid.
            dcb.DropDownWidth = 160;
            dcb.Width = 80;
            // The list is bound once, with the products present when the columns are built.
            // Because columns are built only once per structure, later reloads on the same
            // structure keep this list.
            dcb.DataSource = dataTable;
            // Cell values are product codes, not names. The load path fills column 6 from
            // prdCodeProduit, and the save path writes the cell value to thcCodePuissanceFiscale.
            // A cell value that matches no prdCodeProduit in the list makes the DataGridView raise
            // its DataError event.
            dcb.ValueMember = "prdCodeProduit";
            dcb.DisplayMember = "prdNomCodeProduit0001";
            // The name labels the column, but both transfer methods still address it by its
            // position, 6.
            dcb.Name = "coloPuissanceFiscaleCohst";

            return (dcb);
        }

        // Créer les colonnes en fonction du browse choisi.
        private void CreeColonnesDatasHistoOneCollaborateur(ref StruDatasHistoEntCol strDatasHistoEntColArg)
        {
            // Reassigned after each Add to the column just appended, so the settings that follow
            // apply to that column.
            DataGridViewColumn dtgColumn;
            DataGridViewComboBoxColumn dtgColumnComboBoxColumn = new DataGridViewComboBoxColumn();
            // Filled by DataGridView01 from the table collaborator settings. Only
            // colorZoneEditableSeule is used below, to mark the editable visible columns.
            StruColorGrid strColorGrid = new StruColorGrid();


            // Columns are built only once per structure. bTableauHistoColConstruit is set at the
            // end of this block, so each later load on the same structure skips it and only adds
            // rows to the existing columns.
            if (strDatasHistoEntColArg.bTableauHistoColConstruit == false)
            {
                // Initialise la structure typée.
                strColorGrid.Initialize();

                // Alimente la structure typée avec les couleurs standard disponibles.
                DataGridView01.RensStruColorGridWithTableCollaborateurs(
                strDatasHistoEntColArg.strArg,
                ref strColorGrid,
                true);

                // Créer les colonnes du Datagridview.
                DataGridView01.AvantAjoutColonnesOnDataGridView(
                    ref strDatasHistoEntColArg.grdDataGridHistoCol);

                // Tranche
                strDatasHistoEntColArg.grdDataGridHistoCol.Columns.Add("coloNoTrancheCohst", "No");
                // Columns are fetched back by position, so the order of the Add calls fixes each
                // index. Both transfer methods read and write cells by these same numbers, 0 to
                // 22. This relies on the grid having no columns when the first Add runs, and
                // inserting or moving a column here shifts every index after it.
                dtgColumn = strDatasHistoEntColArg.grdDataGridHistoCol.Columns[0];
                dtgColumn.Visible = true;
                // The tranche number is derived from the row position at load. It cannot be edited
                // and gets no editable color.
                dtgColumn.ReadOnly = true;
                dtgColumn.Width = 50;

                // Date de début
                strDatasHistoEntColArg.grdDataGridHistoCol.Columns.Add("coloDateDebutCohst", "Date début");
                // Start and end dates are editable. A change is detected by comparing them with
                // hidden columns 13 and 14.
                dtgColumn = strDatasHistoEntColArg.grdDataGridHistoCol.Columns[1];
                dtgColumn.Visible = true;
                dtgColumn.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref dtgColumn, strColorGrid.colorZoneEditableSeule, false);
                // "d" is the short date pattern. The cell holds the date object itself, so the
                // grid applies the pattern when it displays the value.
                dtgColumn.DefaultCellStyle.Format = "d";
                dtgColumn.Width = 80;

                // Date de fin
                strDatasHistoEntColArg.grdDataGridHistoCol.Columns.Add("coloDateFinCohst", "Date fin");
                dtgColumn = strDatasHistoEntColArg.grdDataGridHistoCol.Columns[2];
                dtgColumn.Visible = true;
                dtgColumn.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref dtgColumn, strColorGrid.colorZoneEditableSeule, false);
                dtgColumn.DefaultCellStyle.Format = "d";
                dtgColumn.Width = 80;

                // Prix de revient horaire
                strDatasHistoEntColArg.grdDataGridHistoCol.Columns.Add("coloPrixRevientHoraireCohst", "Prix revient horaire");
                dtgColumn = strDatasHistoEntColArg.grdDataGridHistoCol.Columns[3];
                dtgColumn.Visible = true;
                dtgColumn.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref dtgColumn, strColorGrid.colorZoneEditableSeule, false);
                // The cell text is already rounded to lRenvNbreDecimalesForMonnaiePrixUnitaire
                // decimals when TransfertStruOneLineHistoColOnOneLineDataGrid writes it. The
                // selling price column 4 uses the same format and decimal count.
                dtgColumn.DefaultCellStyle.Format = ClassesDAO.Library.szRenvFormatDtgMonnaiePrixUnitaire();
                dtgColumn.Width = 55;

                // Prix de vente horaire.
                strDatasHistoEntColArg.grdDataGridHistoCol.Columns.Add("coloPrixVenteHoraireCohst", "Prix vente horaire");
                dtgColumn = strDatasHistoEntColArg.grdDataGridHistoCol.Columns[4];
                dtgColumn.Visible = true;
                dtgColumn.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref dtgColumn, strColorGrid.colorZoneEditableSeule, false);
                dtgColumn.DefaultCellStyle.Format = ClassesDAO.Library.szRenvFormatDtgMonnaiePrixUnitaire();
                dtgColumn.Width = 55;

                // Prix de revient kilometrique.
                strDatasHistoEntColArg.grdDataGridHistoCol.Columns.Add("coloPrixRevientKilometriqueCohst", "Prix vente kilométrique");
                // Column 5 holds hcoPrixRevientKilometrique. It uses the per-kilometre rate format
                // and decimal count, not the unit-price ones used by columns 3 and 4.
                dtgColumn = strDatasHistoEntColArg.grdDataGridHistoCol.Columns[5];
                dtgColumn.Visible = true;
                dtgColumn.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref dtgColumn, strColorGrid.colorZoneEditableSeule, false);
                dtgColumn.DefaultCellStyle.Format = ClassesDAO.Library.szRenvFormatDtgMonnaieTauxKM();
                dtgColumn.Width = 65;

                // Code puissance fiscale vehicule.
                dtgColumnComboBoxColumn = dtgCbcCreateComboBoxColumnPuissFiscaleVehic();
                // Added as a ready-made column object rather than by name and header, because it
                // already carries its data source and its value and display members.
                strDatasHistoEntColArg.grdDataGridHistoCol.Columns.Add(dtgColumnComboBoxColumn);
                // The combo box column was the last one added, so it sits at index 6. It is read
                // back through the base column type to apply the settings shared with the other
                // editable columns.
                dtgColumn = strDatasHistoEntColArg.grdDataGridHistoCol.Columns[6];
                dtgColumn.Visible = true;
                dtgColumn.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref dtgColumn, strColorGrid.colorZoneEditableSeule, false);

                // Type véhicule.
                strDatasHistoEntColArg.grdDataGridHistoCol.Columns.Add("coloTypeVehiculeCohst", "Type véhicule");
                // Vehicle type and registration are free-text columns. Their hidden old copies are
                // columns 19 and 20.
                dtgColumn = strDatasHistoEntColArg.grdDataGridHistoCol.Columns[7];
                dtgColumn.Visible = true;
                dtgColumn.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref dtgColumn, strColorGrid.colorZoneEditableSeule, false);
                dtgColumn.Width = 55;

                // Immatriculation.
                strDatasHistoEntColArg.grdDataGridHistoCol.Columns.Add("coloNumeroMineralogiqueCohst", "Immatriculation");
                dtgColumn = strDatasHistoEntColArg.grdDataGridHistoCol.Columns[8];
                dtgColumn.Visible = true;
                dtgColumn.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref dtgColumn, strColorGrid.colorZoneEditableSeule, false);
                dtgColumn.Width = 80;

                // Coefficient de valorisation.
                strDatasHistoEntColArg.grdDataGridHistoCol.Columns.Add("coloCoefficientValorisationCohst", "Coeff valorisation");
                dtgColumn = strDatasHistoEntColArg.grdDataGridHistoCol.Columns[9];
                dtgColumn.Visible = true;
                dtgColumn.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref dtgColumn, strColorGrid.colorZoneEditableSeule, false);
                dtgColumn.DefaultCellStyle.Format = "0.00";
                dtgColumn.Width = 65;

                // Numero de poste.
                strDatasHistoEntColArg.grdDataGridHistoCol.Columns.Add("coloNumeroPosteCohst", "Numéro poste");
                // Last visible column. The fields copied between old and new values stop at index
                // 10.
                dtgColumn = strDatasHistoEntColArg.grdDataGridHistoCol.Columns[10];
                dtgColumn.Visible = true;
                dtgColumn.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref dtgColumn, strColorGrid.colorZoneEditableSeule, false);
                dtgColumn.Width = 65;

                // Gère les colonnes invisibles pour sauvegarde des vieilles valeurs.

                strDatasHistoEntColArg.grdDataGridHistoCol.Columns.Add("coloHcoGuid", "hcoGuid");
                dtgColumn = strDatasHistoEntColArg.grdDataGridHistoCol.Columns[11];
                dtgColumn.Visible = false;
                dtgColumn.ReadOnly = false;

                strDatasHistoEntColArg.grdDataGridHistoCol.Columns.Add("coloHcoNoEnreg", "hcoNoEnreg");
                dtgColumn = strDatasHistoEntColArg.grdDataGridHistoCol.Columns[12];
                dtgColumn.Visible = false;
                dtgColumn.ReadOnly = false;

                strDatasHistoEntColArg.grdDataGridHistoCol.Columns.Add("coloDateDebutCohstOld", "DateDebutCohstOld");
                dtgColumn = strDatasHistoEntColArg.grdDataGridHistoCol.Columns[13];
                dtgColumn.Visible = false;
                dtgColumn.ReadOnly = false;

                strDatasHistoEntColArg.grdDataGridHistoCol.Columns.Add("coloDateFinCohstOld", "DateFinCohstOld");
                dtgColumn = strDatasHistoEntColArg.grdDataGridHistoCol.Columns[14];
                dtgColumn.Visible = false;
                dtgColumn.ReadOnly = false;

                strDatasHistoEntColArg.grdDataGridHistoCol.Columns.Add("coloPrixRevientHoraireCohstOld", "PrixRevientHoraireCohstOld");
                dtgColumn = strDatasHistoEntColArg.grdDataGridHistoCol.Columns[15];
                dtgColumn.Visible = false;
                dtgColumn.ReadOnly = false;

                strDatasHistoEntColArg.grdDataGridHistoCol.Columns.Add("coloPrixVenteHoraireCohstOld ", "PrixVenteHoraireCohstOld ");
                dtgColumn = strDatasHistoEntColArg.grdDataGridHistoCol.Columns[16];
                dtgColumn.Visible = false;
                dtgColumn.ReadOnly = false;

                strDatasHistoEntColArg.grdDataGridHistoCol.Columns.Add("coloPrixRevientKilometriqueCohstOld", "PrixRevientKilometriqueCohstOld");
                dtgColumn = strDatasHistoEntColArg.grdDataGridHistoCol.Columns[17];
                dtgColumn.Visible = false;
                dtgColumn.ReadOnly = false;

                // Holds the product code like visible column 6, but as a plain text column with no
                // product list behind it.
                strDatasHistoEntColArg.grdDataGridHistoCol.Columns.Add("coloPuissanceFiscaleCohstOld", "PuissanceFiscaleCohstOld");
                dtgColumn = strDatasHistoEntColArg.grdDataGridHistoCol.Columns[18];
                dtgColumn.Visible = false;
                dtgColumn.ReadOnly = false;

                strDatasHistoEntColArg.grdDataGridHistoCol.Columns.Add("coloTypeVehiculeCohstOld ", "TypeVehiculeCohstOld ");
                dtgColumn = strDatasHistoEntColArg.grdDataGridHistoCol.Columns[19];
                dtgColumn.Visible = false;
                dtgColumn.ReadOnly = false;

                strDatasHistoEntColArg.grdDataGridHistoCol.Columns.Add("coloNumeroMineralogiqueCohstOld", "NumeroMineralogiqueCohstOld");
                dtgColumn = strDatasHistoEntColArg.grdDataGridHistoCol.Columns[20];
                dtgColumn.Visible = false;
                dtgColumn.ReadOnly = false;

                strDatasHistoEntColArg.grdDataGridHistoCol.Columns.Add("coloCoefficientValorisationCohstOld", "CoefficientValorisationCohstOld");
                dtgColumn = strDatasHistoEntColArg.grdDataGridHistoCol.Columns[21];
                dtgColumn.Visible = false;
                dtgColumn.ReadOnly = false;

                strDatasHistoEntColArg.grdDataGridHistoCol.Columns.Add("coloNumeroPosteCohstOld", "NumeroPosteCohstOld");
                dtgColumn = strDatasHistoEntColArg.grdDataGridHistoCol.Columns[22];
                dtgColumn.Visible = false;
                dtgColumn.ReadOnly = false;

                // Set only after the last column exists, so the next call on this structure skips
                // the whole block and keeps the column indices used by the transfer methods.
                strDatasHistoEntColArg.bTableauHistoColConstruit = true;
            }

        }

        // Transfère le record courant nécessaire sur la structure.
        private void TransfertOneEnregRcdOnStruOneLineHistoCol(ref StruDatasHistoEntCol strDatasHistoEntColArg,
                                                               ref StruOneLineHistoCol strOneLineHistoColArg)
        {
            // Tranches are numbered by load position, starting at 1. Rows arrive ordered by
            // hcoDateDebut, so the earliest period becomes tranche 1, the next one tranche 2, and
            // so on. lIndiceLigne must hold the index of the current row when this runs.
            strOneLineHistoColArg.vlTrancheCohst = strDatasHistoEntColArg.lIndiceLigne + 1;

            // Every value comes from the current record of rcdRef. The caller positions the cursor
            // before this call and advances it afterwards. Date, whole-number, text and double
            // fields each go through the reader for their type.
            strOneLineHistoColArg.vDateDebutCohstNew = 
                ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strDatasHistoEntColArg.rcdRef, "hcoDateDebut");
            strOneLineHistoColArg.vDateFinCohstNew =
                ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strDatasHistoEntColArg.rcdRef, "hcoDateFin");
            // The record number and Guid identify the stored row. They have no old copy, and
            // bLigneModifieeForDataHistoCollDataGrid does not compare them.
            strOneLineHistoColArg.vlNoEnregCohst =
                ClassesDAO.LibraryBdd.vlNullValueDbADODB(strDatasHistoEntColArg.rcdRef, "hcoNoEnreg");
            strOneLineHistoColArg.vszGuidCoHst =
                ClassesDAO.LibraryBdd.vszNullValueDbADODB(strDatasHistoEntColArg.rcdRef, "hcoGuid");

            strOneLineHistoColArg.vszNumeroMineralogiqueCohstNew =
                ClassesDAO.LibraryBdd.vszNullValueDbADODB(strDatasHistoEntColArg.rcdRef, "hcoNumeroMineralogique");
            strOneLineHistoColArg.vszTypeVehiculeCohstNew =
                ClassesDAO.LibraryBdd.vszNullValueDbADODB(strDatasHistoEntColArg.rcdRef, "hcoTypeVehicule");
            strOneLineHistoColArg.vszNumeroPosteCohstNew =
                ClassesDAO.LibraryBdd.vszNullValueDbADODB(strDatasHistoEntColArg.rcdRef, "hcoNumeroPoste");

            // The fiscal power cell is filled from the joined product's code; the product join is
            // a left join, so a history row without a product still loads and this field goes
            // through the null-tolerant reader.
            strOneLineHistoColArg.vszPuissanceFiscaleCohstNew =
                ClassesDAO.LibraryBdd.vszNullValueDbADODB(strDatasHistoEntColArg.rcdRef, "prdCodeProduit");
            strOneLineHistoColArg.vlfPrixRevientKilometriqueCohstNew =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strDatasHistoEntColArg.rcdRef, "hcoPrixRevientKilometrique");
            strOneLineHistoColArg.vlfPrixVenteHoraireCohstNew =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strDatasHistoEntColArg.rcdRef, "hcoPrixVenteHoraire");
            strOneLineHistoColArg.vlfPrixRevientHoraireCohstNew =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strDatasHistoEntColArg.rcdRef, "hcoPrixRevientHoraire");
            strOneLineHistoColArg.vlfCoefficientValorisationCohstNew =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strDatasHistoEntColArg.rcdRef, "hcoCoefficientValorisation");

            // The values just read also become the old values, so a freshly loaded row starts with
            // matching old and new fields in the structure and, once written out, in the grid.
            SetNewValuesToOldValuesOnStruOneLineHistoCol(
                ref strOneLineHistoColArg);
        }

        // Set the new values to the old values on a specified line in the structure.
        private void SetNewValuesToOldValuesOnStruOneLineHistoCol(ref StruOneLineHistoCol strOneLineHistoColArg)
        {

            // Assigne les valeurs dans l'ordre des colonnes de la datagrid histo col.
            strOneLineHistoColArg.vDateDebutCohstOld = strOneLineHistoColArg.vDateDebutCohstNew;
            strOneLineHistoColArg.vDateFinCohstOld = strOneLineHistoColArg.vDateFinCohstNew;
            strOneLineHistoColArg.vlfPrixRevientHoraireCohstOld = strOneLineHistoColArg.vlfPrixRevientHoraireCohstNew;
            strOneLineHistoColArg.vlfPrixVenteHoraireCohstOld = strOneLineHistoColArg.vlfPrixVenteHoraireCohstNew;
            strOneLineHistoColArg.vlfPrixRevientKilometriqueCohstOld = strOneLineHistoColArg.vlfPrixRevientKilometriqueCohstNew;
            strOneLineHistoColArg.vszPuissanceFiscaleCohstOld = strOneLineHistoColArg.vszPuissanceFiscaleCohstNew;
            strOneLineHistoColArg.vszTypeVehiculeCohstOld = strOneLineHistoColArg.vszTypeVehiculeCohstNew;
            strOneLineHistoColArg.vszNumeroMineralogiqueCohstOld = strOneLineHistoColArg.vszNumeroMineralogiqueCohstNew;
            strOneLineHistoColArg.vlfCoefficientValorisationCohstOld = strOneLineHistoColArg.vlfCoefficientValorisationCohstNew;
            strOneLineHistoColArg.vszNumeroPosteCohstOld = strOneLineHistoColArg.vszNumeroPosteCohstNew;
        }

        // Set a specified line (generaly the current one) into the datagridtest.
        private void TransfertStruOneLineHistoColOnOneLineDataGrid(ref StruDatasHistoEntCol strDatasHistoEntColArg,
                                                                   ref StruOneLineHistoCol strOneLineHistoColArg,
                                                                   int lRowIndexArg)
        {
            // Numbers are written as text, not as numeric values. The tranche and record number go
            // through vszFixWithInteger, prices and the coefficient through vszFixWithDouble, and
            // each result through szNullVide. TransfertOneLineOnStruOneLineHistoColDataGrid parses
            // this text back, so the two methods must keep the same conversions and column
            // indices.
            strDatasHistoEntColArg.grdDataGridHistoCol[0, lRowIndexArg].Value =
                                                            ClassesDAO.CopyLibrary.szNullVide(
                                                                ClassesDAO.Library.vszFixWithInteger(
                                                                                                      strOneLineHistoColArg.vlTrancheCohst
                                                                                                     )
                                                            );
            // Dates and text fields go into their cells exactly as they are held in the structure,
            // with no conversion.
            strDatasHistoEntColArg.grdDataGridHistoCol[1, lRowIndexArg].Value =
                                                    strOneLineHistoColArg.vDateDebutCohstNew;
            strDatasHistoEntColArg.grdDataGridHistoCol[2, lRowIndexArg].Value =
                                                            strOneLineHistoColArg.vDateFinCohstNew;
            // The hourly prices are rounded to the decimal count from
            // lRenvNbreDecimalesForMonnaiePrixUnitaire. The per-kilometre rate in column 5 uses
            // lRenvNbreDecimalesForMonnaieTauxKM instead.
            strDatasHistoEntColArg.grdDataGridHistoCol[3, lRowIndexArg].Value =
                                                            ClassesDAO.CopyLibrary.szNullVide(
                                                                ClassesDAO.Library.vszFixWithDouble(
                                                                                                     strOneLineHistoColArg.vlfPrixRevientHoraireCohstNew,
                                                                                                     ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(),
                                                                                                     true
                                                                                                    )
                                                            );
            strDatasHistoEntColArg.grdDataGridHistoCol[4, lRowIndexArg].Value =
                                                            ClassesDAO.CopyLibrary.szNullVide(
                                                                ClassesDAO.Library.vszFixWithDouble(
                                                                                                     strOneLineHistoColArg.vlfPrixVenteHoraireCohstNew,
                                                                                                     ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(),
                                                                                                     true
                                                                                                    )
                                                            );
            strDatasHistoEntColArg.grdDataGridHistoCol[5, lRowIndexArg].Value =
                                                            ClassesDAO.CopyLibrary.szNullVide(
                                                                ClassesDAO.Library.vszFixWithDouble(
                                                                                                     strOneLineHistoColArg.vlfPrixRevientKilometriqueCohstNew,
                                                                                                     ClassesDAO.Library.lRenvNbreDecimalesForMonnaieTauxKM(),
                                                                                                     true
                                                                                                    )
                                                            );

            strDatasHistoEntColArg.grdDataGridHistoCol[6, lRowIndexArg].Value =
                                                    strOneLineHistoColArg.vszPuissanceFiscaleCohstNew;

            strDatasHistoEntColArg.grdDataGridHistoCol[7, lRowIndexArg].Value =
                                                    strOneLineHistoColArg.vszTypeVehiculeCohstNew;
            strDatasHistoEntColArg.grdDataGridHistoCol[8, lRowIndexArg].Value =
                                                    strOneLineHistoColArg.vszNumeroMineralogiqueCohstNew;

            // The coefficient uses a fixed three decimals rather than a library setting. Its old
            // copy in column 21 uses the same count, so old and new go through identical rounding
            // before being read back and compared.
            strDatasHistoEntColArg.grdDataGridHistoCol[9, lRowIndexArg].Value =
                                                            ClassesDAO.CopyLibrary.szNullVide(
                                                                ClassesDAO.Library.vszFixWithDouble(
                                                                                                     strOneLineHistoColArg.vlfCoefficientValorisationCohstNew,
                                                                                                     3,
                                                                                                     true
                                                                                                    )
                                                            );

            strDatasHistoEntColArg.grdDataGridHistoCol[10, lRowIndexArg].Value =
                                                    strOneLineHistoColArg.vszNumeroPosteCohstNew;

            // Column 11 gets the Guid and column 12 the record number. From column 13 on, each old
            // value is written with the same conversion as its visible counterpart.
            strDatasHistoEntColArg.grdDataGridHistoCol[11, lRowIndexArg].Value =
                                                    strOneLineHistoColArg.vszGuidCoHst;
            strDatasHistoEntColArg.grdDataGridHistoCol[12, lRowIndexArg].Value =
                                                            ClassesDAO.CopyLibrary.szNullVide(
                                                                ClassesDAO.Library.vszFixWithInteger(
                                                                                                      strOneLineHistoColArg.vlNoEnregCohst
                                                                                                     )
                                                            );
            // The old dates go in unconverted, like the visible dates in columns 1 and 2.
            strDatasHistoEntColArg.grdDataGridHistoCol[13, lRowIndexArg].Value =
                                                    strOneLineHistoColArg.vDateDebutCohstOld;
            strDatasHistoEntColArg.grdDataGridHistoCol[14, lRowIndexArg].Value =
                                                    strOneLineHistoColArg.vDateFinCohstOld;
            strDatasHistoEntColArg.grdDataGridHistoCol[15, lRowIndexArg].Value =
                                                            ClassesDAO.CopyLibrary.szNullVide(
                                                                ClassesDAO.Library.vszFixWithDouble(
                                                                                                     strOneLineHistoColArg.vlfPrixRevientHoraireCohstOld,
                                                                                                     ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(),
                                                                                                     true
                                                                                                    )
                                                            );
            strDatasHistoEntColArg.grdDataGridHistoCol[16, lRowIndexArg].Value =
                                                            ClassesDAO.CopyLibrary.szNullVide(
                                                                ClassesDAO.Library.vszFixWithDouble(
                                                                                                     strOneLineHistoColArg.vlfPrixVenteHoraireCohstOld,
                                                                                                     ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(),
                                                                                                     true
                                                                                                    )
                                                            );
            strDatasHistoEntColArg.grdDataGridHistoCol[17, lRowIndexArg].Value =
                                                            ClassesDAO.CopyLibrary.szNullVide(
                                                                ClassesDAO.Library.vszFixWithDouble(
                                                                                                     strOneLineHistoColArg.vlfPrixRevientKilometriqueCohstOld,
                                                                                                     ClassesDAO.Library.lRenvNbreDecimalesForMonnaieTauxKM(),
                                                                                                     true
                                                                                                    )
                                                            );

            strDatasHistoEntColArg.grdDataGridHistoCol[18, lRowIndexArg].Value =
                                                    strOneLineHistoColArg.vszPuissanceFiscaleCohstOld;



            strDatasHistoEntColArg.grdDataGridHistoCol[19, lRowIndexArg].Value =
                                                    strOneLineHistoColArg.vszTypeVehiculeCohstOld;
            strDatasHistoEntColArg.grdDataGridHistoCol[20, lRowIndexArg].Value =
                                                    strOneLineHistoColArg.vszNumeroMineralogiqueCohstOld;

            strDatasHistoEntColArg.grdDataGridHistoCol[21, lRowIndexArg].Value =
                                                            ClassesDAO.CopyLibrary.szNullVide(
                                                                ClassesDAO.Library.vszFixWithDouble(
                                                                                                     strOneLineHistoColArg.vlfCoefficientValorisationCohstOld,
                                                                                                     3,
                                                                                                     true
                                                                                                    )
                                                            );

            strDatasHistoEntColArg.grdDataGridHistoCol[22, lRowIndexArg].Value =
                                                    strOneLineHistoColArg.vszNumeroPosteCohstOld;
        }

        // Set the datas from datagridtest on a specified line on the struonlinehistocol.
        private void TransfertOneLineOnStruOneLineHistoColDataGrid(ref StruDatasHistoEntCol strDatasHistoEntColArg,
                                                                   ref StruOneLineHistoCol strOneLineHistoColArg,
                                                                   int lRowIndexArg)
        {
            // Reverses TransfertStruOneLineHistoColOnOneLineDataGrid cell by cell, using the same
            // column indices. Numeric cells pass through
            // vszFormateNombreWithSeparateurDecimalWithObject before parsing, because they hold
            // either the formatted text written earlier or whatever the user typed.
            strOneLineHistoColArg.vlTrancheCohst = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
                ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
                    strDatasHistoEntColArg.grdDataGridHistoCol.Rows[lRowIndexArg].Cells[0].Value
                ), true);

            // Date cells are handed as objects to vRenvoieDateWithStringWithObject, which turns
            // them into the structure's date values.
            strOneLineHistoColArg.vDateDebutCohstNew = ClassesDAO.Library.vRenvoieDateWithStringWithObject(
                strDatasHistoEntColArg.grdDataGridHistoCol.Rows[lRowIndexArg].Cells[1].Value);
            strOneLineHistoColArg.vDateFinCohstNew = ClassesDAO.Library.vRenvoieDateWithStringWithObject(
            strDatasHistoEntColArg.grdDataGridHistoCol.Rows[lRowIndexArg].Cells[2].Value);
            // Every double, visible or hidden, goes through the same two-step parse. A visible
            // cell that still holds the text written at load therefore parses to the same value as
            // its hidden copy.
            strOneLineHistoColArg.vlfPrixRevientHoraireCohstNew =
                ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(
                    ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
                        strDatasHistoEntColArg.grdDataGridHistoCol.Rows[lRowIndexArg].Cells[3].Value),
                    true,
                    true);
            strOneLineHistoColArg.vlfPrixVenteHoraireCohstNew =
                ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(
                    ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
                    strDatasHistoEntColArg.grdDataGridHistoCol.Rows[lRowIndexArg].Cells[4].Value),
                    true,
                    true);
            strOneLineHistoColArg.vlfPrixRevientKilometriqueCohstNew =
                ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(
                    ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
                    strDatasHistoEntColArg.grdDataGridHistoCol.Rows[lRowIndexArg].Cells[5].Value),
                    true,
                    true);

            // Text cells are read through vszRenvoieVariantChaineWithObject. For column 6 that
            // includes the combo box, whose cell value is the selected prdCodeProduit, not the
            // displayed name.
            strOneLineHistoColArg.vszPuissanceFiscaleCohstNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
            strDatasHistoEntColArg.grdDataGridHistoCol.Rows[lRowIndexArg].Cells[6].Value,
            true);

            strOneLineHistoColArg.vszTypeVehiculeCohstNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
            strDatasHistoEntColArg.grdDataGridHistoCol.Rows[lRowIndexArg].Cells[7].Value,
            true);
            strOneLineHistoColArg.vszNumeroMineralogiqueCohstNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
            strDatasHistoEntColArg.grdDataGridHistoCol.Rows[lRowIndexArg].Cells[8].Value,
            true);

            // The coefficient cell holds three-decimal text and is parsed back through the same
            // two steps as the prices.
            strOneLineHistoColArg.vlfCoefficientValorisationCohstNew =
                ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(
                    ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
                        strDatasHistoEntColArg.grdDataGridHistoCol.Rows[lRowIndexArg].Cells[9].Value),
                    true,
                    true);

            strOneLineHistoColArg.vszNumeroPosteCohstNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
            strDatasHistoEntColArg.grdDataGridHistoCol.Rows[lRowIndexArg].Cells[10].Value,
            true);

            // The Guid and record number are read back too, but the two temporary-table writers
            // below send neither of them.
            strOneLineHistoColArg.vszGuidCoHst = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDatasHistoEntColArg.grdDataGridHistoCol.Rows[lRowIndexArg].Cells[11].Value, true);
            strOneLineHistoColArg.vlNoEnregCohst =
                ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
                    ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
                        strDatasHistoEntColArg.grdDataGridHistoCol.Rows[lRowIndexArg].Cells[12].Value),
                    true);
            // From here on the hidden old values are read. This gives
            // bLigneModifieeForDataHistoCollDataGrid the old side of each pair it compares.
            strOneLineHistoColArg.vDateDebutCohstOld = ClassesDAO.Library.vRenvoieDateWithStringWithObject(
            strDatasHistoEntColArg.grdDataGridHistoCol.Rows[lRowIndexArg].Cells[13].Value);
            strOneLineHistoColArg.vDateFinCohstOld =
                ClassesDAO.Library.vRenvoieDateWithStringWithObject(
                    strDatasHistoEntColArg.grdDataGridHistoCol.Rows[lRowIndexArg].Cells[14].Value);



            strOneLineHistoColArg.vlfPrixRevientHoraireCohstOld =
                ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(
                    ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
                        strDatasHistoEntColArg.grdDataGridHistoCol.Rows[lRowIndexArg].Cells[15].Value),
                    true,
                    true);
            strOneLineHistoColArg.vlfPrixVenteHoraireCohstOld =
                ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(
                    ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
                    strDatasHistoEntColArg.grdDataGridHistoCol.Rows[lRowIndexArg].Cells[16].Value),
                    true,
                    true);
            strOneLineHistoColArg.vlfPrixRevientKilometriqueCohstOld =
                ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(
                    ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
                    strDatasHistoEntColArg.grdDataGridHistoCol.Rows[lRowIndexArg].Cells[17].Value),
                    true,
                    true);

            strOneLineHistoColArg.vszPuissanceFiscaleCohstOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
            strDatasHistoEntColArg.grdDataGridHistoCol.Rows[lRowIndexArg].Cells[18].Value,
            true);

            strOneLineHistoColArg.vszTypeVehiculeCohstOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
            strDatasHistoEntColArg.grdDataGridHistoCol.Rows[lRowIndexArg].Cells[19].Value,
            true);
            strOneLineHistoColArg.vszNumeroMineralogiqueCohstOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
            strDatasHistoEntColArg.grdDataGridHistoCol.Rows[lRowIndexArg].Cells[20].Value,
            true);

            strOneLineHistoColArg.vlfCoefficientValorisationCohstOld =
                ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(
                    ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
                        strDatasHistoEntColArg.grdDataGridHistoCol.Rows[lRowIndexArg].Cells[21].Value),
                    true,
                    true);

            strOneLineHistoColArg.vszNumeroPosteCohstOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
            strDatasHistoEntColArg.grdDataGridHistoCol.Rows[lRowIndexArg].Cells[22].Value,
            true);
        }

        // Charge l'ensemble des datas relative à l'historique de coûts d'un collaborateur.
        public void ChargerTableauDatasHistoOneCollaborateur(ref StruDatasHistoEntCol strDatasHistoEntColArg)
        {
            // Créer les colonnes du Datagridview.
            CreeColonnesDatasHistoOneCollaborateur(
                ref strDatasHistoEntColArg);

            // Ouvre le SQLserveur.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasHistoEntColArg.strArg,
                                                            3,
                                                            EnumBaseOpened.BaseGI,
                                                            EnumAffDialogException.Yes,
                                                            EnumEndPrgException.Yes);

            // Alimente le record de travail.
            strDatasHistoEntColArg.szReqSql = "Select Hco01.*, Prd01.* ";
            // Selects every column of both tables. TransfertOneEnregRcdOnStruOneLineHistoCol then
            // reads the hco fields and prdCodeProduit from this result by name.
            strDatasHistoEntColArg.szReqSql += " From HistoCollaborateur As Hco01 ";
            // The inner join keeps only history rows whose collaborator exists. It also lets the
            // filter use colCodeCollabo instead of hcoNoEnregCol.
            strDatasHistoEntColArg.szReqSql += " Inner Join Collaborateurs As Col01 On (Col01.colNoEnreg = Hco01.hcoNoEnregCol)";
            strDatasHistoEntColArg.szReqSql += " Left Join Produits As Prd01 On (Prd01.prdNoEnreg = Hco01.hcoNoEnregPrd)";
            strDatasHistoEntColArg.szReqSql += " Where" + new string(' ', 1) + "Col01.colCodeCollabo = ";
            // The collaborator code is turned into an SQL literal by szRenvChaineSQL before being
            // appended.
            strDatasHistoEntColArg.szReqSql += ClassesDAO.Library.szRenvChaineSQL(strDatasHistoEntColArg.szCodeCollabo, false);
            // Ordering by start date fixes the row order and therefore the tranche numbers.
            // Periods starting in March, January and June load as January = 1, March = 2, June =
            // 3.
            strDatasHistoEntColArg.szReqSql += " Order By hcoDateDebut";


            // The base is opened before the recordset, and it is closed only after rcdRef is
            // closed further down.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strDatasHistoEntColArg.rcdRef,
                                                        strDatasHistoEntColArg.szReqSql,
                                                        strDatasHistoEntColArg.strArg);
            // With no history rows the grid gets no rows, but the recordset and base are still
            // closed and the change flag is still reset.
            if (strDatasHistoEntColArg.rcdRef.RecordCount > 0)
            {
                // Repositionne le curseur du record.
                strDatasHistoEntColArg.rcdRef.MoveFirst();

                // The loop ends at EOF. bExitRepeate is the only way out, and it is set only in
                // the EOF branch.
                bool bExitRepeate = false;
                // Counts the rows added and is also the index of the row being filled. Both agree
                // only when the grid has no rows on entry.
                strDatasHistoEntColArg.lIndiceLigne = 0;

                // Alimenter le datagrid.
                while (bExitRepeate == false)
                {
                    // Checked at the start of each pass, so the loop stops cleanly right after the
                    // last record.
                    if (strDatasHistoEntColArg.rcdRef.EOF == false)
                    {

                        // Adds an empty row first, so row lIndiceLigne exists before its cells are
                        // written.
                        strDatasHistoEntColArg.grdDataGridHistoCol.Rows.Add();

                        // Transfert les datas du recordset courant dans la structure nommée en argument.
                        TransfertOneEnregRcdOnStruOneLineHistoCol(ref strDatasHistoEntColArg,
                            ref strDatasHistoEntColArg.strOneLineHistoCol);

                        // Charge la structure dans la ligne nommée sur la datagridview.
                        TransfertStruOneLineHistoColOnOneLineDataGrid(ref strDatasHistoEntColArg,
                                                                       ref strDatasHistoEntColArg.strOneLineHistoCol,
                                                                        strDatasHistoEntColArg.lIndiceLigne);

                        // Advances the cursor and then the counter, keeping the record and the row
                        // index in step. Without MoveNext the loop would never reach EOF.
                        strDatasHistoEntColArg.rcdRef.MoveNext();
                        strDatasHistoEntColArg.lIndiceLigne = strDatasHistoEntColArg.lIndiceLigne + 1;
                    }
                    else
                    {
                        bExitRepeate = true;
                    }
                }
            }

            // Ferme la table du record.
            strDatasHistoEntColArg.rcdRef.Close();

            // Ferme la base SQL SERVER.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasHistoEntColArg.strArg.strTbaSql);

            // Annule l'indicateur de modif sur datagridtest.
            strDatasHistoEntColArg.bModifDataGridHistoCol = false;
        }

        // Supprime et met à zéro l'ensemble des datas relative à l'historique de coûts d'un collaborateur.
        public void SuppressionRazAllDatasHistoOneCollaborateur(ref StruDatasHistoEntCol strDatasHistoEntColArg)
        {
            string szMessage;
            string szSQL;

            // Starts as true and is cleared only when the dialog returns false, so the delete runs
            // only after a confirming answer.
            bool bExitExecutionArg = true;
            Forms01 cls = new Forms01(ArgumentsDAO, ClassesDAO);

            // The message is the generic reset question from Forms01, followed by the quoted
            // subject and a question mark.
            szMessage = cls.szRenvMessRazAllDatasInGridFrm(false) + "'";
            szMessage += "Données historiques du collaborateur";
            szMessage += "' ?";

            // The dialog is called with No as its default choice. A false return leaves the stored
            // history untouched.
            if (ClassesDAO.Library.bDialogMess(true,
                                                szMessage,
                                                "Sage Gestion Cabinet Experts",
                                                EnumDefaultButtonMsgBoxYesNo.No) == false)
            {
                bExitExecutionArg = false;
            }

            if (bExitExecutionArg != false)
            {

                // Ouvre le SQLserveur.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasHistoEntColArg.strArg,
                                                                3,
                                                                EnumBaseOpened.BaseGI,
                                                                EnumAffDialogException.Yes,
                                                                EnumEndPrgException.Yes);

                // Deletes every HistoCollaborateur row linked to a collaborator with this code. It
                // does not touch the grid, the temporary tables or bModifDataGridHistoCol.
                szSQL = "Delete From HistoCollaborateur ";
                // The sub-select maps the collaborator code to colNoEnreg, the key
                // HistoCollaborateur links through, as in the join of the load query.
                szSQL += "Where hcoNoEnregCol In (Select Col01.colNoEnreg From Collaborateurs As Col01 ";
                szSQL += "Where Col01.colCodeCollabo = ";
                szSQL += ClassesDAO.Library.szRenvChaineSQL(strDatasHistoEntColArg.szCodeCollabo, false);
                szSQL += ")";

                // Runs on the strTbaSql connection opened just above. The base is closed right
                // after.
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSQL,
                                                                 strDatasHistoEntColArg.strArg.strTbaSql,
                                                                 EnumAffDialogException.Yes,
                                                                 EnumEndPrgException.Yes,
                                                                 EnumQUOTED_IDENTIFIER.No);

                // Ferme la base SQL SERVER.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasHistoEntColArg.strArg.strTbaSql);
            }
        }

        // Transfert le contenu de la DataGridHistoCol dans la TEMP PERIODE relative aux bornes VAP pour
        // déclencher un contrôle d'historique de contrat.
        // DataGridHistoCol --> table temporaire
        private void TransfererDataGridHistoColVersTempPeriodeFOAC(ref StruDatasHistoEntCol strDatasHistoEntColArg)
        {
            // Supprime le contenu de la table temporaire.
            ClassesDAO.SupprTablesTemp01.SupprTempPeriodeFOAC(strDatasHistoEntColArg.strArg, "TEC_FOAC");

            // Runs after the TEC_FOAC rows are cleared and before the first AddNew on
            // strRcdDestTmp, so the rows added below are written through a freshly set up
            // destination.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strDatasHistoEntColArg.strRcdDestTmp,
                                                               strDatasHistoEntColArg.strArg);
            // Alimente la table temporaire depuis la DataGridHistoCol.
            for (int i = 0; i <= strDatasHistoEntColArg.grdDataGridHistoCol.Rows.Count - 1; i++)
            {
                // Renseigne le noenreg locale.
                strDatasHistoEntColArg.lNoEnregTmp = i;

                // Transfert les datas de la grille vers la structure.
                TransfertOneLineOnStruOneLineHistoColDataGrid(ref strDatasHistoEntColArg,
                                                               ref strDatasHistoEntColArg.strOneLineHistoCol,
                                                                strDatasHistoEntColArg.lNoEnregTmp);

                // Ajoute un enregistrement.
                ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strDatasHistoEntColArg.strRcdDestTmp,
                                                                strDatasHistoEntColArg.strArg);

                // Détails du poste de travail.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDatasHistoEntColArg.strRcdDestTmp.rcdDest,
                                                                      "tmpNoPoste",
                                                                      strDatasHistoEntColArg.strArg.GetUserIdCoalaFrm());

                // Renseigne le type de l'enregistrement.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDatasHistoEntColArg.strRcdDestTmp.rcdDest,
                                                                      "tmpCodeApplication",
                                                                      "TEC_FOAC");
                // Renseigne du no enreg local.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strDatasHistoEntColArg.strRcdDestTmp.rcdDest,
                                                                      "tmpNoEnreg",
                                                                      strDatasHistoEntColArg.lNoEnregTmp);

                // Only the period bounds and the tranche are written, and the dates come from the
                // visible columns, not the hidden old copies. tmpNoEnreg gets the 0-based row
                // index, so the first grid row has tmpNoEnreg 0.
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strDatasHistoEntColArg.strRcdDestTmp.rcdDest,
                                                                      "tmpVpfDateDebut",
                                                                      strDatasHistoEntColArg.strOneLineHistoCol.vDateDebutCohstNew);

                // The end date goes to tmpVpfDateFin, read from visible column 2 through the
                // structure.
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strDatasHistoEntColArg.strRcdDestTmp.rcdDest,
                                                                      "tmpVpfDateFin",
                                                                      strDatasHistoEntColArg.strOneLineHistoCol.vDateFinCohstNew);

                // The tranche comes from parsing the text in column 0. After a load it equals the
                // row index plus 1: row 0 carries tranche 1.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strDatasHistoEntColArg.strRcdDestTmp.rcdDest,
                                                                      "tmpNoTranche",
                                                                      strDatasHistoEntColArg.strOneLineHistoCol.vlTrancheCohst);

                // Each AddNew is completed here before the next grid row is read into the shared
                // structure.
                ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strDatasHistoEntColArg.strRcdDestTmp,
                                                                         strDatasHistoEntColArg.strArg);
            }

            // Closed once all grid rows are written. The period check in
            // bEnregistrerDatasPeriodeHistoCol runs only after this returns.
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strDatasHistoEntColArg.strRcdDestTmp,
                                                           strDatasHistoEntColArg.strArg);
        }

        // Transfert le contenu de la DataGridHistoCol dans la TEMP HCO_SAISIE relative aux bornes HCO
        // pour déclencher la mise à jour de l'historique collaborateur.
        // DataGridHistoCol --> table temporaire
        private void TransfererDataGridHistoColVersTempHistoCollaborateur(ref StruDatasHistoEntCol strDatasHistoEntColArg)
        {
            // Supprime le contenu de la table temporaire filtrée sur le code collaborateur.
            ClassesDAO.SupprTablesTemp01.SupprTempHistoCollaborateur(strDatasHistoEntColArg.strArg,
                                                                        "HCO_SAISIE",
                                                                        strDatasHistoEntColArg.szCodeCollabo);

            // Same pattern as the TEC_FOAC transfer, but on strRcdDestThc, and the cleanup above
            // is limited to rows for this collaborator code.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strDatasHistoEntColArg.strRcdDestThc,
                                                               strDatasHistoEntColArg.strArg);
            // Alimente la table temporaire depuis la DataGridHistoCol.
            for (int i = 0; i <= strDatasHistoEntColArg.grdDataGridHistoCol.Rows.Count - 1; i++)
            {
                // Renseigne le noenreg locale.
                strDatasHistoEntColArg.lNoEnregTmp = i;

                // Transfert les datas de la grille vers la structure.
                TransfertOneLineOnStruOneLineHistoColDataGrid(ref strDatasHistoEntColArg,
                                                               ref strDatasHistoEntColArg.strOneLineHistoCol,
                                                                strDatasHistoEntColArg.lNoEnregTmp);

                // Ajoute un enregistrement.
                ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strDatasHistoEntColArg.strRcdDestThc,
                                                                strDatasHistoEntColArg.strArg);

                // Détails du poste de travail.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDatasHistoEntColArg.strRcdDestThc.rcdDest,
                                                                      "thcNoPoste", strDatasHistoEntColArg.strArg.GetUserIdCoalaFrm());

                // Renseigne le type de l'enregistrement.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDatasHistoEntColArg.strRcdDestThc.rcdDest,
                                                                      "thcCodeApplication",
                                                                      "HCO_SAISIE");
                // Renseigne du no enreg local.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strDatasHistoEntColArg.strRcdDestThc.rcdDest,
                                                                      "thcNoEnreg",
                                                                      strDatasHistoEntColArg.lNoEnregTmp);

                // The collaborator code is stored on every row. Together with HCO_SAISIE and the
                // user id it makes up the three values later passed to
                // procGITransfererThcVersHcoSaisie.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDatasHistoEntColArg.strRcdDestThc.rcdDest,
                                                                      "thcCodeCollabo",
                                                                      strDatasHistoEntColArg.szCodeCollabo);

                // Only the new values are sent. The hidden old values, the Guid and the stored
                // record number stay in the grid, and thcNoEnreg carries the row index instead.
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strDatasHistoEntColArg.strRcdDestThc.rcdDest,
                                                                      "thcDateDebut",
                                                                      strDatasHistoEntColArg.strOneLineHistoCol.vDateDebutCohstNew);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strDatasHistoEntColArg.strRcdDestThc.rcdDest,
                                                                      "thcDateFin",
                                                                      strDatasHistoEntColArg.strOneLineHistoCol.vDateFinCohstNew);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strDatasHistoEntColArg.strRcdDestThc.rcdDest,
                                                                      "thcPrixRevientHoraire",
                                                                      strDatasHistoEntColArg.strOneLineHistoCol.vlfPrixRevientHoraireCohstNew);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strDatasHistoEntColArg.strRcdDestThc.rcdDest,
                                                                      "thcPrixVenteHoraire",
                                                                      strDatasHistoEntColArg.strOneLineHistoCol.vlfPrixVenteHoraireCohstNew);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strDatasHistoEntColArg.strRcdDestThc.rcdDest,
                                                                      "thcPrixRevientKilometrique",
                                                                      strDatasHistoEntColArg.strOneLineHistoCol.vlfPrixRevientKilometriqueCohstNew);

                // The fiscal power is sent as the product code held by the combo box cell, not as
                // its displayed label.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDatasHistoEntColArg.strRcdDestThc.rcdDest,
                                                                      "thcCodePuissanceFiscale",
                                                                      strDatasHistoEntColArg.strOneLineHistoCol.vszPuissanceFiscaleCohstNew);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDatasHistoEntColArg.strRcdDestThc.rcdDest,
                                                                      "thcTypeVehicule",
                                                                      strDatasHistoEntColArg.strOneLineHistoCol.vszTypeVehiculeCohstNew);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDatasHistoEntColArg.strRcdDestThc.rcdDest,
                                                                      "thcNumeroMineralogique",
                                                                      strDatasHistoEntColArg.strOneLineHistoCol.vszNumeroMineralogiqueCohstNew);

                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strDatasHistoEntColArg.strRcdDestThc.rcdDest,
                                                                      "thcCoefficientValorisation",
                                                                      strDatasHistoEntColArg.strOneLineHistoCol.vlfCoefficientValorisationCohstNew);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDatasHistoEntColArg.strRcdDestThc.rcdDest,
                                                                      "thcNumeroPoste",
                                                                      strDatasHistoEntColArg.strOneLineHistoCol.vszNumeroPosteCohstNew);
                ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strDatasHistoEntColArg.strRcdDestThc,
                                                                         strDatasHistoEntColArg.strArg);
            }

            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strDatasHistoEntColArg.strRcdDestThc,
                                                           strDatasHistoEntColArg.strArg);
        }

        // Set new values to old values on umpteen lines on DVG.
        private void SetNewValuesToOldValuesAllLinesDataGridHistoCol(ref StruDatasHistoEntCol strDatasHistoEntColArg)
        {
            // Parcourt la DataGridHistoCol.
            for (int i = 0; i < strDatasHistoEntColArg.grdDataGridHistoCol.Rows.Count - 0; i++)
            {
                // Renseigne le noenreg locale.
                strDatasHistoEntColArg.lNoEnregTmp = i;

                // Transfert les datas de la grille vers la structure.
                TransfertOneLineOnStruOneLineHistoColDataGrid(ref strDatasHistoEntColArg,
                                                               ref strDatasHistoEntColArg.strOneLineHistoCol,
                                                                strDatasHistoEntColArg.lNoEnregTmp);

                // Assigne les valeurs dans l'ordre des colonnes de la datagrid histo col.
                SetNewValuesToOldValuesOnStruOneLineHistoCol(ref strDatasHistoEntColArg.strOneLineHistoCol);

                // Rafraichit la ligne courante sur la DataGridHistoCol.
                TransfertStruOneLineHistoColOnOneLineDataGrid(ref strDatasHistoEntColArg,
                                                               ref strDatasHistoEntColArg.strOneLineHistoCol,
                                                                strDatasHistoEntColArg.lNoEnregTmp);
            }
        }

        // Enregistre l'historique de valeurs et lance un recalcul des coûts horaires collaborateur dans la base.
        public bool bEnregistrerDatasPeriodeHistoCol(ref StruDatasHistoEntCol strDatasHistoEntColArg)
        {
            // The period check receives this structure, not the grid. After Initialize, only its
            // strArg is set, from the grid's structure.
            StruGestProdLoadForm strGestProd = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);

            // Initialise la structType pour les variables globales.
            string szReqSql;
            // Stays true unless the period check fails. Only the else branch below changes it.
            bool bExitOkArg = true;
            strGestProd.Initialize();

            strGestProd.strArg = strDatasHistoEntColArg.strArg;

            // Ouvre la base SQL server.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasHistoEntColArg.strArg,
                                                            3,
                                                            EnumBaseOpened.BaseGI,
                                                            EnumAffDialogException.Yes,
                                                            EnumEndPrgException.Yes);

            // TRANSFERER LA COLLECTION DANS LA GESTION HISTO PAR BORNES POUR LA VALIDATION
            TransfererDataGridHistoColVersTempPeriodeFOAC(ref strDatasHistoEntColArg);

            // Contrôle du contenu du tableau historique par périodes.
            if (ClassesDAO.GestionCodeProduit02.bTesterContenuTableauHistoriquePeriodeVapOrFOAC(
                        ref strGestProd,
                        3))
            {
                // ON FAIT CA UNIQUEMENT SI CONTROLES OK
                // TRANSFERER LA GRILLE DATAGRIDHISTOCOL DANS LE TABLE TEMP HCO_SAISIE
                TransfererDataGridHistoColVersTempHistoCollaborateur(ref strDatasHistoEntColArg);

                // TRANSFERE LE CONTENU TABLE TEMP DANS TABLE HISTOCOLLABORATEUR AVEC PROCSTO
                szReqSql = "EXECUTE procGITransfererThcVersHcoSaisie ";
                // Builds the EXECUTE call with three arguments: the user id, the application code
                // HCO_SAISIE and the collaborator code. They match the values just written to
                // thcNoPoste, thcCodeApplication and thcCodeCollabo.
                szReqSql += ClassesDAO.Library.szRenvChaineSQL(
                        strDatasHistoEntColArg.strArg.GetUserIdCoalaFrm(),
                        true);
                szReqSql += ClassesDAO.Library.szRenvChaineSQL("HCO_SAISIE", true);
                szReqSql += ClassesDAO.Library.szRenvChaineSQL(strDatasHistoEntColArg.szCodeCollabo, false);

                // Reached only when the check succeeded. The base opened at the start of this
                // method is still open here.
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql,
                    strDatasHistoEntColArg.strArg.strTbaSql,
                    EnumAffDialogException.Yes,
                    EnumEndPrgException.Yes,
                    EnumQUOTED_IDENTIFIER.No);

                // Sécurité.
                strDatasHistoEntColArg.bModifDataGridHistoCol = false;

                // Assigne les valeurs dans l'ordre des colonnes de la datagrid histo col.
                SetNewValuesToOldValuesAllLinesDataGridHistoCol(ref strDatasHistoEntColArg);


            }
            else
            {
                // After a failed check, neither HCO_SAISIE nor HistoCollaborateur is written, the
                // hidden old values are left as they were and bModifDataGridHistoCol keeps its
                // value.
                bExitOkArg = false;
            }


            // Ferme la base SQL SERVER.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasHistoEntColArg.strArg.strTbaSql);

            // The base is closed on both paths. The method returns true for a completed save and
            // false for a rejected one.
            return bExitOkArg;
        }

        // Test si une ligne à été mise à jour selon les anciennes et les nouvelles valeurs pour le lancement du
        // processus de mise à jour de l'historique de coûts du collaborateur.
        private bool bLigneModifieeForDataHistoCollDataGrid(ref StruOneLineHistoCol strOneLineHistoColArg)
        {
            // Each check runs only while no difference has been found, so the first differing
            // field ends the comparison. The order of the checks never changes the result.
            bool bExistDiff = false;

            if (!bExistDiff)
            {
                // Dates are compared through iCompDateNull, and any non-zero result counts as a
                // change.
                if (ClassesDAO.CopyLibrary.iCompDateNull(
                    strOneLineHistoColArg.vDateDebutCohstOld,
                    strOneLineHistoColArg.vDateDebutCohstNew) != 0)
                {
                    bExistDiff = true;
                }
            }

            if (!bExistDiff)
            {
                if (ClassesDAO.CopyLibrary.iCompDateNull(
                    strOneLineHistoColArg.vDateFinCohstOld,
                    strOneLineHistoColArg.vDateFinCohstNew) != 0)
                {
                    bExistDiff = true;
                }
            }

            if (!bExistDiff)
            {
                // Doubles pass through lfNullZero on both sides before the comparison, so old and
                // new are normalised the same way. Both were also rounded identically when written
                // to the grid, so an untouched cell compares equal.
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineHistoColArg.vlfPrixRevientHoraireCohstOld) !=
                    ClassesDAO.CopyLibrary.lfNullZero(strOneLineHistoColArg.vlfPrixRevientHoraireCohstNew))
                {
                    bExistDiff = true;
                }
            }

            if (!bExistDiff)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineHistoColArg.vlfPrixVenteHoraireCohstOld) !=
                    ClassesDAO.CopyLibrary.lfNullZero(strOneLineHistoColArg.vlfPrixVenteHoraireCohstNew))
                {
                    bExistDiff = true;
                }
            }

            if (!bExistDiff)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineHistoColArg.vlfPrixRevientKilometriqueCohstOld) !=
                    ClassesDAO.CopyLibrary.lfNullZero(strOneLineHistoColArg.vlfPrixRevientKilometriqueCohstNew))
                {
                    bExistDiff = true;
                }
            }

            if (!bExistDiff)
            {
                // Text fields pass through szNullVide on both sides and are compared with the
                // string equality operator, which is case-sensitive. Changing ab to AB in the
                // registration column counts as a change.
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineHistoColArg.vszPuissanceFiscaleCohstOld) !=
                    ClassesDAO.CopyLibrary.szNullVide(strOneLineHistoColArg.vszPuissanceFiscaleCohstNew))
                {
                    bExistDiff = true;
                }
            }

            if (!bExistDiff)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineHistoColArg.vszTypeVehiculeCohstOld) !=
                    ClassesDAO.CopyLibrary.szNullVide(strOneLineHistoColArg.vszTypeVehiculeCohstNew))
                {
                    bExistDiff = true;
                }
            }

            if (!bExistDiff)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineHistoColArg.vszNumeroMineralogiqueCohstOld) !=
                    ClassesDAO.CopyLibrary.szNullVide(strOneLineHistoColArg.vszNumeroMineralogiqueCohstNew))
                {
                    bExistDiff = true;
                }
            }

            if (!bExistDiff)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineHistoColArg.vlfCoefficientValorisationCohstOld) !=
                    ClassesDAO.CopyLibrary.lfNullZero(strOneLineHistoColArg.vlfCoefficientValorisationCohstNew))
                {
                    bExistDiff = true;
                }
            }

            if (!bExistDiff)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineHistoColArg.vszNumeroPosteCohstOld) !=
                    ClassesDAO.CopyLibrary.szNullVide(strOneLineHistoColArg.vszNumeroPosteCohstNew))
                {
                    bExistDiff = true;
                }
            }

            // Tranche, Guid and record number are not compared. The caller only ever raises
            // bModifDataGridHistoCol from this result and never lowers it, so an edit undone by
            // hand still leaves the flag set.
            return bExistDiff;
        }

        // This event is raised whenever the value have changed in a cell in the DataGridView.
        public void dtgViewForDatasHistoColCellValueChanged01(ref StruDatasHistoEntCol strDatasHistoEntColArg,
                                                                  ref StruGestionHistoEntCol strGestionHistoEntColArg,
                                                                  int lRowIndexArg,
                                                                  int? vlColumnIndexArg)
        {

            // Traitement pour la colonne numéro de tranche ==> pas d'action ici : non modifiable.

            // Transfert de la grille vers la structure.
            TransfertOneLineOnStruOneLineHistoColDataGrid(ref strDatasHistoEntColArg,
                                                           ref strDatasHistoEntColArg.strOneLineHistoCol,
                                                            lRowIndexArg);

            // Teste si ligne modif.
            if (bLigneModifieeForDataHistoCollDataGrid(ref strDatasHistoEntColArg.strOneLineHistoCol))
            {
                // Indique modif sur la grille.
                strDatasHistoEntColArg.bModifDataGridHistoCol = true;
            }
        }

    }
}
