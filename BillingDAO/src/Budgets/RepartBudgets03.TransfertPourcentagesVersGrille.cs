/*
 * Copies one line of 48 numbered percentage values from a repartition record into one row of a
 * form's data grid, writing each value as text. The single method reads the nested
 * strOneLineRepartPriberelGlob structure inside the record and writes the grid held by the form
 * structure, matching field number NN to column index NN, so column 0 of the row keeps whatever it
 * already holds. Every value goes through the same two steps, first
 * ClassesDAO.Library.vszFixWithDouble with arguments 4 and true, then
 * ClassesDAO.CopyLibrary.szNullVide, so the grid only receives what that pair returns. The caller
 * picks the row, and the grid must already have that row and at least 49 columns.
 */
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;


namespace BillingDAO.Budgets
{
    public partial class RepartBudgets03
    {
        #region modifications on the Grid
        /// <summary>
        /// Both structures arrive by reference, so the method reads and writes through the caller's
        /// own variables rather than through copies of them. It never reassigns either parameter,
        /// and the only state it changes is the Value of cells in row lRowIndexArg. lRowIndexArg is
        /// used directly as an index with no range check, so it must name an existing row, for
        /// example 0 for the first row; the grid's indexers, not this method, decide what happens
        /// when it does not.
        /// </summary>
        void TransfertStruOneLineRepartPriberelGlobOnOneLineDataGridPourcentNew(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg, int lRowIndexArg)
        {
            // Column 1 receives field 01, and the numbering runs in step through the whole method:
            // for any field NN the cell index is NN, so vlfPourcentMoisNew07 lands in Cells[7] and
            // vlfPourcentMoisNew48 in Cells[48]. The inner call turns the double into text using
            // arguments 4 and true, and the outer call receives that text, so the cell stores the
            // string returned by szNullVide, not the double itself.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[1].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew01, 4, true));
            // Each statement stands alone: nothing is accumulated or compared between columns, so
            // the order of the 48 assignments only affects the sequence in which cell values
            // change, not the values that end up in the row.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[2].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew02, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[3].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew03, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[4].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew04, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[5].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew05, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[6].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew06, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[7].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew07, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[8].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew08, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[9].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew09, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[10].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew10, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[11].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew11, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[12].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew12, 4, true));
            // From here to the end the same rule holds, so changing how one field is formatted
            // means editing that single line, while a change meant for every column has to be
            // repeated on all 48 lines.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[13].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew13, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[14].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew14, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[15].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew15, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[16].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew16, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[17].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew17, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[18].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew18, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[19].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew19, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[20].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew20, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[21].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew21, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[22].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew22, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[23].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew23, 4, true));
            // Cell 24 is the midpoint of the 48 values. The method adds no columns, and the
            // remaining writes reach indices up to 48, so the row must already be wide enough for
            // all of them.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[24].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew24, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[25].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew25, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[26].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew26, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[27].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew27, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[28].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew28, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[29].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew29, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[30].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew30, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[31].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew31, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[32].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew32, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[33].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew33, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[34].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew34, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[35].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew35, 4, true));
            // Values go in unchanged apart from the two formatting calls: the method does no
            // scaling or totalling of its own, so any check that the 48 percentages add up, or any
            // conversion to another unit, has to happen before the record reaches this method.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[36].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew36, 4, true));
            // If an indexer fails at some column, the assignments already made stay in place
            // because nothing here undoes them, leaving the row partly updated, with the
            // lower-numbered cells new and the rest as before.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[37].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew37, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[38].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew38, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[39].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew39, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[40].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew40, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[41].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew41, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[42].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew42, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[43].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew43, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[44].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew44, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[45].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew45, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[46].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew46, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[47].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew47, 4, true));
            // Field 48 into Cells[48] is the last write. The method returns nothing, so a caller
            // that needs to know the row changed must look at the grid itself, and the record is
            // left as it was passed in.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[48].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew48, 4, true));
        }
        #endregion
    }
}
