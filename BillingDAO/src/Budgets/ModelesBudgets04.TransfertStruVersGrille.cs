/*
 * Fills one row of the budget grid from the single model line held in
 * strModeleBudgetArg.strOneLineModPriberelGlob, with every cell written through
 * grdDataGridBudgetGlobal.Rows[lRowIndexArg]. The work runs in three steps in a fixed order. First
 * the minutes helper runs. Then this method writes 48 monthly minute totals as hour/minute strings
 * into cells 52 to 99, followed by the identity, key and "Old" fields into fixed cells. Last, the
 * periodicity helper runs. Both structures are passed by ref, so the two helpers and this method
 * work on the caller's own instances rather than on copies.
 */
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Budgets
{
    public partial class ModelesBudgets04
    {
        #region GESTION ONE BUDGET

        /// <summary>
        /// Copies the current model line into grid row lRowIndexArg. lRowIndexArg must address an
        /// existing row of grdDataGridBudgetGlobal, and that row must have at least 113 cells,
        /// because the highest index written is 112. An index out of range makes the Rows or Cells
        /// indexer throw partway through, which leaves the row partly filled. The method returns
        /// nothing; its only result is the cell values it leaves in the grid, plus whatever the two
        /// helpers change through the ref arguments. Callers that fill several rows must set
        /// strOneLineModPriberelGlob to the wanted line before each call, since the source line is
        /// read from that field and not passed in.
        /// </summary>
        private void TransfertStruOneLineModelePriberelGlobOnOneLineDataGrid(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg, int lRowIndexArg)
        {
            // Runs before any direct cell write. If this helper sets any cell that is also written
            // below, the value written below replaces it. Swapping this call with the block below
            // would reverse which value wins.
            TransfertStruOneLineModelePriberelGlobOnOneLineDataGridMinutesNew(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);

            // Monthly block: field vlNbreMinMoisOldNN goes to cell 51 + NN, so Old01 lands in cell
            // 52, Old12 in cell 63 and Old48 in cell 99. That is 48 contiguous columns with no
            // gaps. Each value first goes through CopyLibrary.lNullZero and then through
            // Library.szCalcTotMinuteInStringHeureMin with true. As a result the cell holds the
            // string that formatter returns, not the raw minute count. Adding or moving a month
            // column means shifting this mapping consistently.
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[52].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld01), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[53].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld02), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[54].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld03), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[55].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld04), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[56].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld05), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[57].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld06), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[58].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld07), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[59].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld08), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[60].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld09), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[61].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld10), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[62].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld11), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[63].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld12), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[64].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld13), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[65].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld14), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[66].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld15), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[67].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld16), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[68].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld17), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[69].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld18), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[70].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld19), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[71].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld20), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[72].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld21), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[73].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld22), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[74].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld23), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[75].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld24), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[76].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld25), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[77].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld26), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[78].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld27), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[79].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld28), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[80].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld29), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[81].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld30), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[82].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld31), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[83].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld32), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[84].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld33), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[85].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld34), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[86].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld35), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[87].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld36), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[88].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld37), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[89].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld38), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[90].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld39), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[91].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld40), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[92].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld41), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[93].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld42), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[94].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld43), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[95].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld44), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[96].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld45), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[97].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld46), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[98].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld47), true);
            // Last month of the block. Cell 100 follows directly and holds the new collaborator
            // code, so the monthly range cannot grow past 99 without renumbering the cells written
            // below.
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[99].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld48), true);

            // Unformatted fields follow. These are assigned as they are, so the cell value keeps
            // the field's own type instead of a formatted string. Cell 50 lies between the label
            // in 49 and the quantity in 51 and is not written by this method itself.
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[0].Value = strModeleBudgetArg.strOneLineModPriberelGlob.szNomCollaboNew;
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[49].Value = strModeleBudgetArg.strOneLineModPriberelGlob.szLibellePeriodiciteNew;
            // vlQuantiemeNew sits in cell 51, just before the monthly block that starts at 52. Its
            // counterpart vlQuantiemeOld goes to cell 106.
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[51].Value = strModeleBudgetArg.strOneLineModPriberelGlob.vlQuantiemeNew;
            // The row carries both the new collaborator code (cell 100) and the old one (cell
            // 104). Code that reads the grid back can therefore compare them without going back to
            // the structure.
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[100].Value = strModeleBudgetArg.strOneLineModPriberelGlob.szCodeCollaboNew;
            // Record numbers go to cells 101 and 103. Cell 102 between them is not written by this
            // method itself.
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[101].Value = strModeleBudgetArg.strOneLineModPriberelGlob.vlNoEnregCmb;
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[103].Value = strModeleBudgetArg.strOneLineModPriberelGlob.vlNoEnregTbe;
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[104].Value = strModeleBudgetArg.strOneLineModPriberelGlob.szCodeCollaboOld;
            // vlNbreMinutesCumulOld is the only value outside cells 52 to 99 that passes through
            // lNullZero and the minute formatter. Like the monthly cells, cell 105 therefore ends
            // up holding the formatter's string rather than a number.
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[105].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinutesCumulOld), true);
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[106].Value = strModeleBudgetArg.strOneLineModPriberelGlob.vlQuantiemeOld;
            // Cells 107 and 108 are skipped, and the record number and reference of the old entry
            // go to 109 and 110 unformatted.
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[109].Value = strModeleBudgetArg.strOneLineModPriberelGlob.vlNoEnregMbuOld;
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[110].Value = strModeleBudgetArg.strOneLineModPriberelGlob.szRefGuidMbuOld;
            // Cell 111 is skipped, and the old periodicity code goes to 112, the highest index
            // this method writes, which sets the row's minimum cell count.
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[112].Value = strModeleBudgetArg.strOneLineModPriberelGlob.szCodePeriodiciteOld;

            // Runs after every direct write, so any cell it sets, such as one of the periodicity
            // columns, takes precedence over the value assigned above. It also sees this method's
            // writes already in the row. Moving this call earlier would reverse both effects.
            TransfertStruOneLineModelePriberelGlobOnOneLineDataGridPeriodiciteNew(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
        }

        #endregion
    }
}
