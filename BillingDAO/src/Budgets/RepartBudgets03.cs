/*
 * Lays out and feeds a global budget distribution grid and the TempBudgAct08 rows behind it. One
 * routine rebuilds the grid at fixed column positions: a collaborator name, a first block of month
 * columns, five summary or editable columns, a second month block, and eighteen hidden key and
 * old-value columns. Another routine runs a stored procedure for one user, application, dossier
 * and mission. A third runs that fill before asking the shared RecondBudgets01 helper to show
 * month columns. A WHERE-clause builder keyed on workstation, dossier, application, mission and
 * optionally record number serves the percentage update and the delete, and each SQL statement
 * here runs through ClassesDAO.LibraryBdd.
 */
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.Budgets
{
    public partial class RepartBudgets03
    {
        /// <summary>
        /// The argument context given to the constructor; the same object is also handed to each
        /// helper that takes arguments, so they all read one shared context.
        /// </summary>
        private ArgumentsDAO       ArgumentsDAO   { get; set; }
        /// <summary>
        /// Shared access point used below for SQL text helpers (Library), statement execution
        /// (LibraryBdd) and the month-column routines of RecondBudgets01.
        /// </summary>
        private ClassesDAO         ClassesDAO     { get; set; }
        private RazStructTables    RazStructTables { get; set; }
        private RenvQrySelectCtrl01   RenvQrySelectCtrl01  { get; set; }
        private ReecritAjoutEnreg01   ReecritAjoutEnreg01  { get; set; }
        /// <summary>
        /// Grid helper used here to fill the colour set and to paint column backgrounds.
        /// </summary>
        private DataGridView01 DataGridView01 { get; set; }

        public RepartBudgets03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // Both arguments are stored first, then the helpers are built; three of them receive
            // the same pair, while RazStructTables is built with no arguments.
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        // PROC : CreeColonnesTableauGeneriqueForRepartPriberelGlob : Créer colonnes du tableau générique event4 Form.eFrmRecondRepartPriberelGlob
        //  23/10/2012 event4 formulaire eFrmRecondRepartPriberelGlob
        private void CreeColonnesTableauGeneriqueForRepartPriberelGlob(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            // col is reused as a cursor: after each Columns.Add it is pointed at the new column by
            // a literal index and then configured.
            DataGridViewColumn col         = null;
            StruColorGrid      strColorGrid = new StruColorGrid();

            // The colour set is initialised before the collaborator-table helper fills it from
            // strArg, so the two colours used for painting below come from that call.
            strColorGrid.Initialize();
            DataGridView01.RensStruColorGridWithTableCollaborateurs(strRecondPriberelArg.strArg, ref strColorGrid, true);

            // Effacer les colonnes 
            strGridGenerFormArg.grdDataGrid.Rows.Clear();
            // Rows are cleared before columns, and both are emptied so that the literal indexes
            // below always count from 0; calling this again rebuilds the grid rather than
            // appending a second set of columns.
            strGridGenerFormArg.grdDataGrid.Columns.Clear();

            // Users may select several rows but cannot add or delete rows, drag columns into a new
            // order or resize rows, and the header height follows its text.
            strGridGenerFormArg.grdDataGrid.MultiSelect = true;
            strGridGenerFormArg.grdDataGrid.AllowUserToAddRows = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToDeleteRows = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToOrderColumns = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToResizeRows = false;
            strGridGenerFormArg.grdDataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // Column 0 holds the collaborator name. It is read-only and painted with the
            // right-click-only colour, 100 pixels wide.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNomCollabo", "Collaborateur");
            col = strGridGenerFormArg.grdDataGrid.Columns[0];
            col.Visible = true;
            col.ReadOnly = true;
            DataGridView01.SetBackColorToColumnGrid(ref col, strColorGrid.colorZoneWithClickDroitSeul, false);
            col.Width = 100;

            // The first month block starts at index 1. The literal index 49 used next assumes this
            // call added exactly 48 columns (1 to 48); any other count would make every later
            // lookup land on the wrong column.
            ClassesDAO.RecondBudgets01.CreerColonnesMoisForRecondRepartPriberelGlob(ref strGridGenerFormArg.grdDataGrid, 1, false, true, 55, strColorGrid.colorZoneEditableSeule);

            // Column 49 shows the total percentage for the month, read-only, displayed with two
            // decimals ("0.00").
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPourcentageTotMoisNew", "% tot mois");
            col = strGridGenerFormArg.grdDataGrid.Columns[49];
            col.Visible = true;
            col.ReadOnly = true;
            col.DefaultCellStyle.Format = "0.00";
            col.Width = 50;

            // Column 50 holds the periodicity label, read-only and painted like the collaborator
            // column.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloLibellePeriodicite", "Périodicité");
            col = strGridGenerFormArg.grdDataGrid.Columns[50];
            col.Visible = true;
            col.ReadOnly = true;
            DataGridView01.SetBackColorToColumnGrid(ref col, strColorGrid.colorZoneWithClickDroitSeul, false);
            col.Width = 90;

            // Columns 51 to 53 are the editable part of the middle zone: percentage of total
            // hours, total hours and the quantième. Each gets the editable colour and ReadOnly
            // false.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPCentRepartition", "% heures tot");
            col = strGridGenerFormArg.grdDataGrid.Columns[51];
            col.Visible = true;
            col.ReadOnly = false;
            DataGridView01.SetBackColorToColumnGrid(ref col, strColorGrid.colorZoneEditableSeule, false);
            col.DefaultCellStyle.Format = "0.00";
            col.Width = 50;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNbreHeuresCumul", "Heures tot");
            col = strGridGenerFormArg.grdDataGrid.Columns[52];
            col.Visible = true;
            col.ReadOnly = false;
            DataGridView01.SetBackColorToColumnGrid(ref col, strColorGrid.colorZoneEditableSeule, false);
            col.DefaultCellStyle.Format = "HH:MM";
            col.Width = 50;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloQuantieme", "Quantième");
            col = strGridGenerFormArg.grdDataGrid.Columns[53];
            col.Visible = true;
            col.ReadOnly = false;
            // F0 displays the quantième as a whole number with no decimals.
            col.DefaultCellStyle.Format = "F0";
            DataGridView01.SetBackColorToColumnGrid(ref col, strColorGrid.colorZoneEditableSeule, false);
            col.Width = 90;

            // The second month block starts at index 54, right after the quantième. The next
            // literal index, 102, again assumes 48 columns were added (54 to 101). Only the first
            // boolean differs from the first block's call (true here, false there).
            ClassesDAO.RecondBudgets01.CreerColonnesMoisForRecondRepartPriberelGlob(ref strGridGenerFormArg.grdDataGrid, 54, true, true, 55, strColorGrid.colorZoneEditableSeule);

            // Columns 102 to 119 are hidden and read-only: each row carries them, but the user
            // never sees or edits them. This first group holds the dossier or model code and the
            // New record number, GUID, periodicity and collaborator codes, followed by the
            // mission, Bua and Tbe record numbers.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeDossierOrModele", "CodeDossierOrModele");
            col = strGridGenerFormArg.grdDataGrid.Columns[102];
            col.Visible = false;
            col.ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNoEnregMbuNew", "NoEnregMbuNew");
            col = strGridGenerFormArg.grdDataGrid.Columns[103];
            col.Visible = false;
            col.ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloRefGuidMbuNew", "RefGuidMbuNew");
            col = strGridGenerFormArg.grdDataGrid.Columns[104];
            col.Visible = false;
            col.ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodePeriodiciteNew", "CodePeriodiciteNew");
            col = strGridGenerFormArg.grdDataGrid.Columns[105];
            col.Visible = false;
            col.ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeCollaboNew", "CodeCollaboNew");
            col = strGridGenerFormArg.grdDataGrid.Columns[106];
            col.Visible = false;
            col.ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNoEnregMis", "NoEnregMis");
            col = strGridGenerFormArg.grdDataGrid.Columns[107];
            col.Visible = false;
            col.ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNoEnregBua", "NoEnregBua");
            col = strGridGenerFormArg.grdDataGrid.Columns[108];
            col.Visible = false;
            col.ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNoEnregTbe", "NoEnregTbe");
            col = strGridGenerFormArg.grdDataGrid.Columns[109];
            col.Visible = false;
            col.ReadOnly = true;

            // Columns 110 to 115 hold the Old collaborator, periodicity, monthly and hours
            // percentages, cumulated minutes and quantième. Together with the New columns above, a
            // row can hold both versions of its values.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeCollaboOld", "CodeCollaboOld");
            col = strGridGenerFormArg.grdDataGrid.Columns[110];
            col.Visible = false;
            col.ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodePeriodiciteOld", "CodePeriodiciteOld");
            col = strGridGenerFormArg.grdDataGrid.Columns[111];
            col.Visible = false;
            col.ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPourcentageTotMoisOld", "PourcentageTotMoisOld");
            col = strGridGenerFormArg.grdDataGrid.Columns[112];
            col.Visible = false;
            col.ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPourcentHeuresTotOld", "PourcentHeuresTotOld");
            col = strGridGenerFormArg.grdDataGrid.Columns[113];
            col.Visible = false;
            col.ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNbreMinutesCumulOld", "NbreMinutesCumulOld");
            col = strGridGenerFormArg.grdDataGrid.Columns[114];
            col.Visible = false;
            col.ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloQuantiemeOld", "QuantiemeOld");
            col = strGridGenerFormArg.grdDataGrid.Columns[115];
            col.Visible = false;
            col.ReadOnly = true;

            // Columns 116 to 119 close the layout with the start and end dates and the Old record
            // number and GUID. A new column must be added after 119, because inserting one earlier
            // would shift every literal index that follows.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateDebut", "DateDebut");
            col = strGridGenerFormArg.grdDataGrid.Columns[116];
            col.Visible = false;
            col.ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateFin", "DateFin");
            col = strGridGenerFormArg.grdDataGrid.Columns[117];
            col.Visible = false;
            col.ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNoEnregMbuOld", "NoEnregMbuOld");
            col = strGridGenerFormArg.grdDataGrid.Columns[118];
            col.Visible = false;
            col.ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloRefGuidMbuOld", "RefGuidMbuOld");
            col = strGridGenerFormArg.grdDataGrid.Columns[119];
            col.Visible = false;
            col.ReadOnly = true;

        }

        // SUB : RemplirTcaRepartPriberelGlobForMission : Remplir table temporaire event4 Form.eFrmRecondRepartPriberelGlob
        // 26/12/2012 event4 formulaire eFrmRecondRepartPriberelGlob
        public void RemplirTcaRepartPriberelGlobForMission(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg, string szCodeAppliArg, string szCodeDossierArg, int? vlNoEnregMisArg)
        {
            // The command is the procedure name followed by five positional arguments, appended in
            // this order: form user id, application code, dossier code, mission record number, and
            // the integer form of true. The order must match the procedure's parameter list.
            string szSqlCde = "EXECUTE procGIRensTbaForColonnageMoisPriberelGlobal ";

            // Each argument except the last is built with the second flag set to true, and the
            // last with false, so the two flags alternate only at the end of the list.
            szSqlCde += ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.strArg.GetUserIdCoalaFrm(), true);
            szSqlCde += ClassesDAO.Library.szRenvChaineSQL(szCodeAppliArg, true);
            szSqlCde += ClassesDAO.Library.szRenvChaineSQL(szCodeDossierArg, true);
            szSqlCde += ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregMisArg, true);
            // The fifth argument is always the integer produced from true; this method never
            // passes the false variant.
            szSqlCde += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
            // Runs against strArg.strTbaSql. The exception flags ask for a dialog and for the
            // program not to end, so after a failed fill the caller goes on with its next step.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlCde, strRecondPriberelArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
        }

        // PROC : RendreVisibleColonnesMoisRepartPriberelGlobForMission : Rendre visible les colonnes event4 Form.eFrmRecondRepartPriberelGlob
        // 22/10/2012 event4 formulaire eFrmRecondRepartPriberelGlob
        private void RendreVisibleColonnesMoisRepartPriberelGlobForMission(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            // The fill runs first, with the old mission number. Only then is the shared routine
            // asked to show month columns for the same application, dossier and mission, starting
            // at grid column 1, where the first month block begins.
            RemplirTcaRepartPriberelGlobForMission(ref strGridGenerFormArg, ref strRecondPriberelArg, strRecondPriberelArg.szCodeAppliRepart, strRecondPriberelArg.szCodeDossierOrModele, strRecondPriberelArg.vlNoEnregMisOld);
            ClassesDAO.RecondBudgets01.RendreVisibleColonnesMoisRecondRepartPriberelGlob(ref strGridGenerFormArg.grdDataGrid, ref strRecondPriberelArg.strArg, strRecondPriberelArg.szCodeAppliRepart, strRecondPriberelArg.szCodeDossierOrModele, strRecondPriberelArg.vlNoEnregMisOld, 1);
        }

        // Function : szRenvQryWhereForTbe : Renvoyer la condition Where pour table temporaire  de répartition budgets globaux récurrents
        public string szRenvQryWhereForTbe(ref StruArg strArgArg, 
                                            string      szCodeAppliArg,
                                            string      szCodeDossierOrModeleArg,
                                            int?        vlNoEnregMisArg,
                                            int?        vlNoEnregTbeArg,
                                            bool        bAllEnregInTbeArg, 
                                            bool        bWithAliasTableArg)

        {
            // The result begins with " Where " and its leading space, so a caller can append it
            // straight after a table name or a SET list.
            string szSqlCde   = "";
            // With the alias flag set, each column is qualified as "TempBudgAct08."; without it,
            // bare column names are produced. Both callers in this class pass false.
            string szAliasTbe = (bWithAliasTableArg ? "TempBudgAct08." : "");   

            // Example with alias off and bAllEnregInTbeArg true: " Where tbeNoPoste = <user> And
            // tbeCodeDossier = <dossier> And tbeCodeApplication = <appli> And tbeNoEnregMis =
            // <mission>". The workstation column is matched against the form user id, not against
            // a separate workstation value.
            szSqlCde = " Where " + szAliasTbe + "tbeNoPoste = "; 
            // Values are formatted with the second flag false, unlike the comma-separated
            // procedure arguments above, because here each value is followed by " And " or ends
            // the clause.
            szSqlCde += ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
            szSqlCde  = szSqlCde + " And " + szAliasTbe + "tbeCodeDossier = ";
            szSqlCde += ClassesDAO.Library.szRenvChaineSQL(szCodeDossierOrModeleArg, false);
            szSqlCde  = szSqlCde + " And " + szAliasTbe + "tbeCodeApplication = ";
            szSqlCde += ClassesDAO.Library.szRenvChaineSQL(szCodeAppliArg, false);
            szSqlCde  = szSqlCde + " And " + szAliasTbe + "tbeNoEnregMis = ";
            szSqlCde += ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregMisArg, false);
            // Only when not every record is wanted is the filter narrowed to a single tbeNoEnreg;
            // with bAllEnregInTbeArg true, vlNoEnregTbeArg never reaches the SQL.
            if (!bAllEnregInTbeArg) {
              szSqlCde  = szSqlCde + " And " + szAliasTbe + "tbeNoEnreg = ";
              szSqlCde += ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregTbeArg, false);
            }

            return szSqlCde;
        }

        // Function : szRenvTbeNbreMinutes
        private string szRenvTbeNbreMinutes() {
            // Lists tbeNbreMinutes01 to tbeNbreMinutes48, comma-separated with no trailing comma.
            // The list can close a column list, and another list can follow only after an explicit
            // separator. Its 48 slots match the 48 percentage assignments in RensTbePourcentage.
            return (
                       "tbeNbreMinutes01, tbeNbreMinutes02, tbeNbreMinutes03, tbeNbreMinutes04, "
                    +  "tbeNbreMinutes05, tbeNbreMinutes06, tbeNbreMinutes07, tbeNbreMinutes08, "
                    +  "tbeNbreMinutes09, tbeNbreMinutes10, tbeNbreMinutes11, tbeNbreMinutes12, "
                    +  "tbeNbreMinutes13, tbeNbreMinutes14, tbeNbreMinutes15, tbeNbreMinutes16, "
                    +  "tbeNbreMinutes17, tbeNbreMinutes18, tbeNbreMinutes19, tbeNbreMinutes20, "
                    +  "tbeNbreMinutes21, tbeNbreMinutes22, tbeNbreMinutes23, tbeNbreMinutes24, "
                    +  "tbeNbreMinutes25, tbeNbreMinutes26, tbeNbreMinutes27, tbeNbreMinutes28, "
                    +  "tbeNbreMinutes29, tbeNbreMinutes30, tbeNbreMinutes31, tbeNbreMinutes32, "
                    +  "tbeNbreMinutes33, tbeNbreMinutes34, tbeNbreMinutes35, tbeNbreMinutes36, "
                    +  "tbeNbreMinutes37, tbeNbreMinutes38, tbeNbreMinutes39, tbeNbreMinutes40, "
                    +  "tbeNbreMinutes41, tbeNbreMinutes42, tbeNbreMinutes43, tbeNbreMinutes44, "
                    +  "tbeNbreMinutes45, tbeNbreMinutes46, tbeNbreMinutes47, tbeNbreMinutes48"   );
        }

        // Function : szRenvTbeMois
        private string szRenvTbeMois() {
            // Same 48-slot pattern for the tbeMois columns, numbered in the same order as the
            // minutes columns, and likewise with no trailing comma.
            return (
                       "tbeMois01, tbeMois02, tbeMois03, tbeMois04, "
                    +  "tbeMois05, tbeMois06, tbeMois07, tbeMois08, "
                    +  "tbeMois09, tbeMois10, tbeMois11, tbeMois12, "
                    +  "tbeMois13, tbeMois14, tbeMois15, tbeMois16, "
                    +  "tbeMois17, tbeMois18, tbeMois19, tbeMois20, "
                    +  "tbeMois21, tbeMois22, tbeMois23, tbeMois24, "
                    +  "tbeMois25, tbeMois26, tbeMois27, tbeMois28, "
                    +  "tbeMois29, tbeMois30, tbeMois31, tbeMois32, "
                    +  "tbeMois33, tbeMois34, tbeMois35, tbeMois36, "
                    +  "tbeMois37, tbeMois38, tbeMois39, tbeMois40, "
                    +  "tbeMois41, tbeMois42, tbeMois43, tbeMois44, "
                    +  "tbeMois45, tbeMois46, tbeMois47, tbeMois48"   );
        }


        // Function : szRenvTbeNoMois
        private string szRenvTbeNoMois() {
            // Same 48-slot pattern for tbeNoMois01 to tbeNoMois48, again with no trailing comma.
            return (
                       "tbeNoMois01, tbeNoMois02, tbeNoMois03, tbeNoMois04, "
                    +  "tbeNoMois05, tbeNoMois06, tbeNoMois07, tbeNoMois08, "
                    +  "tbeNoMois09, tbeNoMois10, tbeNoMois11, tbeNoMois12, "
                    +  "tbeNoMois13, tbeNoMois14, tbeNoMois15, tbeNoMois16, "
                    +  "tbeNoMois17, tbeNoMois18, tbeNoMois19, tbeNoMois20, "
                    +  "tbeNoMois21, tbeNoMois22, tbeNoMois23, tbeNoMois24, "
                    +  "tbeNoMois25, tbeNoMois26, tbeNoMois27, tbeNoMois28, "
                    +  "tbeNoMois29, tbeNoMois30, tbeNoMois31, tbeNoMois32, "
                    +  "tbeNoMois33, tbeNoMois34, tbeNoMois35, tbeNoMois36, "
                    +  "tbeNoMois37, tbeNoMois38, tbeNoMois39, tbeNoMois40, "
                    +  "tbeNoMois41, tbeNoMois42, tbeNoMois43, tbeNoMois44, "
                    +  "tbeNoMois45, tbeNoMois46, tbeNoMois47, tbeNoMois48"   );
        }

        // Function : szRenvTbeFieldsEntete
        private string szRenvTbeFieldsEntete() {
            // Header columns of a TempBudgAct08 row. Unlike the month lists, this one ends with ",
            // ", so a month list can be appended straight after it; for example, header plus
            // minutes gives one list of 11 + 48 = 59 column names.
            return (
                      "tbeNoPoste, tbeCodeDossier, tbeCodeCollabo, tbeNomCollabo, "
                      + "tbeNoEnregBua, tbeNoEnreg, tbeQuantieme, tbeNoEnregMis, "
                      + "tbeRefGuidBua, tbePrixVenteTotal, tbeNbreMinutesTotal, " );
        }

        //  PROC : RensTbePourcentage : Renseigner les pourcentages au niveau des
        //                              enregistrements de la table tdmTempBudgAct08,
        //                              sauf si dénominateur est nul event4 Form.eFrmRecondRepartPriberelGlob 
        private void RensTbePourcentage(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg, bool bAllEnregInTbeArg)
        {
            // szSqlCde supplies the closing arguments of each dbo.lfGIArrondi call, ending with
            // its closing parenthesis. szSqlCdeVirg adds ", " so the first 47 assignments are
            // separated, while the 48th uses szSqlCde and leaves no comma before the WHERE.
            string szSqlCde = ClassesDAO.Library.szRenvNbreSQLInteger(3, true) + " 1)";
            string szSqlCdeVirg = szSqlCde + ", ";
            // A single UPDATE sets all 48 percentage columns at once, so each row is recomputed in
            // one statement rather than month by month.
            string szSqlCdeUpdate = "Update TempBudgAct08 Set ";

            // Each month's percentage is its minutes over the row total, both cast to Real so SQL
            // Server does not use integer division. For example, 30 of 120 minutes gives 0.25
            // rather than 0; that value is multiplied by dbo.lfGIRenv100Pourcent() and then
            // rounded by dbo.lfGIArrondi.
            szSqlCdeUpdate += "tbePourcentage01 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes01 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage02 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes02 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage03 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes03 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage04 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes04 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage05 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes05 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage06 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes06 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage07 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes07 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage08 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes08 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage09 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes09 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage10 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes10 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage11 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes11 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage12 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes12 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage13 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes13 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage14 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes14 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage15 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes15 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage16 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes16 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage17 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes17 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage18 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes18 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage19 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes19 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage20 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes20 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage21 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes21 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage22 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes22 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage23 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes23 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage24 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes24 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage25 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes25 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage26 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes26 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage27 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes27 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage28 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes28 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage29 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes29 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage30 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes30 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage31 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes31 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage32 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes32 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage33 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes33 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage34 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes34 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage35 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes35 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage36 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes36 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage37 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes37 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage38 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes38 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage39 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes39 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage40 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes40 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage41 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes41 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage42 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes42 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage43 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes43 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage44 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes44 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage45 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes45 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage46 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes46 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            szSqlCdeUpdate += "tbePourcentage47 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes47 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCdeVirg;
            // The 48th assignment ends with szSqlCde instead of szSqlCdeVirg because the WHERE
            // clause follows directly. Adding a month column means moving this terminator to the
            // new last assignment.
            szSqlCdeUpdate += "tbePourcentage48 = dbo.lfGIArrondi(dbo.lfGIRenv100Pourcent() * (Cast(tbeNbreMinutes48 As Real) / Cast(tbeNbreMinutesTotal As Real)), " + szSqlCde;

                // If bAllEnregInTbeArg is true, every row of this workstation, dossier,
                // application and mission is recomputed. If it is false, only the row numbered
                // strOneLineRepartPriberelGlob.vlNoEnregTbe is recomputed.
                szSqlCdeUpdate += (szRenvQryWhereForTbe(ref strRecondPriberelArg.strArg, 
                                                        strRecondPriberelArg.szCodeAppliRepart, 
                                                        strRecondPriberelArg.szCodeDossierOrModele, 
                                                        strRecondPriberelArg.vlNoEnregMisOld, 
                                                        strRecondPriberelArg.strOneLineRepartPriberelGlob.vlNoEnregTbe, 
                                                        bAllEnregInTbeArg, 
                                                        false));
            // Rows whose total is null or zero are excluded, so the division above never runs on
            // them, and their tbePourcentage values stay exactly as they were before the update.
            szSqlCdeUpdate += " And IsNull(tbeNbreMinutesTotal, 0) <> 0";

            // Same exception flags as the fill: an error is shown in a dialog and execution
            // continues, so a failed update leaves the earlier percentages in place.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlCdeUpdate, strRecondPriberelArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
        }


        // Function : SupprEnregInTbeRepartPriberelGlob : Supprimer table temporaire ass. au Dossier/Mission en cours de delete
        private void SupprEnregInTbeRepartPriberelGlob(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg, bool bAllEnregInTbeArg)
        {
            // Removes TempBudgAct08 rows for the current workstation, dossier, application and old
            // mission number.
            string szSqlCde = "Delete From TempBudgAct08 ";

            // The WHERE builder is called with true for all records, so no single-record filter is
            // added and every matching row goes; the alias is off because the statement names
            // TempBudgAct08 directly.
            szSqlCde += szRenvQryWhereForTbe(ref strRecondPriberelArg.strArg, 
                                                  strRecondPriberelArg.szCodeAppliRepart, 
                                                  strRecondPriberelArg.szCodeDossierOrModele, 
                                                  strRecondPriberelArg.vlNoEnregMisOld, 
                                                  strRecondPriberelArg.strOneLineRepartPriberelGlob.vlNoEnregTbe, 
                                                  true, 
                                                  false);
            // Errors follow the same dialog-and-continue flags, so if the delete fails the rows
            // remain and the caller is not stopped.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlCde, strRecondPriberelArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

        }
    }
}
