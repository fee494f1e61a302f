/*
 * Copies one mission budget line between three places held in the StruMissionBudget argument: its
 * database record set, its line structure and its grid. The first method reads columns from
 * strMissionBudgetArg.rcdMiss into the New fields of strOneLineMissBudgGlob. It hands the minute
 * amounts to a companion method, then copies the New values onto the Old ones. The two grid
 * methods read only that line structure and write it into row lRowIndexArg of
 * grdDataGridPriberelGlob, one for the minute columns and one for the periodicity and identifier
 * columns. The grid therefore shows whatever the structure holds at the time they run. Every
 * method takes its arguments by ref, so all the writes land on the caller's variables.
 */
using System.Windows.Forms;
using BillingDAO.Libraries;
using BillingDAO.Others;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Budgets
{
    public partial class BudgetsDossier03
    {
        #region Operations

        /// <summary>
        /// Loads the record set's current values into the New fields of the line structure and then
        /// marks them as the baseline by copying them to Old. Each column is read through a
        /// LibraryBdd helper that takes the record set and a column name. Text columns use
        /// vszNullValueDbADODB and numeric columns use vlNullValueDbADODB, so the helper chosen
        /// must match the type of the field being filled.
        /// </summary>
        private void TransfertOneEnregRcdOnStruOneLineMissBudgPriberelGlob(ref StruMissionBudget strMissionBudgetArg,
                                                                      ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            // The collaborator name is read before the delegated minutes step, and the remaining
            // columns after it. None of these reads depends on the others, so the order among them
            // only matters relative to the final New-to-Old copy.
            strMissionBudgetArg.strOneLineMissBudgGlob.szNomCollaboNew = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNomCollabo");
            // The minute fields come from a separate method that receives both structures by ref,
            // so it reads the same rcdMiss and writes into the same strOneLineMissBudgGlob as the
            // lines around it.
            this.TransfertOneEnregRcdOnStruOneLineMissBudgGlobMinutesNew(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
            strMissionBudgetArg.strOneLineMissBudgGlob.vlQuantiemeNew = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeQuantieme");
            strMissionBudgetArg.strOneLineMissBudgGlob.szCodeCollaboNew = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeCodeCollabo");
            // The two record numbers are stored in fields without the New suffix, unlike the name,
            // day number and code above. They are therefore filled directly rather than through
            // the New/Old pair that the next step handles.
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNoEnregBua = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNoEnregBua");
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNoEnregTbe = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNoEnreg");

            // This must stay the last step. Only then has every New field, including the minutes
            // filled by the delegated call, been set from the current record before New is copied
            // to Old. Moving it earlier would copy values left over from the previous record into
            // the Old fields.
            this.SetNewValuesToOldValuesOnStruOneLineMissBudgGlob(ref strMissionBudgetArg.strOneLineMissBudgGlob);
        }


        /// <summary>
        /// Writes the 48 monthly minute amounts into cells 1 to 48 of row lRowIndexArg, with
        /// vlNbreMinMoisNew01 going to cell 1 and so on, then writes the cumulative total into cell
        /// 50. Column 0 is never touched here. strGestionMissDossPriberelArg is not read in this method.
        /// </summary>
        private void TransfertStruOneLineMissBudgPriberelOnOneLineDataGridMinutesNew(ref StruMissionBudget strMissionBudgetArg,
                                                                                ref StruGestionMissDossPriberel strGestionMissDossPriberelArg,
                                                                                int lRowIndexArg)
        {
            // Each month value goes through lNullZero before szCalcTotMinuteInStringHeureMin
            // formats it with the flag true. The cell index always equals the two-digit suffix of
            // the field: for example vlNbreMinMoisNew07 goes to Cells[7] and vlNbreMinMoisNew48 to
            // Cells[48]. lRowIndexArg must be an existing row of the grid, because DataGridView
            // row access with an index out of range throws ArgumentOutOfRangeException.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[1].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew01), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[2].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew02), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[3].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew03), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[4].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew04), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[5].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew05), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[6].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew06), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[7].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew07), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[8].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew08), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[9].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew09), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[10].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew10), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[11].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew11), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[12].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew12), true);
            // From here the same one-to-one mapping continues up to cell 48. Adding or reordering
            // grid columns in this range shifts which month each cell shows, so the grid layout
            // and these index pairs must change together.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[13].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew13), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[14].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew14), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[15].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew15), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[16].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew16), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[17].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew17), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[18].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew18), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[19].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew19), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[20].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew20), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[21].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew21), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[22].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew22), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[23].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew23), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[24].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew24), true);
            // Every cell in this block is overwritten on each call, whatever it held before.
            // Calling the method again for the same row with an updated structure therefore fully
            // refreshes the month cells, with no need to clear them first.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[25].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew25), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[26].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew26), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[27].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew27), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[28].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew28), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[29].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew29), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[30].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew30), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[31].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew31), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[32].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew32), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[33].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew33), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[34].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew34), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[35].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew35), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[36].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew36), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[37].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew37), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[38].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew38), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[39].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew39), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[40].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew40), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[41].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew41), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[42].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew42), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[43].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew43), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[44].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew44), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[45].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew45), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[46].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew46), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[47].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew47), true);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[48].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew48), true);

            // The index jumps from 48 to 50 because cell 49 holds the periodicity label, which the
            // periodicity method writes. The cumulative total uses the same null-to-zero and
            // formatting path as the months. It is taken from vlNbreMinutesCumulNew as stored, not
            // summed here, so the displayed total agrees with the month cells only if the
            // structure's own total does.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[50].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinutesCumulNew), true);

        }

        /// <summary>
        /// Fills the periodicity label and the hidden identifier columns of the row. It is kept
        /// separate from the minutes method, so a caller that needs both must call both.
        /// strGestionMissDossPriberelArg is not read in this method.
        /// </summary>
        private void TransfertStruOneLineMissBudgPriberelOnOneLineDataGridPeriodiciteNew(ref StruMissionBudget strMissionBudgetArg,
                                                                                    ref StruGestionMissDossPriberel strGestionMissDossPriberelArg,
                                                                                    int lRowIndexArg)
        {
            // The label lands in column 49, between the last month cell and the total cell that
            // the minutes method fills. The grid therefore needs at least 112 columns, since the
            // highest index written below is 111, and missing columns make the Cells indexer
            // throw.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[49].Value = strMissionBudgetArg.strOneLineMissBudgGlob.szLibellePeriodiciteNew;
            // The record number and the reference text are stored as they are, with no
            // null-to-zero or time formatting, unlike the minute cells. Code that reads these
            // cells back gets the raw structure values rather than display strings.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[107].Value = strMissionBudgetArg.strOneLineMissBudgGlob.vlNoEnregMbuNew;
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[108].Value = strMissionBudgetArg.strOneLineMissBudgGlob.szRefGuidMbuNew;
            // The periodicity code sits in column 111, apart from its label in column 49, so the
            // row carries both the text shown and the code behind it. Columns 109 and 110 are
            // skipped by this method and keep whatever values they had.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[111].Value = strMissionBudgetArg.strOneLineMissBudgGlob.szCodePeriodiciteNew;
        }
        #endregion
    }
}
