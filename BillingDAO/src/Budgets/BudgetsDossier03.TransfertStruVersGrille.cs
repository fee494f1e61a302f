/*
 * Fills one row of the global grid from the current budget line held in the mission budget
 * structure. Stored minute counts are formatted into display strings, while identifiers, labels
 * and earlier values are copied as they are. The work runs in three stages: a minutes helper
 * first, then the direct cell assignments in this method, then a periodicity helper last. All
 * three stages receive the same two structures by ref and the same row index, so the grid row and
 * the line structure are state they share. When two stages write the same cell, the later write is
 * what stays in the row.
 */
using System.Windows.Forms;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using ClassesDAO = BillingDAO.Libraries.ClassesDAO;

namespace BillingDAO.Budgets
{
    public partial class BudgetsDossier03
    {
        /// <summary>
        /// Copies one budget line into row lRowIndexArg of grdDataGridPriberelGlob. The row must already
        /// exist and have at least 113 cells, since cell 112 is the highest index written here. An
        /// out-of-range row or cell index throws ArgumentOutOfRangeException part-way through,
        /// leaving the row partly filled. Both structures are passed by ref, so any change a helper
        /// makes to them is seen by the caller and by the steps that follow.
        /// </summary>
        private void TransfertStruOneLineMissBudgPriberelOnOneLineDataGrid(
          ref StruMissionBudget strMissionBudgetArg,
          ref StruGestionMissDossPriberel strGestionMissDossPriberelArg,
          int lRowIndexArg)
        {
            // Runs before any cell below is assigned. If it writes any of the cells this method
            // sets afterwards, that value is replaced. If it changes strOneLineMissBudgGlob, the
            // reads below see the changed fields, because they happen after it returns.
            TransfertStruOneLineMissBudgPriberelOnOneLineDataGridMinutesNew(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
            // Cells 52 to 99 hold 48 earlier minute counts, one per cell, in field order. Field
            // vlNbreMinMoisOldNN goes to cell 51 + NN, so field 01 lands in cell 52. Each value
            // goes through CopyLibrary.lNullZero, and that result is formatted by
            // Library.szCalcTotMinuteInStringHeureMin. The cell therefore holds the formatted
            // string, not the raw count.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[52].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld01));
            // Same pattern with the next field and the next cell: field 02 goes to cell 53, which
            // is 51 + 2.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[53].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld02));
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[54].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld03));
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[55].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld04));
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[56].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld05));
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[57].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld06));
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[58].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld07));
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[59].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld08));
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[60].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld09));
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[61].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld10));
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[62].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld11));
            // Field 11 goes to cell 62, which is 51 + 11. Keeping the field number and the cell
            // offset in step is what ties each count to its column.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[63].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld12));
            // Field 13 goes to cell 64. The mapping stays a single constant offset with no gaps
            // across all 48 fields.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[64].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld13));
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[65].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld14));
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[66].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld15));
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[67].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld16));
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[68].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld17));
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[69].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld18));
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[70].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld19));
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[71].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld20));
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[72].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld21));
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[73].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld22));
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[74].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld23));
            // Field 24 goes to cell 75, which is 51 + 24, halfway through the run of 48.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[75].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld24));
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[76].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld25));
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[77].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld26));
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[78].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld27));
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[79].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld28));
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[80].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld29));
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[81].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld30));
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[82].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld31));
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[83].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld32));
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[84].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld33));
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[85].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld34));
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[86].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld35));
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[87].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld36));
            // Field 37 goes to cell 88. Inserting or removing a grid column inside 52 to 99 would
            // shift every later field onto the wrong column, because the indexes here are fixed.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[88].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld37));
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[89].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld38));
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[90].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld39));
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[91].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld40));
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[92].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld41));
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[93].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld42));
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[94].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld43));
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[95].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld44));
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[96].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld45));
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[97].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld46));
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[98].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld47));
            // This is the last of the 48 conversions: field 48 goes to cell 99, which is 51 + 48.
            // After it, the cell block from 52 to 99 is fully written by this method.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[99].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld48));
            // The identity and current values below are copied straight from the structure without
            // formatting, so each cell takes the field's value as it is. Cell 0 is the first
            // column. It is written only after the minute cells, but it does not depend on them.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[0].Value = strMissionBudgetArg.strOneLineMissBudgGlob.szNomCollaboNew;
            // Cell 49 takes the label of the new periodicity. Cell 50, between it and cell 51, is
            // not assigned in this method.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[49].Value = strMissionBudgetArg.strOneLineMissBudgGlob.szLibellePeriodiciteNew;
            // Unlike the minute fields, vlQuantiemeNew is placed in cell 51 unformatted. Cell 51
            // is the one just before the 52 to 99 block.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[51].Value = strMissionBudgetArg.strOneLineMissBudgGlob.vlQuantiemeNew;
            // Cell 100 directly follows the last minute cell and takes the new collaborator code.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[100].Value = strMissionBudgetArg.strOneLineMissBudgGlob.szCodeCollaboNew;
            // Cell 101 takes vlNoEnregBua as it is. Cell 102 is skipped here and is not set by
            // this method.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[101].Value = strMissionBudgetArg.strOneLineMissBudgGlob.vlNoEnregBua;
            // Cell 103 takes vlNoEnregTbe as it is. The next block, starting at cell 104, holds
            // the earlier values.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[103].Value = strMissionBudgetArg.strOneLineMissBudgGlob.vlNoEnregTbe;
            // Valeurs Old
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[104].Value = strMissionBudgetArg.strOneLineMissBudgGlob.szCodeCollaboOld;
            // Cell 105 is the only cell in the earlier-values block that gets the minute
            // treatment. The cumulative count goes through lNullZero and
            // szCalcTotMinuteInStringHeureMin, like cells 52 to 99.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[105].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
              ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinutesCumulOld));
            // Cell 106 takes vlQuantiemeOld raw, matching how cell 51 takes the new one. Cells 107
            // and 108 are not written in this method.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[106].Value = strMissionBudgetArg.strOneLineMissBudgGlob.vlQuantiemeOld;
            // Cell 109 takes vlNoEnregMbuOld unchanged.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[109].Value = strMissionBudgetArg.strOneLineMissBudgGlob.vlNoEnregMbuOld;
            // Cell 110 takes szRefGuidMbuOld as it is, with no parsing or formatting applied. Cell
            // 111 is skipped.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[110].Value = strMissionBudgetArg.strOneLineMissBudgGlob.szRefGuidMbuOld;
            // Cell 112 is the highest index this method writes, which is where the 113-cell
            // minimum comes from. If the row is shorter, every assignment above has already run
            // when this one throws, and the periodicity helper below is never reached.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[112].Value = strMissionBudgetArg.strOneLineMissBudgGlob.szCodePeriodiciteOld;
            // Runs last, so anything it writes into the row replaces what was set above, including
            // cell 49 or cell 112 if it touches them. It is reached only when every earlier
            // assignment has succeeded.
            TransfertStruOneLineMissBudgPriberelOnOneLineDataGridPeriodiciteNew(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
        }
    }
}
