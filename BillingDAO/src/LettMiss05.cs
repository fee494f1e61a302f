/*
 * Lays out and fills the global budget grid of an engagement letter, working across the grid, the
 * database and one shared budget state value. CreeColonnesTableauGeneriqueForLettMissPriberelGlob
 * builds the grid by fixed column index, taking colors from the collaborator table and editability
 * from the annex flag. Two fill steps run stored procedures through strArg.strTbaSql; the Tca
 * procedure always runs first, and both the Tbe fill and the month-column visibility step call it
 * before doing their own work. The SELECT over TempBudgAct08 is returned as text, and once rcdMiss
 * sits on one of its rows the transfer method copies that row's minutes into
 * strOneLineLettMissPriberelGlob. Every method that works on the budget takes it by ref, so what
 * it writes reaches the caller.
 */
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using BillingDAO.LibrariesBdd;
using System.Windows.Forms;
using CalneLia.BillingCore;
using CalneLia.BillingCore.Database;
using ADODB;
using LanvaFen.Tools;

namespace BillingDAO
{
    namespace Budgets
    {
        /// <summary>
        /// Prepares the global budget grid of an engagement letter: it builds the grid columns,
        /// runs the stored procedures that fill the temporary budget tables, builds the query that
        /// reads TempBudgAct08 back, and copies one row's monthly minutes into
        /// strOneLineLettMissPriberelGlob.
        /// </summary>
        public partial class LettMiss05
        {
            /// <summary>
            /// Here it is only stored; the constructor also hands the same argument to each helper
            /// that takes one.
            /// </summary>
            private ArgumentsDAO ArgumentsDAO { get; set; }
            /// <summary>
            /// Source of the shared helpers used below: Library builds SQL argument text and
            /// converts numbers, LibraryBdd runs statements and reads recordset fields, and
            /// RecondBudgets01 and RepartBudgets03 build month columns, set their visibility and
            /// build the WHERE text.
            /// </summary>
            private ClassesDAO ClassesDAO { get; set; }
            private RazStructTables RazStructTables { get; set; }
            private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
            private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

            /// <summary>
            /// Supplies the collaborator color setup and the per-column back color used while
            /// building the grid columns.
            /// </summary>
            private DataGridView01 DataGridView01 { get; set; }

