/*
 * Fills one existing DataGridView row from the renewal line held in
 * strRecondPriberelArg.strOneLineRecondPriberelGlob. The 48 vlNbreMinMoisNew fields go to cells 8
 * to 55 and the 48 vlNbreMinMoisOld fields go to cells 59 to 106. Text, date, code and
 * record-number fields then fill cells 0 to 7, 56 to 58 and 107 to 125. Minute fields are routed
 * through lNullZero and then szCalcTotMinuteInStringHeureMin, date fields through
 * szRenvoieDatePourExportCoala, and every other field is stored unchanged. The method keeps no
 * state of its own, so the caller must create the row and its columns before calling it.
 */
using BillingDAO.Libraries;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;

namespace BillingDAO.Budgets
{
    public partial class RecondBudgets03
    {
        /// <summary>
        /// Copies one renewal line into row lRowIndexArg of the grid. The row must already exist:
        /// DataGridView.Rows throws ArgumentOutOfRangeException when the index is negative or not
        /// below Rows.Count. The grid must have at least 126 columns, because the highest index
        /// written is 125. Both structures are passed by ref, but this method only reads
        /// strRecondPriberelArg and only writes cells through strGridGenerFormArg.grdDataGrid. The
        /// caller's values are read in place and none of their fields is reassigned here.
        /// </summary>
        private void TransfertStruOneLineRecondPriberelGlobOnOneLineDataGrid(ref ConstantsTypes.StruGridGenerForm strGridGenerFormArg, ref ConstantsTypes.StruRecondPriberel strRecondPriberelArg, int lRowIndexArg)
        {
            // The checked context covers only integer arithmetic written directly inside these
            // braces, and the calls it wraps follow their own rules. Every write looks up
            // Rows[lRowIndexArg] again, so a bad index throws on the first statement, before any
            // cell has changed. In the first block, field vlNbreMinMoisNewN lands in cell 7 + N,
            // so New01 goes to cell 8.
            checked
            {
                //* ===> Affichage d'une ligne fonction du contexte
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[8].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew01));
                // Each minute value is first passed to lNullZero, and that result goes to
                // szCalcTotMinuteInStringHeureMin. The cell stores what the second call returns,
                // not the raw field, so anything that reads these cells back gets the converted
                // value.
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[9].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew02));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[10].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew03));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[11].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew04));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[12].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew05));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[13].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew06));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[14].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew07));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[15].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew08));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[16].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew09));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[17].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew10));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[18].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew11));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[19].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew12));
                // The same offset of 7 holds across the whole block: vlNbreMinMoisNew13 goes to
                // cell 7 + 13 = 20. Reordering any of these lines changes which column a field
                // appears in.
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[20].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew13));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[21].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew14));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[22].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew15));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[23].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew16));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[24].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew17));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[25].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew18));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[26].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew19));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[27].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew20));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[28].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew21));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[29].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew22));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[30].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew23));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[31].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew24));
                // This line writes vlNbreMinMoisNew25 to cell 32. If either helper throws here,
                // the method stops and the cells written above keep their new values. Nothing
                // restores them, so the row is left partly updated.
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[32].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew25));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[33].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew26));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[34].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew27));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[35].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew28));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[36].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew29));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[37].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew30));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[38].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew31));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[39].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew32));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[40].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew33));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[41].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew34));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[42].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew35));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[43].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew36));
                // This line writes vlNbreMinMoisNew37 to cell 7 + 37 = 44. Writing Value raises
                // the grid's value-change events for the cell, and any handler runs while the
                // later cells still hold their previous content.
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[44].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew37));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[45].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew38));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[46].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew39));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[47].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew40));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[48].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew41));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[49].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew42));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[50].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew43));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[51].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew44));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[52].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew45));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[53].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew46));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[54].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew47));
                // Cell 55 receives vlNbreMinMoisNew48 and closes the first block. Cells 56 to 58
                // are skipped here and filled further down, so the two minute blocks are not
                // adjacent in the grid.
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[55].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew48));

                // In the second block, field vlNbreMinMoisOldN lands in cell 58 + N, so Old01 goes
                // to cell 59. Fields with the same suffix sit 51 columns apart: New10 is in cell
                // 17 and Old10 in cell 68.
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[59].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld01));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[60].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld02));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[61].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld03));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[62].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld04));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[63].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld05));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[64].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld06));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[65].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld07));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[66].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld08));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[67].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld09));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[68].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld10));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[69].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld11));
                // This line writes vlNbreMinMoisOld12 to cell 58 + 12 = 70. It uses the same
                // lNullZero then szCalcTotMinuteInStringHeureMin chain as the first block, so old
                // and new values are shown the same way.
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[70].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld12));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[71].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld13));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[72].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld14));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[73].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld15));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[74].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld16));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[75].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld17));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[76].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld18));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[77].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld19));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[78].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld20));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[79].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld21));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[80].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld22));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[81].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld23));
                // This line writes vlNbreMinMoisOld24 to cell 82, which is 51 columns after cell
                // 31 holding vlNbreMinMoisNew24.
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[82].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld24));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[83].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld25));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[84].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld26));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[85].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld27));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[86].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld28));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[87].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld29));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[88].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld30));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[89].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld31));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[90].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld32));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[91].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld33));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[92].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld34));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[93].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld35));
                // This line writes vlNbreMinMoisOld36 to cell 94. Its new counterpart,
                // vlNbreMinMoisNew36, is in cell 43.
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[94].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld36));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[95].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld37));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[96].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld38));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[97].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld39));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[98].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld40));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[99].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld41));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[100].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld42));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[101].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld43));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[102].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld44));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[103].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld45));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[104].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld46));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[105].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld47));
                // Cell 106 receives vlNbreMinMoisOld48 and closes the second block. From here on,
                // every column from 8 to 55 and from 59 to 106 has been written in this call.
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[106].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld48));

                // The text and key columns are written only after both minute blocks. Between
                // those steps, the row briefly shows the new minute values next to the identity
                // values it held before. These fields are assigned with no conversion, so a null
                // field leaves the cell's Value null, and the grid then shows the cell style's
                // NullValue.
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[0].Value = strRecondPriberelArg.strOneLineRecondPriberelGlob.szTypeOrigData;
                // bChkReconduireNew is stored exactly as held in the struct. How it is displayed
                // depends on the type of column 1.
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[1].Value = strRecondPriberelArg.strOneLineRecondPriberelGlob.bChkReconduireNew;
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[2].Value = strRecondPriberelArg.strOneLineRecondPriberelGlob.szLibelleDossier;
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[3].Value = strRecondPriberelArg.strOneLineRecondPriberelGlob.szLibelleMission;
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[4].Value = strRecondPriberelArg.strOneLineRecondPriberelGlob.szCodeMillesime;
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[5].Value = strRecondPriberelArg.strOneLineRecondPriberelGlob.szNomCollabo;
                // Both new dates pass through szRenvoieDatePourExportCoala, and the cell holds its
                // return value, not the raw vDateDebutNew. Cells 7, 122 and 123 use the same
                // function, so all four date columns are shown alike.
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[6].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strRecondPriberelArg.strOneLineRecondPriberelGlob.vDateDebutNew);
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[7].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strRecondPriberelArg.strOneLineRecondPriberelGlob.vDateFinNew);
                // Cell 56 is the first of the three columns left between the two minute blocks.
                // Cells 57 and 58 follow immediately.
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[56].Value = strRecondPriberelArg.strOneLineRecondPriberelGlob.szLibellePeriodicite;
                // The cumulative new total goes through the same two-step conversion as the
                // monthly cells, so it is displayed in the same form. Its old counterpart is
                // written to cell 119 in the same way.
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[57].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinutesCumulNew));
                // vlQuantiemeNew is stored raw. Unlike the minute fields, it does not go through
                // lNullZero, so whatever the field holds, null included, reaches the cell
                // unchanged.
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[58].Value = strRecondPriberelArg.strOneLineRecondPriberelGlob.vlQuantiemeNew;
                // From cell 107 on, the columns hold codes and record numbers, all stored without
                // conversion. Several come in pairs: szCodeProduitNew goes to cell 108 and
                // szCodeProduitOld to 118, and szCodeCollaboNew goes to 112 and szCodeCollaboOld
                // to 117.
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[107].Value = strRecondPriberelArg.strOneLineRecondPriberelGlob.szCodeDossier;
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[108].Value = strRecondPriberelArg.strOneLineRecondPriberelGlob.szCodeProduitNew;
                // vlNoEnregMbuNew goes to cell 109 and vlNoEnregMbuOld to cell 124. Likewise
                // szRefGuidMbuNew goes to cell 110 and szRefGuidMbuOld to cell 125.
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[109].Value = strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNoEnregMbuNew;
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[110].Value = strRecondPriberelArg.strOneLineRecondPriberelGlob.szRefGuidMbuNew;
                // szCodePeriodiciteNew goes to cell 111, while its old counterpart goes to cell
                // 120. The readable label szLibellePeriodicite was already placed in cell 56.
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[111].Value = strRecondPriberelArg.strOneLineRecondPriberelGlob.szCodePeriodiciteNew;
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[112].Value = strRecondPriberelArg.strOneLineRecondPriberelGlob.szCodeCollaboNew;
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[113].Value = strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNoEnregMisNew;
                // vlNoEnregMisNew and vlNoEnregMisOld sit side by side in cells 113 and 114. They
                // are the only New and Old pair that is adjacent in the grid.
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[114].Value = strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNoEnregMisOld;
                // vlNoEnregTub has no New or Old form, so it fills a single column, 115.
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[115].Value = strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNoEnregTub;
                // bChkReconduireOld goes to cell 116, far from its new counterpart in cell 1. Code
                // that compares the two must use both column indexes.
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[116].Value = strRecondPriberelArg.strOneLineRecondPriberelGlob.bChkReconduireOld;
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[117].Value = strRecondPriberelArg.strOneLineRecondPriberelGlob.szCodeCollaboOld;
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[118].Value = strRecondPriberelArg.strOneLineRecondPriberelGlob.szCodeProduitOld;
                // The old cumulative total uses the same lNullZero then
                // szCalcTotMinuteInStringHeureMin chain as cell 57, so the new and old totals are
                // displayed in the same form.
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[119].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinutesCumulOld));
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[120].Value = strRecondPriberelArg.strOneLineRecondPriberelGlob.szCodePeriodiciteOld;
                // vlQuantiemeOld is stored raw, the same way cell 58 stores vlQuantiemeNew.
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[121].Value = strRecondPriberelArg.strOneLineRecondPriberelGlob.vlQuantiemeOld;
                // The old start and end dates go to cells 122 and 123, after the same conversion
                // used for the new dates in cells 6 and 7.
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[122].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strRecondPriberelArg.strOneLineRecondPriberelGlob.vDateDebutOld);
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[123].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strRecondPriberelArg.strOneLineRecondPriberelGlob.vDateFinOld);
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[124].Value = strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNoEnregMbuOld;
                // Cell 125 is the highest index written, which sets the minimum column count.
                // After this line, every column from 0 to 125 has been assigned exactly once, so
                // none of the row's earlier cell values survives a successful call.
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[125].Value = strRecondPriberelArg.strOneLineRecondPriberelGlob.szRefGuidMbuOld;
            }
        }
    }
}
