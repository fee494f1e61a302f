/*
 * Drives a detailed budget-split grid for either a mission or a template. It builds 28 columns at
 * fixed positions, fills them from a SQL query and writes them back through stored procedures, one
 * call per row. Every row passes through strOneLineRepartPriberelDet, a single shared line buffer:
 * the Transfert methods fill it from a grid row, the recordset or a dialog, and copy it back to a
 * row by index. Loading, edit checks, deletion and saving all branch on szTypeTraitementRepart.
 * The columns must exist before any transfer, and a row's New values become its Old values only
 * after validation passes.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;

using Microsoft.VisualBasic;

using CalneLia;
using CalneLia.BillingCore.Database;

using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;

namespace BillingDAO.Budgets
{
    /// <summary>
    /// Screen logic for the detailed split of a time budget across activities, staff members and
    /// periodicities. It serves two modes, chosen by szTypeTraitementRepart: "REPART_MIS_DETAILLE"
    /// works on a mission and "REPART_MOD_DETAILLE" works on a template. Each grid row carries its
    /// current values ("New") next to the values last accepted ("Old"), so changes can be detected
    /// and undone per row.
    /// </summary>
    public class RepartBudgets02
    {
        #region Propertys
        /// <summary>
        /// The two DAO objects kept here are handed to every pick dialog this class opens, so each
        /// dialog works with the same arguments and helper libraries as the grid itself.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        /// <summary>
        /// DataGridView01 supplies the colour settings for columns and the current-cell positioning
        /// used after a row is added; it is built in the constructor from the same DAO objects.
        /// </summary>
        private DataGridView01 DataGridView01 { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Constructeur
        /// </summary>
        public RepartBudgets02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // The caller's DAO objects are shared with the helper objects built below, so all of
            // them work on the same arguments and connection settings.
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }
        #endregion

        #region Functions for forms
        /// <summary>
        /// Renvoie True si les colonnes de date sont affichées dans la grille de visualisation de la répartition du PRIBEREL.
        /// </summary>
        private bool bColumnsDateVisiblesForRepartPriberelDet(ref StruRecondPriberel strRecondPriberelArg)
        {
            // Only the mission mode shows the date columns, because template lines carry no dates.
            // Any other mode value also leaves them hidden.
            bool bReturn = false;
            switch (strRecondPriberelArg.szTypeTraitementRepart)
            {
                case "REPART_MIS_DETAILLE":
                    bReturn = true;
                    break;
                case "REPART_MOD_DETAILLE":
                    bReturn = false;
                    break;
            }
            // The same result decides, in
            // bAddOneLineInDataGridPriberelWithStruRecondPriberelRepartPriberelDet, which column
            // gets focus on a new row. Date visibility and the first focused cell therefore always
            // follow the mode together.
            return bReturn;
        }


        /// <summary>
        /// Creation des colonnes du tableau de visualisation générique du detail de la répartition du PRIBEREL mission.
        /// </summary>
        private void CreeColonnesTableauGeneriqueForRepartPriberelDet(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            // The column order built here is a fixed contract. The Transfert methods read and
            // write cells by position (0 to 27), so a column can only be added, removed or moved
            // if every cell index in those methods changes with it.
            DataGridViewColumn ColonneDataGridView;
            // Initialize gives the colour structure its starting values before the call below
            // fills it. Three of its colours are then applied column by column: editable only,
            // right-click only, and editable with right-click.
            StruColorGrid strColorGrid = new StruColorGrid();
            strColorGrid.Initialize();
            DataGridView01.RensStruColorGridWithTableCollaborateurs(strRecondPriberelArg.strArg, ref strColorGrid,
                true);

            // Reinitialisation du grid
            strGridGenerFormArg.grdDataGrid.Rows.Clear();
            strGridGenerFormArg.grdDataGrid.Columns.Clear();

            // Several rows can be selected at once, but deletion and the check before an add both
            // work on CurrentRow alone, never on the whole selection.
            strGridGenerFormArg.grdDataGrid.MultiSelect = true;
            // Rows are only added or removed through
            // bAddOneLineInDataGridPriberelWithStruRecondPriberelRepartPriberelDet and
            // DelOneLineInDataGridPriberelWithStruRecondPriberelRepartPriberelDet. Those methods keep the grid
            // and the database in step, so the built-in add and delete are switched off.
            strGridGenerFormArg.grdDataGrid.AllowUserToAddRows = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToDeleteRows = false;
            // Column reordering is disabled because cell access is by index. On-screen moves would
            // not change the indexes, but locking them keeps the visible order equal to the index
            // order.
            strGridGenerFormArg.grdDataGrid.AllowUserToOrderColumns = false;
            // Rows keep a fixed height, while the header row grows to fit its text, since some
            // headers such as the percentage label are longer than the column width.
            strGridGenerFormArg.grdDataGrid.AllowUserToResizeRows = false;
            strGridGenerFormArg.grdDataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            /* Dates visibilite en fonction des types de traitements et lecture-ecriture ou lecture seule */
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateDebutNew", "Date début");
            // Column 0 is the line start date. Its index is also the value that lNoZoneInError
            // takes for a date error.
            ColonneDataGridView = strGridGenerFormArg.grdDataGrid.Columns[0];
            ColonneDataGridView.Visible = bColumnsDateVisiblesForRepartPriberelDet(ref strRecondPriberelArg);
            // The date columns stay editable in template mode too, though hidden there. In cell
            // validation, an emptied date puts the whole row back to its Old values in either
            // mode.
            ColonneDataGridView.ReadOnly = false;
            ColonneDataGridView.DefaultCellStyle.Format = "d";
            DataGridView01.SetBackColorToColumnGrid(ref ColonneDataGridView, strColorGrid.colorZoneEditableSeule, false);
            ColonneDataGridView.Width = 80;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateFinNew", "Date fin");
            // Column 1 is the end date and mirrors column 0 in visibility, edit rights, format and
            // colour. Validation also reports an end-date error with lNoZoneInError 0, the same as
            // a start-date error.
            ColonneDataGridView = strGridGenerFormArg.grdDataGrid.Columns[1];
            ColonneDataGridView.Visible = bColumnsDateVisiblesForRepartPriberelDet(ref strRecondPriberelArg);
            ColonneDataGridView.ReadOnly = false;
            ColonneDataGridView.DefaultCellStyle.Format = "d";
            DataGridView01.SetBackColorToColumnGrid(ref ColonneDataGridView, strColorGrid.colorZoneEditableSeule, false);
            ColonneDataGridView.Width = 80;

            // Columns 2 to 4 are read-only text. They are changed only through the pick dialogs
            // opened on right-click in AppelFenetresChoixForRepartPriberelDet, which also set the
            // matching hidden code columns.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloLibelleActivite", "Activité");
            // Column 2 is the activity label. Its code sits in hidden column 8, and row validation
            // requires both the label and the code to be filled in both modes.
            ColonneDataGridView = strGridGenerFormArg.grdDataGrid.Columns[2];
            ColonneDataGridView.Visible = true;
            ColonneDataGridView.ReadOnly = true;
            DataGridView01.SetBackColorToColumnGrid(ref ColonneDataGridView, strColorGrid.colorZoneWithClickDroitSeul, false);
            ColonneDataGridView.Width = 110;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNomCollabo", "Collaborateur");
            // Column 3 is the collaborator name. Its code sits in hidden column 15; in mission
            // mode validation needs both filled, while in template mode neither is checked.
            ColonneDataGridView = strGridGenerFormArg.grdDataGrid.Columns[3];
            ColonneDataGridView.Visible = true;
            ColonneDataGridView.ReadOnly = true;
            DataGridView01.SetBackColorToColumnGrid(ref ColonneDataGridView, strColorGrid.colorZoneWithClickDroitSeul, false);
            ColonneDataGridView.Width = 100;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloLibellePeriodicite", "Périodicité");
            // Column 4 is the periodicity label. Its record number, guid and code sit in hidden
            // columns 12, 13 and 14, and the periodicity dialog sets all four together.
            ColonneDataGridView = strGridGenerFormArg.grdDataGrid.Columns[4];
            ColonneDataGridView.Visible = true;
            ColonneDataGridView.ReadOnly = true;
            DataGridView01.SetBackColorToColumnGrid(ref ColonneDataGridView, strColorGrid.colorZoneWithClickDroitSeul, false);
            ColonneDataGridView.Width = 100;

            /* Heures et %, visibilité en fonction des types de traitements et lecture-ecriture ou lecture seule */
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPCentRepartition", "% de répartition");
            // Column 5 is the line's percentage of the mission total. When it is edited and
            // non-zero, cell validation derives the minutes in column 6 from it. Four decimals
            // match the text that the transfer method writes into this cell.
            ColonneDataGridView = strGridGenerFormArg.grdDataGrid.Columns[5];
            ColonneDataGridView.Visible = true;
            ColonneDataGridView.ReadOnly = false;
            DataGridView01.SetBackColorToColumnGrid(ref ColonneDataGridView, strColorGrid.colorZoneEditableSeule, false);
            ColonneDataGridView.DefaultCellStyle.Format = "0.0000";
            ColonneDataGridView.Width = 55;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNbreHeuresCumul", "Total heures");
            // Column 6 is the line's total time, shown as hours and minutes. When it is edited and
            // non-zero, cell validation derives the percentage in column 5 from it; a value of
            // zero puts the row back to its Old values.
            ColonneDataGridView = strGridGenerFormArg.grdDataGrid.Columns[6];
            ColonneDataGridView.Visible = true;
            ColonneDataGridView.ReadOnly = false;
            DataGridView01.SetBackColorToColumnGrid(ref ColonneDataGridView, strColorGrid.colorZoneEditableSeule, false);
            ColonneDataGridView.DefaultCellStyle.Format = "HH:MM";
            ColonneDataGridView.Width = 55;

            /* Quantieme visibilite en fonction des types de traitements et lecture-ecriture ou lecture seule */
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloQuantieme", "Quantième");
            // Column 7 is the day of month, editable in both modes and shown with no decimals.
            // Only mission mode gives it the right-click colour, because case 7 of
            // AppelFenetresChoixForRepartPriberelDet opens its dialog only in that mode.
            ColonneDataGridView = strGridGenerFormArg.grdDataGrid.Columns[7];
            ColonneDataGridView.Visible = true;
            ColonneDataGridView.ReadOnly = false;
            ColonneDataGridView.DefaultCellStyle.Format = "F0";
            // A mode value other than the two handled leaves column 7 with no background colour
            // set by this switch.
            switch (strRecondPriberelArg.szTypeTraitementRepart)
            {
                case "REPART_MIS_DETAILLE":
                    DataGridView01.SetBackColorToColumnGrid(ref ColonneDataGridView,
                        strColorGrid.colorZoneEditableWithClickDroit, false);
                    break;
                case "REPART_MOD_DETAILLE":
                    DataGridView01.SetBackColorToColumnGrid(ref ColonneDataGridView,
                        strColorGrid.colorZoneEditableSeule, false);
                    break;
            }
            ColonneDataGridView.Width = 90;

            /* Colonnes cachées */
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeProduitNew", "CodeProduitNew");
            // Hidden column 8 holds the activity code that both save procedures receive. The label
            // in column 2 is only displayed and compared for emptiness during validation.
            ColonneDataGridView = strGridGenerFormArg.grdDataGrid.Columns[8];
            ColonneDataGridView.Visible = false;
            ColonneDataGridView.ReadOnly = true;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeDossier", "CodeDossier");
            // Column 9 holds the dossier code in mission mode and the template code in template
            // mode. The collaborator dialogs take it from the line buffer to limit the choice to
            // the dossier.
            ColonneDataGridView = strGridGenerFormArg.grdDataGrid.Columns[9];
            ColonneDataGridView.Visible = false;
            ColonneDataGridView.ReadOnly = true;

            // Columns 10 and 11 hold the overall budget bounds of the mission, not the dates of
            // the line.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateDebutMisPriberel", "DateDebutMisPriberel");
            ColonneDataGridView = strGridGenerFormArg.grdDataGrid.Columns[10];
            ColonneDataGridView.Visible = false;
            ColonneDataGridView.ReadOnly = true;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateFinMisPriberel", "DateFinMisPriberel");
            ColonneDataGridView = strGridGenerFormArg.grdDataGrid.Columns[11];
            ColonneDataGridView.Visible = false;
            ColonneDataGridView.ReadOnly = true;

            // Columns 12 and 13 hold the periodicity record number and its guid. The validation
            // tests column 12, not the displayed label alone.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNoEnregMbuNew", "NoEnregMbuNew");
            ColonneDataGridView = strGridGenerFormArg.grdDataGrid.Columns[12];
            ColonneDataGridView.Visible = false;
            ColonneDataGridView.ReadOnly = true;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloRefGuidMbuNew", "RefGuidMbuNew");
            ColonneDataGridView = strGridGenerFormArg.grdDataGrid.Columns[13];
            ColonneDataGridView.Visible = false;
            ColonneDataGridView.ReadOnly = true;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodePeriodiciteNew", "CodePeriodiciteNew");
            // Column 14 holds the periodicity code. The change check compares it with its Old copy
            // in column 22.
            ColonneDataGridView = strGridGenerFormArg.grdDataGrid.Columns[14];
            ColonneDataGridView.Visible = false;
            ColonneDataGridView.ReadOnly = true;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeCollaboNew", "CodeCollaboNew");
            // Column 15 holds the collaborator code that the save procedures receive. The change
            // check compares it with its Old copy in column 21.
            ColonneDataGridView = strGridGenerFormArg.grdDataGrid.Columns[15];
            ColonneDataGridView.Visible = false;
            ColonneDataGridView.ReadOnly = true;

            // Column 17 holds the line's record number. It is empty for a line added on screen and
            // not yet saved, and that empty value is what skips the database usage check in
            // validation.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNoEnregMisOld", "NoEnregMisOld");
            // Column 16 holds the mission record number, passed first to the mission save
            // procedure. For template rows it is copied from the calling context instead of the
            // query.
            ColonneDataGridView = strGridGenerFormArg.grdDataGrid.Columns[16];
            ColonneDataGridView.Visible = false;
            ColonneDataGridView.ReadOnly = true;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNoEnregBua", "NoEnregBua");
            // Column 17 is the key that ties a row to its stored record. Deletion, the usage check
            // in validation and the save procedures all read it from here.
            ColonneDataGridView = strGridGenerFormArg.grdDataGrid.Columns[17];
            ColonneDataGridView.Visible = false;
            ColonneDataGridView.ReadOnly = true;

            // Columns 18 to 27 are the "Old" copies of the editable values. Comparing them with
            // the "New" columns tells whether a row was edited, and they are the values restored
            // when an edit is rejected.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateDebutOld", "DateDebutOld");
            ColonneDataGridView = strGridGenerFormArg.grdDataGrid.Columns[18];
            ColonneDataGridView.Visible = false;
            ColonneDataGridView.ReadOnly = true;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateFinOld", "DateFinOld");
            ColonneDataGridView = strGridGenerFormArg.grdDataGrid.Columns[19];
            ColonneDataGridView.Visible = false;
            ColonneDataGridView.ReadOnly = true;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeProduitOld", "CodeProduitOld");
            ColonneDataGridView = strGridGenerFormArg.grdDataGrid.Columns[20];
            ColonneDataGridView.Visible = false;
            ColonneDataGridView.ReadOnly = true;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeCollaboOld", "CodeCollaboOld");
            ColonneDataGridView = strGridGenerFormArg.grdDataGrid.Columns[21];
            ColonneDataGridView.Visible = false;
            ColonneDataGridView.ReadOnly = true;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodePeriodiciteOld", "CodePeriodiciteOld");
            ColonneDataGridView = strGridGenerFormArg.grdDataGrid.Columns[22];
            ColonneDataGridView.Visible = false;
            ColonneDataGridView.ReadOnly = true;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPourcentageOld", "PourcentageOld");
            // Column 23 keeps the accepted percentage. Each load recomputes the percentages and
            // then sets Old equal to New, so a freshly loaded row is never seen as changed because
            // of its percentage.
            ColonneDataGridView = strGridGenerFormArg.grdDataGrid.Columns[23];
            ColonneDataGridView.Visible = false;
            ColonneDataGridView.ReadOnly = true;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNbreHeuresCumulOld", "NbreHeuresCumulOld");
            // The Old minutes go through the same hours-and-minutes text round trip as column 6.
            // New and Old therefore compare equal whenever neither was edited.
            ColonneDataGridView = strGridGenerFormArg.grdDataGrid.Columns[24];
            ColonneDataGridView.Visible = false;
            ColonneDataGridView.ReadOnly = true;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloQuantiemeOld", "QuantiemeOld");
            ColonneDataGridView = strGridGenerFormArg.grdDataGrid.Columns[25];
            ColonneDataGridView.Visible = false;
            ColonneDataGridView.ReadOnly = true;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNoEnregMbuOld", "NoEnregMbuOld");
            // Columns 26 and 27 are restored together with column 22. Undoing a periodicity change
            // brings back the record number, guid and code as one set.
            ColonneDataGridView = strGridGenerFormArg.grdDataGrid.Columns[26];
            ColonneDataGridView.Visible = false;
            ColonneDataGridView.ReadOnly = true;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloRefGuidMbuOld", "RefGuidMbuOld");
            ColonneDataGridView = strGridGenerFormArg.grdDataGrid.Columns[27];
            ColonneDataGridView.Visible = false;
            ColonneDataGridView.ReadOnly = true;
        }


        /// <summary>
        /// Constitution de la requete SQL pour renseigner le tableau d'affichage de la repartition de budget mission.
        /// </summary>
        private string szRenvQryForTableauGeneriqueForRepartPriberelDetForMission(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {

            string szReturn;
            szReturn = "";
            // The subquery sums the global minutes of each activity line into SumBagCumul001. That
            // sum is shown as the line's total hours and is the base of its percentage.
            szReturn = "Select Bua01.*, Mbu01.*, Col01.*, Prd01.*, Dos01.dosCodeDossier, ";
            // The mission's budget start and end come from MissionAutre and fill hidden columns 10
            // and 11 of every row loaded.
            szReturn = szReturn + " Mia01.miaDateDebutBudget, Mia01.miaDateFinBudget, ";
            szReturn = szReturn + " (Select Sum(bagNombreMinutes) From BudgetsActivitesGlobal Where bagNoEnregBua = Bua01.buaNoEnreg) As SumBagCumul001";
            szReturn = szReturn + " From BudgetsActivites As Bua01";
            // The inner joins on periodicity, activity, mission, dossier and MissionAutre drop a
            // line that lacks any of those records, so such a line never reaches the grid.
            szReturn = szReturn + " Inner Join Periodicite As Mbu01 On (Bua01.buaNoEnregMbu = Mbu01.mbuNoEnreg) ";
            // The collaborator join is a left join, so lines without a staff member still load,
            // with an empty name. Validation in mission mode then stops on such lines.
            szReturn = szReturn + " Left Join Collaborateurs As Col01 On (Bua01.buaNoEnregCol = Col01.colNoEnreg) ";
            szReturn = szReturn + " Inner Join Produits As Prd01 On (Bua01.buaNoEnregPrd = Prd01.prdNoEnreg) ";
            // Missions is joined only to reach the dossier code through misNoEnregDos. No mission
            // column is selected directly.
            szReturn = szReturn + " Inner Join Missions As Mis01 On (Mis01.misNoEnreg = Bua01.buaNoEnregMis) ";
            szReturn = szReturn + " Inner Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Mis01.misNoEnregDos) ";
            szReturn = szReturn + " Inner Join MissionAutre As Mia01 On (Mia01.miaNoEnregMis = Bua01.buaNoEnregMis) ";
            // Only the lines of the mission given by vlNoEnregMisOld are loaded. Ordering by
            // activity code, then record number, gives a stable row order between reloads.
            szReturn = szReturn + " Where Bua01.buaNoEnregMis = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.vlNoEnregMisOld, false);
            szReturn = szReturn + " Order By Prd01.prdCodeProduit, Bua01.buaNoEnreg";
            return szReturn;
        }


        /// <summary>
        /// Constitution de la requete SQL pour renseigner le tableau d'affichage de la repartition de budget du modèle.
        /// </summary>
        private string szRenvQryForTableauGeneriqueForRepartPriberelDetForModele(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {

            string szReturn;
            szReturn = "";
            // SumMogCumul001 plays the same part for a template line as SumBagCumul001 does for a
            // mission line.
            szReturn = "Select Cmb01.*, Prd01.*, Col01.*, Mof01.*, Mbu01.*, ";
            szReturn = szReturn + " (Select Sum(mogNombreMinutes) From ModelesBudgetGlobal Where mogNoEnregCmb = Cmb01.cmbNoEnreg) As SumMogCumul001";
            szReturn = szReturn + " From ModelesBudgetActivite As Cmb01 ";
            // ModPlanFact is an inner join, because the filter below reads mofCodeModele. A line
            // without its template record could not meet that filter anyway.
            szReturn = szReturn + " Inner Join ModPlanFact As Mof01 On (Mof01.mofNoEnreg = Cmb01.cmbNoEnregMof) ";
            // All joins are left joins, so a template line with no activity, collaborator or
            // periodicity still appears, with empty columns, and is caught by validation.
            szReturn = szReturn + " Left Join Produits As Prd01 On (Prd01.prdNoEnreg = Cmb01.cmbNoEnregPrd)";
            szReturn = szReturn + " Left Join Collaborateurs As Col01 On (Col01.colNoEnreg = Cmb01.cmbNoEnregCol)";
            szReturn = szReturn + " Left Join Periodicite As Mbu01 On (Mbu01.mbuNoEnreg = Cmb01.cmbNoEnregMbu)";
            // The template is found by its code, taken from szCodeDossierOrModele of the calling
            // context, rather than by a record number.
            szReturn = szReturn + " Where Mof01.mofCodeModele = " + ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.szCodeDossierOrModele, false);
            // Only lines flagged "PRIBEREL_DETAILLE" belong to the detailed split. IsNull makes a line
            // with no flag compare as an empty string, so such lines are excluded.
            szReturn = szReturn + " And IsNull(Cmb01.cmbTypeGestionBudgetMission, '') = " + ClassesDAO.Library.szRenvChaineSQL("PRIBEREL_DETAILLE", false);
            // SQL Server sorts nulls first in ascending order. Lines with no activity, kept by the
            // left join, therefore come first, ordered among themselves by record number.
            szReturn = szReturn + " Order By Prd01.prdCodeProduit, Cmb01.cmbNoEnreg";
            return szReturn;
        }


        /// <summary>
        /// Removing the previous modification of one line of the grid of visualization of the breakdown of mission budget stored in the STru.
        /// </summary>
        private void RemettreOldValuesOnStruOneLineRepartPriberelDet(ref StruOneLineRepartPriberelDet strOneLineRepartPriberelDetArg)
        {
            // Undoes one row: every New field takes back its Old value, covering both dates, the
            // activity, collaborator and periodicity codes, the percentage, minutes, day of month
            // and periodicity record number and guid. The three display labels have no Old copy,
            // so they keep their current text after this call.
            strOneLineRepartPriberelDetArg.vDateDebutNew = strOneLineRepartPriberelDetArg.vDateDebutOld;
            strOneLineRepartPriberelDetArg.vDateFinNew = strOneLineRepartPriberelDetArg.vDateFinOld;
            strOneLineRepartPriberelDetArg.szCodeProduitNew = strOneLineRepartPriberelDetArg.szCodeProduitOld;
            strOneLineRepartPriberelDetArg.szCodeCollaboNew = strOneLineRepartPriberelDetArg.szCodeCollaboOld;
            strOneLineRepartPriberelDetArg.szCodePeriodiciteNew = strOneLineRepartPriberelDetArg.szCodePeriodiciteOld;
            strOneLineRepartPriberelDetArg.vlfPourcentageNew = strOneLineRepartPriberelDetArg.vlfPourcentageOld;
            strOneLineRepartPriberelDetArg.vlNbreMinutesCumulNew = strOneLineRepartPriberelDetArg.vlNbreMinutesCumulOld;
            strOneLineRepartPriberelDetArg.vlQuantiemeNew = strOneLineRepartPriberelDetArg.vlQuantiemeOld;
            strOneLineRepartPriberelDetArg.vlNoEnregMbuNew = strOneLineRepartPriberelDetArg.vlNoEnregMbuOld;
            strOneLineRepartPriberelDetArg.szRefGuidMbuNew = strOneLineRepartPriberelDetArg.szRefGuidMbuOld;
        }


        /// <summary>
        /// Set the new values to old values of one line of the grid of visualization of the breakdown of mission budget stored in the STru.
        /// </summary>
        private void SetNewValuesToOldValuesOnStruOneLineRepartPriberelDet(ref StruOneLineRepartPriberelDet strOneLineRepartPriberelDetArg)
        {
            // Accepts one row, field for field the reverse of
            // RemettreOldValuesOnStruOneLineRepartPriberelDet. Afterwards
            // bLigneModifieeForRepartPriberelDetDataGrid reports the row as unmodified until the
            // user edits it again.
            strOneLineRepartPriberelDetArg.vDateDebutOld = strOneLineRepartPriberelDetArg.vDateDebutNew;
            strOneLineRepartPriberelDetArg.vDateFinOld = strOneLineRepartPriberelDetArg.vDateFinNew;
            strOneLineRepartPriberelDetArg.szCodeProduitOld = strOneLineRepartPriberelDetArg.szCodeProduitNew;
            strOneLineRepartPriberelDetArg.szCodeCollaboOld = strOneLineRepartPriberelDetArg.szCodeCollaboNew;
            strOneLineRepartPriberelDetArg.szCodePeriodiciteOld = strOneLineRepartPriberelDetArg.szCodePeriodiciteNew;
            strOneLineRepartPriberelDetArg.vlfPourcentageOld = strOneLineRepartPriberelDetArg.vlfPourcentageNew;
            strOneLineRepartPriberelDetArg.vlNbreMinutesCumulOld = strOneLineRepartPriberelDetArg.vlNbreMinutesCumulNew;
            strOneLineRepartPriberelDetArg.vlQuantiemeOld = strOneLineRepartPriberelDetArg.vlQuantiemeNew;
            strOneLineRepartPriberelDetArg.vlNoEnregMbuOld = strOneLineRepartPriberelDetArg.vlNoEnregMbuNew;
            strOneLineRepartPriberelDetArg.szRefGuidMbuOld = strOneLineRepartPriberelDetArg.szRefGuidMbuNew;
        }


        /// <summary>
        /// Determine if the line in visualization of the breakdown of mission budget stored in the STru has been modified.
        /// </summary>
        private bool bLigneModifieeForRepartPriberelDetDataGrid(ref StruOneLineRepartPriberelDet strOneLineRepartPriberelDetArg)
        {
            // Compares each New field with its Old copy and stops at the first difference. Each
            // pair goes through the same CopyLibrary conversion on both sides, so only a
            // difference that survives that conversion counts as a change.
            bool bLigneModifiee;
            bLigneModifiee = false;

            // Comparer les dates se trouvant dans le tableau generique avec l'ancien.
            if (bLigneModifiee == false)
            {
                // Any non-zero result from iCompDateNull, whichever date is greater, marks the row
                // as changed.
                if (ClassesDAO.CopyLibrary.iCompDateNull(strOneLineRepartPriberelDetArg.vDateDebutOld, strOneLineRepartPriberelDetArg.vDateDebutNew) != 0)
                {
                    bLigneModifiee = true;
                }
            }

            // Comparer les dates se trouvant dans le tableau generique avec l'ancien.
            if (bLigneModifiee == false)
            {
                if (ClassesDAO.CopyLibrary.iCompDateNull(strOneLineRepartPriberelDetArg.vDateFinOld, strOneLineRepartPriberelDetArg.vDateFinNew) != 0)
                {
                    bLigneModifiee = true;
                }
            }

            if (bLigneModifiee == false)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineRepartPriberelDetArg.szCodeProduitOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineRepartPriberelDetArg.szCodeProduitNew))
                {
                    bLigneModifiee = true;
                }
            }

            if (bLigneModifiee == false)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineRepartPriberelDetArg.szCodeCollaboOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineRepartPriberelDetArg.szCodeCollaboNew))
                {
                    bLigneModifiee = true;
                }
            }

            if (bLigneModifiee == false)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineRepartPriberelDetArg.szCodePeriodiciteOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineRepartPriberelDetArg.szCodePeriodiciteNew))
                {
                    bLigneModifiee = true;
                }
            }

            if (bLigneModifiee == false)
            {
                // Both percentages have been through the same four-decimal text round trip in the
                // grid, so they compare equal when neither cell was edited.
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelDetArg.vlfPourcentageOld) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelDetArg.vlfPourcentageNew))
                {
                    bLigneModifiee = true;
                }
            }

            if (bLigneModifiee == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRepartPriberelDetArg.vlNbreMinutesCumulOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRepartPriberelDetArg.vlNbreMinutesCumulNew))
                {
                    bLigneModifiee = true;
                }
            }

            if (bLigneModifiee == false)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRepartPriberelDetArg.vlQuantiemeOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRepartPriberelDetArg.vlQuantiemeNew))
                {
                    bLigneModifiee = true;
                }
            }

            if (bLigneModifiee == false)
            {
                // The periodicity record number and guid are compared as well as the code. Picking
                // a different periodicity record that carries the same code still counts as a
                // change.
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRepartPriberelDetArg.vlNoEnregMbuOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLineRepartPriberelDetArg.vlNoEnregMbuNew))
                {
                    bLigneModifiee = true;
                }
            }

            if (bLigneModifiee == false)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineRepartPriberelDetArg.szRefGuidMbuOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineRepartPriberelDetArg.szRefGuidMbuNew))
                {
                    bLigneModifiee = true;
                }
            }
            // Labels are not compared. A change in the activity, collaborator or periodicity label
            // alone, with its code unchanged, does not mark the row.
            return bLigneModifiee;
        }


        /// <summary>
        /// Chargement des donnees de la grille de visualisation de la répartition du PRIBEREL dans le struOneLineRepartPriberelDet.
        /// </summary>
        private void TransfertOneLineOnStruOneLineRepartPriberelDetDataGrid(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg, int lRowIndexArg)
        {
            // Reads all 28 cells of one row into the shared line buffer and turns each cell back
            // into a date, number or string. The cell indexes follow the column order of
            // CreeColonnesTableauGeneriqueForRepartPriberelDet, and this method is the exact
            // inverse of TransfertStruOneLineRepartPriberelDetOnOneLineDataGrid.
            strRecondPriberelArg.strOneLineRepartPriberelDet.vDateDebutNew = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[0].Value);
            strRecondPriberelArg.strOneLineRepartPriberelDet.vDateFinNew = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[1].Value);
            strRecondPriberelArg.strOneLineRepartPriberelDet.szLibelleActiviteNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[2].Value, true);
            strRecondPriberelArg.strOneLineRepartPriberelDet.szNomCollaboNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[3].Value, true);
            strRecondPriberelArg.strOneLineRepartPriberelDet.szLibellePeriodiciteNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[4].Value, true);
            // The percentage cell holds text formatted to 4 decimals, so it is parsed back from a
            // string.
            strRecondPriberelArg.strOneLineRepartPriberelDet.vlfPourcentageNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[5].Value, true), true, false);
            // The hours cell holds an "HH:MM" text, which is converted back to whole minutes. For
            // example, "10:30" becomes 630.
            strRecondPriberelArg.strOneLineRepartPriberelDet.vlNbreMinutesCumulNew = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[6].Value, false, true));
            strRecondPriberelArg.strOneLineRepartPriberelDet.vlQuantiemeNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[7].Value), true);
            strRecondPriberelArg.strOneLineRepartPriberelDet.szCodeProduitNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[8].Value, true);
            strRecondPriberelArg.strOneLineRepartPriberelDet.szCodeDossierOrModele = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[9].Value, true);
            strRecondPriberelArg.strOneLineRepartPriberelDet.vDateDebutMisPriberel = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[10].Value);
            strRecondPriberelArg.strOneLineRepartPriberelDet.vDateFinMisPriberel = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[11].Value);
            strRecondPriberelArg.strOneLineRepartPriberelDet.vlNoEnregMbuNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[12].Value), true);
            strRecondPriberelArg.strOneLineRepartPriberelDet.szRefGuidMbuNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[13].Value, true);
            strRecondPriberelArg.strOneLineRepartPriberelDet.szCodePeriodiciteNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[14].Value, true);
            strRecondPriberelArg.strOneLineRepartPriberelDet.szCodeCollaboNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[15].Value, true);
            // Columns 16 and 17 are read back as well, so a row keeps its mission number and line
            // record number across edits without a database read.
            strRecondPriberelArg.strOneLineRepartPriberelDet.vlNoEnregMisOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[16].Value), true);
            strRecondPriberelArg.strOneLineRepartPriberelDet.vlNoEnregBua = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[17].Value), true);
            // The Old columns are read on every transfer, so the buffer always holds both sets.
            // That is what the change check and the undo need.
            strRecondPriberelArg.strOneLineRepartPriberelDet.vDateDebutOld = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[18].Value);
            strRecondPriberelArg.strOneLineRepartPriberelDet.vDateFinOld = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[19].Value);
            strRecondPriberelArg.strOneLineRepartPriberelDet.szCodeProduitOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[20].Value, true);
            strRecondPriberelArg.strOneLineRepartPriberelDet.szCodeCollaboOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[21].Value, true);
            strRecondPriberelArg.strOneLineRepartPriberelDet.szCodePeriodiciteOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[22].Value, true);
            strRecondPriberelArg.strOneLineRepartPriberelDet.vlfPourcentageOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[23].Value, true), true, false);
            strRecondPriberelArg.strOneLineRepartPriberelDet.vlNbreMinutesCumulOld = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[24].Value, false, true));
            strRecondPriberelArg.strOneLineRepartPriberelDet.vlQuantiemeOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[25].Value), true);
            strRecondPriberelArg.strOneLineRepartPriberelDet.vlNoEnregMbuOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[26].Value), true);
            strRecondPriberelArg.strOneLineRepartPriberelDet.szRefGuidMbuOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[27].Value, true);
        }


        /// <summary>
        /// Chargement des donnees dans la grille de visualisation de la répartition du PRIBEREL à partir du struOneLineRepartPriberelDet.
        /// </summary>
        private void TransfertStruOneLineRepartPriberelDetOnOneLineDataGrid(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg, int lRowIndexArg)
        {
            // Writes the whole line buffer into one row, New and Old alike. A change made to the
            // buffer shows only after this call, so each method that edits the buffer ends by
            // calling it with the same row index it read from.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[0].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strRecondPriberelArg.strOneLineRepartPriberelDet.vDateDebutNew);
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[1].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strRecondPriberelArg.strOneLineRepartPriberelDet.vDateFinNew);
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[2].Value = strRecondPriberelArg.strOneLineRepartPriberelDet.szLibelleActiviteNew;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[3].Value = strRecondPriberelArg.strOneLineRepartPriberelDet.szNomCollaboNew;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[4].Value = strRecondPriberelArg.strOneLineRepartPriberelDet.szLibellePeriodiciteNew;
            // The percentage goes in as text with four decimals, matching the column 5 format; the
            // read method parses that text back into a double.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[5].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelDet.vlfPourcentageNew, 4, true));
            // Minutes are written as hours and minutes, so 630 comes back as 10:30. This is the
            // reverse of the conversion in the read method.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[6].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRepartPriberelDet.vlNbreMinutesCumulNew), true);
            // The day of month is written as the raw value, so a null leaves the cell empty and
            // reads back as null.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[7].Value = strRecondPriberelArg.strOneLineRepartPriberelDet.vlQuantiemeNew;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[8].Value = strRecondPriberelArg.strOneLineRepartPriberelDet.szCodeProduitNew;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[9].Value = strRecondPriberelArg.strOneLineRepartPriberelDet.szCodeDossierOrModele;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[10].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strRecondPriberelArg.strOneLineRepartPriberelDet.vDateDebutMisPriberel);
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[11].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strRecondPriberelArg.strOneLineRepartPriberelDet.vDateFinMisPriberel);
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[12].Value = strRecondPriberelArg.strOneLineRepartPriberelDet.vlNoEnregMbuNew;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[13].Value = strRecondPriberelArg.strOneLineRepartPriberelDet.szRefGuidMbuNew;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[14].Value = strRecondPriberelArg.strOneLineRepartPriberelDet.szCodePeriodiciteNew;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[15].Value = strRecondPriberelArg.strOneLineRepartPriberelDet.szCodeCollaboNew;
            // Record numbers go in as raw values. A null line number leaves column 17 empty, and
            // that is how an unsaved row is recognised later.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[16].Value = strRecondPriberelArg.strOneLineRepartPriberelDet.vlNoEnregMisOld;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[17].Value = strRecondPriberelArg.strOneLineRepartPriberelDet.vlNoEnregBua;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[18].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strRecondPriberelArg.strOneLineRepartPriberelDet.vDateDebutOld);
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[19].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strRecondPriberelArg.strOneLineRepartPriberelDet.vDateFinOld);
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[20].Value = strRecondPriberelArg.strOneLineRepartPriberelDet.szCodeProduitOld;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[21].Value = strRecondPriberelArg.strOneLineRepartPriberelDet.szCodeCollaboOld;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[22].Value = strRecondPriberelArg.strOneLineRepartPriberelDet.szCodePeriodiciteOld;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[23].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelDet.vlfPourcentageOld, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[24].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRepartPriberelDet.vlNbreMinutesCumulOld), true);
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[25].Value = strRecondPriberelArg.strOneLineRepartPriberelDet.vlQuantiemeOld;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[26].Value = strRecondPriberelArg.strOneLineRepartPriberelDet.vlNoEnregMbuOld;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[27].Value = strRecondPriberelArg.strOneLineRepartPriberelDet.szRefGuidMbuOld;
        }


        /// <summary>
        /// Chargement des donnees dans la grille de visualisation de la répartition du PRIBEREL à partir de l'enregistrment de la requête ADO/Fox.
        /// </summary>
        private void TransfertOneEnregRcdOnStruOneLineRepartPriberelDetMission(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            // Maps one recordset row onto the line buffer. The New and Old fields are read from
            // the same columns, so a row that has just been loaded starts as unmodified.
            strRecondPriberelArg.strOneLineRepartPriberelDet.vDateDebutNew = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strRecondPriberelArg.rcdRecond, "buaDateDebut");
            strRecondPriberelArg.strOneLineRepartPriberelDet.vDateFinNew = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strRecondPriberelArg.rcdRecond, "buaDateFin");
            strRecondPriberelArg.strOneLineRepartPriberelDet.szLibelleActiviteNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond, "prdLibelleProduit");
            strRecondPriberelArg.strOneLineRepartPriberelDet.szNomCollaboNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond, "colNomCollabo");
            strRecondPriberelArg.strOneLineRepartPriberelDet.szLibellePeriodiciteNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond, "mbuLibellePeriodicite");
            // A line with no BudgetsActivitesGlobal records gets a null sum from the subquery.
            // Later steps pass it through lNullZero before display and totals.
            strRecondPriberelArg.strOneLineRepartPriberelDet.vlNbreMinutesCumulNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdRecond, "SumBagCumul001");
            strRecondPriberelArg.strOneLineRepartPriberelDet.vlQuantiemeNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdRecond, "buaQuantieme");
            // The percentage is computed right after the minutes are read, because line 544 copies
            // it into the "Old" value. If the minutes are 600 and the mission total is 2400, the
            // percentage is 25.
            CalcPourcentageOneOneLineRepartPriberelDet(ref strRecondPriberelArg);
            strRecondPriberelArg.strOneLineRepartPriberelDet.szCodeProduitNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond, "prdCodeProduit");
            strRecondPriberelArg.strOneLineRepartPriberelDet.szCodeDossierOrModele = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond, "dosCodeDossier");
            // The mission budget bounds are copied onto every row, because each row carries its
            // own copy in hidden columns 10 and 11.
            strRecondPriberelArg.strOneLineRepartPriberelDet.vDateDebutMisPriberel = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strRecondPriberelArg.rcdRecond, "miaDateDebutBudget");
            strRecondPriberelArg.strOneLineRepartPriberelDet.vDateFinMisPriberel = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strRecondPriberelArg.rcdRecond, "miaDateFinBudget");
            strRecondPriberelArg.strOneLineRepartPriberelDet.vlNoEnregMbuNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdRecond, "mbuNoEnreg");
            strRecondPriberelArg.strOneLineRepartPriberelDet.szRefGuidMbuNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond, "mbuGuid");
            strRecondPriberelArg.strOneLineRepartPriberelDet.szCodePeriodiciteNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond, "mbuCodePeriodicite");
            strRecondPriberelArg.strOneLineRepartPriberelDet.szCodeCollaboNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond, "colCodeCollabo");
            // The mission number comes from the line record itself here. In template mode it comes
            // from the calling context instead.
            strRecondPriberelArg.strOneLineRepartPriberelDet.vlNoEnregMisOld = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdRecond, "buaNoEnregMis");
            strRecondPriberelArg.strOneLineRepartPriberelDet.vlNoEnregBua = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdRecond, "buaNoEnreg");
            strRecondPriberelArg.strOneLineRepartPriberelDet.vDateDebutOld = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strRecondPriberelArg.rcdRecond, "buaDateDebut");
            strRecondPriberelArg.strOneLineRepartPriberelDet.vDateFinOld = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strRecondPriberelArg.rcdRecond, "buaDateFin");
            strRecondPriberelArg.strOneLineRepartPriberelDet.szCodeProduitOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond, "prdCodeProduit");
            strRecondPriberelArg.strOneLineRepartPriberelDet.szCodeCollaboOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond, "colCodeCollabo");
            strRecondPriberelArg.strOneLineRepartPriberelDet.szCodePeriodiciteOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond, "mbuCodePeriodicite");
            // The "Old" percentage copies the computed value instead of reading a column, since
            // the database stores minutes and not a percentage.
            strRecondPriberelArg.strOneLineRepartPriberelDet.vlfPourcentageOld = strRecondPriberelArg.strOneLineRepartPriberelDet.vlfPourcentageNew;
            strRecondPriberelArg.strOneLineRepartPriberelDet.vlNbreMinutesCumulOld = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdRecond, "SumBagCumul001");
            strRecondPriberelArg.strOneLineRepartPriberelDet.vlQuantiemeOld = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdRecond, "buaQuantieme");
            strRecondPriberelArg.strOneLineRepartPriberelDet.vlNoEnregMbuOld = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdRecond, "mbuNoEnreg");
            strRecondPriberelArg.strOneLineRepartPriberelDet.szRefGuidMbuOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond, "mbuGuid");
        }


        /// <summary>
        /// Chargement des donnees dans la grille de visualisation de la répartition du PRIBEREL du modèle à partir de l'enregistrment de la requête ADO/Fox.
        /// </summary>
        private void TransfertOneEnregRcdOnStruOneLineRepartPriberelDetModele(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            // Template lines have no dates, so New and Old dates are both null. The change check
            // then sees equal null dates, and the hidden date columns stay empty.
            strRecondPriberelArg.strOneLineRepartPriberelDet.vDateDebutNew = null;
            strRecondPriberelArg.strOneLineRepartPriberelDet.vDateFinNew = null;
            strRecondPriberelArg.strOneLineRepartPriberelDet.szLibelleActiviteNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond, "prdLibelleProduit");
            strRecondPriberelArg.strOneLineRepartPriberelDet.szNomCollaboNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond, "colNomCollabo");
            strRecondPriberelArg.strOneLineRepartPriberelDet.szLibellePeriodiciteNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond, "mbuLibellePeriodicite");
            // Minutes come from SumMogCumul001, and the day of month from cmbQuantieme. These are
            // the template counterparts of the mission columns.
            strRecondPriberelArg.strOneLineRepartPriberelDet.vlNbreMinutesCumulNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdRecond, "SumMogCumul001");
            strRecondPriberelArg.strOneLineRepartPriberelDet.vlQuantiemeNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdRecond, "cmbQuantieme");
            CalcPourcentageOneOneLineRepartPriberelDet(ref strRecondPriberelArg);
            strRecondPriberelArg.strOneLineRepartPriberelDet.szCodeProduitNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond, "prdCodeProduit");
            // In template mode szCodeDossierOrModele holds the template code, not a dossier code.
            strRecondPriberelArg.strOneLineRepartPriberelDet.szCodeDossierOrModele = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond, "mofCodeModele");
            // A template has no budget bounds, so hidden columns 10 and 11 stay empty for its
            // rows.
            strRecondPriberelArg.strOneLineRepartPriberelDet.vDateDebutMisPriberel = null;
            strRecondPriberelArg.strOneLineRepartPriberelDet.vDateFinMisPriberel = null;
            strRecondPriberelArg.strOneLineRepartPriberelDet.vlNoEnregMbuNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdRecond, "mbuNoEnreg");
            strRecondPriberelArg.strOneLineRepartPriberelDet.szRefGuidMbuNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond, "mbuGuid");
            strRecondPriberelArg.strOneLineRepartPriberelDet.szCodePeriodiciteNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond, "mbuCodePeriodicite");
            strRecondPriberelArg.strOneLineRepartPriberelDet.szCodeCollaboNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond, "colCodeCollabo");
            // A template row takes its mission number from the calling context, not from the
            // query.
            strRecondPriberelArg.strOneLineRepartPriberelDet.vlNoEnregMisOld = strRecondPriberelArg.vlNoEnregMisOld;
            // In template mode vlNoEnregBua holds the template line record number (cmbNoEnreg).
            // Deletion and saving pass it to the template procedures.
            strRecondPriberelArg.strOneLineRepartPriberelDet.vlNoEnregBua = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdRecond, "cmbNoEnreg");
            strRecondPriberelArg.strOneLineRepartPriberelDet.vDateDebutOld = null;
            strRecondPriberelArg.strOneLineRepartPriberelDet.vDateFinOld = null;
            strRecondPriberelArg.strOneLineRepartPriberelDet.szCodeProduitOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond, "prdCodeProduit");
            strRecondPriberelArg.strOneLineRepartPriberelDet.szCodeCollaboOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond, "colCodeCollabo");
            strRecondPriberelArg.strOneLineRepartPriberelDet.szCodePeriodiciteOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond, "mbuCodePeriodicite");
            strRecondPriberelArg.strOneLineRepartPriberelDet.vlfPourcentageOld = strRecondPriberelArg.strOneLineRepartPriberelDet.vlfPourcentageNew;
            strRecondPriberelArg.strOneLineRepartPriberelDet.vlNbreMinutesCumulOld = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdRecond, "SumMogCumul001");
            strRecondPriberelArg.strOneLineRepartPriberelDet.vlQuantiemeOld = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdRecond, "cmbQuantieme");
            strRecondPriberelArg.strOneLineRepartPriberelDet.vlNoEnregMbuOld = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdRecond, "mbuNoEnreg");
            strRecondPriberelArg.strOneLineRepartPriberelDet.szRefGuidMbuOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond, "mbuGuid");
        }


        /// <summary>
        /// Cumule les totaux de pourcentage et heures pour le budget detaille.
        /// </summary>
        private void AddTotauxPCentAndHeuresToZeroPriberelDet(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            // Adds the buffer's percentage and minutes, after lfNullZero and lNullZero, to the
            // running totals in strRecondPriberelArg. Callers load a row into the buffer just
            // before each call, so the totals cover exactly the rows visited; rows of 25 and 75
            // percent add up to 100.
            strRecondPriberelArg.vlfPourcentageTotRepartition = strRecondPriberelArg.vlfPourcentageTotRepartition + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelDet.vlfPourcentageNew);
            strRecondPriberelArg.lNbreMinutesTotalesRepart = strRecondPriberelArg.lNbreMinutesTotalesRepart + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRepartPriberelDet.vlNbreMinutesCumulNew);
        }


        /// <summary>
        /// Recherche et affichage du total de pourcentage et des heures sur les lignes de la grille en detail.
        /// </summary>
        private void RechAndAffTotalPourcentageAndHeuresOnLinesGridRepartPriberelDet(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            // The loop below only adds to the totals, so it depends on this call to start them
            // from known values.
            ClassesDAO.RepartBudgets03.SetTotauxPCentAndHeuresToZeroPriberelGlobAndDet(ref strGridGenerFormArg, ref strRecondPriberelArg);
            // Every row is read from the grid, not the database, so edits not yet saved are
            // already counted in the displayed totals.
            for (int nBcl = 0; nBcl <= strGridGenerFormArg.grdDataGrid.Rows.Count - 1; nBcl++)
            {
                strGridGenerFormArg.vlNoEnregLigne = nBcl;
                TransfertOneLineOnStruOneLineRepartPriberelDetDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne));
                AddTotauxPCentAndHeuresToZeroPriberelDet(ref strGridGenerFormArg, ref strRecondPriberelArg);
            }
            // Totals are shown as "HH:MM" and as a percentage with 4 decimals. A full split shows
            // 100.0000 when the line minutes add up to the mission total.
            strRecondPriberelArg.lblTotalHeure.Text = "Total heures : " + ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.lNbreMinutesTotalesRepart), true);
            strRecondPriberelArg.lblTotalPourcentage.Text = "Total % : " + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.vlfPourcentageTotRepartition, 4, true));
        }


        /// <summary>
        /// Restitution des pourcenatge de repartition sur les lignes de la grille en detail (utilise apres suppression ligne).
        /// </summary>
        private void RensPourcentageRepartitionOnLinesGridRepartPriberelDet(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            // Recomputes each row's percentage from its minutes and the mission total, then sets
            // the Old percentage to match. A reload therefore shows no row as modified because of
            // its percentage alone.
            for (int nBcl = 0; nBcl <= strGridGenerFormArg.grdDataGrid.Rows.Count - 1; nBcl++)
            {
                strGridGenerFormArg.vlNoEnregLigne = nBcl;
                TransfertOneLineOnStruOneLineRepartPriberelDetDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne));
                // The percentage is only computed when vlNbreMinutesTotalesRepartitionMission holds
                // a non-zero value. The casts to double keep the division from truncating: 600/2400
                // is 0.25, not 0.
                if (ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.vlNbreMinutesTotalesRepartitionMission) != 0)
                {
                    strRecondPriberelArg.strOneLineRepartPriberelDet.vlfPourcentageNew = 100 * ((double)ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRepartPriberelDet.vlNbreMinutesCumulNew) / (double)strRecondPriberelArg.vlNbreMinutesTotalesRepartitionMission.Value);
                }
                // Old is overwritten even when the mission total is zero. In that case New and Old
                // both keep the percentage read from the grid.
                strRecondPriberelArg.strOneLineRepartPriberelDet.vlfPourcentageOld = strRecondPriberelArg.strOneLineRepartPriberelDet.vlfPourcentageNew;
                TransfertStruOneLineRepartPriberelDetOnOneLineDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne));
            }
        }


        /// <summary>
        /// Charger le tableau de visualisation généric pour la repartition des PRIBEREL de la mission par separations produits collaborateurs périodicités.
        /// </summary>
        public void ChargerTableauGeneriqueForRepartPriberelDetForMission(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            // Building the columns first gives the transfer methods their 28 cell indexes before
            // any row is written, and it empties the grid of any previous load.
            CreeColonnesTableauGeneriqueForRepartPriberelDet(ref strGridGenerFormArg, ref strRecondPriberelArg);
            // Database steps in this class open the base with the arguments 3 and BaseGI and close
            // it through strArg.strTbaSql. Here the connection serves only the recordset and is
            // closed after the loop.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondPriberelArg.strArg, 3, EnumBaseOpened.BaseGI);
            string szReqSql = szRenvQryForTableauGeneriqueForRepartPriberelDetForMission(ref strGridGenerFormArg, ref strRecondPriberelArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strRecondPriberelArg.rcdRecond, szReqSql, strRecondPriberelArg.strArg);
            // When the query returns no rows, the grid keeps its columns with no rows. The
            // percentage and total passes still run, over an empty grid.
            if (strRecondPriberelArg.rcdRecond.RecordCount > 0)
            {
                strRecondPriberelArg.rcdRecond.MoveFirst();
                // Rows are added until the recordset reaches EOF. lIndiceLigne follows the index
                // of the row just added, because the grid starts empty after the column rebuild.
                bool bSortie = false;
                strGridGenerFormArg.lIndiceLigne = 0;
                while (bSortie == false)
                {
                    if (strRecondPriberelArg.rcdRecond.EOF == false)
                    {
                        strGridGenerFormArg.grdDataGrid.Rows.Add();
                        // The recordset row goes into the buffer first, which also computes its
                        // percentage, and then from the buffer into the row just added.
                        TransfertOneEnregRcdOnStruOneLineRepartPriberelDetMission(ref strGridGenerFormArg, ref strRecondPriberelArg);
                        TransfertStruOneLineRepartPriberelDetOnOneLineDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, strGridGenerFormArg.lIndiceLigne);
                        strRecondPriberelArg.rcdRecond.MoveNext();
                        strGridGenerFormArg.lIndiceLigne = strGridGenerFormArg.lIndiceLigne + 1;
                    }
                    else
                    {
                        bSortie = true;
                    }
                }
            }
            // The connection is closed before the percentage pass, which reads only the grid.
            strRecondPriberelArg.rcdRecond.Close();
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondPriberelArg.strArg.strTbaSql);
            // The percentage pass recomputes every row from the mission total, even though each
            // row's percentage was already computed once during the load.
            RensPourcentageRepartitionOnLinesGridRepartPriberelDet(ref strGridGenerFormArg, ref strRecondPriberelArg);
            RechAndAffTotalPourcentageAndHeuresOnLinesGridRepartPriberelDet(ref strGridGenerFormArg, ref strRecondPriberelArg);
        }


        /// <summary>
        /// Charger le tableau de visualisation généric pour la repartition des PRIBEREL du modèle par separations produits collaborateurs périodicités.
        /// </summary>
        public void ChargerTableauGeneriqueForRepartPriberelDetForModele(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            // Follows the same steps as the mission load, with the template query and the template
            // record mapping in place of the mission ones.
            CreeColonnesTableauGeneriqueForRepartPriberelDet(ref strGridGenerFormArg, ref strRecondPriberelArg);
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondPriberelArg.strArg, 3, EnumBaseOpened.BaseGI);
            string szReqSql = szRenvQryForTableauGeneriqueForRepartPriberelDetForModele(ref strGridGenerFormArg, ref strRecondPriberelArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strRecondPriberelArg.rcdRecond, szReqSql, strRecondPriberelArg.strArg);
            if (strRecondPriberelArg.rcdRecond.RecordCount > 0)
            {
                strRecondPriberelArg.rcdRecond.MoveFirst();
                bool bSortie = false;
                strGridGenerFormArg.lIndiceLigne = 0;
                while (bSortie == false)
                {
                    if (strRecondPriberelArg.rcdRecond.EOF == false)
                    {
                        strGridGenerFormArg.grdDataGrid.Rows.Add();
                        TransfertOneEnregRcdOnStruOneLineRepartPriberelDetModele(ref strGridGenerFormArg, ref strRecondPriberelArg);
                        TransfertStruOneLineRepartPriberelDetOnOneLineDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, strGridGenerFormArg.lIndiceLigne);
                        strRecondPriberelArg.rcdRecond.MoveNext();
                        strGridGenerFormArg.lIndiceLigne = strGridGenerFormArg.lIndiceLigne + 1;
                    }
                    else
                    {
                        bSortie = true;
                    }
                }
            }
            strRecondPriberelArg.rcdRecond.Close();
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondPriberelArg.strArg.strTbaSql);
            RensPourcentageRepartitionOnLinesGridRepartPriberelDet(ref strGridGenerFormArg, ref strRecondPriberelArg);
            RechAndAffTotalPourcentageAndHeuresOnLinesGridRepartPriberelDet(ref strGridGenerFormArg, ref strRecondPriberelArg);
        }


        /// <summary>
        /// Control click droite en detail sur les produits active.
        /// </summary>
        private void AppelChoixCollabo(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg, int lRowIndexArg)
        {
            // Opens the collaborator dialog for the row already held in the buffer and, if a
            // collaborator is chosen, writes the name and code back to that row. In mission mode
            // the choice is limited to the row's dossier and a collaborator is required; in
            // template mode no dossier is given and none is required.
            switch (strRecondPriberelArg.szTypeTraitementRepart)
            {
                case "REPART_MIS_DETAILLE":
                    FrmChoixCollabo01 FrmChoixCollabo01Local = new FrmChoixCollabo01(ArgumentsDAO, ClassesDAO);
                    FrmChoixCollabo01Local.clsDroitsPriberelFacturationVpdFrm.gszCodeDossierForCollaboFrm = strRecondPriberelArg.strOneLineRepartPriberelDet.szCodeDossierOrModele;
                    FrmChoixCollabo01Local.clsDroitsPriberelFacturationVpdFrm.gEnumDroitsPriberelFacturationVpdFrm = EnumDroitsPriberelFacturation.BudgetTemps;
                    FrmChoixCollabo01Local.gviGrpColArchiveVpdFrm = 1;
                    FrmChoixCollabo01Local.gbCollaboObligatoireVpdFrm = true;
                    FrmChoixCollabo01Local.gbAvecCollaboIndefiniVpdFrm = false;
                    FrmChoixCollabo01Local.ShowDialog();

                    // Only a non-empty collaborator code triggers the write, so a cancelled or
                    // empty choice leaves the row as it was.
                    if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(FrmChoixCollabo01Local.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo)) > 0)
                    {
                        strRecondPriberelArg.strOneLineRepartPriberelDet.szNomCollaboNew = FrmChoixCollabo01Local.clsChoixCollaborateur01Frm.strCol.vszColNomCollabo;
                        strRecondPriberelArg.strOneLineRepartPriberelDet.szCodeCollaboNew = FrmChoixCollabo01Local.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo;
                        TransfertStruOneLineRepartPriberelDetOnOneLineDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);
                    }
                    break;
                case "REPART_MOD_DETAILLE":
                    FrmChoixCollabo01 FrmChoixCollabo01LocalFrmRepart = new FrmChoixCollabo01(ArgumentsDAO, ClassesDAO);
                    // In template mode no dossier code is handed to the dialog; the rights object
                    // goes through RazElementsForResultat instead of getting a dossier and a
                    // rights kind.
                    FrmChoixCollabo01LocalFrmRepart.clsDroitsPriberelFacturationVpdFrm.RazElementsForResultat();
                    FrmChoixCollabo01LocalFrmRepart.gviGrpColArchiveVpdFrm = 1;
                    FrmChoixCollabo01LocalFrmRepart.gbCollaboObligatoireVpdFrm = false;
                    FrmChoixCollabo01LocalFrmRepart.gbAvecCollaboIndefiniVpdFrm = false;
                    FrmChoixCollabo01LocalFrmRepart.ShowDialog();

                    if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(FrmChoixCollabo01LocalFrmRepart.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo)) > 0)
                    {
                        strRecondPriberelArg.strOneLineRepartPriberelDet.szNomCollaboNew = FrmChoixCollabo01LocalFrmRepart.clsChoixCollaborateur01Frm.strCol.vszColNomCollabo;
                        strRecondPriberelArg.strOneLineRepartPriberelDet.szCodeCollaboNew = FrmChoixCollabo01LocalFrmRepart.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo;
                        TransfertStruOneLineRepartPriberelDetOnOneLineDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);
                    }
                    break;
            }
        }


        /// <summary>
        /// Apppel des fenêtres afin afin de renseigner la grille de visualisation de la répartition du PRIBEREL (Activite-Depans/Emis-Periodicité-Collaborateur).
        /// </summary>
        public void AppelFenetresChoixForRepartPriberelDet(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg,
            int lRowIndexArg, int iColumnIndexArg, DataGridViewCellMouseEventArgs e)
        {
            // The row is read into the buffer first. Each dialog case then changes only the fields
            // it picks and writes the whole row back.
            TransfertOneLineOnStruOneLineRepartPriberelDetDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);
            // Only columns 2, 3, 4 and 7 open a dialog. A right-click on any other column does
            // nothing beyond reading the row.
            switch (iColumnIndexArg)
            {
                /* Activités */
                case 2:
                    FrmChoixProduit02 FrmChoixProduit02LOC = new FrmChoixProduit02(ArgumentsDAO, ClassesDAO);
                    TableProduits LstPrdLocal = new TableProduits();
                    TableProduitTer PrdTerLocal = new TableProduitTer();
                    TableProduitAutre PrdAutreLocal = new TableProduitAutre();
                    // The product dialog is told which kind of entry it serves, budget mission or
                    // template mission, according to the mode.
                    FrmChoixProduit02LOC.gEnumCodeProduitSaisie = EnumCodeProduitSaisie.NonDefini;
                    switch (strRecondPriberelArg.szTypeTraitementRepart)
                    {
                        case "REPART_MIS_DETAILLE":
                            FrmChoixProduit02LOC.gEnumSaisieColumnCodeActiviteVpdFrm = EnumSaisieCodeActivite.BudgetMission;
                            break;
                        case "REPART_MOD_DETAILLE":
                            FrmChoixProduit02LOC.gEnumSaisieColumnCodeActiviteVpdFrm = EnumSaisieCodeActivite.ModeleMission;
                            break;
                    }
                    FrmChoixProduit02LOC.gszCodeCategorieVpdFrm = "TP";
                    FrmChoixProduit02LOC.gviChoixVerrouProduitVpdFrm = 1;
                    FrmChoixProduit02LOC.gviChoixLettMissTravMissVpdFrm = 3;
                    FrmChoixProduit02LOC.gviChoixInterneExterneVpdFrm = 3;
                    FrmChoixProduit02LOC.gbAvecProduitsVerrouillesVpdFrm = false;
                    FrmChoixProduit02LOC.gbWithOnlyActivitesLettreMissionVpdFrm = false;
                    FrmChoixProduit02LOC.gbAvecProduitIndefiniVpdFrm = false;
                    FrmChoixProduit02LOC.gbChoixProduitObligatoireVpdFrm = true;
                    FrmChoixProduit02LOC.ShowDialog();

                    // The row changes only if the dialog was confirmed and returned a non-zero
                    // product. The product is then read again so that both the label and the code
                    // come from the database record.
                    if (FrmChoixProduit02LOC.gbValiderResFrm == true && ClassesDAO.CopyLibrary.lNullZero(FrmChoixProduit02LOC.gvlNoEnregProduitSelectionneResFrm) != 0)
                    {
                        // The connection is opened only for this product lookup and closed before
                        // the grid is touched.
                        ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondPriberelArg.strArg, 3, EnumBaseOpened.BaseGI);
                        LstPrdLocal.vlPrdNoEnreg = FrmChoixProduit02LOC.gvlNoEnregProduitSelectionneResFrm;
                        ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strRecondPriberelArg.strArg,
                            LstPrdLocal, PrdTerLocal, PrdAutreLocal);
                        ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondPriberelArg.strArg.strTbaSql);
                        strRecondPriberelArg.strOneLineRepartPriberelDet.szLibelleActiviteNew = LstPrdLocal.vszPrdLibelleProduit;
                        strRecondPriberelArg.strOneLineRepartPriberelDet.szCodeProduitNew = LstPrdLocal.vszPrdCodeProduit;
                        TransfertStruOneLineRepartPriberelDetOnOneLineDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);
                    }
                    break;
                /* Periodicité */
                case 4:
                    // The periodicity dialog is opened with no settings. A zero or null record
                    // number on return means nothing was chosen, and the row is left alone.
                    FrmChoixPeriodicitePRIBEREL01 FrmChoixPeriodicitePRIBEREL01LOC = new FrmChoixPeriodicitePRIBEREL01(ArgumentsDAO, ClassesDAO);
                    TablePeriodicite PeriodiciteLocal = new TablePeriodicite();
                    FrmChoixPeriodicitePRIBEREL01LOC.ShowDialog();

                    if (ClassesDAO.CopyLibrary.lNullZero(FrmChoixPeriodicitePRIBEREL01LOC.gvlMbuNoEnregResFrm) != 0)
                    {
                        ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondPriberelArg.strArg, 3, EnumBaseOpened.BaseGI);
                        PeriodiciteLocal.vlMbuNoEnreg = FrmChoixPeriodicitePRIBEREL01LOC.gvlMbuNoEnregResFrm;
                        ClassesDAO.RechEnregTables.bRechEnregTablePeriodiciteWithNoEnreg(strRecondPriberelArg.strArg, PeriodiciteLocal);
                        ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondPriberelArg.strArg.strTbaSql);
                        // A weekly periodicity cannot have a day of month, so choosing one clears
                        // the day of month. This matches the rule checked in
                        // bTesterDatasRepartPriberelDet02.
                        if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(PeriodiciteLocal.viMbuPeriodiciteHebdomadaire) == true)
                        {
                            strRecondPriberelArg.strOneLineRepartPriberelDet.vlQuantiemeNew = null;
                        }
                        // Code, label, record number and guid are all taken from the one
                        // periodicity record, which keeps columns 4, 12, 13 and 14 consistent with
                        // each other.
                        strRecondPriberelArg.strOneLineRepartPriberelDet.szCodePeriodiciteNew = PeriodiciteLocal.vszMbuCodePeriodicite;
                        strRecondPriberelArg.strOneLineRepartPriberelDet.szLibellePeriodiciteNew = PeriodiciteLocal.vszMbuLibellePeriodicite;
                        strRecondPriberelArg.strOneLineRepartPriberelDet.vlNoEnregMbuNew = PeriodiciteLocal.vlMbuNoEnreg;
                        strRecondPriberelArg.strOneLineRepartPriberelDet.szRefGuidMbuNew = PeriodiciteLocal.vszMbuGuid;
                        TransfertStruOneLineRepartPriberelDetOnOneLineDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);
                    }
                    break;
                /* Collaborateurs */
                case 3:
                    // The collaborator choice lives in its own method because the dialog settings
                    // differ by mode.
                    AppelChoixCollabo(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);
                    break;
                /* Click droite quantième */
                case 7:
                    // The day-of-month dialog is offered only in mission mode. In template mode
                    // the column can only be typed into.
                    switch (strRecondPriberelArg.szTypeTraitementRepart)
                    {
                        case "REPART_MIS_DETAILLE":
                            StruClickDroitQuantieme strClickDroitQuantieme = new StruClickDroitQuantieme();
                            strClickDroitQuantieme.Initialize();
                            // The dialog receives the row's periodicity number, its start and end
                            // dates and its day of month. The row's dates are passed both as the
                            // budget bounds and as the dates it may change.
                            strClickDroitQuantieme.vlNoEnregMbuNewFrm = strRecondPriberelArg.strOneLineRepartPriberelDet.vlNoEnregMbuNew;
                            strClickDroitQuantieme.vDateDebutPriberelNewModifFrm = strRecondPriberelArg.strOneLineRepartPriberelDet.vDateDebutNew;
                            strClickDroitQuantieme.vDateDebutBudgetNewFrm = strRecondPriberelArg.strOneLineRepartPriberelDet.vDateDebutNew;
                            strClickDroitQuantieme.vDateFinBudgetNewFrm = strRecondPriberelArg.strOneLineRepartPriberelDet.vDateFinNew;
                            strClickDroitQuantieme.vDateFinPriberelNewModifFrm = strRecondPriberelArg.strOneLineRepartPriberelDet.vDateFinNew;
                            strClickDroitQuantieme.vlQuantiemeNewFrm = strRecondPriberelArg.strOneLineRepartPriberelDet.vlQuantiemeNew;
                            ClassesDAO.BudgetsActivites00.quantiemePriberelOnClickDroit(ref strRecondPriberelArg.strArg, ref strClickDroitQuantieme);
                            // When the dialog reports success, only the start and end dates are
                            // taken back. The day of month in the buffer is not changed here.
                            if (strClickDroitQuantieme.bOkTrait == true)
                            {
                                strRecondPriberelArg.strOneLineRepartPriberelDet.vDateDebutNew = strClickDroitQuantieme.vDateDebutPriberelNewModifFrm;
                                strRecondPriberelArg.strOneLineRepartPriberelDet.vDateFinNew = strClickDroitQuantieme.vDateFinPriberelNewModifFrm;
                                TransfertStruOneLineRepartPriberelDetOnOneLineDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);
                            }
                            break;
                        case "REPART_MOD_DETAILLE":
                            break;
                    }
                    break;
            }
        }


        /// <summary>
        /// Calculer le pourcentage de repartition pour un enregistrmenet de la grille de visualisation de la répartition du PRIBEREL.
        /// </summary>
        private void CalcPourcentageOneOneLineRepartPriberelDet(ref StruRecondPriberel strRecondPriberelArg)
        {
            // Sets the percentage to 100 times the line minutes divided by the mission total, so
            // 720 of 2400 gives 30. When the total is zero or null, the percentage already in the
            // buffer is kept.
            if (ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.vlNbreMinutesTotalesRepartitionMission) != 0)
            {
                strRecondPriberelArg.strOneLineRepartPriberelDet.vlfPourcentageNew = (100 * (strRecondPriberelArg.strOneLineRepartPriberelDet.vlNbreMinutesCumulNew / (double)strRecondPriberelArg.vlNbreMinutesTotalesRepartitionMission.Value));
            }
        }


        /// <summary>
        /// Traitement après modification dans la grille de visualisation de la répartition du PRIBEREL.
        /// </summary>
        public void dtgViewForRepartPriberelDetCellValidated(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg,
            int lRowIndexArg, int iColumnIndexArg)
        {
            // Reads the edited row and acts on the edited column only if the row differs from its
            // Old values. A cell left unchanged triggers nothing.
            bool bLigneModifiee = true;
            TransfertOneLineOnStruOneLineRepartPriberelDetDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);

            if (bLigneModifieeForRepartPriberelDetDataGrid(ref strRecondPriberelArg.strOneLineRepartPriberelDet) == false)
            {
                bLigneModifiee = false;
            }

            if (bLigneModifiee == true)
            {
                // Columns 2, 3 and 4 change only through the dialogs, which have already written
                // the row, so their cases do nothing more.
                switch (iColumnIndexArg)
                {
                    /* Activités */
                    case 2:
                        break;
                    /* Collaborateurs */
                    case 3:
                        break;
                    /* Periodicité */
                    case 4:
                        break;
                    /* % */
                    case 5:
                        // A percentage of 0 is not accepted, and the whole row goes back to its
                        // "Old" values.
                        if (ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelDet.vlfPourcentageNew) == 0)
                        {
                            RemettreOldValuesOnStruOneLineRepartPriberelDet(ref strRecondPriberelArg.strOneLineRepartPriberelDet);
                            TransfertStruOneLineRepartPriberelDetOnOneLineDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);
                        }
                        else
                        {
                            // Minutes are derived from the percentage and the mission total, then
                            // rounded to an integer. For example, 12.5 percent of 2400 gives 300
                            // minutes.
                            strRecondPriberelArg.strOneLineRepartPriberelDet.vlNbreMinutesCumulNew = ClassesDAO.Library.vlNombreDoubleToInt(strRecondPriberelArg.strOneLineRepartPriberelDet.vlfPourcentageNew * strRecondPriberelArg.vlNbreMinutesTotalesRepartitionMission / 100);
                            TransfertStruOneLineRepartPriberelDetOnOneLineDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);
                        }
                        // The totals are recomputed whichever branch ran, so the total labels
                        // follow either the restored values or the derived ones.
                        RechAndAffTotalPourcentageAndHeuresOnLinesGridRepartPriberelDet(ref strGridGenerFormArg, ref strRecondPriberelArg);
                        break;
                    /* Heures */
                    case 6:
                        // A total of 0 hours is not accepted, and the whole row goes back to its
                        // "Old" values. Otherwise the percentage is derived from the new minutes.
                        if (ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRepartPriberelDet.vlNbreMinutesCumulNew) == 0)
                        {
                            RemettreOldValuesOnStruOneLineRepartPriberelDet(ref strRecondPriberelArg.strOneLineRepartPriberelDet);
                            TransfertStruOneLineRepartPriberelDetOnOneLineDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);
                        }
                        else
                        {
                            // The percentage is derived from the new minutes. A 2400-minute total
                            // with 720 minutes entered gives 30.
                            CalcPourcentageOneOneLineRepartPriberelDet(ref strRecondPriberelArg);
                            TransfertStruOneLineRepartPriberelDetOnOneLineDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);
                        }
                        RechAndAffTotalPourcentageAndHeuresOnLinesGridRepartPriberelDet(ref strGridGenerFormArg, ref strRecondPriberelArg);
                        break;
                    /* Date debut */
                    case 0:
                        // An empty date puts the row back to its accepted values. A date that is
                        // filled in is written back in the grid's date format.
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strRecondPriberelArg.strOneLineRepartPriberelDet.vDateDebutNew) == true)
                        {
                            RemettreOldValuesOnStruOneLineRepartPriberelDet(ref strRecondPriberelArg.strOneLineRepartPriberelDet);
                            TransfertStruOneLineRepartPriberelDetOnOneLineDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);
                        }
                        else
                        {
                            TransfertStruOneLineRepartPriberelDetOnOneLineDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);
                        }
                        break;
                    /* Date fin */
                    case 1:
                        // The end date follows the same rule as the start date. The order of the
                        // two dates is only checked during row validation.
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strRecondPriberelArg.strOneLineRepartPriberelDet.vDateFinNew) == true)
                        {
                            RemettreOldValuesOnStruOneLineRepartPriberelDet(ref strRecondPriberelArg.strOneLineRepartPriberelDet);
                            TransfertStruOneLineRepartPriberelDetOnOneLineDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);
                        }
                        else
                        {
                            TransfertStruOneLineRepartPriberelDetOnOneLineDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);
                        }
                        break;
                    /* Quantième */
                    case 7:
                        // A day of month above 31 is capped at 31. Negative values are left here
                        // and are rejected later by validation.
                        if (ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRepartPriberelDet.vlQuantiemeNew) > 31)
                        {
                            strRecondPriberelArg.strOneLineRepartPriberelDet.vlQuantiemeNew = 31;
                        }
                        TransfertStruOneLineRepartPriberelDetOnOneLineDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);
                        break;
                }
            }
        }


        /// <summary>
        /// Transfert des données du StruOneLineRepartPriberelDet sur la StruOneLineModifLigPriberelDet.
        /// </summary>
        private void TransfStruOneLineRepartPriberelDetToStruOneLineModifLigPriberelDet(ref StruOneLineRepartPriberelDet strOneLineRepartPriberelDetArg, ref StruOneLineModifLigPriberelDet strOneLineModifLigPriberelDetArg)
        {
            // Only the line record number is copied. The rest of the check structure keeps
            // whatever its Initialize call set.
            strOneLineModifLigPriberelDetArg.vlNoEnregBuaFrm = strOneLineRepartPriberelDetArg.vlNoEnregBua;
        }


        /// <summary>
        /// Tester la ligne pour l'ajout, modification ou suppression d'une ligne dans la grille de visualisamation de la répartition du PRIBEREL.
        /// </summary>
        private bool bTesterDatasRepartPriberelDet02(ref StruOneLineRepartPriberelDet strOneLineRepartPriberelDetArg, ref StruRecondPriberel strRecondPriberelArg,
            int lRowIndexArg, bool bDialogMessArg, bool bOpenCloseDataBaseArg)
        {
            // Runs the row checks in a fixed order and stops at the first failure. A failure sets
            // lNoZoneInError to the column to point at: 0 for dates, 3 for collaborator, 2 for
            // activity, 4 for periodicity, 6 for hours and 5 for percentage. bDialogMessArg
            // decides whether messages appear, and bOpenCloseDataBaseArg whether this method opens
            // its own connection.
            bool bCpLaDataEsOk;
            string bMessError;
            TablePeriodicite strPeriodiciteLoc = new TablePeriodicite();

            bCpLaDataEsOk = true;
            // bLineUsedInPlanning is cleared on every call, so after a loop it reflects only the
            // last row tested.
            strRecondPriberelArg.bLineUsedInPlanning = false;
            switch (strRecondPriberelArg.szTypeTraitementRepart)
            {
                case "REPART_MIS_DETAILLE":
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(strOneLineRepartPriberelDetArg.vDateDebutNew) == true
                        || ClassesDAO.CopyLibrary.bTesteIsNull(strOneLineRepartPriberelDetArg.vDateFinNew) == true)
                    {
                        ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, "Renseigner la date début et fin de budget.", "Sage Gestion Cabinet Experts");
                        bCpLaDataEsOk = false;
                        strRecondPriberelArg.lNoZoneInError = 0;
                    }

                    if (bCpLaDataEsOk == true)
                    {
                        // A start date later than the end date is rejected. Dates are not checked
                        // against the mission budget bounds here.
                        if (ClassesDAO.CopyLibrary.iCompDate(strOneLineRepartPriberelDetArg.vDateDebutNew, strOneLineRepartPriberelDetArg.vDateFinNew) < 0)
                        {
                            ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, "La date début doit être inférieure à la date fin de budget.", "Sage Gestion Cabinet Experts");
                            bCpLaDataEsOk = false;
                            strRecondPriberelArg.lNoZoneInError = 0;
                        }
                    }

                    if (bCpLaDataEsOk == true)
                    {
                        // Test : budget consomme ou utilise dans la planification.
                        if (ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRepartPriberelDet.vlNoEnregBua) != 0)
                        {
                            StruOneLineModifLigPriberelDet strOneLineModifLigPriberelDet = new StruOneLineModifLigPriberelDet();
                            strOneLineModifLigPriberelDet.Initialize();
                            TransfStruOneLineRepartPriberelDetToStruOneLineModifLigPriberelDet(ref strRecondPriberelArg.strOneLineRepartPriberelDet, ref strOneLineModifLigPriberelDet);
                            // The same usage check is called with Suppression when deleting and
                            // with ModifGenerique here. The message mode follows bDialogMessArg.
                            bCpLaDataEsOk = ClassesDAO.BudgetsActivites00.bModifOneEnregInBudgetsActivitesPossible(ref strRecondPriberelArg.strArg, null, lRowIndexArg, ref strOneLineModifLigPriberelDet,
                                EnumModifEnregInBua.ModifGenerique, ClassesDAO.Library.enumSortieMessWithDialogBoxArg(bDialogMessArg), bOpenCloseDataBaseArg);
                            if (bCpLaDataEsOk == false)
                            {
                                // Records that the refusal came from usage of the line, so that
                                // TesterBeforeEffectuerRepartitionBudgetMissionDet can give a
                                // specific message.
                                strRecondPriberelArg.bLineUsedInPlanning = true;
                            }
                            strRecondPriberelArg.lNoZoneInError = 0;
                        }
                    }

                    if (bCpLaDataEsOk == true)
                    {
                        // Both the code and the name are required. A row loaded through the left
                        // join with no collaborator fails here in mission mode.
                        if (ClassesDAO.CopyLibrary.szNullVide(strOneLineRepartPriberelDetArg.szCodeCollaboNew) == "" || ClassesDAO.CopyLibrary.szNullVide(strOneLineRepartPriberelDetArg.szNomCollaboNew) == "")
                        {
                            ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, "Sélectionner un collaborateur.", "Sage Gestion Cabinet Experts");
                            bCpLaDataEsOk = false;
                            strRecondPriberelArg.lNoZoneInError = 3;
                        }
                    }
                    break;
                // Dates and staff member are not checked for a template line. The checks below
                // apply to both modes.
                case "REPART_MOD_DETAILLE":
                    break;
            }

            if (bCpLaDataEsOk == true)
            {
                // The activity is checked in both modes. A template row loaded through a left join
                // with no activity fails here.
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineRepartPriberelDetArg.szCodeProduitNew) == "" || ClassesDAO.CopyLibrary.szNullVide(strOneLineRepartPriberelDetArg.szLibelleActiviteNew) == "")
                {
                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, "Sélectionner une activité.", "Sage Gestion Cabinet Experts");
                    bCpLaDataEsOk = false;
                    strRecondPriberelArg.lNoZoneInError = 2;
                }
            }

            if (bCpLaDataEsOk == true)
            {
                // The periodicity record number is tested, not just the code, because the save
                // procedures receive the record number.
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRepartPriberelDetArg.vlNoEnregMbuNew) == 0 || ClassesDAO.CopyLibrary.szNullVide(strOneLineRepartPriberelDetArg.szLibellePeriodiciteNew) == "")
                {
                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, "Sélectionner une périodicité.", "Sage Gestion Cabinet Experts");
                    bCpLaDataEsOk = false;
                    strRecondPriberelArg.lNoZoneInError = 4;
                }
            }

            if (bCpLaDataEsOk == true)
            {
                // Zero minutes are refused.
                // bAddOneLineInDataGridPriberelWithStruRecondPriberelRepartPriberelDet sets no
                // minutes on a new row, so its minutes stay as Initialize leaves them until hours
                // or a percentage are typed.
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRepartPriberelDetArg.vlNbreMinutesCumulNew) == 0)
                {
                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, "Le total d'heures ne peut être nul.", "Sage Gestion Cabinet Experts");
                    bCpLaDataEsOk = false;
                    strRecondPriberelArg.lNoZoneInError = 6;
                }
            }

            if (bCpLaDataEsOk == true)
            {
                // The percentage is checked apart from the minutes. With a zero mission total,
                // entering hours sets the minutes but never computes a percentage.
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineRepartPriberelDetArg.vlfPourcentageNew) == 0)
                {
                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, "Le pourcentage ne peut être nul.", "Sage Gestion Cabinet Experts");
                    bCpLaDataEsOk = false;
                    strRecondPriberelArg.lNoZoneInError = 5;
                }
            }

            // The day of month must be between 0 and 31, where 0 or empty means none. No error
            // zone is set for this case.
            if (bCpLaDataEsOk == true)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRepartPriberelDetArg.vlQuantiemeNew) < 0 || ClassesDAO.CopyLibrary.lNullZero(strOneLineRepartPriberelDetArg.vlQuantiemeNew) > 31)
                {
                    bMessError = ClassesDAO.BudgetsActivites00.szRenvMessErrForQuantieme();
                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, bMessError, "Sage Gestion Cabinet Experts");
                    bCpLaDataEsOk = false;
                }
            }

            if (bCpLaDataEsOk == true)
            {
                // A non-zero day of month needs the periodicity record, so that a weekly
                // periodicity can be refused. The connection is opened here only when the caller
                // has not already opened it.
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRepartPriberelDetArg.vlQuantiemeNew) != 0)
                {
                    if (bOpenCloseDataBaseArg)
                    {
                        ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondPriberelArg.strArg, 3,
                            EnumBaseOpened.BaseGI);
                    }
                    strPeriodiciteLoc.vlMbuNoEnreg = strOneLineRepartPriberelDetArg.vlNoEnregMbuNew;
                    // The periodicity is looked up by the row's record number from column 12, not
                    // by its code.
                    ClassesDAO.RechEnregTables.bRechEnregTablePeriodiciteWithNoEnreg(strRecondPriberelArg.strArg, strPeriodiciteLoc);
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPeriodiciteLoc.viMbuPeriodiciteHebdomadaire) == true)
                    {
                        bMessError = "Le quantième ne peut être affecté avec une périodicité hebdomadaire.";
                        ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, bMessError, "Sage Gestion Cabinet Experts");
                        bCpLaDataEsOk = false;
                    }
                    // The close mirrors the open above, so a caller that passed false keeps its
                    // own connection open.
                    if (bOpenCloseDataBaseArg)
                    {
                        ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondPriberelArg.strArg.strTbaSql);
                    }
                }
            }

            return bCpLaDataEsOk;
        }


        /// <summary>
        /// Supprime la ligne de la grille de visualisation de la répartition du PRIBEREL.
        /// </summary>
        public void DelOneLineInDataGridPriberelWithStruRecondPriberelRepartPriberelDet(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            // Deletes the current row after a Yes answer, first in the database and then in the
            // grid. In mission mode the deletion goes ahead only if the usage check allows it.
            if (strGridGenerFormArg.grdDataGrid.Rows.Count > 0)
            {
                // When there is no current row, the method does nothing, even if the grid has
                // rows.
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.grdDataGrid.CurrentRow))
                {
                    string szMessError;
                    szMessError = "Attention, cette suppression sera définitive.\r\n";
                    szMessError += "Confirmez-vous la suppression de l'activité ?";
                    // The dialog's default button is No, so pressing Enter keeps the line.
                    if (ClassesDAO.Library.bDialogMess(true, szMessError, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No))
                    {
                        // The row is read into the buffer to get its line record number from
                        // column 17.
                        TransfertOneLineOnStruOneLineRepartPriberelDetDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, strGridGenerFormArg.grdDataGrid.CurrentRow.Index);
                        switch (strRecondPriberelArg.szTypeTraitementRepart)
                        {
                            case "REPART_MIS_DETAILLE":
                                StruOneLineModifLigPriberelDet strOneLineModifLigPriberelDetLoc = new StruOneLineModifLigPriberelDet();
                                strOneLineModifLigPriberelDetLoc.Initialize();
                                TransfStruOneLineRepartPriberelDetToStruOneLineModifLigPriberelDet(ref strRecondPriberelArg.strOneLineRepartPriberelDet, ref strOneLineModifLigPriberelDetLoc);
                                // The last argument takes the place where validation passes
                                // bOpenCloseDataBaseArg. It is true here because no connection is
                                // open yet. Messages go to a dialog box.
                                if (ClassesDAO.BudgetsActivites00.bModifOneEnregInBudgetsActivitesPossible(ref strRecondPriberelArg.strArg, null, strGridGenerFormArg.grdDataGrid.CurrentRow.Index,
                                    ref strOneLineModifLigPriberelDetLoc, EnumModifEnregInBua.Suppression, EnumSortieMess.DialogBox, true) == true)
                                {
                                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondPriberelArg.strArg, 3, EnumBaseOpened.BaseGI);
                                    string szReqSql = "EXECUTE procGISupprimerBuaAndBag ";
                                    // The second argument to procGISupprimerBuaAndBag is always
                                    // passed as the integer for true.
                                    szReqSql = szReqSql + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRepartPriberelDet.vlNoEnregBua, true);
                                    // Exceptions from the procedure are neither shown nor fatal
                                    // here, so the grid row is removed whatever the procedure
                                    // returned.
                                    szReqSql = szReqSql + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strRecondPriberelArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondPriberelArg.strArg.strTbaSql);
                                    strGridGenerFormArg.grdDataGrid.Rows.RemoveAt(strGridGenerFormArg.grdDataGrid.CurrentRow.Index);
                                }
                                break;
                            // Template lines have no planning-usage check and are deleted directly
                            // by their template line record number.
                            case "REPART_MOD_DETAILLE":
                                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondPriberelArg.strArg, 3, EnumBaseOpened.BaseGI);
                                string szReqSqlBis = "EXECUTE procGISupprimerCmbAndMog ";
                                // The template delete procedure takes only the template line
                                // record number. As the sole argument, it has no trailing
                                // separator.
                                szReqSqlBis = szReqSqlBis + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRepartPriberelDet.vlNoEnregBua, false);
                                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSqlBis, strRecondPriberelArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondPriberelArg.strArg.strTbaSql);
                                strGridGenerFormArg.grdDataGrid.Rows.RemoveAt(strGridGenerFormArg.grdDataGrid.CurrentRow.Index);
                                break;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Tester le contenu de l'enregistrmenet de la grille de visualisation de la répartition du PRIBEREL.
        /// </summary>
        public bool bTesterOneLineForForRepartPriberelDet(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg,
            int lRowIndexArg, bool bDialogBoxArg)
        {
            // Validates one row only if it was edited, and on success makes its New values the
            // accepted Old values. An unmodified row returns true without any check, so a loaded
            // row with missing data passes here until it is edited.
            bool bCpLaDataEsOk;
            bool bLigneModifiee;

            bCpLaDataEsOk = true;
            bLigneModifiee = false;

            // Contenu enregistrmenet grille generique.
            TransfertOneLineOnStruOneLineRepartPriberelDetDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);

            // Detecter modif de ligne
            if (bLigneModifieeForRepartPriberelDetDataGrid(ref strRecondPriberelArg.strOneLineRepartPriberelDet) == true)
            {
                bLigneModifiee = true;
            }

            // Test contenu data ligne.
            if (bLigneModifiee == true)
            {
                // Messages follow bDialogBoxArg. The last argument true lets the check open its
                // own connection for the periodicity lookup.
                bCpLaDataEsOk = bTesterDatasRepartPriberelDet02(ref strRecondPriberelArg.strOneLineRepartPriberelDet, ref strRecondPriberelArg, lRowIndexArg, bDialogBoxArg, true);

                // Rafraichir la grille apres sortie control saisie.
                if (bCpLaDataEsOk == true)
                {
                    SetNewValuesToOldValuesOnStruOneLineRepartPriberelDet(ref strRecondPriberelArg.strOneLineRepartPriberelDet);
                    TransfertStruOneLineRepartPriberelDetOnOneLineDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);
                }
            }
            return bCpLaDataEsOk;
        }



        /// <summary>
        /// Tester se si la répartition du budget mission peut avoir lieu.
        /// </summary>
        private void TesterBeforeEffectuerRepartitionBudgetMissionDet(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            // Checks every row, edited or not, and adds each row's percentage and minutes to the
            // totals, so the sum check after the loop sees all rows. One failing row blocks the
            // whole save. lNoLastLineInError keeps the last failing row, not the first.
            ClassesDAO.RepartBudgets03.SetTotauxPCentAndHeuresToZeroPriberelGlobAndDet(ref strGridGenerFormArg, ref strRecondPriberelArg);
            strRecondPriberelArg.bEffectuerRepartition = true;

            // The counter label state is saved before the loop and restored after it, so the
            // progress text does not stay on screen.
            ClassesDAO.GestionCodeProduit11.SauverAffCompteurLblCompteurTxt(ref strGridGenerFormArg);
            for (int nBcl = 0; nBcl <= strGridGenerFormArg.grdDataGrid.Rows.Count - 1; nBcl++)
            {
                { strGridGenerFormArg.vlNoEnregLigne = nBcl; }
                TransfertOneLineOnStruOneLineRepartPriberelDetDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne));
                // Messages are switched off for each row so that a single summary message is
                // shown. The connection is not reopened per row because
                // EffectuerRepartitionBudgetMissionOrModeleDet already opened it.
                if (bTesterDatasRepartPriberelDet02(ref strRecondPriberelArg.strOneLineRepartPriberelDet, ref strRecondPriberelArg, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne), false, false) == false)
                {
                    strRecondPriberelArg.bEffectuerRepartition = false;
                    // Stores the row number as a 1-based count for the message to the user.
                    strRecondPriberelArg.lNoLastLineInError = ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne) + 1;
                }
                AddTotauxPCentAndHeuresToZeroPriberelDet(ref strGridGenerFormArg, ref strRecondPriberelArg);
                // The progress text shows the 0-based row index, while the error message uses the
                // 1-based number.
                ClassesDAO.GestionCodeProduit11.AffCompteurLblCompteurTxt(ref strGridGenerFormArg, "Traitement en cours " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)));
            }
            ClassesDAO.GestionCodeProduit11.RemettreAffCompteurLblCompteurTxtEtatInitial(ref strGridGenerFormArg);

            if (strRecondPriberelArg.bEffectuerRepartition == true)
            {
                // Only when every row passes does RepartBudgets01 check the summed percentage held
                // in the totals just accumulated.
                ClassesDAO.RepartBudgets01.TesterSommePourcentageRepartitionBudgetGlobDet(ref strRecondPriberelArg);
            }
            else
            {
                string msg = "La répartition du budget ne peut avoir lieu.\r\n";
                msg = msg + "La ligne " + Convert.ToString(strRecondPriberelArg.lNoLastLineInError);

                // A refusal because of usage takes precedence in the message. bLineUsedInPlanning
                // reflects only the last row tested, since each check clears it.
                if (strRecondPriberelArg.bLineUsedInPlanning == true)
                {
                    msg += " est reportée ou utilisée dans les plannings ou les alertes.";
                }
                else
                {
                    msg += " est incomplète";
                    // The wording follows szTypeTraitement on strGridGenerFormArg, not the mode
                    // string on strRecondPriberelArg.
                    switch (strGridGenerFormArg.szTypeTraitement)
                    {
                        case "REPART_PRIBEREL_ONE_MODELE":
                            msg += " ou incohérente.";
                            break;
                        case "REPART_PRIBEREL_ONE_MISS":
                            msg += " (données incomplètes ou incohérence dans les dates).";
                            break;
                        default:
                            msg += ".";
                            break;
                    }
                }
                ClassesDAO.CopyLibrary.DialogMess(true, msg, "Sage Gestion Cabinet Experts");
            }
        }


        /// <summary>
        /// Effectuer la répartition du budget mission ou du modèle.
        /// </summary>
        public void EffectuerRepartitionBudgetMissionOrModeleDet(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            // Saves every row through a stored procedure, one call per row, and only after all
            // rows pass TesterBeforeEffectuerRepartitionBudgetMissionDet. The single connection
            // opened first serves the checks and every procedure call. It is closed at the end
            // whether or not the save ran.
            string szReqSql;
            // strModeleLocal is reused for each template row; only its code is set before each
            // lookup.
            TableModPlanFact strModeleLocal = new TableModPlanFact();

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondPriberelArg.strArg, 3, EnumBaseOpened.BaseGI);
            TesterBeforeEffectuerRepartitionBudgetMissionDet(ref strGridGenerFormArg, ref strRecondPriberelArg);

            if (strRecondPriberelArg.bEffectuerRepartition == true)
            {
                ClassesDAO.GestionCodeProduit11.SauverAffCompteurLblCompteurTxt(ref strGridGenerFormArg);
                for (int nBcl = 0; nBcl <= strGridGenerFormArg.grdDataGrid.Rows.Count - 1; nBcl++)
                {
                    { strGridGenerFormArg.vlNoEnregLigne = nBcl; }
                    // Each row is read from the grid, so the values saved are exactly those on
                    // screen at the moment of saving.
                    TransfertOneLineOnStruOneLineRepartPriberelDetDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne));
                    switch (strRecondPriberelArg.szTypeTraitementRepart)
                    {
                        case "REPART_MIS_DETAILLE":
                            szReqSql = "EXECUTE procGIRepartitionBudgetDetailleModifMinutesTotales ";
                            // Argument order must match
                            // procGIRepartitionBudgetDetailleModifMinutesTotales. Each value
                            // except the last is written with a trailing separator, which the true
                            // flag requests.
                            szReqSql = szReqSql + ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.strArg.GetUserIdCoalaFrm(), true);
                            szReqSql = szReqSql + ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.szCodeAppliRepart, true);
                            szReqSql = szReqSql + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRepartPriberelDet.vlNoEnregMisOld, true);
                            // A row added on screen has no record number and is passed as null to
                            // the procedure.
                            szReqSql = szReqSql + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRepartPriberelDet.vlNoEnregBua, true);
                            // The fifth argument is the integer for true, passed the same way in
                            // both modes.
                            szReqSql = szReqSql + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), true);
                            szReqSql = szReqSql + ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.strOneLineRepartPriberelDet.szCodeProduitNew, true);
                            szReqSql = szReqSql + ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.strOneLineRepartPriberelDet.szCodeCollaboNew, true);
                            szReqSql = szReqSql + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRepartPriberelDet.vlNbreMinutesCumulNew, true);
                            szReqSql = szReqSql + ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strRecondPriberelArg.strOneLineRepartPriberelDet.vDateDebutNew, true);
                            szReqSql = szReqSql + ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strRecondPriberelArg.strOneLineRepartPriberelDet.vDateFinNew, true);
                            szReqSql = szReqSql + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRepartPriberelDet.vlQuantiemeNew, true);
                            szReqSql = szReqSql + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRepartPriberelDet.vlNoEnregMbuNew, true);
                            // The last argument is built from null without a trailing separator,
                            // which closes the argument list of the mission procedure.
                            szReqSql = szReqSql + ClassesDAO.Library.szRenvChaineSQL(null, false);
                            // As with deletion, exceptions here are set neither to show nor to end
                            // the program, so the loop goes on to the next row.
                            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strRecondPriberelArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                            break;
                        case "REPART_MOD_DETAILLE":
                            // The template record is read again for each row to get its budget
                            // length in months, which sets the end date passed below.
                            strModeleLocal.vszMofCodeModele = strRecondPriberelArg.szCodeDossierOrModele;
                            ClassesDAO.RechEnregTables.bRechEnregTableModPlanFactWithCode(strRecondPriberelArg.strArg, strModeleLocal);
                            szReqSql = "EXECUTE procGIRepartitionModeleBudgetDetailleModifMinutesTotales ";
                            szReqSql = szReqSql + ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.strArg.GetUserIdCoalaFrm(), true);
                            szReqSql = szReqSql + ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.szCodeAppliRepart, true);
                            // The template procedure takes the template code in the position where
                            // the mission procedure takes the mission number.
                            szReqSql = szReqSql + ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.szCodeDossierOrModele, true);
                            szReqSql = szReqSql + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRepartPriberelDet.vlNoEnregBua, true);
                            szReqSql = szReqSql + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), true);
                            szReqSql = szReqSql + ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.strOneLineRepartPriberelDet.szCodeProduitNew, true);
                            szReqSql = szReqSql + ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.strOneLineRepartPriberelDet.szCodeCollaboNew, true);
                            szReqSql = szReqSql + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRepartPriberelDet.vlNbreMinutesCumulNew, true);
                            // Template lines have no real dates. The procedure receives a start
                            // date built from column number 1 and an end date built from the
                            // template's budget length in months.
                            szReqSql = szReqSql + ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(ClassesDAO.Library.vRenvDateWithNoColonne(1), true);
                            szReqSql = szReqSql + ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(ClassesDAO.Library.vRenvDateWithNoColonne(strModeleLocal.vlMofDureeBudgetMois), true);
                            szReqSql = szReqSql + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRepartPriberelDet.vlQuantiemeNew, true);
                            // The periodicity number ends the template argument list, so it has no
                            // trailing separator. The mission call has one more argument after it.
                            szReqSql = szReqSql + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRepartPriberelDet.vlNoEnregMbuNew, false);
                            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strRecondPriberelArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                            break;
                    }
                    ClassesDAO.GestionCodeProduit11.AffCompteurLblCompteurTxt(ref strGridGenerFormArg, "Traitement en cours " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)));
                }
                ClassesDAO.GestionCodeProduit11.RemettreAffCompteurLblCompteurTxtEtatInitial(ref strGridGenerFormArg);
                // The end message appears once, after every row has been sent, and gives no result
                // for each row.
                ClassesDAO.CopyLibrary.DialogMess(true, "Répartition du budget terminée.", "Sage Gestion Cabinet Experts");
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondPriberelArg.strArg.strTbaSql);
        }


        /// <summary>
        /// Ajoute la nouvelle ligne dans la grille de visualisation de la repartition de la budget mission ou du modèle.
        /// </summary>
        public bool bAddOneLineInDataGridPriberelWithStruRecondPriberelRepartPriberelDet(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            // Adds one row through the FrmRepartBudget02 dialog, after validating the current row
            // if the grid has rows. A failed check or a cancelled dialog returns false and adds
            // nothing. On success the new row is filled from the dialog and the calling context,
            // accepted at once and given focus, and its choices are kept for the next add.
            FrmRepartBudget02 FrmRepartBudget02Local = new FrmRepartBudget02(ArgumentsDAO, ClassesDAO);
            int lLastRowCurPosition;
            int lColunmChoixNewActivite;
            bool bAddLineValide;
            bool bAppelFormNewLine;
            if (strGridGenerFormArg.grdDataGrid.Rows.Count > 0)
            {
                // With a non-empty grid this reads CurrentRow.Index, so a current row is expected
                // whenever rows exist.
                bAddLineValide = bTesterOneLineForForRepartPriberelDet(ref strGridGenerFormArg, ref strRecondPriberelArg, strGridGenerFormArg.grdDataGrid.CurrentRow.Index, true);
            }
            else
            {
                bAddLineValide = true;
            }

            if (bAddLineValide == true)
            {
                switch (strRecondPriberelArg.szTypeTraitementRepart)
                {
                    case "REPART_MIS_DETAILLE":
                        bAppelFormNewLine = true;
                        FrmRepartBudget02Local.gEnumSaisieColumnCodeActiviteVpdFrm = EnumSaisieCodeActivite.BudgetMission;
                        // The dossier code comes from the buffer. It holds the row just read by
                        // the validation above, or whatever it last held when the grid is empty.
                        FrmRepartBudget02Local.clsDroitsPriberelFacturationVpdFrm.gszCodeDossierForCollaboFrm = strRecondPriberelArg.strOneLineRepartPriberelDet.szCodeDossierOrModele;
                        break;
                    case "REPART_MOD_DETAILLE":
                        // In template mode no staff member is required and no dossier limits the
                        // choice.
                        bAppelFormNewLine = false;
                        FrmRepartBudget02Local.gEnumSaisieColumnCodeActiviteVpdFrm = EnumSaisieCodeActivite.ModeleMission;
                        FrmRepartBudget02Local.clsDroitsPriberelFacturationVpdFrm.gszCodeDossierForCollaboFrm = null;
                        break;
                    // Any other mode value still requires a collaborator, but sets neither the
                    // activity kind nor a dossier.
                    default:
                        bAppelFormNewLine = true;
                        break;
                }
                FrmRepartBudget02Local.gviChoixLettreMissionFrm = 3;
                FrmRepartBudget02Local.gviChoixVerrouProduitFrm = 1;
                FrmRepartBudget02Local.gbCollaboObligatoireFrm = bAppelFormNewLine;
                FrmRepartBudget02Local.gviGrpColArchive = 1;
                FrmRepartBudget02Local.clsDroitsPriberelFacturationVpdFrm.gEnumDroitsPriberelFacturationVpdFrm = EnumDroitsPriberelFacturation.BudgetTemps;
                FrmRepartBudget02Local.gvlNoEnregPrdVpdFrm = null;
                FrmRepartBudget02Local.gvszCodeCollaboVpdFrm = strRecondPriberelArg.vszCodeCollaboVpdForAdd;
                FrmRepartBudget02Local.gvlNoEnregMbuVpdFrm = null;
                FrmRepartBudget02Local.ShowDialog();

                if (FrmRepartBudget02Local.gbValider == false)
                {
                    bAddLineValide = false;
                }
                else
                {
                    // The line structure is cleared so that no value from the previous row leaks
                    // into the new one.
                    strRecondPriberelArg.strOneLineRepartPriberelDet.Initialize();
                    strGridGenerFormArg.grdDataGrid.Rows.Add();
                    // GetLastRow with DataGridViewElementStates.None gives the index of the last
                    // row. This is the row just added, since user-added rows are switched off.
                    lLastRowCurPosition = strGridGenerFormArg.grdDataGrid.Rows.GetLastRow(DataGridViewElementStates.None);
                    // Both dates come from vDateDebutBudgetMisForAdd and vDateFinBudgetMisForAdd
                    // of the calling context. The same values are also copied as the mission
                    // bounds into columns 10 and 11.
                    strRecondPriberelArg.strOneLineRepartPriberelDet.vDateDebutNew = strRecondPriberelArg.vDateDebutBudgetMisForAdd;
                    strRecondPriberelArg.strOneLineRepartPriberelDet.vDateFinNew = strRecondPriberelArg.vDateFinBudgetMisForAdd;
                    // The activity code and label come from the product held by the dialog; the
                    // collaborator and periodicity come from its result fields.
                    strRecondPriberelArg.strOneLineRepartPriberelDet.szCodeProduitNew = FrmRepartBudget02Local.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vszPrdCodeProduit;
                    strRecondPriberelArg.strOneLineRepartPriberelDet.szCodeCollaboNew = FrmRepartBudget02Local.gszCodeCollaboResFrm;
                    strRecondPriberelArg.strOneLineRepartPriberelDet.szCodePeriodiciteNew = FrmRepartBudget02Local.gszCodePeriodiciteResFrm;
                    strRecondPriberelArg.strOneLineRepartPriberelDet.vlNoEnregMbuNew = FrmRepartBudget02Local.gvlMbuNoEnregResFrm;
                    strRecondPriberelArg.strOneLineRepartPriberelDet.szRefGuidMbuNew = FrmRepartBudget02Local.gszMbuGuidResFrm;
                    strRecondPriberelArg.strOneLineRepartPriberelDet.szLibelleActiviteNew = FrmRepartBudget02Local.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vszPrdLibelleProduit;
                    strRecondPriberelArg.strOneLineRepartPriberelDet.szNomCollaboNew = FrmRepartBudget02Local.gszNomCollaboResFrm;
                    strRecondPriberelArg.strOneLineRepartPriberelDet.szLibellePeriodiciteNew = FrmRepartBudget02Local.gszLibellePeriodiciteResFrm;
                    strRecondPriberelArg.strOneLineRepartPriberelDet.szCodeDossierOrModele = strRecondPriberelArg.szCodeDossierOrModele;
                    strRecondPriberelArg.strOneLineRepartPriberelDet.vDateDebutMisPriberel = strRecondPriberelArg.vDateDebutBudgetMisForAdd;
                    strRecondPriberelArg.strOneLineRepartPriberelDet.vDateFinMisPriberel = strRecondPriberelArg.vDateFinBudgetMisForAdd;
                    strRecondPriberelArg.strOneLineRepartPriberelDet.vlNoEnregMisOld = strRecondPriberelArg.vlNoEnregMisOld;
                    // A null record number marks the line as not yet saved. Saving sends it as
                    // null, and validation skips the database usage check.
                    strRecondPriberelArg.strOneLineRepartPriberelDet.vlNoEnregBua = null;
                    // New equals Old right away, so the added row is not seen as modified until
                    // the user edits it.
                    SetNewValuesToOldValuesOnStruOneLineRepartPriberelDet(ref strRecondPriberelArg.strOneLineRepartPriberelDet);
                    TransfertStruOneLineRepartPriberelDetOnOneLineDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, lLastRowCurPosition);

                    // Focus goes to the start date when dates are shown (mission), otherwise to
                    // the activity column.
                    if (bColumnsDateVisiblesForRepartPriberelDet(ref strRecondPriberelArg) == true)
                    {
                        lColunmChoixNewActivite = 0;
                    }
                    else
                    {
                        lColunmChoixNewActivite = 2;
                    }
                    // Positionner le focus à l'enregistrement ajouté.
                    DataGridView01.SetCurrentRowAndCurrentCell(ref strGridGenerFormArg.grdDataGrid, lLastRowCurPosition, lColunmChoixNewActivite, true);
                    // Puis mémoriser les choix pour le prochain ajout.
                    strRecondPriberelArg.vlNoEnregPrdVpdForAdd = FrmRepartBudget02Local.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg;
                    // The chosen activity, staff member and periodicity become the defaults for
                    // the next line. Only the staff member is fed back into the dialog on the next
                    // add; the activity and periodicity start empty.
                    strRecondPriberelArg.vszCodeCollaboVpdForAdd = FrmRepartBudget02Local.gszCodeCollaboResFrm;
                    strRecondPriberelArg.vlNoEnregMbuVpdForAdd = FrmRepartBudget02Local.gvlMbuNoEnregResFrm;
                }
            }
            return bAddLineValide;
        }


    }
    #endregion
}