            /// <summary>
            /// Stores the two shared objects and creates each helper once, so every helper of one
            /// instance works with the same ArgumentsDAO and ClassesDAO; RazStructTables is the
            /// only helper built without them.
            /// </summary>
            public LettMiss05(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
            {
                this.ArgumentsDAO = myArgumentsDAO;
                this.ClassesDAO = myClassesDAO;

                this.RazStructTables = new RazStructTables();
                this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
                this.ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);

                this.DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
            }
            /// <summary>
            /// Rebuilds every column of grdDataGridPriberelGlob from scratch. The code after this reads
            /// columns by fixed index: 0 is the staff name, 1 to 48 the first month block, 49 to 52
            /// frequency, total hours, total price and day count, 53 to 100 the second month block,
            /// and 101 to 113 hidden keys. Adding, removing or reordering a column moves every
            /// later index.
            /// </summary>
            private void CreeColonnesTableauGeneriqueForLettMissPriberelGlob(ref StruMissionBudget strMissionBudgetArg)
            {
                // Reused for every column: after each Add the new column is fetched back by its
                // expected index and configured through this variable.
                DataGridViewColumn datGridvCol;

                StruColorGrid strColorGrid = new StruColorGrid();
                // Editing is on exactly when the annex control flag is off; this one value is
                // passed to the color helper for each colored column and to the first month block,
                // so they all follow the same rule.
                bool bEditEnabled = !strMissionBudgetArg.strEnableCtrlLettMiss.bCtrlAnnexeEnable;

                // Initialize runs before the collaborator colors are written into strColorGrid, so
                // the fill starts from a reset value; colorZoneWithClickDroitSeul and
                // colorZoneEditableSeule, read below, come from that filled value.
                strColorGrid.Initialize();
                this.DataGridView01.RensStruColorGridWithTableCollaborateurs(strMissionBudgetArg.strArg, ref strColorGrid, true);

                // Clearing rows and columns first lets a second call start from an empty grid, so
                // the fixed indices below hold again; without it the new columns would be appended
                // after the old ones and each Columns[n] lookup would land on an older column.
                strMissionBudgetArg.grdDataGridPriberelGlob.Rows.Clear();
                strMissionBudgetArg.grdDataGridPriberelGlob.Columns.Clear();
                strMissionBudgetArg.grdDataGridPriberelGlob.MultiSelect = false;
                strMissionBudgetArg.grdDataGridPriberelGlob.AllowUserToAddRows = false;
                strMissionBudgetArg.grdDataGridPriberelGlob.AllowUserToDeleteRows = false;
                strMissionBudgetArg.grdDataGridPriberelGlob.AllowUserToOrderColumns = false;
                strMissionBudgetArg.grdDataGridPriberelGlob.AllowUserToResizeRows = false;
                strMissionBudgetArg.grdDataGridPriberelGlob.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

                // The staff name column is read-only but gets the right-click zone color, unlike
                // the writable summary columns, which get the editable color.
                strMissionBudgetArg.grdDataGridPriberelGlob.Columns.Add("coloNomCollabo", "Collaborateur");
                datGridvCol = strMissionBudgetArg.grdDataGridPriberelGlob.Columns[0];
                datGridvCol.Visible = true;
                datGridvCol.ReadOnly = true;
                this.DataGridView01.SetBackColorToColumnGrid(ref datGridvCol, strColorGrid.colorZoneWithClickDroitSeul, bEditEnabled);
                datGridvCol.Width = 100;

                // The helper must add exactly 48 columns starting at index 1, because the next
                // column is fetched at index 49 straight after its Add: 1 + 48 = 49. Its
                // editability follows bEditEnabled, while the second month block receives a
                // constant true.
                this.ClassesDAO.RecondBudgets01.CreerColonnesMoisForRecondRepartPriberelGlob(ref strMissionBudgetArg.grdDataGridPriberelGlob, 1, bEditEnabled, false, 45, strColorGrid.colorZoneEditableSeule);

                strMissionBudgetArg.grdDataGridPriberelGlob.Columns.Add("coloLibellePeriodicite", "Périodicité");
                // Fetching by fixed index instead of by name is only right while index 49 is the
                // column just added; any change to the month block count moves this column.
                datGridvCol = strMissionBudgetArg.grdDataGridPriberelGlob.Columns[49];
                datGridvCol.Visible = true;
                datGridvCol.ReadOnly = true;
                this.DataGridView01.SetBackColorToColumnGrid(ref datGridvCol, strColorGrid.colorZoneWithClickDroitSeul, bEditEnabled);
                datGridvCol.Width = 90;

                strMissionBudgetArg.grdDataGridPriberelGlob.Columns.Add("coloNbreHeuresCumul", "Heures tot");
                // Total hours is one of only two writable summary columns, the other being the day
                // count; both take the editable color together with bEditEnabled.
                datGridvCol = strMissionBudgetArg.grdDataGridPriberelGlob.Columns[50];
                datGridvCol.Visible = true;
                datGridvCol.ReadOnly = false;
                this.DataGridView01.SetBackColorToColumnGrid(ref datGridvCol, strColorGrid.colorZoneEditableSeule, bEditEnabled);
                datGridvCol.DefaultCellStyle.Format = "HH:MM";
                datGridvCol.Width = 50;

                strMissionBudgetArg.grdDataGridPriberelGlob.Columns.Add("coloPrixVenteTotal", "Px Tot Vte");
                // Total sale price is read-only and gets no call to SetBackColorToColumnGrid, so
                // it keeps the grid's default back color; the "c" format shows numeric cell values
                // as currency in the current culture.
                datGridvCol = strMissionBudgetArg.grdDataGridPriberelGlob.Columns[51];
                datGridvCol.Visible = true;
                datGridvCol.ReadOnly = true;
                datGridvCol.DefaultCellStyle.Format = "c";
                datGridvCol.Width = 80;

                strMissionBudgetArg.grdDataGridPriberelGlob.Columns.Add("coloQuantieme", "Quantième");
                datGridvCol = strMissionBudgetArg.grdDataGridPriberelGlob.Columns[52];
                datGridvCol.Visible = true;
                datGridvCol.ReadOnly = false;
                // F0 shows a numeric value with no decimal digits, so a stored 12.6 is displayed
                // as 13 while the cell value itself stays 12.6.
                datGridvCol.DefaultCellStyle.Format = "F0";
                this.DataGridView01.SetBackColorToColumnGrid(ref datGridvCol, strColorGrid.colorZoneEditableSeule, bEditEnabled);
                datGridvCol.Width = 90;

                // Second month block from index 53: 53 + 48 = 101, the index of the first hidden
                // column fetched next. It is passed true for editability whatever the annex flag
                // says.
                this.ClassesDAO.RecondBudgets01.CreerColonnesMoisForRecondRepartPriberelGlob(ref strMissionBudgetArg.grdDataGridPriberelGlob, 53, true, false, 55, strColorGrid.colorZoneEditableSeule);

                // From here on every column is hidden and read-only, so the user never sees or
                // edits it; names ending in New and Old come in pairs for collaborator code, MBU
                // record number, MBU reference GUID and periodicity code, and the Old side also
                // holds cumulative minutes and the day count.
                strMissionBudgetArg.grdDataGridPriberelGlob.Columns.Add("coloCodeCollaboNew", "CodeCollaboNew");
                datGridvCol = strMissionBudgetArg.grdDataGridPriberelGlob.Columns[101];
                datGridvCol.Visible = false;
                datGridvCol.ReadOnly = true;

                strMissionBudgetArg.grdDataGridPriberelGlob.Columns.Add("coloNoEnregMpi", "NoEnregMpi");
                datGridvCol = strMissionBudgetArg.grdDataGridPriberelGlob.Columns[102];
                datGridvCol.Visible = false;
                datGridvCol.ReadOnly = true;

                strMissionBudgetArg.grdDataGridPriberelGlob.Columns.Add("coloGuidMpi", "GuidMpi");
                datGridvCol = strMissionBudgetArg.grdDataGridPriberelGlob.Columns[103];
                datGridvCol.Visible = false;
                datGridvCol.ReadOnly = true;

                strMissionBudgetArg.grdDataGridPriberelGlob.Columns.Add("coloNoEnregTbe", "NoEnregTbe");
                datGridvCol = strMissionBudgetArg.grdDataGridPriberelGlob.Columns[104];
                datGridvCol.Visible = false;
                datGridvCol.ReadOnly = true;

                strMissionBudgetArg.grdDataGridPriberelGlob.Columns.Add("coloCodeCollaboOld", "CodeCollaboOld");
                datGridvCol = strMissionBudgetArg.grdDataGridPriberelGlob.Columns[105];
                datGridvCol.Visible = false;
                datGridvCol.ReadOnly = true;

                strMissionBudgetArg.grdDataGridPriberelGlob.Columns.Add("coloNbreMinutesCumulOld", "NbreMinutesCumulOld");
                datGridvCol = strMissionBudgetArg.grdDataGridPriberelGlob.Columns[106];
                datGridvCol.Visible = false;
                datGridvCol.ReadOnly = true;

                strMissionBudgetArg.grdDataGridPriberelGlob.Columns.Add("coloQuantiemeOld", "QuantiemeOld");
                datGridvCol = strMissionBudgetArg.grdDataGridPriberelGlob.Columns[107];
                datGridvCol.Visible = false;
                datGridvCol.ReadOnly = true;

                strMissionBudgetArg.grdDataGridPriberelGlob.Columns.Add("coloNoEnregMbuNew", "NoEnregMbuNew");
                datGridvCol = strMissionBudgetArg.grdDataGridPriberelGlob.Columns[108];
                datGridvCol.Visible = false;
                datGridvCol.ReadOnly = true;

                strMissionBudgetArg.grdDataGridPriberelGlob.Columns.Add("coloRefGuidMbuNew", "RefGuidMbuNew");
                datGridvCol = strMissionBudgetArg.grdDataGridPriberelGlob.Columns[109];
                datGridvCol.Visible = false;
                datGridvCol.ReadOnly = true;

                strMissionBudgetArg.grdDataGridPriberelGlob.Columns.Add("coloNoEnregMbuOld", "NoEnregMbuOld");
                datGridvCol = strMissionBudgetArg.grdDataGridPriberelGlob.Columns[110];
                datGridvCol.Visible = false;
                datGridvCol.ReadOnly = true;

                strMissionBudgetArg.grdDataGridPriberelGlob.Columns.Add("coloRefGuidMbuOld", "RefGuidMbuOld");
                datGridvCol = strMissionBudgetArg.grdDataGridPriberelGlob.Columns[111];
                datGridvCol.Visible = false;
                datGridvCol.ReadOnly = true;

                strMissionBudgetArg.grdDataGridPriberelGlob.Columns.Add("coloCodePeriodiciteNew", "CodePeriodiciteNew");
                datGridvCol = strMissionBudgetArg.grdDataGridPriberelGlob.Columns[112];
                datGridvCol.Visible = false;
                datGridvCol.ReadOnly = true;

                // Column 113 is the last one; a column added after it takes index 114 without
                // moving any earlier index.
                strMissionBudgetArg.grdDataGridPriberelGlob.Columns.Add("coloCodePeriodiciteOld", "CodePeriodiciteOld");
                datGridvCol = strMissionBudgetArg.grdDataGridPriberelGlob.Columns[113];
                datGridvCol.Visible = false;
                datGridvCol.ReadOnly = true;

            }
            /// <summary>
            /// Runs procGIRensTbaForColonnageMoisLettMissPriberelGlob for the current user, application
            /// code, file and mission. The last argument is the integer form of true. The two other
            /// methods in this class that need it call this one first.
            /// </summary>
            private void RemplirTcaLettMissPriberelGlobForLettMiss(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
            {
                string szRqtSQLtoExecute;

                // The procedure name ends with a space and each argument text is appended
                // directly, giving one positional EXECUTE call: user id, application code, file
                // code, mission record number, then the flag.
                szRqtSQLtoExecute = "EXECUTE procGIRensTbaForColonnageMoisLettMissPriberelGlob ";
                // Every argument helper call passes true except the last one, which passes false;
                // an argument added at the end would need to keep that pattern.
                szRqtSQLtoExecute += this.ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strArg.GetUserIdCoalaFrm(), true);
                szRqtSQLtoExecute += this.ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.szCodeAppliForPriberelGlob, true);
                szRqtSQLtoExecute += this.ClassesDAO.Library.szRenvChaineSQL(strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodeDossier, true);
                szRqtSQLtoExecute += this.ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, true);
                szRqtSQLtoExecute += this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);

