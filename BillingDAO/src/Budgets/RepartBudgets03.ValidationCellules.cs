/*
 * Handles edits, picker dialogs and deletion for the rows of a repartition grid. Each public entry
 * point first copies the affected grid row into strRecondPriberelArg.strOneLineRepartPriberelGlob,
 * works on that struct, then writes it back to the grid. Both structs are passed by ref, so helper
 * methods change the caller's data directly. Edits to the month columns recompute a 48-month
 * percentage total. Edits to the percentage, minutes and periodicity columns also refresh the
 * grid-wide totals. Deletion runs a stored procedure chosen by szTypeTraitementRepart, then
 * removes the grid row.
 */
using System;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using BillingDAO.Tables;

namespace BillingDAO.Budgets
{
    public partial class RepartBudgets03
    {
        #region "Normalement module 7169 obsolettes"

        /// <summary>
        /// Adds the 48 monthly percentages vlfPourcentMoisNew01 to vlfPourcentMoisNew48 into
        /// vlfPourcentageTotMoisNew, reading each null as 0 through lfNullZero. For example, month
        /// 01 at 50, month 02 at 25 and all the others null gives 75. Only the struct is read and
        /// written; the grid is not touched here, so the caller must write the struct back
        /// afterwards.
        /// </summary>
        private void CalcPourcentageTotMoisNewWithSumMoisOnStruOneLineRepartPriberelGlob(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentageTotMoisNew = (ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew01) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew02) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew03) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew04) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew05) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew06) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew07) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew08) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew09) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew10) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew11) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew12) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew13) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew14) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew15) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew16) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew17) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew18) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew19) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew20) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew21) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew22) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew23) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew24) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew25) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew26) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew27) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew28) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew29) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew30) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew31) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew32) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew33) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew34) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew35) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew36) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew37) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew38) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew39) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew40) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew41) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew42) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew43) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew44) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew45) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew46) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew47) + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew48));

            // A sum of 0 is replaced by 100. This covers a line with all 48 months null, and also
            // a line whose values add up to exactly 0. After this method the stored total is
            // therefore never 0.
            if (ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentageTotMoisNew) == 0)
            {
                strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentageTotMoisNew = 100;
            }
        }

        /// <summary>
        /// AfterValidatedOnMoisOrQuantieme
        /// </summary>
        /// <param name="strGridGenerFormArg"></param>
        /// <param name="strRecondPriberelArg"></param>
        /// <param name="lRowIndexArg"></param>
        private void AfterValidatedOnMoisOrQuantieme(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg, int lRowIndexArg, bool bCalculHeuresCumulArg)
        {
            // The flag decides whether the monthly total is recomputed. The month columns pass
            // true; the quantieme column passes false, so its total stays as it was loaded from
            // the row.
            if (bCalculHeuresCumulArg)
            {
                CalcPourcentageTotMoisNewWithSumMoisOnStruOneLineRepartPriberelGlob(ref strGridGenerFormArg, ref strRecondPriberelArg);
            }
            // The write-back always runs, even without a recompute. This keeps the grid row in
            // step with the struct, including a quantieme that the caller has clamped.
            TransfertStruOneLineRepartPriberelGlobOnOneLineDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);
        }

        /// <summary>
        /// Entry point after a cell of row lRowIndexArg, column iColumnIndexArg, has been
        /// validated. It dispatches on the column index. Columns 1 to 48 recompute the month total.
        /// Column 51 converts a percentage of hours into minutes, column 52 takes minutes directly,
        /// and column 53 clamps the quantieme. Any other column index matches no case and does
        /// nothing after the row is read.
        /// </summary>
        public void dtgViewForRepartPriberelGlobCellValidated(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg, int lRowIndexArg, int iColumnIndexArg)
        {

            bool bContinue = true;
            // The row is loaded into the struct before the change test. Both the test and every
            // case below read only the struct, never the grid cells.
            TransfertOneLineOnStruOneLineRepartPriberelGlobDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);
            // When the row reports no modification, nothing more happens. The struct has still
            // been refreshed from the grid by the call above.
            if (bLigneModifieeForRepartPriberelGlobDataGrid(ref strRecondPriberelArg.strOneLineRepartPriberelGlob) == false)
            {
                bContinue = false;
            }

            if (bContinue == true)
            {
                // Cases 1 to 48 all make the same call with a recompute, so each month column is
                // handled identically.
                switch (iColumnIndexArg)
                {
                    case 1:// Nouveau % Repart
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 2:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 3:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 4:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 5:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 6:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 7:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 8:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 9:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 10:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 11:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 12:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 13:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 14:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 15:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 16:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 17:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 18:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 19:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 20:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 21:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 22:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 23:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 24:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 25:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 26:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 27:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 28:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 29:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 30:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 31:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 32:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 33:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 34:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 35:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 36:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 37:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 38:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 39:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 40:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 41:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 42:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 43:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 44:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 45:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 46:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 47:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    case 48:
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;
                    // Columns 49 and 50 do nothing on validation. The periodicity of column 50 is
                    // set through the picker opened from AppelFenetresChoixForRepartPriberelGlob.
                    case 49:
                        break;
                    case 50://code périodicité
                        break;
                    case 51:
                        // A zero or null percentage is not applied. The row's old values are
                        // restored in the struct and pushed back to the grid instead.
                        if (ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentHeuresTotNew) == 0)
                        {
                            RemettreOldValuesOnStruOneLineRepartPriberelGlob(ref strRecondPriberelArg.strOneLineRepartPriberelGlob);
                            TransfertStruOneLineRepartPriberelGlobOnOneLineDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);
                        }
                        else
                        {
                            // Turns the percentage into a number of minutes of the mission total.
                            // For example, 25 percent of 4800 total minutes gives 25 * 4800 / 100
                            // = 1200. The product is a double and is converted to an integer by
                            // vlNombreDoubleToInt.
                            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlNbreMinutesCumulNew = ClassesDAO.Library.vlNombreDoubleToInt(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentHeuresTotNew * strRecondPriberelArg.vlNbreMinutesTotalesRepartitionMission / 100);
                            // Further adjustments run on the new minute count, with the column
                            // index and true passed along. The row is written back only after they
                            // finish, so the grid shows their result.
                            ApresModifNbreHeuresCumulModMisGlobal(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, iColumnIndexArg, true);
                            TransfertStruOneLineRepartPriberelGlobOnOneLineDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);
                        }
                        // Runs after both branches, so the grid totals reflect either the restored
                        // values or the new ones.
                        RechAndAffTotalPourcentageAndHeuresOnLinesGridRepartPriberelGlob(ref strGridGenerFormArg, ref strRecondPriberelArg);
                        break;
                    case 52:
                        // Same pattern as column 51, but here the minutes were typed directly. A
                        // zero or null count restores the old values, and no percentage-to-minutes
                        // conversion is done.
                        if (ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlNbreMinutesCumulNew) == 0)
                        {
                            RemettreOldValuesOnStruOneLineRepartPriberelGlob(ref strRecondPriberelArg.strOneLineRepartPriberelGlob);
                            TransfertStruOneLineRepartPriberelGlobOnOneLineDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);
                        }
                        else
                        {
                            ApresModifNbreHeuresCumulModMisGlobal(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, iColumnIndexArg, true);
                            TransfertStruOneLineRepartPriberelGlobOnOneLineDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);
                        }
                        RechAndAffTotalPourcentageAndHeuresOnLinesGridRepartPriberelGlob(ref strGridGenerFormArg, ref strRecondPriberelArg);
                        break;
                    case 53://le quantieme
                        // Any quantieme above 31 is capped at 31; for example, 45 becomes 31.
                        // Values of 31 or less, including 0 and negatives, are kept. A null reads
                        // as 0 through lNullZero, so it is left null.
                        if (ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlQuantiemeNew) > 31)
                        {
                            strRecondPriberelArg.strOneLineRepartPriberelGlob.vlQuantiemeNew = 31;
                        }
                        // Passes false, so the month total is not recomputed for a quantieme
                        // change. Only the write-back runs, which also shows a capped value in the
                        // grid.
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, false);
                        break;

                }
            }
        }

        /// <summary>
        /// Opens the periodicity picker modally. A non-zero gvlMbuNoEnregResFrm is taken as the
        /// chosen record number; a zero or null result leaves the row unchanged. The grid is
        /// updated only through the periodicity-specific transfer below.
        /// </summary>
        private void AppelChoixPeriodiciteForRepartPriberelGlob(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg, int lRowIndexArg, int iColumnIndexArg)
        {

            FrmChoixPeriodicitePRIBEREL01 frmGridSimpleEtDoubleAlp = new FrmChoixPeriodicitePRIBEREL01(ArgumentsDAO, ClassesDAO);
            TablePeriodicite tblPeriodicite = new TablePeriodicite();

            frmGridSimpleEtDoubleAlp.ShowDialog();
            if (ClassesDAO.CopyLibrary.lNullZero(frmGridSimpleEtDoubleAlp.gvlMbuNoEnregResFrm) != 0)
            {
                // The connection is opened just for the lookup of the chosen record and closed
                // before any of its fields are copied. tblPeriodicite is filled by
                // bRechEnregTablePeriodiciteWithNoEnreg, and its boolean result is not checked.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondPriberelArg.strArg, 3, EnumBaseOpened.BaseGI);
                tblPeriodicite.vlMbuNoEnreg = frmGridSimpleEtDoubleAlp.gvlMbuNoEnregResFrm;
                ClassesDAO.RechEnregTables.bRechEnregTablePeriodiciteWithNoEnreg(strRecondPriberelArg.strArg, tblPeriodicite);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondPriberelArg.strArg.strTbaSql);
                //
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(tblPeriodicite.viMbuPeriodiciteHebdomadaire))
                {
                    // When the periodicity record has its weekly flag set, the quantieme is
                    // cleared to null. Other periodicities keep the current quantieme.
                    strRecondPriberelArg.strOneLineRepartPriberelGlob.vlQuantiemeNew = null;
                }

                // Copies the code, label, record number and GUID of the chosen periodicity into
                // the row's New fields.
                strRecondPriberelArg.strOneLineRepartPriberelGlob.szCodePeriodiciteNew = tblPeriodicite.vszMbuCodePeriodicite;
                strRecondPriberelArg.strOneLineRepartPriberelGlob.szLibellePeriodiciteNew = tblPeriodicite.vszMbuLibellePeriodicite;
                strRecondPriberelArg.strOneLineRepartPriberelGlob.vlNoEnregMbuNew = tblPeriodicite.vlMbuNoEnreg;
                strRecondPriberelArg.strOneLineRepartPriberelGlob.szRefGuidMbuNew = tblPeriodicite.vszMbuGuid;
                TransfertStruOneLineRepartPriberelGlobOnOneLineDataGridPeriodiciteNew(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);
            }
        }

        /// <summary>
        /// Entry point for a mouse action on a cell. Column 0 opens the collaborator picker and
        /// column 50 opens the periodicity picker; any other column only reloads the row into the
        /// struct. The mouse event argument e is passed in but not read.
        /// </summary>
        public void AppelFenetresChoixForRepartPriberelGlob(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg, int lRowIndexArg, int iColumnIndexArg, DataGridViewCellMouseEventArgs e)
        {
            TransfertOneLineOnStruOneLineRepartPriberelGlobDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);
            switch (iColumnIndexArg)
            {
                case 0:
                    FrmChoixCollabo01 frmChoixCollabo = new FrmChoixCollabo01(ArgumentsDAO, ClassesDAO);
                    // The picker is set up according to the repartition type. For
                    // REPART_MIS_GLOBAL it is limited to budget-time rights on the row's dossier
                    // or model, and a collaborator is required. For REPART_MOD_GLOBAL the rights
                    // are reset and a collaborator is optional. Any other type keeps the form's
                    // own defaults.
                    switch (strRecondPriberelArg.szTypeTraitementRepart)
                    {
                        case "REPART_MIS_GLOBAL":
                            frmChoixCollabo.clsDroitsPriberelFacturationVpdFrm.gszCodeDossierForCollaboFrm = strRecondPriberelArg.strOneLineRepartPriberelGlob.szCodeDossierOrModele;
                            frmChoixCollabo.clsDroitsPriberelFacturationVpdFrm.gEnumDroitsPriberelFacturationVpdFrm = EnumDroitsPriberelFacturation.BudgetTemps;
                            frmChoixCollabo.gbCollaboObligatoireVpdFrm = true;
                            break;
                        case "REPART_MOD_GLOBAL":
                            frmChoixCollabo.clsDroitsPriberelFacturationVpdFrm.RazElementsForResultat();
                            frmChoixCollabo.gbCollaboObligatoireVpdFrm = false;
                            break;
                    }

                    // These settings apply whatever the repartition type. The
                    // undefined-collaborator option is turned off and the group/archive setting is
                    // 1.
                    frmChoixCollabo.gbAvecCollaboIndefiniVpdFrm = false;
                    frmChoixCollabo.gviGrpColArchiveVpdFrm = 1;
                    frmChoixCollabo.ShowDialog();
                    // Only a non-empty collaborator code counts as a choice; szNullVide makes a
                    // null code read as empty. A cancelled dialog or an empty code leaves the row
                    // unchanged.
                    if (Microsoft.VisualBasic.Strings.Len(ClassesDAO.CopyLibrary.szNullVide(frmChoixCollabo.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo)) > 0)
                    {
                        strRecondPriberelArg.strOneLineRepartPriberelGlob.szNomCollaboNew = frmChoixCollabo.clsChoixCollaborateur01Frm.strCol.vszColNomCollabo;
                        strRecondPriberelArg.strOneLineRepartPriberelGlob.szCodeCollaboNew = frmChoixCollabo.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo;
                        TransfertStruOneLineRepartPriberelGlobOnOneLineDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);
                    }
                    break;
                // After the periodicity picker, the minute adjustments run with false, and then
                // the row and the grid totals are refreshed. These three steps run even when no
                // periodicity was chosen.
                case 50:
                    AppelChoixPeriodiciteForRepartPriberelGlob(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, iColumnIndexArg);
                    ApresModifNbreHeuresCumulModMisGlobal(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, iColumnIndexArg, false);
                    TransfertStruOneLineRepartPriberelGlobOnOneLineDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);
                    RechAndAffTotalPourcentageAndHeuresOnLinesGridRepartPriberelGlob(ref strGridGenerFormArg, ref strRecondPriberelArg);
                    break;
            }
        }

        /// <summary>
        /// Deletes the grid's current row and its stored data after the user confirms. It acts on
        /// CurrentRow, not on a passed index, and the work depends on szTypeTraitementRepart. For
        /// any type other than the two handled, nothing is deleted, even after confirmation.
        /// </summary>
        public void DelOneLineInDataGridPriberelWithStruRecondPriberelRepartPriberelGlob(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            string szRequete;
            string szMessageBox;


            // Requires at least one row and a non-null CurrentRow; otherwise the method returns
            // without asking anything.
            if ((strGridGenerFormArg.grdDataGrid.Rows.Count > 0) && (ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.grdDataGrid.CurrentRow) == false))
            {
                szMessageBox = "Attention, cette suppression sera définitive.\r\n";
                szMessageBox = szMessageBox + "Confirmez-vous la suppression de la ligne ?";
                // The confirmation dialog defaults to No, so the row is deleted only on an
                // explicit Yes.
                if (ClassesDAO.Library.bDialogMess(true, szMessageBox, "Cabinet Billing Suite", EnumDefaultButtonMsgBoxYesNo.No))
                {
                    // Reloads the current row into the struct so that vlNoEnregBua, used by both
                    // stored procedures below, comes from the row being deleted.
                    TransfertOneLineOnStruOneLineRepartPriberelGlobDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, strGridGenerFormArg.grdDataGrid.CurrentRow.Index);

                    // Builds a modification struct from the row. It is initialised first and then
                    // filled by the transfer, and it is used only by the permission check for
                    // REPART_MIS_GLOBAL.
                    StruOneLineModifLigPriberelDet struOneLineModifLigPriberelDetResLoc = new StruOneLineModifLigPriberelDet();

                    struOneLineModifLigPriberelDetResLoc.Initialize();
                    TransfStruOneLineRepartPriberelGlobToStruOneLineModifLigPriberelGlob(ref strRecondPriberelArg.strOneLineRepartPriberelGlob, ref struOneLineModifLigPriberelDetResLoc);

                    switch (strRecondPriberelArg.szTypeTraitementRepart)
                    {
                        case "REPART_MIS_GLOBAL":
                            // For REPART_MIS_GLOBAL the deletion goes ahead only if
                            // bModifOneEnregInBudgetsActivitesPossible returns true. That call
                            // reports its reasons in a dialog box. When it refuses, nothing in the
                            // database or the grid changes.
                            if (ClassesDAO.BudgetsActivites00.bModifOneEnregInBudgetsActivitesPossible(ref strRecondPriberelArg.strArg, null, strGridGenerFormArg.grdDataGrid.CurrentRow.Index, ref struOneLineModifLigPriberelDetResLoc, EnumModifEnregInBua.ModifGenerique, EnumSortieMess.DialogBox, true) == true)
                            {
                                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondPriberelArg.strArg, 3, EnumBaseOpened.BaseGI);
                                szRequete = "EXECUTE procGISupprimerBuaAndBag ";
                                // The procedure receives the row's vlNoEnregBua, followed by the
                                // integer form of true from iRenvIntegerWithBoolean.
                                szRequete = szRequete + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlNoEnregBua, true);
                                szRequete = szRequete + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, strRecondPriberelArg.strArg.strTbaSql);
                                // The local repartition-table record is removed while the
                                // connection is still open; the connection is closed right after.
                                // The grid row is removed last, once both deletions have been
                                // issued.
                                SupprEnregInTbeRepartPriberelGlob(ref strGridGenerFormArg, ref strRecondPriberelArg, true);
                                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondPriberelArg.strArg.strTbaSql);

                                strGridGenerFormArg.grdDataGrid.Rows.RemoveAt(strGridGenerFormArg.grdDataGrid.CurrentRow.Index);
                            }
                            break;
                        case "REPART_MOD_GLOBAL":
                            // REPART_MOD_GLOBAL runs no permission check. It calls a different
                            // procedure with the same vlNoEnregBua field, then follows the same
                            // order: table record, close, grid row.
                            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondPriberelArg.strArg, 3, EnumBaseOpened.BaseGI);
                            szRequete = "EXECUTE procGISupprimerCmbAndMog ";
                            szRequete = szRequete + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlNoEnregBua, false);
                            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, strRecondPriberelArg.strArg.strTbaSql);
                            SupprEnregInTbeRepartPriberelGlob(ref strGridGenerFormArg, ref strRecondPriberelArg, true);
                            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondPriberelArg.strArg.strTbaSql);

                            strGridGenerFormArg.grdDataGrid.Rows.RemoveAt(strGridGenerFormArg.grdDataGrid.CurrentRow.Index);
                            break;
                    }
                }
            }
        }
        #endregion
    }
}
