/*
 * Builds and fills the global month-by-month budget grid of one mission. The column builder lays
 * out a grid addressed by fixed indices: a collaborator name at 0, a first block of month columns
 * from 1, Périodicité, total hours and Quantième at 49 to 51, a second month block from 52 and
 * thirteen hidden key and previous-value columns at 100 to 112. Stored procedures keyed by user,
 * application code, dossier code and mission number fill server work tables. The month headers are
 * then named from the distinct dates read back from TempBudgAct11. A single StruMissionBudget
 * passed by ref carries the grid, the recordset and the loop counters between these methods, so
 * they change its state in place.
 */
#region Using Directives
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using System.Windows.Forms;
#endregion

namespace BillingDAO.Budgets
{
    public partial class BudgetsDossier03
    {
        /// <summary>
        /// Shared argument object handed to every helper built in the constructor.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }

        /// <summary>
        /// Registry of helper classes; gives access to RecondBudgets01, RepartBudgets01,
        /// RepartBudgets03, Library, LibraryBdd and CopyLibrary.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        private RazStructTables RazStructTables { get; set; }

        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        /// <summary>
        /// Supplies the grid colour scheme and the column back-colour setter used when the grid
        /// columns are built.
        /// </summary>
        private DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// Stores the two shared objects and builds each helper from the same pair, so every helper
        /// works on the same arguments and class registry as this class.
        /// </summary>
        public BudgetsDossier03(ArgumentsDAO myArgumentsDAO,
            ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        private void CreeColonnesTableauGeneriqueForMissBudgPriberelGlob(
            ref StruMissionBudget strMissionBudgetArg)
        {
            // Reused for each column in turn, so it is reassigned right after every Add before any
            // property is set.
            DataGridViewColumn colObject;

            // The colour struct is initialised first and then filled by ref from the collaborators
            // table, so every zone colour used below comes from that call.
            var strColorGrid = new StruColorGrid();
            strColorGrid.Initialize();
            DataGridView01.RensStruColorGridWithTableCollaborateurs(strMissionBudgetArg.strArg,
                ref strColorGrid, true);

            // Clearing rows and then columns empties the grid, so the first Add below lands at
            // index 0 and every fixed index that follows is valid even when the grid is rebuilt.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows.Clear();
            strMissionBudgetArg.grdDataGridPriberelGlob.Columns.Clear();

            strMissionBudgetArg.grdDataGridPriberelGlob.MultiSelect = false;
            // With no placeholder new row, Rows holds only data rows. Together with the other
            // flags, this stops the user from adding, deleting or resizing rows or reordering
            // columns, which keeps the fixed layout unchanged.
            strMissionBudgetArg.grdDataGridPriberelGlob.AllowUserToAddRows = false;
            strMissionBudgetArg.grdDataGridPriberelGlob.AllowUserToDeleteRows = false;
            strMissionBudgetArg.grdDataGridPriberelGlob.AllowUserToOrderColumns = false;
            strMissionBudgetArg.grdDataGridPriberelGlob.AllowUserToResizeRows = false;
            strMissionBudgetArg.grdDataGridPriberelGlob.ColumnHeadersHeightSizeMode =
                DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            // Index 0: collaborator name, read-only, in the colour of the zone that takes only a
            // right-click.
            strMissionBudgetArg.grdDataGridPriberelGlob.Columns.Add("coloNomCollabo",
                @"Collaborateur");
            colObject = strMissionBudgetArg.grdDataGridPriberelGlob.Columns[0];
            colObject.Visible = true;
            colObject.ReadOnly = true;
            DataGridView01.SetBackColorToColumnGrid(ref colObject,
                strColorGrid.colorZoneWithClickDroitSeul, false);
            colObject.Width = 100;

            // Adds the first month block starting at index 1. Columns[49] is read right after the
            // next Add, so this call must leave exactly 48 columns at indices 1 to 48. Any other
            // count makes the later indices hit the wrong column or throw.
            ClassesDAO.RecondBudgets01.CreerColonnesMoisForRecondRepartPriberelGlob(
                ref strMissionBudgetArg.grdDataGridPriberelGlob, 1, false, false, 45,
                strColorGrid.colorZoneEditableWithClickDroit);

            strMissionBudgetArg.grdDataGridPriberelGlob.Columns.Add("coloLibellePeriodicite",
                @"Périodicité");
            // Index 49 holds only if the month block ended at 48. The same pattern of Add followed
            // by a fixed index repeats for every column below.
            colObject = strMissionBudgetArg.grdDataGridPriberelGlob.Columns[49];
            colObject.Visible = true;
            colObject.ReadOnly = true;
            DataGridView01.SetBackColorToColumnGrid(ref colObject,
                strColorGrid.colorZoneWithClickDroitSeul, false);
            colObject.Width = 90;

            strMissionBudgetArg.grdDataGridPriberelGlob.Columns.Add("coloNbreHeuresCumul",
                @"Heures tot");
            // Index 50: total hours. It is editable and uses the editable-only colour, unlike the
            // read-only columns around it.
            colObject = strMissionBudgetArg.grdDataGridPriberelGlob.Columns[50];
            colObject.Visible = true;
            colObject.ReadOnly = false;
            DataGridView01.SetBackColorToColumnGrid(ref colObject,
                strColorGrid.colorZoneEditableSeule, false);
            colObject.DefaultCellStyle.Format = "HH:MM";
            colObject.Width = 50;

            strMissionBudgetArg.grdDataGridPriberelGlob.Columns.Add("coloQuantieme",
                @"Quantième");
            colObject = strMissionBudgetArg.grdDataGridPriberelGlob.Columns[51];
            colObject.Visible = true;
            colObject.ReadOnly = false;
            // F0 shows a numeric cell with no decimals, so a value of 3.6 displays as 4, while the
            // stored value stays 3.6.
            colObject.DefaultCellStyle.Format = "F0";
            DataGridView01.SetBackColorToColumnGrid(ref colObject,
                strColorGrid.colorZoneEditableSeule, false);
            colObject.Width = 90;

            // Adds the second month block from index 52. The hidden column read at index 100 right
            // after this call requires it to cover indices 52 to 99, which is again 48 columns.
            ClassesDAO.RecondBudgets01.CreerColonnesMoisForRecondRepartPriberelGlob(
                ref strMissionBudgetArg.grdDataGridPriberelGlob, 52, true, false, 55,
                strColorGrid.colorZoneEditableWithClickDroit);

            // Indices 100 to 112 are hidden, read-only carriers of keys and previous values that
            // travel with each row: new and old collaborator code, Bua and Tbe record numbers, old
            // minutes and Quantième, new and old Mbu numbers and reference Guids, and new and old
            // periodicity codes.
            strMissionBudgetArg.grdDataGridPriberelGlob.Columns.Add("coloCodeCollaboNew",
                @"CodeCollaboNew");
            colObject = strMissionBudgetArg.grdDataGridPriberelGlob.Columns[100];
            colObject.Visible = false;
            colObject.ReadOnly = true;

            strMissionBudgetArg.grdDataGridPriberelGlob.Columns.Add("coloNoEnregBua",
                @"NoEnregBua");
            colObject = strMissionBudgetArg.grdDataGridPriberelGlob.Columns[101];
            colObject.Visible = false;
            colObject.ReadOnly = true;

            strMissionBudgetArg.grdDataGridPriberelGlob.Columns.Add("coloGuidBua",
                @"GuidBua");
            colObject = strMissionBudgetArg.grdDataGridPriberelGlob.Columns[102];
            colObject.Visible = false;
            colObject.ReadOnly = true;

            strMissionBudgetArg.grdDataGridPriberelGlob.Columns.Add("coloNoEnregTbe",
                @"NoEnregTbe");
            colObject = strMissionBudgetArg.grdDataGridPriberelGlob.Columns[103];
            colObject.Visible = false;
            colObject.ReadOnly = true;

            strMissionBudgetArg.grdDataGridPriberelGlob.Columns.Add("coloCodeCollaboOld",
                @"CodeCollaboOld");
            colObject = strMissionBudgetArg.grdDataGridPriberelGlob.Columns[104];
            colObject.Visible = false;
            colObject.ReadOnly = true;

            strMissionBudgetArg.grdDataGridPriberelGlob.Columns.Add("coloNbreMinutesCumulOld",
                @"NbreMinutesCumulOld");
            colObject = strMissionBudgetArg.grdDataGridPriberelGlob.Columns[105];
            colObject.Visible = false;
            colObject.ReadOnly = true;

            strMissionBudgetArg.grdDataGridPriberelGlob.Columns.Add("coloQuantiemeOld",
                @"QuantiemeOld");
            colObject = strMissionBudgetArg.grdDataGridPriberelGlob.Columns[106];
            colObject.Visible = false;
            colObject.ReadOnly = true;

            strMissionBudgetArg.grdDataGridPriberelGlob.Columns.Add("coloNoEnregMbuNew",
                @"NoEnregMbuNew");
            colObject = strMissionBudgetArg.grdDataGridPriberelGlob.Columns[107];
            colObject.Visible = false;
            colObject.ReadOnly = true;

            strMissionBudgetArg.grdDataGridPriberelGlob.Columns.Add("coloRefGuidMbuNew",
                @"RefGuidMbuNew");
            colObject = strMissionBudgetArg.grdDataGridPriberelGlob.Columns[108];
            colObject.Visible = false;
            colObject.ReadOnly = true;

            strMissionBudgetArg.grdDataGridPriberelGlob.Columns.Add("coloNoEnregMbuOld",
                @"NoEnregMbuOld");
            colObject = strMissionBudgetArg.grdDataGridPriberelGlob.Columns[109];
            colObject.Visible = false;
            colObject.ReadOnly = true;

            strMissionBudgetArg.grdDataGridPriberelGlob.Columns.Add("coloRefGuidMbuOld",
                @"RefGuidMbuOld");
            colObject = strMissionBudgetArg.grdDataGridPriberelGlob.Columns[110];
            colObject.Visible = false;
            colObject.ReadOnly = true;

            strMissionBudgetArg.grdDataGridPriberelGlob.Columns.Add("coloCodePeriodiciteNew",
                @"CodePeriodiciteNew");
            colObject = strMissionBudgetArg.grdDataGridPriberelGlob.Columns[111];
            colObject.Visible = false;
            colObject.ReadOnly = true;

            strMissionBudgetArg.grdDataGridPriberelGlob.Columns.Add("coloCodePeriodiciteOld",
                @"CodePeriodiciteOld");
            colObject = strMissionBudgetArg.grdDataGridPriberelGlob.Columns[112];
            colObject.Visible = false;
            colObject.ReadOnly = true;
        }

        private void RemplirTcaMissBudgPriberelGlobForMission(
            ref StruMissionBudget strMissionBudgetArg,
            ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            var sqlStr = "";
            // The call is built as one string, with each argument passed through the library
            // formatters in this fixed order: user id, application code, dossier code, mission
            // record number, then the value that true converts to.
            sqlStr += "EXECUTE procGIRensTbaForColonnageMoisPriberelGlobal ";
            sqlStr += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strArg.GetUserIdCoalaFrm());
            sqlStr += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.szCodeAppliForPriberelGlob);
            sqlStr += ClassesDAO.Library.szRenvChaineSQL(strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodeDossier);
            sqlStr += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg);
            sqlStr += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true),
                false);
            // Runs the procedure against the connection held in strArg.strTbaSql. Nothing is read
            // back here; the results stay in server tables for later queries.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(sqlStr, strMissionBudgetArg.strArg.strTbaSql);
        }

        private void RendreVisibleColonnesMoisMissBudgPriberelGlobForMission(
            ref StruMissionBudget strMissionBudgetArg, 
            ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            // The work table is filled first, because the visibility helper works from the same
            // user, application, dossier and mission keys.
            RemplirTcaMissBudgPriberelGlobForMission(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);

            // The final 1 is the index of the first month column and matches where the first month
            // block starts in the column builder.
            ClassesDAO.RecondBudgets01.RendreVisibleColonnesMoisRecondRepartPriberelGlob(
                ref strMissionBudgetArg.grdDataGridPriberelGlob, ref strMissionBudgetArg.strArg,
                strMissionBudgetArg.szCodeAppliForPriberelGlob,
                strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodeDossier,
                strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, 1);
        }

        private void ParcourtColumnsInGridForRensEnteteMissBudgPriberelGlobForMission(
            ref StruMissionBudget strMissionBudgetArg, int? vlNoColumnFirstMonthArg)
        {
            // Scans every column for each date. lNoColumn is written into the shared struct on
            // each pass, so after the loop it holds the index of the last column.
            for (var iCounter = 0; iCounter <= strMissionBudgetArg.grdDataGridPriberelGlob.Columns.Count - 1; iCounter++)
            {
                strMissionBudgetArg.lNoColumn = iCounter;

                // The target column is month number plus first month column minus 1. For example,
                // month 1 with first column 1 gives column 1, and month 3 with first column 52
                // gives 52 + 3 − 1 = 54. A null first column goes through lNullZero before the
                // sum.
                if (strMissionBudgetArg.vlTcaMogNumeroMois + 
                   ClassesDAO.CopyLibrary.lNullZero(vlNoColumnFirstMonthArg) - 1 ==
                   strMissionBudgetArg.lNoColumn)
                {
                    // The header becomes the date as formatted by szRenvMMAA. At most one column
                    // matches per date, because the target index is a single value.
                    strMissionBudgetArg.grdDataGridPriberelGlob
                        .Columns[strMissionBudgetArg.lNoColumn].HeaderText =
                    ClassesDAO.Library.szRenvMMAA(strMissionBudgetArg.vTcaDatePourColonne);
                }
            }
        }

        public void RensEnteteNameColonnesMoisMissBudgPriberelGlobForMission(
            ref StruMissionBudget strMissionBudgetArg, 
            ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, int? vlNoColumnFirstMonthArg)
        {
            // Distinct dates give one header per month. The Where clause limits them to this user,
            // application code, dossier and mission, matching what
            // procGIRensTbaForColonnageMoisPriberelGlobal was given.
            var sqlStr = "Select Distinct tcaDatePourColonne From TempBudgAct11 ";
            sqlStr += ClassesDAO.RepartBudgets01.szRenvQryWhereForTcaWithStruRecondPriberel(
                ref strMissionBudgetArg.strArg, strMissionBudgetArg.szCodeAppliForPriberelGlob,
                strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodeDossier,
                strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg);
            sqlStr += " Order By tcaDatePourColonne";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strMissionBudgetArg.rcdColumn, sqlStr,
                strMissionBudgetArg.strArg);
            // With no rows, no header is touched, but the recordset is still closed below.
            if (strMissionBudgetArg.rcdColumn.RecordCount > 0)
            {
                strMissionBudgetArg.rcdColumn.MoveFirst();
                var bAllRecord = false;

                // Month numbers start at 1 and rise by one per distinct date in date order, so the
                // k-th earliest date names column k + first − 1.
                strMissionBudgetArg.vlTcaMogNumeroMois = 1;
                // The flag loop reads until EOF. Each pass stores the current date in the struct
                // before the column scan reads it, then advances the month number and the
                // recordset.
                while (!bAllRecord)
                {
                    if (!strMissionBudgetArg.rcdColumn.EOF)
                    {
                        strMissionBudgetArg.vTcaDatePourColonne =
                            ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strMissionBudgetArg.rcdColumn, "tcaDatePourColonne");

                        ParcourtColumnsInGridForRensEnteteMissBudgPriberelGlobForMission(
                            ref strMissionBudgetArg, vlNoColumnFirstMonthArg);

                        strMissionBudgetArg.vlTcaMogNumeroMois = strMissionBudgetArg.vlTcaMogNumeroMois + 1;
                        strMissionBudgetArg.rcdColumn.MoveNext();
                    }
                    else
                    {
                        bAllRecord = true;
                    }
                }
            }
            // The recordset lives in the shared struct, so it is closed here to leave it ready for
            // its next open.
            strMissionBudgetArg.rcdColumn.Close();
        }

        private void RemplirTbeForMissionPriberelGlobForMissBudgPriberelGlob(
            ref StruMissionBudget strMissionBudgetArg,
            ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            // Runs the same work-table fill as the visibility step before the Tbe procedure, so
            // both procedures see the same mission state.
            RemplirTcaMissBudgPriberelGlobForMission(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);

            var sqlStr = "";
            sqlStr += "EXECUTE procGILancerRemplirTbeWithBag ";
            sqlStr += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strArg.GetUserIdCoalaFrm());
            // This procedure takes the dossier code before the application code, unlike
            // procGIRensTbaForColonnageMoisPriberelGlobal. Keep each order as it stands.
            sqlStr += ClassesDAO.Library.szRenvChaineSQL(strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodeDossier);
            sqlStr += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.szCodeAppliForPriberelGlob);
            sqlStr += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg,
                false);
            // Executed on the same strTbaSql connection as the first procedure; the rows it
            // prepares are later read from TempBudgAct08.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(sqlStr, strMissionBudgetArg.strArg.strTbaSql);
        }

        private string szRenvQryForTableauGeneriqueForMissBudgPriberelGlob(
            ref StruMissionBudget strMissionBudgetArg,
            ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, bool bAllEnregInTbeArg)
        {
            // Selects the Tbe keys, totals, Quantième and collaborator fields, plus 48 minute
            // columns numbered 01 to 48, one for each month column of a block. The Where clause is
            // built from the user, application, dossier and mission, plus the Tbe record number of
            // the current line and bAllEnregInTbeArg. The rows are sorted by name and then by
            // code, so collaborators who share a name keep a stable order.
            return "Select tbeNoEnregBua, tbeNoEnreg, tbeNoEnregMis, tbeNbreMinutesTotal, " +
                   "tbeNoLigneEnSaisie, tbeQuantieme, " +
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
                   ClassesDAO.RepartBudgets03.szRenvQryWhereForTbe(
                       ref strMissionBudgetArg.strArg, strMissionBudgetArg.szCodeAppliForPriberelGlob,
                       strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodeDossier,
                       strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg,
                       strMissionBudgetArg.strOneLineMissBudgGlob.vlNoEnregTbe, bAllEnregInTbeArg, false) +
                   " Order By tbeNomCollabo, tbeCodeCollabo";
        }
    }
}
