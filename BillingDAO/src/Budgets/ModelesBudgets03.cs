/*
 * Loads, edits, validates, saves and deletes the lines of a detailed budget model shown in a
 * WinForms DataGridView. The grid is either the time-budget activity list (ModelesBudgetActivite
 * with its ModelesBudgetGlobal period rows) or the engagement-letter planned activities
 * (ModelesActivitesPrevues with ModelesActivitesPrevuesGlobal), chosen by enumTypeGridForModele.
 * On load, data goes from record set to a one-line structure to a grid row. On edit it goes from
 * grid row to structure, to a stored procedure, back to the structure and to the grid row. The
 * structure keeps New and Old copies of each value, and hidden grid columns carry the Old copies
 * and the line key between calls.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;

using BillingDAO.Forms;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using BillingDAO.Tables;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.Budgets
{
    /// <summary>
    /// Holds no line data of its own. Every method takes the model structures by reference and
    /// reads or changes them in place, so the grid, the record set rcdMod, the current line
    /// strOneLineModPriberelDet and the error-zone index all live on StruModeleBudget and are
    /// shared with the calling form. The helper objects are built once in the constructor from the
    /// same two arguments.
    /// </summary>
    public class ModelesBudgets03
    {
        /// <summary>
        /// Passed on unchanged to every dialog and helper this class creates, so they all work with
        /// the same arguments as this class.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Entry point to the libraries used throughout: Library for SQL literal building and
        /// conversions, CopyLibrary for value checks and messages, LibraryBdd for connections and
        /// record sets, and RechEnregTables for single-record lookups.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        /// <summary>
        /// Used here for column colours, for reading the collaborator-based colour set, and for
        /// moving the current cell after a line is added.
        /// </summary>
        private DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// Each helper receives the same two objects, so all of them share the caller's arguments
        /// and library instances.
        /// </summary>
        public ModelesBudgets03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;

            this.RazStructTables = new RazStructTables();
            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            this.ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            this.DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        ///********************************************
        ///              *** COLONNES ***
        /// *******************************************
        private void CreeColonnesTableauGeneriqueForModelePriberelDet(ref StruModeleBudget strModeleBudgetArg)
        {
            // Reused as a handle on each column just added; every block below reassigns it before
            // setting that column's properties.
            DataGridViewColumn column1;
            // Filled from the collaborator table through DataGridView01.
            // colorZoneWithClickDroitSeul marks the read-only columns that are changed through a
            // chooser, and colorZoneEditableSeule marks the columns typed in directly; hidden
            // columns get no colour.
            StruColorGrid strColorGrid01 = new StruColorGrid();
            strColorGrid01.Initialize();
            DataGridView01.RensStruColorGridWithTableCollaborateurs(strModeleBudgetArg.strArg, ref strColorGrid01, true);
            // The grid is rebuilt from nothing on each load, so any row edit not yet saved is lost
            // when this runs again.
            strModeleBudgetArg.grdDataGridActivites.Rows.Clear();
            strModeleBudgetArg.grdDataGridActivites.Columns.Clear();
            // Single selection, and no user add or delete of rows. Lines are added only through
            // bAddOneLineInDataGridPriberelWithStruOneLineModPriberelDet and removed only through
            // SuppressionLigModBudgDetailleWithStruOneLineModPriberelDet, so every grid row always has
            // a matching structure transfer and database call.
            strModeleBudgetArg.grdDataGridActivites.MultiSelect = false;
            strModeleBudgetArg.grdDataGridActivites.AllowUserToAddRows = false;
            strModeleBudgetArg.grdDataGridActivites.AllowUserToDeleteRows = false;
            // Column reordering and row resizing are turned off as well, so the layout stays
            // exactly as built below.
            strModeleBudgetArg.grdDataGridActivites.AllowUserToOrderColumns = false;
            strModeleBudgetArg.grdDataGridActivites.AllowUserToResizeRows = false;
            // Header height follows the caption text instead of a fixed size.
            strModeleBudgetArg.grdDataGridActivites.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            //
            strModeleBudgetArg.grdDataGridActivites.Columns.Add("coloActivite", "Activité");
            // Columns are always addressed by position, never by name. The order of these twenty
            // Add calls is the grid's layout, and
            // TransfertOneLineOnStruOneLineModelePriberelDetDataGrid and
            // TransfertStruOneLineModelePriberelDetOnOneLineDataGrid read and write the same indexes.
            // Inserting, removing or swapping a column here shifts every cell index in those two
            // methods and in the switch on iColumnIndexArg in
            // dtgViewForActivitesPriberelDetModCellValidated01 and
            // AppelFenetresChoixForActivitesPriberelMod01.
            column1 = strModeleBudgetArg.grdDataGridActivites.Columns[0];
            // Read-only. The activity is set only through the product chooser opened for column 0
            // in AppelFenetresChoixForActivitesPriberelMod01, which fills this label and the
            // hidden product code in column 6 together.
            column1.Visible = true;
            column1.ReadOnly = true;
            DataGridView01.SetBackColorToColumnGrid(ref column1, strColorGrid01.colorZoneWithClickDroitSeul, false);
            column1.Width = 150;
            //
            strModeleBudgetArg.grdDataGridActivites.Columns.Add("coloNomCollabo", "Collaborateur");
            // Read-only, and only the collaborator name is shown. The collaborator chooser for
            // column 1 sets it together with the hidden code in column 10, and the save procedures
            // receive that code, not this name.
            column1 = strModeleBudgetArg.grdDataGridActivites.Columns[1];
            column1.Visible = true;
            column1.ReadOnly = true;
            DataGridView01.SetBackColorToColumnGrid(ref column1, strColorGrid01.colorZoneWithClickDroitSeul, false);
            column1.Width = 150;
            //
            strModeleBudgetArg.grdDataGridActivites.Columns.Add("coloLibellePeriodicite", "Périodicité");
            // Read-only label of the periodicity. The chooser for column 2 sets it together with
            // the hidden code, record number and GUID in columns 9, 7 and 8, then recomputes the
            // hours per period from the cumul.
            column1 = strModeleBudgetArg.grdDataGridActivites.Columns[2];
            column1.Visible = true;
            column1.ReadOnly = true;
            DataGridView01.SetBackColorToColumnGrid(ref column1, strColorGrid01.colorZoneWithClickDroitSeul, false);
            column1.Width = 100;
            //
            strModeleBudgetArg.grdDataGridActivites.Columns.Add("coloNbreHeures", "Nbre heures");
            // Hours per period. The value is shown as an hour/minute string and turned back into
            // minutes when read. Editing this cell leads to validation and saving of the line in
            // dtgViewForActivitesPriberelDetModCellValidated01.
            column1 = strModeleBudgetArg.grdDataGridActivites.Columns[3];
            column1.Visible = true;
            // Left editable so hours can be typed. A zero entry is not saved; case 3 of the
            // validation handler puts back the last saved values instead.
            column1.ReadOnly = false;
            DataGridView01.SetBackColorToColumnGrid(ref column1, strColorGrid01.colorZoneEditableSeule, false);
            column1.DefaultCellStyle.Format = "HH:MM";
            column1.Width = 55;
            //
            strModeleBudgetArg.grdDataGridActivites.Columns.Add("coloNbreHeuresCumul", "Nbre heures cumul");
            // Total hours over all periods of the line, loaded from the SumMogNombreMinutes001
            // sum. Editing it does not save the line directly: case 4 of the validation handler
            // spreads it over the periods through bApresModifNbreHeuresCumulModeleDetaille, which
            // rewrites the hours column.
            column1 = strModeleBudgetArg.grdDataGridActivites.Columns[4];
            column1.Visible = true;
            column1.ReadOnly = false;
            DataGridView01.SetBackColorToColumnGrid(ref column1, strColorGrid01.colorZoneEditableSeule, false);
            column1.DefaultCellStyle.Format = "HH:MM";
            column1.Width = 55;
            //
            strModeleBudgetArg.grdDataGridActivites.Columns.Add("coloQuantieme", "Quantième");
            // Day of the month as a whole number. Case 5 of the validation handler lowers any
            // value above 31 to 31 before saving. Validation rejects negatives and rejects any
            // non-zero day on a weekly periodicity.
            column1 = strModeleBudgetArg.grdDataGridActivites.Columns[5];
            column1.Visible = true;
            column1.ReadOnly = false;
            column1.DefaultCellStyle.Format = "F0";
            DataGridView01.SetBackColorToColumnGrid(ref column1, strColorGrid01.colorZoneEditableSeule, false);
            column1.Width = 70;
            // 
            strModeleBudgetArg.grdDataGridActivites.Columns.Add("coloCodeProduit", "CodeProduit");
            // Hidden key columns start here. Column 6 holds the product code, which must be
            // non-empty for a line to pass validation.
            column1 = strModeleBudgetArg.grdDataGridActivites.Columns[6];
            column1.Visible = false;
            column1.ReadOnly = true;
            //
            strModeleBudgetArg.grdDataGridActivites.Columns.Add("coloNoEnregMbuNew", "NoEnregMbuNew");
            // Record number of the chosen periodicity. Validation requires it to be non-zero, and
            // the cumul redistribution returns early when it is zero; the save procedures receive
            // this number.
            column1 = strModeleBudgetArg.grdDataGridActivites.Columns[7];
            column1.Visible = false;
            column1.ReadOnly = true;
            //
            strModeleBudgetArg.grdDataGridActivites.Columns.Add("coloRefGuidMbuNew", "RefGuidMbuNew");
            // GUID of the chosen periodicity, carried along with its record number and compared
            // with its Old copy in column 19.
            column1 = strModeleBudgetArg.grdDataGridActivites.Columns[8];
            column1.Visible = false;
            column1.ReadOnly = true;
            //
            strModeleBudgetArg.grdDataGridActivites.Columns.Add("coloCodePeriodicite", "CodePeriodicite");
            // Code of the chosen periodicity. The save procedures receive the record number in
            // column 7, not this code; the code only takes part in the change test against column
            // 16.
            column1 = strModeleBudgetArg.grdDataGridActivites.Columns[9];
            column1.Visible = false;
            column1.ReadOnly = true;
            //
            strModeleBudgetArg.grdDataGridActivites.Columns.Add("coloCodeCollabo", "CodeCollabo");
            // Code of the collaborator, sent to the save procedures. It may stay empty, since
            // validation does not require a collaborator.
            column1 = strModeleBudgetArg.grdDataGridActivites.Columns[10];
            column1.Visible = false;
            column1.ReadOnly = true;
            //
            strModeleBudgetArg.grdDataGridActivites.Columns.Add("coloNoEnregCmb", "NoEnregCmb");
            // Key of the saved line in the table matching the grid kind. Zero or empty means the
            // line has never been saved, which makes the next save insert it with a new GUID
            // instead of updating it.
            column1 = strModeleBudgetArg.grdDataGridActivites.Columns[11];
            column1.Visible = false;
            column1.ReadOnly = true;
            //
            strModeleBudgetArg.grdDataGridActivites.Columns.Add("coloCodeCollaboOld", "CodeCollaboOld");
            // Columns 12 to 19 hold the Old values, meaning the state as of the last load or save.
            // bLigneModifieeForModelePriberelDetDataGrid compares the visible and key columns
            // against them, and they are rewritten after each successful save.
            column1 = strModeleBudgetArg.grdDataGridActivites.Columns[12];
            column1.Visible = false;
            column1.ReadOnly = true;
            //
            strModeleBudgetArg.grdDataGridActivites.Columns.Add("coloCodeProduitOld", "CodeProduitOld");
            column1 = strModeleBudgetArg.grdDataGridActivites.Columns[13];
            column1.Visible = false;
            column1.ReadOnly = true;
            //
            strModeleBudgetArg.grdDataGridActivites.Columns.Add("coloNbreMinutesOld", "NbreMinutesOld");
            // Old hour values are kept as hour/minute text like the visible hour columns, and are
            // parsed back to minutes by the same conversion.
            column1 = strModeleBudgetArg.grdDataGridActivites.Columns[14];
            column1.Visible = false;
            column1.ReadOnly = true;
            //
            strModeleBudgetArg.grdDataGridActivites.Columns.Add("coloNbreMinutesCumulOld", "NbreMinutesCumulOld");
            column1 = strModeleBudgetArg.grdDataGridActivites.Columns[15];
            column1.Visible = false;
            column1.ReadOnly = true;
            //
            strModeleBudgetArg.grdDataGridActivites.Columns.Add("coloCodePeriodiciteOld", "CodePeriodiciteOld");
            column1 = strModeleBudgetArg.grdDataGridActivites.Columns[16];
            column1.Visible = false;
            column1.ReadOnly = true;
            //
            strModeleBudgetArg.grdDataGridActivites.Columns.Add("coloQuantiemeOld", "QuantiemeOld");
            column1 = strModeleBudgetArg.grdDataGridActivites.Columns[17];
            column1.Visible = false;
            column1.ReadOnly = true;
            //
            strModeleBudgetArg.grdDataGridActivites.Columns.Add("coloNoEnregMbuOld", "NoEnregMbuOld");
            column1 = strModeleBudgetArg.grdDataGridActivites.Columns[18];
            column1.Visible = false;
            column1.ReadOnly = true;
            //
            strModeleBudgetArg.grdDataGridActivites.Columns.Add("coloRefGuidMbuOld", "RefGuidMbuOld");
            column1 = strModeleBudgetArg.grdDataGridActivites.Columns[19];
            column1.Visible = false;
            column1.ReadOnly = true;
        }

        /// <summary>
        /// Renvoie la requête du tableau générique des activités du modèle budget détaillé.
        /// </summary>
        /// <param name="strModeleBudgetArg">structure du modèle</param>
        /// <param name="strGestionModeleArg">structure de gestion du modèle</param>
        public String szRenvQryForTableauGeneriqueModelePriberelDet(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg)
        {
            // The inner join on ModPlanFact and the model-code test keep only this model's lines.
            // A line whose type is NULL counts as '' and is left out. Left joins keep a line whose
            // product, collaborator or periodicity row is missing, with those fields NULL. Rows
            // come sorted by product code and then line key, and that order becomes the grid
            // order.
            String szQryWhere = "";
            // SumMogNombreMinutes001 is the cumulated minutes of the line, summed from its
            // ModelesBudgetGlobal period rows. A line with no period rows gets NULL, which is read
            // later as an empty cumul. Column aliases here must match the names read in
            // TransfertOneEnregRcdOnStruOneLineModelePriberelDet.
            szQryWhere = "Select Cmb01.cmbNoEnreg, Prd01.prdCodeProduit, Caf01.cafCodeCategorie, "
                        + " Cmb01.cmbNombreMinutes, Cmb01.cmbQuantieme, "
                        + " Prd01.prdCouleurProduit, Prd01.prdLibelleProduit, "
                        + " Col01.colCodeCollabo, Col01.colNomCollabo, "
                        + " Mbu01.mbuNoEnreg, Mbu01.mbuGuid, Mbu01.mbuCodePeriodicite, Mbu01.mbuLibellePeriodicite, "
                        + "(SELECT Sum(Mog01.mogNombreMinutes) FROM ModelesBudgetGlobal As Mog01 "
                        + " WHERE Mog01.mogNoEnregCmb = Cmb01.cmbNoEnreg) As SumMogNombreMinutes001 "
                        + " From ModelesBudgetActivite As Cmb01 "
                        + " Inner Join ModPlanFact As Mof01 On (Mof01.mofNoEnreg = Cmb01.cmbNoEnregMof) "
                        + " Left Join Produits As Prd01 On (Prd01.prdNoEnreg = Cmb01.cmbNoEnregPrd)"
                        + " Left Join CategorieFamille As Caf01 On (Caf01.cafNoEnreg = Prd01.prdNoEnregCaf)"
                        + " Left Join Collaborateurs As Col01 On (Col01.colNoEnreg = Cmb01.cmbNoEnregCol)"
                        + " Left Join Periodicite As Mbu01 On (Mbu01.mbuNoEnreg = Cmb01.cmbNoEnregMbu) "
                        + "  Where Mof01.mofCodeModele = " + ClassesDAO.Library.szRenvChaineSQL(strGestionModeleArg.strMof.vszMofCodeModele, false)
                        + " And IsNull(Cmb01.cmbTypeGestionBudgetMission, '') = " + ClassesDAO.Library.szRenvChaineSQL("PRIBEREL_DETAILLE", false)
                        + " Order By Prd01.prdCodeProduit, Cmb01.cmbNoEnreg";

            // Only the SQL text is returned. ChargerTableauGeneriqueForModelePriberelDetForForm
            // opens it on rcdMod with the connection it has already opened.
            return szQryWhere;
        }
        /// <summary>
        /// Renvoie la requête du tableau générique des activités prévues de la lettre de mission du modèle.
        /// </summary>
        /// <param name="strModeleBudgetArg">structure du modèle</param>
        /// <param name="strGestionModeleArg">structure de gestion du modèle</param>
        public String szRenvQryForTableauGeneriqueModeleActPrevLettMiss(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg)
        {
            String szQryWhere = "";
            // Same shape as the time-budget query, so one reader serves both grids. The period sum
            // is aliased SumMogNombreMinutes001 even though it sums molNombreMinutes. The key,
            // minutes and day come as mapNoEnreg, mapNombreMinutes and mapQuantieme, which are
            // read in the clGrdActivitesLettMiss case of
            // TransfertOneEnregRcdOnStruOneLineModelePriberelDet. Rows are sorted by line key
            // first, not by product code.
            szQryWhere = "Select Map01.mapNoEnreg, Prd01.prdCodeProduit, "
                        + "Map01.mapNombreMinutes, Map01.mapQuantieme, Prd01.prdLibelleProduit, "
                        + "Mbu01.mbuNoEnreg, Mbu01.mbuGuid, Mbu01.mbuCodePeriodicite, Mbu01.mbuLibellePeriodicite, "
                        + "Col01.colCodeCollabo, Col01.colNomCollabo, "
                        + "(SELECT Sum(Mol01.molNombreMinutes) FROM ModelesActivitesPrevuesGlobal As Mol01 "
                        + " WHERE Mol01.molNoEnregMap = Map01.mapNoEnreg) As SumMogNombreMinutes001 "
                        + "From ModelesActivitesPrevues As Map01 "
                        + "Inner Join ModPlanFact As Mof01 On (Mof01.mofNoEnreg = Map01.mapNoEnregMof) "
                        + "Left Join Periodicite As Mbu01 On (Mbu01.mbuNoEnreg = Map01.mapNoEnregMbu) "
                        + "Left Join Produits As Prd01 On (Map01.mapNoEnregPrd = Prd01.prdNoEnreg) "
                        + "Left Join Collaborateurs As Col01 On (Col01.colNoEnreg = Map01.mapNoEnregCol) "
                        + " Where Mof01.mofCodeModele = " + ClassesDAO.Library.szRenvChaineSQL(strGestionModeleArg.strMof.vszMofCodeModele, false)
                        + " And IsNull(Map01.mapTypeGestionBudgetMission, '') = " + ClassesDAO.Library.szRenvChaineSQL("PRIBEREL_DETAILLE", false)
                        + " Order By Map01.mapNoEnreg, Prd01.prdCodeProduit";

            return szQryWhere;
        }

        /// <summary>
        /// remettre les valeurs originales sur struOneLineModPriberelDet.
        /// </summary>
        private void RemettreOldValuesOnStruOneLineModelePriberelDet(ref StruOneLineModPriberelDet strOneLineModPriberelDetArg)
        {
            // Undoes pending edits on the eight fields the change test compares, so
            // bLigneModifieeForModelePriberelDetDataGrid returns false afterwards. The activity,
            // collaborator and periodicity labels are not reset and keep their current values, and
            // the key vlNoEnregCmb is left alone. Callers then write the structure back so the row
            // shows the restored values.
            strOneLineModPriberelDetArg.szCodeCollaboNew = strOneLineModPriberelDetArg.szCodeCollaboOld;
            strOneLineModPriberelDetArg.szCodeProduitNew = strOneLineModPriberelDetArg.szCodeProduitOld;
            //
            strOneLineModPriberelDetArg.vlNbreMinutesNew = strOneLineModPriberelDetArg.vlNbreMinutesOld;
            strOneLineModPriberelDetArg.vlNbreMinutesCumulNew = strOneLineModPriberelDetArg.vlNbreMinutesCumulOld;
            //
            strOneLineModPriberelDetArg.szCodePeriodiciteNew = strOneLineModPriberelDetArg.szCodePeriodiciteOld;
            strOneLineModPriberelDetArg.vlQuantiemeNew = strOneLineModPriberelDetArg.vlQuantiemeOld;
            strOneLineModPriberelDetArg.vlNoEnregMbuNew = strOneLineModPriberelDetArg.vlNoEnregMbuOld;
            strOneLineModPriberelDetArg.szRefGuidMbuNew = strOneLineModPriberelDetArg.szRefGuidMbuOld;
        }

        /// <summary>
        /// Réflécter les nouvelles valeurs dans les valeurs originales de la structure.
        /// </summary>
        private void SetNewValuesToOldValuesOnStruOneLineModelePriberelDet(ref StruOneLineModPriberelDet strOneLineModPriberelDetArg)
        {
            // Marks the line as saved: after this the change test returns false until the row is
            // edited again. Called after a successful save and right after a new line is filled
            // from the add dialog. For a new line, the zero key, not a difference, is what
            // triggers the first save later.
            strOneLineModPriberelDetArg.szCodeCollaboOld = strOneLineModPriberelDetArg.szCodeCollaboNew;
            strOneLineModPriberelDetArg.szCodeProduitOld = strOneLineModPriberelDetArg.szCodeProduitNew;
            //
            strOneLineModPriberelDetArg.vlNbreMinutesOld = strOneLineModPriberelDetArg.vlNbreMinutesNew;
            strOneLineModPriberelDetArg.vlNbreMinutesCumulOld = strOneLineModPriberelDetArg.vlNbreMinutesCumulNew;
            //
            strOneLineModPriberelDetArg.szCodePeriodiciteOld = strOneLineModPriberelDetArg.szCodePeriodiciteNew;
            strOneLineModPriberelDetArg.vlQuantiemeOld = strOneLineModPriberelDetArg.vlQuantiemeNew;
            strOneLineModPriberelDetArg.vlNoEnregMbuOld = strOneLineModPriberelDetArg.vlNoEnregMbuNew;
            strOneLineModPriberelDetArg.szRefGuidMbuOld = strOneLineModPriberelDetArg.szRefGuidMbuNew;

        }

        /// <summary>
        /// TransfertOneLineOnStruOneLineModelePriberelDetDataGrid.
        /// </summary>
        private void TransfertOneLineOnStruOneLineModelePriberelDetDataGrid(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg, int lRowIndexArg)
        {
            //
            strModeleBudgetArg.strOneLineModPriberelDet.szLibelleActiviteNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridActivites.Rows[lRowIndexArg].Cells[0].Value, true);
            // With the line above, each statement reads one cell by fixed column index into the
            // current-line structure, overwriting the field. Texts go through
            // vszRenvoieVariantChaineWithObject. Hour cells are parsed from hour/minute text into
            // minutes, and number cells are formatted with the decimal separator before integer
            // conversion. Every caller runs this first so that the structure matches what the user
            // sees before anything is decided.
            strModeleBudgetArg.strOneLineModPriberelDet.szNomCollaboNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridActivites.Rows[lRowIndexArg].Cells[1].Value, true);
            strModeleBudgetArg.strOneLineModPriberelDet.szLibellePeriodiciteNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridActivites.Rows[lRowIndexArg].Cells[2].Value, true);
            // Hours: the cell value is normalized to hour/minute text and then turned into a whole
            // number of minutes.
            strModeleBudgetArg.strOneLineModPriberelDet.vlNbreMinutesNew = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridActivites.Rows[lRowIndexArg].Cells[3].Value, false, true));
            strModeleBudgetArg.strOneLineModPriberelDet.vlNbreMinutesCumulNew = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridActivites.Rows[lRowIndexArg].Cells[4].Value, false, true));
            // Day of month: the cell value is formatted with the decimal separator and converted
            // to an integer.
            strModeleBudgetArg.strOneLineModPriberelDet.vlQuantiemeNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleBudgetArg.grdDataGridActivites.Rows[lRowIndexArg].Cells[5].Value), true);
            strModeleBudgetArg.strOneLineModPriberelDet.szCodeProduitNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridActivites.Rows[lRowIndexArg].Cells[6].Value, true);
            strModeleBudgetArg.strOneLineModPriberelDet.vlNoEnregMbuNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleBudgetArg.grdDataGridActivites.Rows[lRowIndexArg].Cells[7].Value), true);
            strModeleBudgetArg.strOneLineModPriberelDet.szRefGuidMbuNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridActivites.Rows[lRowIndexArg].Cells[8].Value, true);
            strModeleBudgetArg.strOneLineModPriberelDet.szCodePeriodiciteNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridActivites.Rows[lRowIndexArg].Cells[9].Value, true);
            strModeleBudgetArg.strOneLineModPriberelDet.szCodeCollaboNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridActivites.Rows[lRowIndexArg].Cells[10].Value, true);
            // The line key has no Old copy; it only tells whether the line already exists in the
            // database.
            strModeleBudgetArg.strOneLineModPriberelDet.vlNoEnregCmb = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleBudgetArg.grdDataGridActivites.Rows[lRowIndexArg].Cells[11].Value), true);
            // The Old product code comes from column 13 and the Old collaborator code from column
            // 12, matching where TransfertStruOneLineModelePriberelDetOnOneLineDataGrid writes
            // them. These two are in the reverse order of their New counterparts in columns 6 and
            // 10.
            strModeleBudgetArg.strOneLineModPriberelDet.szCodeProduitOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridActivites.Rows[lRowIndexArg].Cells[13].Value, true);
            strModeleBudgetArg.strOneLineModPriberelDet.szCodeCollaboOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridActivites.Rows[lRowIndexArg].Cells[12].Value, true);
            strModeleBudgetArg.strOneLineModPriberelDet.szCodePeriodiciteOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridActivites.Rows[lRowIndexArg].Cells[16].Value, true);
            // Old hour values come back from text the same way as the visible ones, so Old and New
            // minutes stay comparable.
            strModeleBudgetArg.strOneLineModPriberelDet.vlNbreMinutesOld = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridActivites.Rows[lRowIndexArg].Cells[14].Value, false, true));
            strModeleBudgetArg.strOneLineModPriberelDet.vlNbreMinutesCumulOld = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridActivites.Rows[lRowIndexArg].Cells[15].Value, false, true));
            strModeleBudgetArg.strOneLineModPriberelDet.vlQuantiemeOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleBudgetArg.grdDataGridActivites.Rows[lRowIndexArg].Cells[17].Value), true);
            strModeleBudgetArg.strOneLineModPriberelDet.vlNoEnregMbuOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleBudgetArg.grdDataGridActivites.Rows[lRowIndexArg].Cells[18].Value), true);
            strModeleBudgetArg.strOneLineModPriberelDet.szRefGuidMbuOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridActivites.Rows[lRowIndexArg].Cells[19].Value, true);
        }

        /// <summary>
        /// TransfertOneEnregRcdOnStruOneLineModelePriberelDet.
        /// </summary>
        private void TransfertOneEnregRcdOnStruOneLineModelePriberelDet(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg)
        {
            // annotation: à partir du rcd, on met les données dans la structure d'une ligne ; alimenter les données de la structure à partir de rcd.
            switch (strModeleBudgetArg.enumTypeGridForModele)
            {
                // Only these two grid kinds fill the key, minutes and day; any other kind leaves
                // those five fields as they already were on the structure. The key of a planned
                // activity is stored in vlNoEnregCmb too, so that field holds the key of whichever
                // table the grid edits.
                case EnumTypeGridForModele.clGrdActivitesPriberel:
                    // annotation: les zones de la structure d'une ligne doivent être alimentées à partir du rcd local.
                    strModeleBudgetArg.strOneLineModPriberelDet.vlNbreMinutesNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strModeleBudgetArg.rcdMod, "cmbNombreMinutes");
                    strModeleBudgetArg.strOneLineModPriberelDet.vlNoEnregCmb = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strModeleBudgetArg.rcdMod, "cmbNoEnreg");
                    strModeleBudgetArg.strOneLineModPriberelDet.vlNbreMinutesOld = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strModeleBudgetArg.rcdMod, "cmbNombreMinutes");
                    //
                    strModeleBudgetArg.strOneLineModPriberelDet.vlQuantiemeOld = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strModeleBudgetArg.rcdMod, "cmbQuantieme");
                    strModeleBudgetArg.strOneLineModPriberelDet.vlQuantiemeNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strModeleBudgetArg.rcdMod, "cmbQuantieme");
                    //
                    break;
                case EnumTypeGridForModele.clGrdActivitesLettMiss:
                    // annotation: les zones de la structure d'une ligne doivent être alimentées à partir du rcd local.
                    strModeleBudgetArg.strOneLineModPriberelDet.vlNbreMinutesNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strModeleBudgetArg.rcdMod, "mapNombreMinutes");
                    strModeleBudgetArg.strOneLineModPriberelDet.vlNoEnregCmb = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strModeleBudgetArg.rcdMod, "mapNoEnreg");
                    strModeleBudgetArg.strOneLineModPriberelDet.vlNbreMinutesOld = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strModeleBudgetArg.rcdMod, "mapNombreMinutes");
                    //
                    strModeleBudgetArg.strOneLineModPriberelDet.vlQuantiemeOld = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strModeleBudgetArg.rcdMod, "mapQuantieme");
                    strModeleBudgetArg.strOneLineModPriberelDet.vlQuantiemeNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strModeleBudgetArg.rcdMod, "mapQuantieme");
                    //
                    break;
            }
            //
            strModeleBudgetArg.strOneLineModPriberelDet.szLibelleActiviteNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strModeleBudgetArg.rcdMod, "prdLibelleProduit");
            // The remaining columns have the same names in both queries, so they are read once
            // after the switch. New and Old codes, periodicity and cumul again come from the same
            // columns.
            strModeleBudgetArg.strOneLineModPriberelDet.szNomCollaboNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strModeleBudgetArg.rcdMod, "colNomCollabo");
            strModeleBudgetArg.strOneLineModPriberelDet.szLibellePeriodiciteNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strModeleBudgetArg.rcdMod, "mbuLibellePeriodicite");
            // Cumul from the period-row sum, stored in both New and Old.
            strModeleBudgetArg.strOneLineModPriberelDet.vlNbreMinutesCumulNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strModeleBudgetArg.rcdMod, "SumMogNombreMinutes001");
            strModeleBudgetArg.strOneLineModPriberelDet.szCodeProduitNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strModeleBudgetArg.rcdMod, "prdCodeProduit");
            strModeleBudgetArg.strOneLineModPriberelDet.vlNoEnregMbuNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strModeleBudgetArg.rcdMod, "mbuNoEnreg");
            strModeleBudgetArg.strOneLineModPriberelDet.szRefGuidMbuNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strModeleBudgetArg.rcdMod, "mbuGuid");
            strModeleBudgetArg.strOneLineModPriberelDet.szCodePeriodiciteNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strModeleBudgetArg.rcdMod, "mbuCodePeriodicite");
            strModeleBudgetArg.strOneLineModPriberelDet.szCodeCollaboNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strModeleBudgetArg.rcdMod, "colCodeCollabo");
            strModeleBudgetArg.strOneLineModPriberelDet.szCodeProduitOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strModeleBudgetArg.rcdMod, "prdCodeProduit");
            strModeleBudgetArg.strOneLineModPriberelDet.szCodeCollaboOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strModeleBudgetArg.rcdMod, "colCodeCollabo");
            strModeleBudgetArg.strOneLineModPriberelDet.szCodePeriodiciteOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strModeleBudgetArg.rcdMod, "mbuCodePeriodicite");
            strModeleBudgetArg.strOneLineModPriberelDet.vlNbreMinutesCumulOld = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strModeleBudgetArg.rcdMod, "SumMogNombreMinutes001");
            strModeleBudgetArg.strOneLineModPriberelDet.vlNoEnregMbuOld = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strModeleBudgetArg.rcdMod, "mbuNoEnreg");
            strModeleBudgetArg.strOneLineModPriberelDet.szRefGuidMbuOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strModeleBudgetArg.rcdMod, "mbuGuid");
        }
        /// <summary>
        /// Transférer les valeurs dans un objet datagrid.
        /// </summary>
        /// <since>13/04/2016 14:10</since>
        private void TransfertStruOneLineModelePriberelDetOnOneLineDataGrid(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg, int lRowIndexArg)
        {
            //
            strModeleBudgetArg.grdDataGridActivites.Rows[lRowIndexArg].Cells[0].Value = strModeleBudgetArg.strOneLineModPriberelDet.szLibelleActiviteNew;
            // With the line above, each statement writes one structure field back to its fixed
            // column. This mirrors TransfertOneLineOnStruOneLineModelePriberelDetDataGrid, so
            // reading a row and writing it back changes nothing but the text format. The row at
            // lRowIndexArg must already exist.
            strModeleBudgetArg.grdDataGridActivites.Rows[lRowIndexArg].Cells[1].Value = strModeleBudgetArg.strOneLineModPriberelDet.szNomCollaboNew;
            strModeleBudgetArg.grdDataGridActivites.Rows[lRowIndexArg].Cells[2].Value = strModeleBudgetArg.strOneLineModPriberelDet.szLibellePeriodiciteNew;
            // Minute values go into the cell as hour/minute text, through lNullZero and
            // szCalcTotMinuteInStringHeureMin, rather than as numbers; the reverse transfer parses
            // that text back.
            strModeleBudgetArg.grdDataGridActivites.Rows[lRowIndexArg].Cells[3].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelDet.vlNbreMinutesNew), true);
            strModeleBudgetArg.grdDataGridActivites.Rows[lRowIndexArg].Cells[4].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelDet.vlNbreMinutesCumulNew), true);
            // The day is written as the raw value, which is null after a weekly periodicity has
            // been chosen.
            strModeleBudgetArg.grdDataGridActivites.Rows[lRowIndexArg].Cells[5].Value = strModeleBudgetArg.strOneLineModPriberelDet.vlQuantiemeNew;
            strModeleBudgetArg.grdDataGridActivites.Rows[lRowIndexArg].Cells[6].Value = strModeleBudgetArg.strOneLineModPriberelDet.szCodeProduitNew;
            strModeleBudgetArg.grdDataGridActivites.Rows[lRowIndexArg].Cells[7].Value = strModeleBudgetArg.strOneLineModPriberelDet.vlNoEnregMbuNew;
            strModeleBudgetArg.grdDataGridActivites.Rows[lRowIndexArg].Cells[8].Value = strModeleBudgetArg.strOneLineModPriberelDet.szRefGuidMbuNew;
            strModeleBudgetArg.grdDataGridActivites.Rows[lRowIndexArg].Cells[9].Value = strModeleBudgetArg.strOneLineModPriberelDet.szCodePeriodiciteNew;
            strModeleBudgetArg.grdDataGridActivites.Rows[lRowIndexArg].Cells[10].Value = strModeleBudgetArg.strOneLineModPriberelDet.szCodeCollaboNew;
            // Writing the key back is what lets the next save of this row update the stored line
            // instead of inserting another one.
            strModeleBudgetArg.grdDataGridActivites.Rows[lRowIndexArg].Cells[11].Value = strModeleBudgetArg.strOneLineModPriberelDet.vlNoEnregCmb;
            strModeleBudgetArg.grdDataGridActivites.Rows[lRowIndexArg].Cells[12].Value = strModeleBudgetArg.strOneLineModPriberelDet.szCodeCollaboOld;
            strModeleBudgetArg.grdDataGridActivites.Rows[lRowIndexArg].Cells[13].Value = strModeleBudgetArg.strOneLineModPriberelDet.szCodeProduitOld;
            strModeleBudgetArg.grdDataGridActivites.Rows[lRowIndexArg].Cells[14].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelDet.vlNbreMinutesOld), true);
            strModeleBudgetArg.grdDataGridActivites.Rows[lRowIndexArg].Cells[15].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelDet.vlNbreMinutesCumulOld), true);
            strModeleBudgetArg.grdDataGridActivites.Rows[lRowIndexArg].Cells[16].Value = strModeleBudgetArg.strOneLineModPriberelDet.szCodePeriodiciteOld;
            strModeleBudgetArg.grdDataGridActivites.Rows[lRowIndexArg].Cells[17].Value = strModeleBudgetArg.strOneLineModPriberelDet.vlQuantiemeOld;
            strModeleBudgetArg.grdDataGridActivites.Rows[lRowIndexArg].Cells[18].Value = strModeleBudgetArg.strOneLineModPriberelDet.vlNoEnregMbuOld;
            strModeleBudgetArg.grdDataGridActivites.Rows[lRowIndexArg].Cells[19].Value = strModeleBudgetArg.strOneLineModPriberelDet.szRefGuidMbuOld;
        }
        /// <summary>
        /// Vrai si modification détectée sur un onglet 'Modèle budget détaillé'.
        /// </summary>
        /// <param name="strOneLineModPriberelDetArg">structure modèle budget détaillé</param>
        private bool bLigneModifieeForModelePriberelDetDataGrid(ref StruOneLineModPriberelDet strOneLineModPriberelDetArg)
        {
            // Compares the eight New/Old pairs in a fixed order and skips the remaining tests
            // after the first difference. Strings are compared after szNullVide and numbers after
            // lNullZero on both sides. Example: Old minutes 120 and New 90 make the third test set
            // true. Labels and the key are not compared, so a line that was never saved and not
            // edited returns false.
            bool bLigneModifieeResult = false;
            if (bLigneModifieeResult == false)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineModPriberelDetArg.szCodeCollaboOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineModPriberelDetArg.szCodeCollaboNew))
                {
                    bLigneModifieeResult = true;
                }
            }
            if (bLigneModifieeResult == false)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineModPriberelDetArg.szCodeProduitOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineModPriberelDetArg.szCodeProduitNew))
                {
                    bLigneModifieeResult = true;
                }
            }
            if (bLigneModifieeResult == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelDetArg.vlNbreMinutesOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelDetArg.vlNbreMinutesNew))
                {
                    bLigneModifieeResult = true;
                }
            }
            if (bLigneModifieeResult == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelDetArg.vlNbreMinutesCumulOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelDetArg.vlNbreMinutesCumulNew))
                {
                    bLigneModifieeResult = true;
                }
            }
            if (bLigneModifieeResult == false)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineModPriberelDetArg.szCodePeriodiciteOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineModPriberelDetArg.szCodePeriodiciteNew))
                {
                    bLigneModifieeResult = true;
                }
            }
            if (bLigneModifieeResult == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelDetArg.vlQuantiemeOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelDetArg.vlQuantiemeNew))
                {
                    bLigneModifieeResult = true;
                }
            }
            if (bLigneModifieeResult == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelDetArg.vlNoEnregMbuOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelDetArg.vlNoEnregMbuNew))
                {
                    bLigneModifieeResult = true;
                }
            }
            if (bLigneModifieeResult == false)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineModPriberelDetArg.szRefGuidMbuOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineModPriberelDetArg.szRefGuidMbuNew))
                {
                    bLigneModifieeResult = true;
                }
            }
            //
            return bLigneModifieeResult;
        }

        /// <summary>
        /// Alimenter le tableau générique pour le modèle.
        /// </summary>
        /// <since>13/04/2016 09:00</since>
        public void ChargerTableauGeneriqueForModelePriberelDetForForm(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg)
        {
            // Building the columns also removes every row, which the row counter below relies on.
            CreeColonnesTableauGeneriqueForModelePriberelDet(ref strModeleBudgetArg);
            // requête pour les rcd.
            // Ouvrir base.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleBudgetArg.strArg, 3,
                EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

            // The connection opened above stays open through the transfer procedure, the query and
            // the read loop, and is closed only at the end of the method.
            String szQryWhere = "";
            switch (strModeleBudgetArg.enumTypeGridForModele)
            {
                case EnumTypeGridForModele.clGrdActivitesPriberel:
                    // For the activity list, AvantListePourBudgetTempsModele first runs
                    // procGITransfererMapVersCmbOneModele for this model, and the select then
                    // reads the table as that procedure left it.
                    AvantListePourBudgetTempsModele(ref strModeleBudgetArg, ref strGestionModeleArg);
                    szQryWhere = szRenvQryForTableauGeneriqueModelePriberelDet(ref strModeleBudgetArg, ref strGestionModeleArg);
                    break;
                case EnumTypeGridForModele.clGrdActivitesLettMiss:
                    // For planned activities the opposite procedure,
                    // procGITransfererCmbVersMapOneModele, runs before the select.
                    AvantListePourLettreMissionModele(ref strModeleBudgetArg, ref strGestionModeleArg);
                    szQryWhere = szRenvQryForTableauGeneriqueModeleActPrevLettMiss(ref strModeleBudgetArg, ref strGestionModeleArg);
                    break;
                default:
                    szQryWhere = "";
                    break;
            }

            // The record set lives on the structure as rcdMod;
            // TransfertOneEnregRcdOnStruOneLineModelePriberelDet reads the current record from
            // there.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strModeleBudgetArg.rcdMod, szQryWhere, strModeleBudgetArg.strArg);
            // With no records the grid keeps its columns and gets no rows.
            if (strModeleBudgetArg.rcdMod.RecordCount > 0)
            {
                strModeleBudgetArg.rcdMod.MoveFirst();
                bool bStopperaLaFin = false;
                // lIndiceLigne is both the count of rows added and the index of the row being
                // filled. It stays equal to the new row's index only because the grid was emptied
                // in CreeColonnesTableauGeneriqueForModelePriberelDet just before.
                strModeleBudgetArg.lIndiceLigne = 0;
                // The loop ends on the first pass that finds EOF.
                while (bStopperaLaFin == false)
                {
                    if (strModeleBudgetArg.rcdMod.EOF == false)
                    {
                        // The row is added first, because
                        // TransfertStruOneLineModelePriberelDetOnOneLineDataGrid writes into an
                        // existing row index.
                        strModeleBudgetArg.grdDataGridActivites.Rows.Add();
                        TransfertOneEnregRcdOnStruOneLineModelePriberelDet(ref strModeleBudgetArg, ref strGestionModeleArg);
                        //
                        TransfertStruOneLineModelePriberelDetOnOneLineDataGrid(ref strModeleBudgetArg, ref strGestionModeleArg, strModeleBudgetArg.lIndiceLigne);
                        // The record set moves on before the counter grows, so each pass reads a
                        // new record into a new row. Example: three records fill rows 0, 1 and 2,
                        // and lIndiceLigne ends at 3.
                        strModeleBudgetArg.rcdMod.MoveNext();
                        strModeleBudgetArg.lIndiceLigne = strModeleBudgetArg.lIndiceLigne + 1;
                    }
                    else
                    {
                        bStopperaLaFin = true;
                    }
                }
            }

            // The record set is closed before the connection so that rcdMod can be opened again on
            // the next load.
            strModeleBudgetArg.rcdMod.Close();
            // Fermer base.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleBudgetArg.strArg.strTbaSql);
        }

        /// <summary>
        /// bTesterDatasActivitesPriberelDetMod01.
        /// </summary>
        /// <param name="strOneLineModPriberelDetArg">structure des données d'une ligne du modèle budget détaillée</param>
        /// <param name="strModeleBudgetArg">structure modèle budget</param>
        /// <param name="strGestionModeleArg">structure gestion modèle</param>
        /// <param name="lRowIndexArg">'entier long' indice de la ligne à mettre à jour</param>
        /// <param name="bDialogMessArg">'booléen' ; tester si intervention de MessageBox dans la fonction</param>
        /// <returns>Renvoie vrai si les données sont OK.</returns>
        private bool bTesterDatasActivitesPriberelDetMod01(ref StruOneLineModPriberelDet strOneLineModPriberelDetArg, ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg, int lRowIndexArg, bool bDialogMessArg)
        {
            // Runs the checks in a fixed order and stops at the first failure, which shows one
            // message through DialogMess as bDialogMessArg allows. lNoZoneInError gets the grid
            // column of the faulty cell: 0 for a missing activity, 2 for a missing periodicity, 3
            // for zero hours, and 0 for a missing budget duration. The two day checks leave it
            // unchanged. Returns true only when every check passes.
            bool bTesterDatasBudgetTempsResult;
            string szMessageValidate;
            // Used only by the last check, to look up the weekly flag of the periodicity.
            BillingDAO.Tables.TablePeriodicite clsTablePeriodicite = new Tables.TablePeriodicite();
            //
            bTesterDatasBudgetTempsResult = true;
            if (bTesterDatasBudgetTempsResult == true)
            {
                // WARNING: tester si le produit est renseigné.
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineModPriberelDetArg.szCodeProduitNew) == ""
                    || ClassesDAO.CopyLibrary.szNullVide(strOneLineModPriberelDetArg.szLibelleActiviteNew) == "")
                {
                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, "Sélectionner une activité.", "Suite Facturation");
                    bTesterDatasBudgetTempsResult = false;
                    strModeleBudgetArg.lNoZoneInError = 0;
                }
            }
            //
            if (bTesterDatasBudgetTempsResult == true)
            {
                // WARNING: tester si la périodicité est renseignée.
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelDetArg.vlNoEnregMbuNew) == 0
                    || ClassesDAO.CopyLibrary.szNullVide(strOneLineModPriberelDetArg.szLibellePeriodiciteNew) == "")
                {
                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, "Sélectionner une périodicité.", "Suite Facturation");
                    bTesterDatasBudgetTempsResult = false;
                    strModeleBudgetArg.lNoZoneInError = 2;
                }
            }
            //
            if (bTesterDatasBudgetTempsResult == true)
            {
                // WARNING: le nombre de minutes ne peut être nul.
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelDetArg.vlNbreMinutesNew) == 0)
                {
                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, "Le nombre d'heures ne peut être nul.", "Suite Facturation");
                    bTesterDatasBudgetTempsResult = false;
                    strModeleBudgetArg.lNoZoneInError = 3;
                }
            }
            //
            if (bTesterDatasBudgetTempsResult == true)
            {
                // WARNING: déterminer si il existe bien une durée du budget.
                if (ClassesDAO.CopyLibrary.lNullZero(strGestionModeleArg.strMof.vlMofDureeBudgetMois) == 0)
                {
                    // The duration in months also gives the column number of the end date passed
                    // to the save procedures, so a model without it cannot be saved.
                    szMessageValidate = "Renseigner la zone '" + strModeleBudgetArg.vszLblTxtDureeModeleInMonths;
                    szMessageValidate += "' sur le modèle (onglet " + strModeleBudgetArg.vszLibelleOngletAttributPriberel;
                    szMessageValidate += ").";
                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szMessageValidate, "Suite Facturation");
                    bTesterDatasBudgetTempsResult = false;
                    strModeleBudgetArg.lNoZoneInError = 0;
                }
            }
            //
            if (bTesterDatasBudgetTempsResult == true)
            {
                // WARNING: tester si le quantième du mois est de 0 à 31 valeurs incluses.
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelDetArg.vlQuantiemeNew) < 0
                    || ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelDetArg.vlQuantiemeNew) > 31)
                {
                    // Zero or an empty day passes this check and means no day is set. A value of
                    // 32 or -1 fails with the message supplied by BudgetsActivites00.
                    szMessageValidate = ClassesDAO.BudgetsActivites00.szRenvMessErrForQuantieme();
                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szMessageValidate, "Suite Facturation");
                    bTesterDatasBudgetTempsResult = false;
                }
            }
            //
            if (bTesterDatasBudgetTempsResult == true)
            {
                // WARNING: refuser le quantième si la périodicité est hebdomadaire.
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelDetArg.vlQuantiemeNew) != 0)
                {
                    // ** contrôler la périodicité.
                    // Ouvrir base.
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleBudgetArg.strArg, 3,
                        EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
                    // The lookup uses the periodicity record number from column 7. The connection
                    // opened just for it is closed below whatever the result.
                    clsTablePeriodicite.vlMbuNoEnreg = strOneLineModPriberelDetArg.vlNoEnregMbuNew;
                    ClassesDAO.RechEnregTables.bRechEnregTablePeriodiciteWithNoEnreg(strModeleBudgetArg.strArg, clsTablePeriodicite);
                    // Example: day 15 on a weekly periodicity fails here, while day 0 never
                    // reaches this lookup.
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(clsTablePeriodicite.viMbuPeriodiciteHebdomadaire) == true)
                    {
                        szMessageValidate = "Le quantième ne peut être affecté avec une périodicité hebdomadaire.";
                        ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szMessageValidate, "Suite Facturation");
                        bTesterDatasBudgetTempsResult = false;
                    }
                    // Fermer base.
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleBudgetArg.strArg.strTbaSql);
                }
            }
            return bTesterDatasBudgetTempsResult;
        }

        /// <summary>
        /// EnregOneLineForActivitesPriberelMod01.
        /// </summary>
        /// <param name="strModeleBudgetArg">structure modèle budget</param>
        /// <param name="strGestionModeleArg"> structure gestion modèle</param>
        private void EnregOneLineForActivitesPriberelMod01(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg)
        {
            // Saves the current line of the time-budget list through
            // procGIUpdateOneEnregCmbAndUpdateMog, then reloads its key and cumul. It runs SQL
            // without opening a connection, so it needs one already open, as
            // bTesterOneLineForForActivitesPriberelMod01 provides.
            string szSra01;
            string szUtWs01, szCmbGuidWs01;
            string szTypeGestionBudgetMissionWs01;
            // Used only after an insert, to find the new line again by its GUID.
            BillingDAO.Tables.TableModelesBudgetActivite clsTableModelesBudgetActivite = new Tables.TableModelesBudgetActivite();
            int vlSumNombreMinutesWs01 = 0;
            // A zero or empty key means the line is new, so a GUID is generated; no result of the
            // EXECUTE is read here, and the GUID is how the inserted row is found afterwards. An
            // existing line sends a null GUID.
            if (ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelDet.vlNoEnregCmb) == 0)
            {
                szCmbGuidWs01 = ClassesDAO.CopyLibrary.szCreateGUID(true);
            }
            else
            {
                szCmbGuidWs01 = null;
            }
            szUtWs01 = strModeleBudgetArg.strArg.GetUserIdCoalaFrm();
            szTypeGestionBudgetMissionWs01 = "MODIF_PRIBEREL_DET_MOD";
            // Twelve arguments follow, in this order: user id, the type MODIF_PRIBEREL_DET_MOD,
            // model code, line key, product code, collaborator code, minutes per period, day,
            // periodicity record number, GUID, and two dates built from column 1 and from the
            // column numbered by the budget duration. With a 12-month duration, the dates come
            // from columns 1 and 12. Only the last argument passes false as its second flag.
            szSra01 = "EXECUTE procGIUpdateOneEnregCmbAndUpdateMog ";
            szSra01 += ClassesDAO.Library.szRenvChaineSQL(szUtWs01, true);
            szSra01 += ClassesDAO.Library.szRenvChaineSQL(szTypeGestionBudgetMissionWs01, true);
            szSra01 += ClassesDAO.Library.szRenvChaineSQL(strGestionModeleArg.strMof.vszMofCodeModele, true);
            szSra01 += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelDet.vlNoEnregCmb, true);
            szSra01 += ClassesDAO.Library.szRenvChaineSQL(strModeleBudgetArg.strOneLineModPriberelDet.szCodeProduitNew, true);
            szSra01 += ClassesDAO.Library.szRenvChaineSQL(strModeleBudgetArg.strOneLineModPriberelDet.szCodeCollaboNew, true);
            szSra01 += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelDet.vlNbreMinutesNew, true);
            szSra01 += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelDet.vlQuantiemeNew, true);
            szSra01 += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelDet.vlNoEnregMbuNew, true);
            szSra01 += ClassesDAO.Library.szRenvChaineSQL(szCmbGuidWs01, true);
            szSra01 += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(ClassesDAO.Library.vRenvDateWithNoColonne(1), true);
            szSra01 += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(ClassesDAO.Library.vRenvDateWithNoColonne(strGestionModeleArg.strMof.vlMofDureeBudgetMois), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSra01, strModeleBudgetArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            // After an insert the key is read back by GUID and stored in vlNoEnregCmb. The caller
            // then writes it to hidden column 11, so the next save of this row updates the line
            // rather than inserting it again.
            if (ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelDet.vlNoEnregCmb) == 0)
            {
                clsTableModelesBudgetActivite.vszCmbGuid = szCmbGuidWs01;
                ClassesDAO.RechEnregTables.bRechEnregTableModelesBudgetActiviteWithGuid(strModeleBudgetArg.strArg, clsTableModelesBudgetActivite);
                strModeleBudgetArg.strOneLineModPriberelDet.vlNoEnregCmb = clsTableModelesBudgetActivite.vlCmbNoEnreg;
            }
            //
            szUtWs01 = "SumNombreMinutes001";
            szSra01 = "SELECT Sum(Mog01.mogNombreMinutes) As " + szUtWs01;
            szSra01 += " FROM ModelesBudgetGlobal As Mog01 ";
            szSra01 += " WHERE Mog01.mogNoEnregCmb = ";
            szSra01 += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelDet.vlNoEnregCmb, false);
            ClassesDAO.RechEnregTables.bRechCountEnregInTable(strModeleBudgetArg.strArg, szSra01, szUtWs01, ref vlSumNombreMinutesWs01);
            // The cumul is refreshed from the period rows after the save, so the grid shows the
            // total actually stored. Example: period rows of 100, 100 and 100 minutes give a cumul
            // of 300.
            strModeleBudgetArg.strOneLineModPriberelDet.vlNbreMinutesCumulNew = vlSumNombreMinutesWs01;
        }
        /// <summary>
        /// EnregOneLineForActivitesPrevLettMissMod01.
        /// </summary>
        /// <param name="strModeleBudgetArg">structure modèle budget</param>
        /// <param name="strGestionModeleArg"> structure gestion modèle</param>
        private void EnregOneLineForActivitesPrevLettMissMod01(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg)
        {
            // Same save as EnregOneLineForActivitesPriberelMod01 but for planned activities.
            // procGIUpdateOneEnregMapAndUpdateMol receives the same twelve arguments in the same
            // order, an insert is found back by its GUID, and the cumul is summed from
            // ModelesActivitesPrevuesGlobal. The type sent is again MODIF_PRIBEREL_DET_MOD, and
            // this method also needs a connection already open.
            string szSra01;
            string szUtWs01, szMapGuidWs01;
            string szTypeGestionBudgetMissionWs01;
            BillingDAO.Tables.TableModelesActivitesPrevues clsTableModelesActivitesPrevues = new Tables.TableModelesActivitesPrevues();
            int vlSumNombreMinutesWs01 = 0;
            if (ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelDet.vlNoEnregCmb) == 0)
            {
                szMapGuidWs01 = ClassesDAO.CopyLibrary.szCreateGUID(true);
            }
            else
            {
                szMapGuidWs01 = null;
            }
            szUtWs01 = strModeleBudgetArg.strArg.GetUserIdCoalaFrm();
            szTypeGestionBudgetMissionWs01 = "MODIF_PRIBEREL_DET_MOD";
            szSra01 = "EXECUTE procGIUpdateOneEnregMapAndUpdateMol ";
            szSra01 += ClassesDAO.Library.szRenvChaineSQL(szUtWs01, true);
            szSra01 += ClassesDAO.Library.szRenvChaineSQL(szTypeGestionBudgetMissionWs01, true);
            szSra01 += ClassesDAO.Library.szRenvChaineSQL(strGestionModeleArg.strMof.vszMofCodeModele, true);
            szSra01 += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelDet.vlNoEnregCmb, true);
            szSra01 += ClassesDAO.Library.szRenvChaineSQL(strModeleBudgetArg.strOneLineModPriberelDet.szCodeProduitNew, true);
            szSra01 += ClassesDAO.Library.szRenvChaineSQL(strModeleBudgetArg.strOneLineModPriberelDet.szCodeCollaboNew, true);
            szSra01 += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelDet.vlNbreMinutesNew, true);
            szSra01 += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelDet.vlQuantiemeNew, true);
            szSra01 += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelDet.vlNoEnregMbuNew, true);
            szSra01 += ClassesDAO.Library.szRenvChaineSQL(szMapGuidWs01, true);
            szSra01 += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(ClassesDAO.Library.vRenvDateWithNoColonne(1), true);
            szSra01 += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(ClassesDAO.Library.vRenvDateWithNoColonne(strGestionModeleArg.strMof.vlMofDureeBudgetMois), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSra01, strModeleBudgetArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            if (ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelDet.vlNoEnregCmb) == 0)
            {
                // The lookup by GUID gives the new mapNoEnreg, which is kept in the shared key
                // field vlNoEnregCmb.
                clsTableModelesActivitesPrevues.vszMapGuid = szMapGuidWs01;
                ClassesDAO.RechEnregTables.bRechEnregTableModelesActivitesPrevuesWithGuid(strModeleBudgetArg.strArg, clsTableModelesActivitesPrevues);
                strModeleBudgetArg.strOneLineModPriberelDet.vlNoEnregCmb = clsTableModelesActivitesPrevues.vlMapNoEnreg;
            }
            //
            szUtWs01 = "SumNombreMinutes001";
            szSra01 = "SELECT Sum(Mol01.molNombreMinutes) As " + szUtWs01;
            szSra01 += " FROM ModelesActivitesPrevuesGlobal As Mol01 ";
            szSra01 += " WHERE Mol01.molNoEnregMap = ";
            szSra01 += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelDet.vlNoEnregCmb, false);
            ClassesDAO.RechEnregTables.bRechCountEnregInTable(strModeleBudgetArg.strArg, szSra01, szUtWs01, ref vlSumNombreMinutesWs01);
            strModeleBudgetArg.strOneLineModPriberelDet.vlNbreMinutesCumulNew = vlSumNombreMinutesWs01;
        }
        /// <summary>
        /// Tester les données pour l'activité budget datagrid après enreg StruOneLineModPriberelDet sur fichier données.
        /// </summary>
        public bool bTesterOneLineForForActivitesPriberelMod01(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg, int lRowIndexArg, bool bDialogMessArg)
        {
            // Main save path for one row: read the row, decide whether a save is needed, validate,
            // save to the table matching the grid kind, mark the line saved and write it back.
            // Returns true when there was nothing to save or when validation passed. Returns false
            // only when validation failed; then nothing is written and the row keeps the user's
            // values.
            bool bTesterOneLineForForActivitesPriberelMod01Result = true;
            bool bLigneModifiee;
            bool bEnreg = false;
            //
            TransfertOneLineOnStruOneLineModelePriberelDetDataGrid(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);

            // A difference against the Old columns calls for a save.
            bLigneModifiee = bLigneModifieeForModelePriberelDetDataGrid(ref strModeleBudgetArg.strOneLineModPriberelDet);
            if (bLigneModifiee == true)
            {
                bEnreg = true;
            }
            else
            {
                // An unchanged line with a zero key has never been stored, such as one just added
                // through bAddOneLineInDataGridPriberelWithStruOneLineModPriberelDet, so it is
                // saved as well.
                if (ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelDet.vlNoEnregCmb) == 0)
                {
                    bEnreg = true;
                }
            }
            //
            // annotation: tester si enregistrement.
            if (bEnreg == true)
            {
                // Validation runs before the connection below is opened, because its
                // weekly-periodicity check opens and closes a connection of its own.
                bTesterOneLineForForActivitesPriberelMod01Result = bTesterDatasActivitesPriberelDetMod01(ref strModeleBudgetArg.strOneLineModPriberelDet, ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg, bDialogMessArg);
                // annotation: enregistrer.
                if (bTesterOneLineForForActivitesPriberelMod01Result == true)
                {
                    // Ouvrir base.
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleBudgetArg.strArg, 3,
                        EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
                    // WARNING: cas de 'Liste des activités - budget des temps' ; enregistrer sur Cmb.
                    switch (strModeleBudgetArg.enumTypeGridForModele)
                    {
                        // For any grid kind other than these two no procedure runs, yet the line
                        // is still marked saved and written back. Copying New into Old afterwards
                        // takes in the refreshed cumul. Writing the row back puts the key into
                        // column 11 and the new Old values into the hidden columns; without that,
                        // the next save would treat the row as new again and insert a second line.
                        case EnumTypeGridForModele.clGrdActivitesPriberel:
                            EnregOneLineForActivitesPriberelMod01(ref strModeleBudgetArg, ref strGestionModeleArg);
                            break;
                        case EnumTypeGridForModele.clGrdActivitesLettMiss:
                            // WARNING: 'Activités prévues lettre de mission' enregistrer sur Map.
                            EnregOneLineForActivitesPrevLettMissMod01(ref strModeleBudgetArg, ref strGestionModeleArg);
                            break;
                    }
                    // annotation: Reprendre les valeurs de StruOneLineModPriberelDet vers old (après sauvegarde de new dans old).
                    SetNewValuesToOldValuesOnStruOneLineModelePriberelDet(ref strModeleBudgetArg.strOneLineModPriberelDet);
                    //
                    // annotation: transférer les datas de la structure sur datagrid.
                    TransfertStruOneLineModelePriberelDetOnOneLineDataGrid(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                    // Fermer base.
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleBudgetArg.strArg.strTbaSql);
                }
            }

            return bTesterOneLineForForActivitesPriberelMod01Result;
        }

        /// <summary>
        /// bApresModifNbreHeuresCumulModeleDetaille.
        /// </summary>
        private bool bApresModifNbreHeuresCumulModeleDetaille(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg, int lRowIndexArg)
        {
            // Recomputes the minutes per period from the line's cumul. It reads the row and
            // returns false, with no message, when the periodicity, the budget duration or the
            // cumul is zero. Otherwise procGIAfterModifTotalHeuresBudget fills TempBudgAct01 with
            // the periods, which are counted and divided into the cumul. No save procedure is
            // called: the new hours go only to the row, and the next change test sees them against
            // the Old column.
            bool bApresModifNbreHeuresCumulModeleDetailleResult;
            string szSra01;
            // Sent to the procedure as a null text argument, then reused as the alias of the count
            // column.
            string szCodeAppliWs01 = null;
            int vlNbreWs01 = 0;
            //
            bApresModifNbreHeuresCumulModeleDetailleResult = true;
            //
            TransfertOneLineOnStruOneLineModelePriberelDetDataGrid(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
            //
            if (bApresModifNbreHeuresCumulModeleDetailleResult == true)
            {
                // WARNING: déterminer si il existe bien une périodicité.
                if (ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelDet.vlNoEnregMbuNew) == 0)
                {
                    bApresModifNbreHeuresCumulModeleDetailleResult = false;
                }
            }
            //
            if (bApresModifNbreHeuresCumulModeleDetailleResult == true)
            {
                // WARNING: déterminer si il existe bien une durée du budget.
                if (ClassesDAO.CopyLibrary.lNullZero(strGestionModeleArg.strMof.vlMofDureeBudgetMois) == 0)
                {
                    bApresModifNbreHeuresCumulModeleDetailleResult = false;
                }
            }
            //
            if (bApresModifNbreHeuresCumulModeleDetailleResult == true)
            {
                // WARNING: déterminer si il existe bien un nbre d'heures cumul sur la ligne sélectionnée.
                if (ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelDet.vlNbreMinutesCumulNew) == 0)
                {
                    bApresModifNbreHeuresCumulModeleDetailleResult = false;
                }
            }
            //
            // annotation: répartir le nombre d'heures cumul sur les périodes.
            if (bApresModifNbreHeuresCumulModeleDetailleResult == true)
            {
                // Ouvrir base.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleBudgetArg.strArg, 3,
                    EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
                //
                szSra01 = "EXECUTE procGIAfterModifTotalHeuresBudget ";
                // Nine arguments, in this order: user id, application code CALC_PERIODES_PRIBEREL,
                // a null text, a null integer, periodicity record number, day, the dates from
                // column 1 and from the duration column, and the value iRenvIntegerWithBoolean
                // gives for false. Only the last passes false as its second flag.
                szSra01 += ClassesDAO.Library.szRenvChaineSQL(strModeleBudgetArg.strArg.GetUserIdCoalaFrm(), true);
                szSra01 += ClassesDAO.Library.szRenvChaineSQL("CALC_PERIODES_PRIBEREL", true);
                szSra01 += ClassesDAO.Library.szRenvChaineSQL(szCodeAppliWs01, true);
                szSra01 += ClassesDAO.Library.szRenvNbreSQLInteger((int?)null, true);
                szSra01 += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelDet.vlNoEnregMbuNew, true);
                szSra01 += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelDet.vlQuantiemeNew, true);
                szSra01 += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(ClassesDAO.Library.vRenvDateWithNoColonne(1), true);
                szSra01 += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(ClassesDAO.Library.vRenvDateWithNoColonne(strGestionModeleArg.strMof.vlMofDureeBudgetMois), true);
                szSra01 += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSra01, strModeleBudgetArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                // annotation: compter les périodes calculées.
                szCodeAppliWs01 = "NbreTba001";
                // Period rows are picked by the user id in tbaNoPoste and by the same application
                // code given to the procedure.
                szSra01 = "Select count(*) As " + szCodeAppliWs01;
                szSra01 += " From TempBudgAct01 Where tbaNoPoste = ";
                szSra01 += ClassesDAO.Library.szRenvChaineSQL(strModeleBudgetArg.strArg.GetUserIdCoalaFrm(), false);
                szSra01 += " And tbaCodeApplication = ";
                szSra01 += ClassesDAO.Library.szRenvChaineSQL("CALC_PERIODES_PRIBEREL", false);
                ClassesDAO.RechEnregTables.bRechCountEnregInTable(strModeleBudgetArg.strArg, szSra01, szCodeAppliWs01, ref vlNbreWs01);
                // The count guard avoids dividing by zero. With no rows the hours stay unchanged
                // and the method still returns true.
                if (vlNbreWs01 > 0)
                {
                    // annotation: dans ce cas, diviser le nbre d'heures total par le nbre de périodes.
                    strModeleBudgetArg.strOneLineModPriberelDet.vlNbreMinutesNew = ClassesDAO.Library.vlNombreDoubleToInt((double?)strModeleBudgetArg.strOneLineModPriberelDet.vlNbreMinutesCumulNew / vlNbreWs01);
                    // annotation: transférer les datas de la structure sur datagrid.
                    TransfertStruOneLineModelePriberelDetOnOneLineDataGrid(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                }
                // Fermer base.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleBudgetArg.strArg.strTbaSql);
            }
            return bApresModifNbreHeuresCumulModeleDetailleResult;
        }
        /// <summary>
        /// dtgViewForActivitesPriberelDetModCellValidated01.
        /// </summary>
        /// <param name="strModeleBudgetArg">structure modèle budget</param>
        /// <param name="strGestionModeleArg">structure gestion du modèle</param>
        /// <param name="lRowIndexArg">'long' indice de la ligne</param>
        /// <param name="iColumnIndexArg">'integer' indice de la colonne</param>
        public void dtgViewForActivitesPriberelDetModCellValidated01(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg, int lRowIndexArg, int iColumnIndexArg)
        {
            // Runs after a cell edit. The row is read first, and if nothing differs from the Old
            // columns the method stops, so an untouched cell saves nothing. Otherwise only the
            // three editable columns act: hours (3), cumul (4) and day (5); any other index does
            // nothing. Saves here pass false for messages, so a failing validation is silent and
            // the row keeps the typed values.
            bool bModified;
            bool bTesterOneLineForForActivitesPriberelMod01Result = true;
            //
            TransfertOneLineOnStruOneLineModelePriberelDetDataGrid(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
            // annotation: tester si la ligne grid a été modifiée.
            bModified = bLigneModifieeForModelePriberelDetDataGrid(ref strModeleBudgetArg.strOneLineModPriberelDet);
            if (bModified == false)
            {
                bTesterOneLineForForActivitesPriberelMod01Result = false;
            }
            if (bTesterOneLineForForActivitesPriberelMod01Result == true)
            {
                switch (iColumnIndexArg)
                {
                    // Zero hours are never saved from here. Every compared field goes back to its
                    // Old value, which also drops any other pending change on the row. Otherwise
                    // the row is rewritten from the structure, normalizing the typed text, and
                    // then saved.
                    case 3: //colNbreHeures
                            // annotation: après modification du nbre d'heures.
                        if (ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelDet.vlNbreMinutesNew) == 0)
                        {
                            // annotation: remettre à jour les valeurs originales sur strOneLineModPriberelDet.
                            RemettreOldValuesOnStruOneLineModelePriberelDet(ref strModeleBudgetArg.strOneLineModPriberelDet);
                            //
                            // annotation: transférer les datas de la structure sur la ligne datagrid.
                            TransfertStruOneLineModelePriberelDetOnOneLineDataGrid(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                            break;
                        }
                        //
                        TransfertStruOneLineModelePriberelDetOnOneLineDataGrid(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        bTesterOneLineForForActivitesPriberelMod01Result = bTesterOneLineForForActivitesPriberelMod01(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg, false);
                        break;
                    // A zero cumul is reverted the same way. Otherwise the cumul is spread over
                    // the periods, which changes the hours column. This case does not save, so the
                    // line is stored at the next save of the row.
                    case 4: //colNbreHeuresCumul
                            // annotation: en modification du nbre d'heures cumul, reporter le nombre d'heures sur la périodicité.
                        if (ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelDet.vlNbreMinutesCumulNew) == 0)
                        {
                            // annotation: remettre à jour les valeurs originales sur strOneLineModPriberelDet.
                            RemettreOldValuesOnStruOneLineModelePriberelDet(ref strModeleBudgetArg.strOneLineModPriberelDet);
                            //
                            // annotation: transférer les datas de la structure sur la ligne datagrid.
                            TransfertStruOneLineModelePriberelDetOnOneLineDataGrid(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                            break;
                        }
                        //
                        TransfertStruOneLineModelePriberelDetOnOneLineDataGrid(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        // annotation: mettre à jour sur la périodicité le nombre d'heures réparties.
                        // annotation: impact sur colNbreHeures.
                        bApresModifNbreHeuresCumulModeleDetaille(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    // Values above 31 are lowered to 31 before saving; for example, 45 becomes 31.
                    // A negative day is not changed here and fails validation silently.
                    case 5: //colQuantieme
                        // annotation: tester le quantième en gardant une constance sur les 31 jours du calendrier max.
                        if (ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelDet.vlQuantiemeNew) > 31)
                        {
                            strModeleBudgetArg.strOneLineModPriberelDet.vlQuantiemeNew = 31;
                        }
                        //
                        TransfertStruOneLineModelePriberelDetOnOneLineDataGrid(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        bTesterOneLineForForActivitesPriberelMod01Result = bTesterOneLineForForActivitesPriberelMod01(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg, false);
                        break;
                }
            }
        }

        /// <summary>
        /// AppelFenetresChoixForActivitesPriberelMod01.
        /// </summary>
        /// <param name="strModeleBudgetArg">structure modèle budget</param>
        /// <param name="strGestionModeleArg">structure gestion du modèle</param>
        /// <param name="lRowIndexArg">'long' indice de la ligne</param>
        /// <param name="iColumnIndexArg">'integer' indice de la colonne</param>
        /// <param name="e">'DataGridViewCellMouseEventArgs' actionnement de la souris sur datagrid</param>
        /// <since>16/04/2016 10:00</since>
        public void AppelFenetresChoixForActivitesPriberelMod01(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg, int lRowIndexArg, int iColumnIndexArg, DataGridViewCellMouseEventArgs e)
        {
            // annotation: transférer les données du datagrid vers la structure d'une ligne.
            TransfertOneLineOnStruOneLineModelePriberelDetDataGrid(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
            //
            switch (iColumnIndexArg)
            {
                // Opens a chooser for the clicked column: activity (0), collaborator (1) or
                // periodicity (2); any other column does nothing. The row has just been read, so
                // the structure carries every current value. Each case changes only its own fields
                // and writes the whole row back. No case saves to the database; the change is
                // stored by a later save of the row.
                case 0: //colActivite
                        // appel fenêtre produits.
                    FrmChoixProduit02 clsChoixProduit01WinLoc = new FrmChoixProduit02(ArgumentsDAO, ClassesDAO);
                    BillingDAO.Tables.TableProduits clsTableProduits001 = new Tables.TableProduits();
                    BillingDAO.Tables.TableProduitTer clsTableProduitTer001 = new Tables.TableProduitTer();
                    BillingDAO.Tables.TableProduitAutre clsTableProduitAutre001 = new Tables.TableProduitAutre();
                    clsChoixProduit01WinLoc.gEnumSaisieColumnCodeActiviteVpdFrm = EnumSaisieCodeActivite.ModeleMission;
                    clsChoixProduit01WinLoc.gEnumCodeProduitSaisie = EnumCodeProduitSaisie.NonDefini;
                    clsChoixProduit01WinLoc.gszCodeCategorieVpdFrm = "TP";
                    clsChoixProduit01WinLoc.gviChoixVerrouProduitVpdFrm = 1;
                    // annotation: onglet de type 'budget temps'.
                    switch (strModeleBudgetArg.enumTypeGridForModele)
                    {
                        case EnumTypeGridForModele.clGrdActivitesPriberel:
                        case EnumTypeGridForModele.clGrdBudgetGlobalPriberel:
                        case EnumTypeGridForModele.clGrdBudgetGlobalLettMiss:
                        case EnumTypeGridForModele.clGrdFactActPrev:
                        case EnumTypeGridForModele.clGrdPlanFacturation:
                        case EnumTypeGridForModele.clGrdWithoutGrid:
                            clsChoixProduit01WinLoc.gviChoixLettMissTravMissVpdFrm = 3;
                            clsChoixProduit01WinLoc.gbWithOnlyActivitesLettreMissionVpdFrm = false;
                            break;
                        case EnumTypeGridForModele.clGrdActivitesLettMiss:
                            clsChoixProduit01WinLoc.gviChoixLettMissTravMissVpdFrm = 2;
                            clsChoixProduit01WinLoc.gbWithOnlyActivitesLettreMissionVpdFrm = true;
                            break;
                    }
                    clsChoixProduit01WinLoc.gviChoixInterneExterneVpdFrm = 3;
                    clsChoixProduit01WinLoc.gbAvecProduitsVerrouillesVpdFrm = false;
                    clsChoixProduit01WinLoc.gbAvecProduitIndefiniVpdFrm = false;
                    clsChoixProduit01WinLoc.gbChoixProduitObligatoireVpdFrm = true;
                    clsChoixProduit01WinLoc.ShowDialog();
                    // A choice counts only when the dialog was validated and returned a non-zero
                    // product record number; otherwise the row stays as it was.
                    if (clsChoixProduit01WinLoc.gbValiderResFrm == true && ClassesDAO.CopyLibrary.lNullZero(clsChoixProduit01WinLoc.gvlNoEnregProduitSelectionneResFrm) != 0)
                    {
                        // Ouvrir base.
                        ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleBudgetArg.strArg, 3,
                            EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
                        // The product record supplies the code and label written to the structure;
                        // a connection is opened only for this lookup.
                        clsTableProduits001.vlPrdNoEnreg = clsChoixProduit01WinLoc.gvlNoEnregProduitSelectionneResFrm;
                        ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strModeleBudgetArg.strArg, clsTableProduits001, clsTableProduitTer001, clsTableProduitAutre001);
                        // Fermer base.
                        ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleBudgetArg.strArg.strTbaSql);
                        //
                        strModeleBudgetArg.strOneLineModPriberelDet.szLibelleActiviteNew = clsTableProduits001.vszPrdLibelleProduit;
                        strModeleBudgetArg.strOneLineModPriberelDet.szCodeProduitNew = clsTableProduits001.vszPrdCodeProduit;
                        TransfertStruOneLineModelePriberelDetOnOneLineDataGrid(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                    }
                    break;
                case 2: //colPeriodicite
                        // appel fenêtre périodicités.
                    FrmChoixPeriodicitePRIBEREL01 clsChoixPeriodicite01WinLoc = new FrmChoixPeriodicitePRIBEREL01(ArgumentsDAO, ClassesDAO);
                    BillingDAO.Tables.TablePeriodicite clsTablePeriodicite001 = new Tables.TablePeriodicite();
                    clsChoixPeriodicite01WinLoc.ShowDialog();
                    // A choice counts when the returned periodicity record number is non-zero; no
                    // validation flag is tested for this dialog.
                    if (ClassesDAO.CopyLibrary.lNullZero(clsChoixPeriodicite01WinLoc.gvlMbuNoEnregResFrm) != 0)
                    {
                        // Ouvrir base.
                        ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleBudgetArg.strArg, 3,
                            EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
                        clsTablePeriodicite001.vlMbuNoEnreg = clsChoixPeriodicite01WinLoc.gvlMbuNoEnregResFrm;
                        ClassesDAO.RechEnregTables.bRechEnregTablePeriodiciteWithNoEnreg(strModeleBudgetArg.strArg, clsTablePeriodicite001);
                        // Fermer base.
                        ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleBudgetArg.strArg.strTbaSql);
                        // WARNING: cas de la périodicité 'hebdomadaire' ; pas de quantième.
                        if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(clsTablePeriodicite001.viMbuPeriodiciteHebdomadaire) == true)
                        {
                            // Clearing the day for a weekly periodicity keeps the line from
                            // failing the check that refuses a day on a weekly periodicity.
                            strModeleBudgetArg.strOneLineModPriberelDet.vlQuantiemeNew = null;
                        }
                        //
                        strModeleBudgetArg.strOneLineModPriberelDet.szCodePeriodiciteNew = clsTablePeriodicite001.vszMbuCodePeriodicite;
                        // The four periodicity fields are set together, so the hidden code, record
                        // number and GUID match the label. The redistribution that follows rereads
                        // this row and recomputes the hours for the new periodicity. It leaves the
                        // hours alone when the cumul is zero.
                        strModeleBudgetArg.strOneLineModPriberelDet.szLibellePeriodiciteNew = clsTablePeriodicite001.vszMbuLibellePeriodicite;
                        strModeleBudgetArg.strOneLineModPriberelDet.vlNoEnregMbuNew = clsTablePeriodicite001.vlMbuNoEnreg;
                        strModeleBudgetArg.strOneLineModPriberelDet.szRefGuidMbuNew = clsTablePeriodicite001.vszMbuGuid;
                        //
                        TransfertStruOneLineModelePriberelDetOnOneLineDataGrid(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        // annotation: en modification, reporter le nombre d'heures sur la périodicité.
                        bApresModifNbreHeuresCumulModeleDetaille(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                    }
                    break;
                case 1: //colCollabo
                        // appel fenêtre collaborateurs.
                    FrmChoixCollabo01 clsChoixCollabo01WinLoc = new FrmChoixCollabo01(ArgumentsDAO, ClassesDAO);
                    clsChoixCollabo01WinLoc.clsDroitsPriberelFacturationVpdFrm.RazElementsForResultat();
                    clsChoixCollabo01WinLoc.gviGrpColArchiveVpdFrm = 1;
                    clsChoixCollabo01WinLoc.gbCollaboObligatoireVpdFrm = false;
                    clsChoixCollabo01WinLoc.gbAvecCollaboIndefiniVpdFrm = false;
                    clsChoixCollabo01WinLoc.ShowDialog();
                    // An empty code after the dialog leaves the current collaborator in place, so
                    // this chooser can set or change a collaborator but never clear one.
                    if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(clsChoixCollabo01WinLoc.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo)) > 0)
                    {
                        strModeleBudgetArg.strOneLineModPriberelDet.szNomCollaboNew = clsChoixCollabo01WinLoc.clsChoixCollaborateur01Frm.strCol.vszColNomCollabo;
                        strModeleBudgetArg.strOneLineModPriberelDet.szCodeCollaboNew = clsChoixCollabo01WinLoc.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo;
                        TransfertStruOneLineModelePriberelDetOnOneLineDataGrid(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                    }
                    break;
            }

        }
        /// <summary>
        /// bAddOneLineInDataGridPriberelWithStruOneLineModPriberelDet.
        /// </summary>
        public bool bAddOneLineInDataGridPriberelWithStruOneLineModPriberelDet(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg)
        {
            // Adds a new line. When the grid has rows, the current row is first saved through
            // bTesterOneLineForForActivitesPriberelMod01 with messages on, and a failure there
            // stops before the dialog opens. When FrmRepartBudget02 is validated, the structure is
            // reset and a row is appended and filled with the chosen product, collaborator and
            // periodicity. The row is marked unchanged, written out and focused on the hours cell.
            // Returns false when the current row fails or the dialog is cancelled.
            bool bAddOneLineInDataGridPriberelWithStruOneLineModPriberelDetResult;
            FrmRepartBudget02 clsRepartBudget02WinLoc = new FrmRepartBudget02(ArgumentsDAO, ClassesDAO);
            int lRowIndex;
            //
            // annotation: tester si le tableau est vide ; sinon enreg dernière entrée.
            if (strModeleBudgetArg.grdDataGridActivites.Rows.Count > 0)
            {
                bAddOneLineInDataGridPriberelWithStruOneLineModPriberelDetResult = bTesterOneLineForForActivitesPriberelMod01(ref strModeleBudgetArg, ref strGestionModeleArg, strModeleBudgetArg.grdDataGridActivites.CurrentRow.Index, true);
            }
            else
            {
                bAddOneLineInDataGridPriberelWithStruOneLineModPriberelDetResult = true;
            }
            //
            // annotation: affecter le titre de la fenêtre.
            if (bAddOneLineInDataGridPriberelWithStruOneLineModPriberelDetResult == true)
            {
                // annotation: cas de l'onglet 'Activités prévues - Lettre de mission'.
                if (strModeleBudgetArg.enumTypeGridForModele == EnumTypeGridForModele.clGrdActivitesLettMiss)
                {
                    clsRepartBudget02WinLoc.gvszTitleVpdFrm = "Lettre de mission : ajout d'une activité";
                    // The dialog settings depend on the grid kind: planned activities get a title
                    // and the value 2, and every other kind gets no title and the value 3.
                    clsRepartBudget02WinLoc.gviChoixLettreMissionFrm = 2;
                }
                else
                {
                    clsRepartBudget02WinLoc.gvszTitleVpdFrm = null;
                    // annotation: cas de l'onglet Budget détaillé = Modèle ou Budget global.
                    clsRepartBudget02WinLoc.gviChoixLettreMissionFrm = 3;
                }
                //
                clsRepartBudget02WinLoc.gEnumSaisieColumnCodeActiviteVpdFrm = EnumSaisieCodeActivite.ModeleMission;
                clsRepartBudget02WinLoc.gviChoixVerrouProduitFrm = 1;
                clsRepartBudget02WinLoc.gbCollaboObligatoireFrm = false;
                clsRepartBudget02WinLoc.gviGrpColArchive = 1;
                // annotation: initialiser le choix collabo.
                clsRepartBudget02WinLoc.clsDroitsPriberelFacturationVpdFrm.RazElementsForResultat();
                clsRepartBudget02WinLoc.gvlNoEnregPrdVpdFrm = null;
                // The collaborator chosen in the previous add is offered again, while the product
                // and periodicity start empty.
                clsRepartBudget02WinLoc.gvszCodeCollaboVpdFrm = strModeleBudgetArg.vszCodeCollaboVpdForActivitesPriberelAdd;
                clsRepartBudget02WinLoc.gvlNoEnregMbuVpdFrm = null;
                clsRepartBudget02WinLoc.ShowDialog();
                if (clsRepartBudget02WinLoc.gbValider == false)
                {
                    bAddOneLineInDataGridPriberelWithStruOneLineModPriberelDetResult = false;
                }
                else
                {
                    //
                    strModeleBudgetArg.strOneLineModPriberelDet.Initialize();
                    // annotation: initialiser datagrid avant d'écrire dans la structure d'une ligne modèle budget détaillé.
                    strModeleBudgetArg.grdDataGridActivites.Rows.Add();
                    // The appended row is the last one, since users cannot add rows themselves.
                    lRowIndex = strModeleBudgetArg.grdDataGridActivites.Rows.GetLastRow(DataGridViewElementStates.None);
                    // annotation: transférer les valeurs sur structure d'une ligne modèle budget détaillé.
                    strModeleBudgetArg.strOneLineModPriberelDet.szCodeProduitNew = clsRepartBudget02WinLoc.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vszPrdCodeProduit;
                    strModeleBudgetArg.strOneLineModPriberelDet.szCodeCollaboNew = clsRepartBudget02WinLoc.gszCodeCollaboResFrm;
                    strModeleBudgetArg.strOneLineModPriberelDet.szCodePeriodiciteNew = clsRepartBudget02WinLoc.gszCodePeriodiciteResFrm;
                    strModeleBudgetArg.strOneLineModPriberelDet.vlNoEnregMbuNew = clsRepartBudget02WinLoc.gvlMbuNoEnregResFrm;
                    strModeleBudgetArg.strOneLineModPriberelDet.szRefGuidMbuNew = clsRepartBudget02WinLoc.gszMbuGuidResFrm;
                    //
                    strModeleBudgetArg.strOneLineModPriberelDet.szLibelleActiviteNew = clsRepartBudget02WinLoc.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vszPrdLibelleProduit;
                    strModeleBudgetArg.strOneLineModPriberelDet.szNomCollaboNew = clsRepartBudget02WinLoc.gszNomCollaboResFrm;
                    strModeleBudgetArg.strOneLineModPriberelDet.szLibellePeriodiciteNew = clsRepartBudget02WinLoc.gszLibellePeriodiciteResFrm;
                    //
                    SetNewValuesToOldValuesOnStruOneLineModelePriberelDet(ref strModeleBudgetArg.strOneLineModPriberelDet);
                    //
                    // annotation: transférer la structure d'une ligne sur la ligne datagrid.
                    TransfertStruOneLineModelePriberelDetOnOneLineDataGrid(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndex);
                    //
                    // annotation: afficher le focus à partir de la colonne Nbre heures.
                    DataGridView01.SetCurrentRowAndCurrentCell(ref strModeleBudgetArg.grdDataGridActivites, lRowIndex, 3, true);
                    //
                    // annotation: transférer les valeurs dans les variables VPD.
                    strModeleBudgetArg.vlNoEnregPrdVpdForActivitesPriberelAdd = clsRepartBudget02WinLoc.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg;
                    strModeleBudgetArg.vszCodeCollaboVpdForActivitesPriberelAdd = clsRepartBudget02WinLoc.gszCodeCollaboResFrm;
                    strModeleBudgetArg.vlNoEnregMbuVpdForActivitesPriberelAdd = clsRepartBudget02WinLoc.gvlMbuNoEnregResFrm;
                }
            }
            //
            return bAddOneLineInDataGridPriberelWithStruOneLineModPriberelDetResult;
        }

        /// <summary>
        /// SuppressionOneEnregInCmbForModele.
        /// </summary>
        public void SuppressionOneEnregInCmbForModele(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg, int? vlNoEnregCmbArg, bool bSupprInTbeArg)
        {
            // Deletes one saved time-budget line through procGISupprimerCmbAndMog, opening and
            // closing its own connection. When bSupprInTbeArg is true it also deletes the
            // TempBudgAct08 rows that RepartBudgets03 selects for vlNoEnregTbe. That value is
            // taken from strOneLineModPriberelGlob, not from the detailed line. The detailed-grid
            // deletion in this class passes false.
            string szSql1;
            // Ouvrir base.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleBudgetArg.strArg, 3,
                EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            szSql1 = "EXECUTE procGISupprimerCmbAndMog ";
            szSql1 += ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregCmbArg, false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql1, strModeleBudgetArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            //
            if (bSupprInTbeArg == true)
            {
                szSql1 = "Delete From TempBudgAct08 ";
                szSql1 += ClassesDAO.RepartBudgets03.szRenvQryWhereForTbe(ref strModeleBudgetArg.strArg, strModeleBudgetArg.szCodeAppliForPriberelGlob, strGestionModeleArg.strMof.vszMofCodeModele, 1, strModeleBudgetArg.strOneLineModPriberelGlob.vlNoEnregTbe, false, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql1, strModeleBudgetArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            // Fermer base.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleBudgetArg.strArg.strTbaSql);
        }
        /// <summary>
        /// SuppressionAllEnregInMapAndMolForModele.
        /// </summary>
        public void SuppressionAllEnregInMapAndMolForModele(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg, string szMapTypeGestionBudgetMissionArg)
        {
            // Asks for confirmation with No as the default button, then deletes every planned
            // activity of this model for the given type through
            // procGISupprimerMapAndMolAllInOneModele. Here the model is identified by its record
            // number vlMofNoEnreg, whereas the list queries use the model code.
            string szSql1, szMessageValidate;
            bool bContinuer = true;
            Libraries.Forms01 clsForms01 = new Libraries.Forms01(ArgumentsDAO, ClassesDAO);
            szMessageValidate = clsForms01.szRenvMessRazAllDatasInGridFrm(true);
            // The extra explanation is added only when the type being cleared is the model's own
            // management type. It says that the engagement-letter data will be taken from the time
            // budget. For PRIBEREL_SANS or an unknown type, only the closing sentence is appended.
            if (ClassesDAO.CopyLibrary.szNullVide(szMapTypeGestionBudgetMissionArg)
                == ClassesDAO.CopyLibrary.szNullVide(strGestionModeleArg.strMof.vszMofTypeGestionBudgetMission))
            {
                // Each piece of the added explanation is separated by a carriage return and line
                // feed so the message box shows it on its own line.
                szMessageValidate += "\r" + "\n";
                switch (szMapTypeGestionBudgetMissionArg)
                {
                    case "PRIBEREL_DETAILLE":
                        szMessageValidate += "Si la 'Liste des activités - budget des temps' est renseignée pour ce modèle,";
                        szMessageValidate += "\r" + "\n";
                        szMessageValidate += "les 'Activités prévues - lettre de mission";
                        szMessageValidate += "' reprendront les données";
                        szMessageValidate += "\r" + "\n";
                        szMessageValidate += "de la 'Liste des activités - budget des temps'";
                        break;
                    case "PRIBEREL_GLOBAL":
                        szMessageValidate += "Si le 'Budget - budget des temps' est renseigné pour ce modèle,";
                        szMessageValidate += "\r" + "\n";
                        szMessageValidate += "le 'Budget prévu - lettre de mission' reprendra les données";
                        szMessageValidate += "\r" + "\n";
                        szMessageValidate += "du 'Budget - budget des temps'";
                        break;
                    case "PRIBEREL_SANS":
                    default:
                        break;
                }
                szMessageValidate += ", une fois la suppression effectuée.";
            }
            // With No as the default, pressing Enter cancels; nothing is deleted unless Yes is
            // chosen.
            if (ClassesDAO.Library.bDialogMess(true, szMessageValidate, "Suite Facturation", EnumDefaultButtonMsgBoxYesNo.No) == false)
            {
                bContinuer = false;
            }
            //
            if (bContinuer == true)
            {
                // Ouvrir base.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleBudgetArg.strArg, 3,
                    EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
                szSql1 = "EXECUTE procGISupprimerMapAndMolAllInOneModele ";
                szSql1 += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionModeleArg.strMof.vlMofNoEnreg, true);
                szSql1 += ClassesDAO.Library.szRenvChaineSQL(szMapTypeGestionBudgetMissionArg, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql1, strModeleBudgetArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                // Fermer base.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleBudgetArg.strArg.strTbaSql);
            }
        }
        /// <summary>
        /// SuppressionOneEnregInMapForModele.
        /// </summary>
        public void SuppressionOneEnregInMapForModele(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg, int? vlNoEnregCmbArg, bool bSupprInTbeArg)
        {
            // Counterpart of SuppressionOneEnregInCmbForModele for a planned activity:
            // procGISupprimerMapAndMol receives the key, and the optional TempBudgAct08 cleanup
            // uses the same global-line filter.
            string szSql1;
            // Ouvrir base.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleBudgetArg.strArg, 3,
                EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            szSql1 = "EXECUTE procGISupprimerMapAndMol ";
            szSql1 += ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregCmbArg, false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql1, strModeleBudgetArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            //
            if (bSupprInTbeArg == true)
            {
                szSql1 = "Delete From TempBudgAct08 ";
                szSql1 += ClassesDAO.RepartBudgets03.szRenvQryWhereForTbe(ref strModeleBudgetArg.strArg, strModeleBudgetArg.szCodeAppliForPriberelGlob, strGestionModeleArg.strMof.vszMofCodeModele, 1, strModeleBudgetArg.strOneLineModPriberelGlob.vlNoEnregTbe, false, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql1, strModeleBudgetArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            // Fermer base.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleBudgetArg.strArg.strTbaSql);
        }
        /// <summary>
        /// SuppressionAllEnregInCmbAndMogForModele.
        /// </summary>
        public void SuppressionAllEnregInCmbAndMogForModele(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg, string szMapTypeGestionBudgetMissionArg)
        {
            // Same confirmation and deletion pattern as SuppressionAllEnregInMapAndMolForModele,
            // but for the time-budget tables through procGISupprimerCmbAndMogAllInOneModele. The
            // confirmation text never gets the extra explanation, whatever the type.
            string szSql1, szMessageValidate;
            bool bContinuer = true;
            Libraries.Forms01 clsForms01 = new Libraries.Forms01(ArgumentsDAO, ClassesDAO);
            szMessageValidate = clsForms01.szRenvMessRazAllDatasInGridFrm(true);
            if (ClassesDAO.Library.bDialogMess(true, szMessageValidate, "Suite Facturation", EnumDefaultButtonMsgBoxYesNo.No) == false)
            {
                bContinuer = false;
            }
            //
            if (bContinuer == true)
            {
                // Ouvrir base.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleBudgetArg.strArg, 3,
                    EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
                szSql1 = "EXECUTE procGISupprimerCmbAndMogAllInOneModele ";
                szSql1 += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionModeleArg.strMof.vlMofNoEnreg, true);
                szSql1 += ClassesDAO.Library.szRenvChaineSQL(szMapTypeGestionBudgetMissionArg, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql1, strModeleBudgetArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                // Fermer base.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleBudgetArg.strArg.strTbaSql);
            }
        }
        /// <summary>
        /// Supprimer une ligne modèle budget détaillé depuis datagrid onglet Budget détaillé pour modèle.
        /// </summary>
        /// <param name="strModeleBudgetArg">structure modèle budget</param>
        /// <param name="strGestionModeleArg">structure gestion du modèle</param>
        public void SuppressionLigModBudgDetailleWithStruOneLineModPriberelDet(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg)
        {
            // Deletes the current row after a confirmation whose default button is Yes. The row is
            // read to get its key, and the stored line is deleted from the table matching the grid
            // kind. The row is then removed from the grid; for any other grid kind only the grid
            // row goes.
            string szMessageValidate;
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strModeleBudgetArg.grdDataGridActivites.CurrentRow) == false)
            {
                szMessageValidate = "Confirmez-vous la suppression de cette ligne ?";
                if (ClassesDAO.Library.bDialogMess(true, szMessageValidate, "Suite Facturation", EnumDefaultButtonMsgBoxYesNo.Yes) == true)
                {
                    // annotation: transférer les données du datagrid vers la structure d'une ligne.
                    TransfertOneLineOnStruOneLineModelePriberelDetDataGrid(ref strModeleBudgetArg, ref strGestionModeleArg, strModeleBudgetArg.grdDataGridActivites.CurrentRow.Index);
                    // ### Effacer enreg
                    switch (strModeleBudgetArg.enumTypeGridForModele)
                    {
                        case EnumTypeGridForModele.clGrdActivitesPriberel:
                            SuppressionOneEnregInCmbForModele(ref strModeleBudgetArg, ref strGestionModeleArg, strModeleBudgetArg.strOneLineModPriberelDet.vlNoEnregCmb, false);
                            break;
                        case EnumTypeGridForModele.clGrdActivitesLettMiss:
                            SuppressionOneEnregInMapForModele(ref strModeleBudgetArg, ref strGestionModeleArg, strModeleBudgetArg.strOneLineModPriberelDet.vlNoEnregCmb, false);
                            break;
                    }
                    // ### Effacer ligne GridView01
                    strModeleBudgetArg.grdDataGridActivites.Rows.RemoveAt(strModeleBudgetArg.grdDataGridActivites.CurrentRow.Index);
                }
            }
        }
        /// <summary>
        /// A exécuter avant la requête de sélection des datas si Gtype = lettmissActPrev.
        /// </summary>
        /// <param name="strModeleBudgetArg">structure modèle budget</param>
        /// <param name="strGestionModeleArg">structure gestion du modèle</param>
        public void AvantListePourLettreMissionModele(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg)
        {
            // Runs procGITransfererCmbVersMapOneModele for this model before the
            // planned-activities list is read. The type argument depends on the grid kind:
            // MODIF_PRIBEREL_DET_MOD for the planned-activity list, the global application code
            // for the global letter budget, and an empty string otherwise. It opens no connection,
            // so it must run while one is open, as in
            // ChargerTableauGeneriqueForModelePriberelDetForForm.
            string szTypeGestionBudgetMissionWs01;
            string szSql1 = "";
            switch (strModeleBudgetArg.enumTypeGridForModele)
            {
                case EnumTypeGridForModele.clGrdActivitesLettMiss:
                    szTypeGestionBudgetMissionWs01 = "MODIF_PRIBEREL_DET_MOD";
                    break;
                case EnumTypeGridForModele.clGrdBudgetGlobalLettMiss:
                    szTypeGestionBudgetMissionWs01 = strModeleBudgetArg.szCodeAppliForPriberelGlob;
                    break;
                default:
                    szTypeGestionBudgetMissionWs01 = "";
                    break;
            }
            // Five arguments: user id, type, model code, and the two dates from column 1 and from
            // the budget-duration column; only the last passes false as its second flag.
            szSql1 = "EXECUTE procGITransfererCmbVersMapOneModele ";
            szSql1 += ClassesDAO.Library.szRenvChaineSQL(strModeleBudgetArg.strArg.GetUserIdCoalaFrm(), true);
            szSql1 += ClassesDAO.Library.szRenvChaineSQL(szTypeGestionBudgetMissionWs01, true);
            szSql1 += ClassesDAO.Library.szRenvChaineSQL(strGestionModeleArg.strMof.vszMofCodeModele, true);
            szSql1 += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(ClassesDAO.Library.vRenvDateWithNoColonne(1), true);
            szSql1 += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(ClassesDAO.Library.vRenvDateWithNoColonne(strGestionModeleArg.strMof.vlMofDureeBudgetMois), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql1, strModeleBudgetArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
        }
        /// <summary>
        /// A exécuter avant la requête de sélection des datas si Gtype = budTemps.
        /// </summary>
        /// <param name="strModeleBudgetArg">structure modèle budget</param>
        /// <param name="strGestionModeleArg">structure gestion du modèle</param>
        public void AvantListePourBudgetTempsModele(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg)
        {
            // Counterpart of AvantListePourLettreMissionModele, run before the time-budget list is
            // read. procGITransfererMapVersCmbOneModele gets the same five arguments, with the
            // type chosen from the time-budget grid kinds. It again opens no connection of its
            // own.
            string szTypeGestionBudgetMissionWs01;
            string szSql1 = "";
            switch (strModeleBudgetArg.enumTypeGridForModele)
            {
                case EnumTypeGridForModele.clGrdBudgetGlobalPriberel:
                    szTypeGestionBudgetMissionWs01 = strModeleBudgetArg.szCodeAppliForPriberelGlob;
                    break;
                case EnumTypeGridForModele.clGrdActivitesPriberel:
                    szTypeGestionBudgetMissionWs01 = "MODIF_PRIBEREL_DET_MOD";
                    break;
                default:
                    szTypeGestionBudgetMissionWs01 = "";
                    break;
            }
            szSql1 = "EXECUTE procGITransfererMapVersCmbOneModele ";
            szSql1 += ClassesDAO.Library.szRenvChaineSQL(strModeleBudgetArg.strArg.GetUserIdCoalaFrm(), true);
            szSql1 += ClassesDAO.Library.szRenvChaineSQL(szTypeGestionBudgetMissionWs01, true);
            szSql1 += ClassesDAO.Library.szRenvChaineSQL(strGestionModeleArg.strMof.vszMofCodeModele, true);
            szSql1 += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(ClassesDAO.Library.vRenvDateWithNoColonne(1), true);
            szSql1 += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(ClassesDAO.Library.vRenvDateWithNoColonne(strGestionModeleArg.strMof.vlMofDureeBudgetMois), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql1, strModeleBudgetArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
        }
    }
}