                // Runs on strArg.strTbaSql with no result set read back; the Tbe fill uses the
                // same value, so both procedures run through the same strTbaSql.
                this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRqtSQLtoExecute, strMissionBudgetArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            /// <summary>
            /// Runs the Tca procedure, then gives the grid together with the same user arguments,
            /// application code, file code and mission record number to RecondBudgets01, which sets
            /// which month columns are visible.
            /// </summary>
            private void RendreVisibleColonnesMoisLettMissPriberelGlobForMission(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
            {
                this.RemplirTcaLettMissPriberelGlobForLettMiss(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);

                // The final 1 equals the start index given to the first month block when the
                // columns were built, and the grid field is passed by ref so the helper works on
                // the caller's grid.
                this.ClassesDAO.RecondBudgets01.RendreVisibleColonnesMoisRecondRepartPriberelGlob(
                    ref strMissionBudgetArg.grdDataGridPriberelGlob,
                    ref strMissionBudgetArg.strArg,
                    strMissionBudgetArg.szCodeAppliForPriberelGlob,
                    strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodeDossier,
                    strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, 1
                );
            }
            /// <summary>
            /// Runs two stored procedures in a fixed order on every call: the Tca procedure first,
            /// then procGILancerRemplirTbeWithMbg for the same user, file, application and mission.
            /// </summary>
            private void RemplirTbeForMissionPriberelGlobForLettMissPriberelGlob(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
            {
                string szRqtSQLtoExecute;

                // Runs before the second statement is built; no value from it is used in the
                // string below.
                this.RemplirTcaLettMissPriberelGlobForLettMiss(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);

                // This procedure takes the file code before the application code, the reverse of
                // the order used in RemplirTcaLettMissPriberelGlobForLettMiss, so arguments must not be
                // copied from one call to the other.
                szRqtSQLtoExecute = "EXECUTE procGILancerRemplirTbeWithMbg ";
                szRqtSQLtoExecute += this.ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strArg.GetUserIdCoalaFrm(), true);
                szRqtSQLtoExecute += this.ClassesDAO.Library.szRenvChaineSQL(strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodeDossier, true);
                szRqtSQLtoExecute += this.ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.szCodeAppliForPriberelGlob, true);
                // The mission record number is the last argument here, so it takes false; no
                // integer flag follows, unlike the Tca procedure.
                szRqtSQLtoExecute += this.ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, false);

