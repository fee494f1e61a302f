/*
 * Copies one line of the glob budget structure, held inside the mission budget argument, into one
 * row of that argument's grid; the row is chosen by the row index argument. A minutes helper runs
 * first. The method then writes forty-eight old monthly minute totals as formatted text, followed
 * by new-side values, the price text and old-side values. A periodicity helper runs last. Both
 * structure arguments are passed by ref, so the helpers work on the caller's own variables. The
 * grid row is the state all three steps write to, so their order decides which write a cell keeps.
 */
using Microsoft.VisualBasic.CompilerServices;
using CalneLia.Billing;
using CalneLia.Core;
using BillingDAO.Libraries;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Budgets
{
    public partial class LettMiss05
    {
        /// <summary>
        /// Transfert StruOneLineLettMissPriberelGlob => OneLineDataGrid
        /// </summary>
        private void TransfertStruOneLineLettMissPriberelGlobOnOneLineDataGrid(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg)
        {
            // Runs before any cell write in this method and receives the same three arguments. If
            // it sets a cell that a later line also sets, the later line's value is the one left
            // in the grid. The second structure argument is used only through this call and the
            // last one; it is never read directly here.
            this.TransfertStruOneLineLettMissPriberelGlobOnOneLineDataGridMinutesNew(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
            // Cells 53 to 100 take the old monthly minute values in order, and each cell index is
            // the field number plus 52: Old01 goes to 53, Old13 to 65 and Old48 to 100. Each value
            // passes through CopyLibrary.lNullZero, and that result goes to
            // Library.szCalcTotMinuteInStringHeureMin with true and null, so the grid holds the
            // returned string rather than the raw number. A row must exist at the given index, and
            // it must have at least 114 cells, because the highest index written below is 113.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[53].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld01), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[54].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld02), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[55].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld03), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[56].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld04), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[57].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld05), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[58].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld06), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[59].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld07), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[60].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld08), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[61].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld09), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[62].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld10), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[63].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld11), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[64].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld12), true, null);
            // Thirteenth of the forty-eight monthly writes: 13 plus 52 gives cell 65. Changing the
            // field-to-cell offset on one line but not the others would put two months into one
            // cell and leave another cell unset by this method.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[65].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld13), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[66].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld14), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[67].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld15), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[68].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld16), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[69].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld17), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[70].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld18), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[71].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld19), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[72].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld20), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[73].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld21), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[74].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld22), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[75].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld23), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[76].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld24), true, null);
            // Field 25 lands in cell 77 under the same plus-52 rule. The block is written out one
            // line per month, so adding or removing a month means editing each affected line and
            // keeping the cell indexes contiguous.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[77].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld25), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[78].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld26), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[79].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld27), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[80].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld28), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[81].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld29), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[82].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld30), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[83].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld31), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[84].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld32), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[85].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld33), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[86].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld34), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[87].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld35), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[88].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld36), true, null);
            // At field 37 the cell is 89. Every line in this block uses the same two library calls
            // with the same true and null arguments, so a change to the formatting has to be made
            // on all forty-eight lines or inside the library itself.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[89].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld37), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[90].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld38), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[91].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld39), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[92].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld40), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[93].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld41), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[94].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld42), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[95].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld43), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[96].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld44), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[97].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld45), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[98].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld46), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[99].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld47), true, null);
            // Last monthly write: field 48 plus 52 gives cell 100, the top of the block. The next
            // index above it, 101, is taken by the new collaborator code a few lines further on.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[100].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld48), true, null);
            // The cells written from here on are all different from one another and from 53 to
            // 100, so their relative order does not change the result. Most are plain assignments;
            // only the price in cell 51 and the old cumulative minutes in cell 106 are formatted.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[0].Value = strMissionBudgetArg.strOneLineLettMissPriberelGlob.szNomCollaboNew;
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[49].Value = strMissionBudgetArg.strOneLineLettMissPriberelGlob.szLibellePeriodiciteNew;
            // The quantieme value is assigned as it stands, unlike the minute fields, so this cell
            // holds whatever type and value the structure field holds rather than formatted text.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[52].Value = strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlQuantiemeNew;
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[101].Value = strMissionBudgetArg.strOneLineLettMissPriberelGlob.szCodeCollaboNew;
            // vlNoEnregMpi and vlNoEnregTbe go to cells 102 and 104. Cell 103, between them, is
            // not written by this method, and neither are 108, 109 or 112 among the old-side
            // cells.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[102].Value = strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNoEnregMpi;
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[104].Value = strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNoEnregTbe;
            // The new total sale price is the only monetary value here. Library.vszFixWithDouble
            // formats it with the decimal count returned by lRenvNbreDecimalesForMonnaie, and
            // CopyLibrary.szNullVide is applied to that result before it reaches cell 51. The
            // decimal count is fetched on every call, so a change to it takes effect on the next
            // transfer without touching this line.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[51].Value = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlfPrixVenteTotalNew, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[105].Value = strMissionBudgetArg.strOneLineLettMissPriberelGlob.szCodeCollaboOld;
            // The old cumulative minutes get the same lNullZero and
            // szCalcTotMinuteInStringHeureMin treatment as the monthly cells. Cell 106 and cells
            // 53 to 100 therefore hold text produced by the same call with the same arguments.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[106].Value = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinutesCumulOld), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[107].Value = strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlQuantiemeOld;
            // vlNoEnregMbuOld and szRefGuidMbuOld go unchanged to cells 110 and 111. Together with
            // szCodeCollaboOld in 105 and szCodePeriodiciteOld in 113, they are the old-side
            // values written next to the new-side ones in the same row.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[110].Value = strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNoEnregMbuOld;
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[111].Value = strMissionBudgetArg.strOneLineLettMissPriberelGlob.szRefGuidMbuOld;
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[113].Value = strMissionBudgetArg.strOneLineLettMissPriberelGlob.szCodePeriodiciteOld;
            // Runs last, after every direct cell write, with the same arguments as the first
            // helper. Any cell it sets overrides what the lines above wrote there. If this call
            // were moved earlier, those lines would overwrite its output instead.
            this.TransfertStruOneLineLettMissPriberelGlobOnOneLineDataGridPeriodiciteNew(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
        }
    }
}