                // Same call options as the Tca statement, so both statements run through the same
                // strTbaSql in turn.
                this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRqtSQLtoExecute, strMissionBudgetArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            /// <summary>
            /// Builds, but does not run, the SELECT that feeds the grid rows; bAllEnregInTbeArg and
            /// the current vlNoEnregTbe go to the WHERE helper together with the user arguments,
            /// application code, file code and mission number, so that helper decides which rows
            /// come back.
            /// </summary>
            private string szRenvQryForTableauGeneriqueForLettMissPriberelGlob(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg,
                    bool bAllEnregInTbeArg)
            {
                // The WHERE text sits between the trailing space after the table name and the
                // leading space of Order By, so it needs no spaces of its own; rows come back by
                // collaborator name, then by code, so two collaborators with the same name keep a
                // fixed order.
                string szRenvQry;

                // The 48 month columns selected here are read by name in
                // TransfertOneEnregRcdOnStruOneLineLettMissPriberelGlobMinutesNew. Removing one from
                // this list breaks that read.
                szRenvQry = "Select tbeNoEnregMpi, tbeNoEnreg, tbeNoEnregMis, tbeNbreMinutesTotal, " +
                    "tbeNoLigneEnSaisie, tbeQuantieme, tbePrixVenteTotal, " +
                    "tbeCodeCollabo, tbeNomCollabo, tbeCodeDossier, " +
                    "tbeNbreMinutes01, tbeNbreMinutes02, tbeNbreMinutes03, tbeNbreMinutes04, " +
                    "tbeNbreMinutes05, tbeNbreMinutes06, tbeNbreMinutes07, tbeNbreMinutes08, " +
                    "tbeNbreMinutes09, tbeNbreMinutes10, tbeNbreMinutes11, tbeNbreMinutes12, " +
                    "tbeNbreMinutes13, tbeNbreMinutes14, tbeNbreMinutes15, tbeNbreMinutes16, " +
                    "tbeNbreMinutes17, tbeNbreMinutes18, tbeNbreMinutes19, tbeNbreMinutes20, " +
                    "tbeNbreMinutes21, tbeNbreMinutes22, tbeNbreMinutes23, tbeNbreMinutes24, " +
                    "tbeNbreMinutes25, tbeNbreMinutes26, tbeNbreMinutes27, tbeNbreMinutes28, " +
                    "tbeNbreMinutes29, tbeNbreMinutes30, tbeNbreMinutes31, tbeNbreMinutes32, " +
                    "tbeNbreMinutes33, tbeNbreMinutes34, tbeNbreMinutes35, tbeNbreMinutes36, " +
                    "tbeNbreMinutes37, tbeNbreMinutes38, tbeNbreMinutes39, tbeNbreMinutes40, " +
                    "tbeNbreMinutes41, tbeNbreMinutes42, tbeNbreMinutes43, tbeNbreMinutes44, " +
                    "tbeNbreMinutes45, tbeNbreMinutes46, tbeNbreMinutes47, tbeNbreMinutes48 " +
                    "From TempBudgAct08 " +
                    this.ClassesDAO.RepartBudgets03.szRenvQryWhereForTbe(
                        ref strMissionBudgetArg.strArg,
                        strMissionBudgetArg.szCodeAppliForPriberelGlob,
                        strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodeDossier,
                        strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg,
                        strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNoEnregTbe, bAllEnregInTbeArg, false) +
                    " Order By tbeNomCollabo, tbeCodeCollabo";
                // Only the query text is returned; running it and positioning rcdMiss on a row are
                // left to the caller.
                return szRenvQry;
            }
            /// <summary>
            /// Il faut initialiser strOneLineLettMissPriberelGlob qui sera reporté dans la grille.
            /// </summary>
            private void TransfertOneEnregRcdOnStruOneLineLettMissPriberelGlobMinutesNew(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
            {
                // Reads the current row of rcdMiss, so the recordset must already be positioned on
                // a row that exposes tbeNbreMinutes01 to 48 and tbeNbreMinutesTotal, as the query
                // above selects. Each month value goes through vlfNullValueDbADODB, then
                // vlNombreDoubleToInt, into the field with the same number: tbeNbreMinutes07 lands
                // in vlNbreMinMoisNew07.
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew01 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes01"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew02 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes02"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew03 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes03"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew04 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes04"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew05 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes05"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew06 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes06"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew07 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes07"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew08 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes08"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew09 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes09"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew10 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes10"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew11 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes11"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew12 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes12"));
                // Months 13 to 48 follow the same pattern; a field number that did not match its
                // column number would put one month's minutes into another month without any
                // error.
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew13 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes13"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew14 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes14"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew15 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes15"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew16 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes16"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew17 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes17"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew18 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes18"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew19 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes19"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew20 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes20"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew21 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes21"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew22 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes22"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew23 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes23"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew24 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes24"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew25 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes25"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew26 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes26"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew27 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes27"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew28 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes28"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew29 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes29"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew30 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes30"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew31 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes31"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew32 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes32"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew33 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes33"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew34 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes34"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew35 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes35"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew36 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes36"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew37 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes37"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew38 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes38"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew39 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes39"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew40 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes40"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew41 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes41"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew42 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes42"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew43 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes43"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew44 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes44"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew45 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes45"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew46 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes46"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew47 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes47"));
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew48 = this.ClassesDAO.Library.vlNombreDoubleToInt(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes48"));
                // The total goes through vlNullValueDbADODB with no double-to-int step, unlike the
                // 48 months. Only minutes are copied: the day count, price, collaborator and
                // record numbers that the query also selects are not written to
                // strOneLineLettMissPriberelGlob here.
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinutesCumulNew = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutesTotal");

            }
        }
    }
}
