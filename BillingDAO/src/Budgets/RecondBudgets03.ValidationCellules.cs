/*
 * Handles edits to the cells of a grid row of global recond data, using
 * strRecondPriberelArg.strOneLineRecondPriberelGlob as the working copy of that row. Every edit
 * follows the same order: the grid row is copied into the structure, the structure is adjusted,
 * and the structure is copied back into the same grid row. Editing one of the 48 month cells
 * recomputes the cumulative minutes as their sum. Editing the cumulative cell either empties every
 * month, when the total is zero, or keeps the typed total, calls a stored procedure and reloads
 * the row from the database into the grid. Editing the quantième cell caps it at 31.
 */
using System;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;

namespace BillingDAO.Budgets
{
    public partial class RecondBudgets03
    {

        /// <summary>
        /// Overwrites vlNbreMinutesCumulNew with the sum of the 48 month fields vlNbreMinMoisNew01
        /// to vlNbreMinMoisNew48, each passed through lNullZero before it is added. Whatever total
        /// was in the field before, including one typed by the user, is replaced. For example, if
        /// month 1 holds 60, month 2 holds 90 and every other month holds 0, the cumulative becomes
        /// 150. Only the structure changes here; the grid shows the new total only after a later
        /// transfer back to the row.
        /// </summary>
        private void CalcHeuresCumulNewWithSumMoisOnStruOneLineRecondPriberelGlob(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            // sum = SUM(variable1 ; variable2 ; ... ; variablen)
            // sum = variable1 + variable2 + ... + variablen
            // sum = Variable pour le nouveau nombre de minutes cumulé pour la période en cours

            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinutesCumulNew
                            = ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew01)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew02)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew03)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew04)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew05)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew06)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew07)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew08)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew09)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew10)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew11)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew12)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew13)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew14)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew15)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew16)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew17)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew18)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew19)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew20)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew21)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew22)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew23)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew24)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew25)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew26)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew27)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew28)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew29)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew30)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew31)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew32)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew33)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew34)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew35)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew36)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew37)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew38)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew39)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew40)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew41)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew42)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew43)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew44)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew45)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew46)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew47)
                            + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew48);

        }

        /// <summary>
        /// Shared tail of every handled column: it optionally rebuilds the cumulative from the
        /// months, then writes the whole structure back into grid row lRowIndexArg. Callers pass
        /// true after a month edit and false when the cumulative must stay as it is.
        /// </summary>
        private void AfterValidatedOnMoisOrQuantieme(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg, int lRowIndexArg, bool bCalculHeuresCumulArg)
        {

            // With false, a cumulative that was typed or reset by the caller reaches the grid
            // unchanged instead of being replaced by the sum of the months.
            if (bCalculHeuresCumulArg)
            {
                // The sum is computed before the transfer below, so the grid row receives the new
                // total in the same pass as the edited month.
                CalcHeuresCumulNewWithSumMoisOnStruOneLineRecondPriberelGlob(ref strGridGenerFormArg, ref strRecondPriberelArg);
            }

            // The whole structure is written back, not only the edited cell, so any change the
            // caller made to other fields (emptied months, a capped quantième) also reaches the
            // grid.
            TransfertStruOneLineRecondPriberelGlobOnOneLineDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);

        }

        /// <summary>
        /// Reloads one row from the global recond table and writes it into the grid row whose index
        /// is held in strGridGenerFormArg.vlNoEnregLigne. It runs after the stored procedure call
        /// in bApresModifNbreHeuresCumulPriberelRcdGlob, so the grid shows the minutes as they are
        /// stored.
        /// </summary>
        private void RechOneEnregInTbeRecondGlobalRcd(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            // The true argument selects the single-row form of the query built by
            // szRenvQryForTbeRecondPriberelGlob.
            string szSqlArg = szRenvQryForTbeRecondPriberelGlob(ref strGridGenerFormArg, ref strRecondPriberelArg, true);

            // The result set is opened into the shared rcdColumn field of the structure, which the
            // filling method below reads from.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strRecondPriberelArg.rcdColumn, szSqlArg, strRecondPriberelArg.strArg);

            // When no row matches, the structure and the grid are left as they were, and only the
            // close below runs.
            if (strRecondPriberelArg.rcdColumn.RecordCount > 0)
            {
                // The cursor is placed on the first row, and only that row is used even when the
                // query returns several.
                strRecondPriberelArg.rcdColumn.MoveFirst();

                // Fills strOneLineRecondPriberelGlob from the current record of rcdColumn, so it
                // must run while the record set is still open and positioned.
                RemplirStruOneLineRecondPriberelGlobWithMinutes(ref strRecondPriberelArg);

                // The target row comes from vlNoEnregLigne rather than from a row index parameter,
                // so that field must point at the row being refreshed. It goes through lNullZero,
                // which turns it into the int the transfer method needs.
                TransfertStruOneLineRecondPriberelGlobOnOneLineDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne));

            }

            // Closed on both branches, including when no row matched, so rcdColumn is not left
            // open after this method.
            strRecondPriberelArg.rcdColumn.Close();

        }

        /// <summary>
        /// Called when a non-zero cumulative has been typed. It checks the row and, if the row
        /// passes, calls procGILancerAfterModifHeuresCumulBudgGlobalModeleBudget with the row's
        /// values and reloads the row from the table. Returns true only when the procedure was
        /// called. The only shown caller ignores the result.
        /// </summary>
        private bool bApresModifNbreHeuresCumulPriberelRcdGlob(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg, int lRowIndexArg)
        {
            // Starts true, and each check below can only turn it to false. Once false, the later
            // checks and the procedure call are skipped, so the first failing check decides the
            // outcome.
            bool bApresModifNbreHeuresCumulPriberelRcdGlobRet = true;
            string szSql;

            // The connection is opened before any check and stays open across the procedure call
            // and the reload. It is closed at the end on every path that returns normally.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondPriberelArg.strArg, 
                                                            3,
                                                            EnumBaseOpened.BaseGI);

            // The checks use the values currently in the grid row, not the structure as the caller
            // left it. This is why the caller writes the structure back to the grid before calling
            // this method.
            TransfertOneLineOnStruOneLineRecondPriberelGlobDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);

            // The first check fails when the new periodicity code is empty, with szNullVide
            // applied before the comparison.
            if (ClassesDAO.CopyLibrary.szNullVide(strRecondPriberelArg.strOneLineRecondPriberelGlob.szCodePeriodiciteNew) == "") // Périodicité non vide
            {
                bApresModifNbreHeuresCumulPriberelRcdGlobRet = false;
            }

            // The dates are checked only when the periodicity passed. A row that fails either date
            // check leaves the result false.
            if (bApresModifNbreHeuresCumulPriberelRcdGlobRet) // Dates non vides
            {
                // Both the new start date and the new end date must be set. Either one tested null
                // by bTesteIsNull fails the row.
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strRecondPriberelArg.strOneLineRecondPriberelGlob.vDateDebutNew)||
                    ClassesDAO.CopyLibrary.bTesteIsNull(strRecondPriberelArg.strOneLineRecondPriberelGlob.vDateFinNew))

                {
                    bApresModifNbreHeuresCumulPriberelRcdGlobRet = false;
                }
            }

            // A zero cumulative also fails, as read through lNullZero. The zero case is normally
            // handled by the caller before this method is reached.
            if (bApresModifNbreHeuresCumulPriberelRcdGlobRet
                && ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinutesCumulNew) == 0) // Nbre de minute  nul  != de 0  && not null
                {
                    bApresModifNbreHeuresCumulPriberelRcdGlobRet = false;
                }

            // Only a row with a periodicity, both dates and a non-zero cumulative reaches the
            // procedure call.
            if (bApresModifNbreHeuresCumulPriberelRcdGlobRet)
            {
                // The call is built as a single text command with its values in a fixed order
                // after the procedure name. The values are bound by position, so adding, removing
                // or reordering a line below shifts every later value onto the wrong parameter.
                szSql = "EXECUTE procGILancerAfterModifHeuresCumulBudgGlobalModeleBudget ";
                // The text values (user, application code, collaborator and dossier) go through
                // szRenvChaineSQL.
                szSql = szSql + ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.strArg.GetUserIdCoalaFrm());  //  Login User
                szSql = szSql + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.RecondBudgets01.szRenvCodeAppliForRecondPriberelWithStruRecondPriberel(ref strGridGenerFormArg, ref strRecondPriberelArg)); // CodeAppli
                szSql = szSql + ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.strOneLineRecondPriberelGlob.szCodeCollaboNew);   //  CodeCollabo
                szSql = szSql + ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.strOneLineRecondPriberelGlob.szCodeDossier);    //  CodeDossier
                // The numeric values go through szRenvNbreSQLInteger. The existing comments mark
                // the ones that may be null.
                szSql = szSql + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNoEnregMisNew); // Nullable
                szSql = szSql + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNoEnregMbuNew);    // Nullable
                // The cumulative sent is the total typed in the grid, not a sum of the months,
                // because the caller did not recompute it.
                szSql = szSql + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinutesCumulNew);
                szSql = szSql + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNoEnregTub); // Nullable
                // The last two values are the integer forms of false and true given by
                // iRenvIntegerWithBoolean, marked NOT NULL.
                szSql = szSql + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false)); // NOT NULL
                // Being the final value in the list, this is the only one built with an extra
                // false argument to szRenvNbreSQLInteger.
                szSql = szSql + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false); // NOT NULL

                // Runs the command on strArg.strTbaSql, the handle that is closed below.
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strRecondPriberelArg.strArg.strTbaSql);

                // After the procedure has run, the row is read back from the table and written
                // into the grid. This replaces what the user typed with the stored values,
                // including the monthly minutes.
                RechOneEnregInTbeRecondGlobalRcd(ref strGridGenerFormArg, ref strRecondPriberelArg);
            }

            // Closed whether or not the procedure was called.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondPriberelArg.strArg.strTbaSql);

            // The result is true when the procedure ran and the row was reloaded, and false when a
            // check failed.
            return bApresModifNbreHeuresCumulPriberelRcdGlobRet;

        }

        /// <summary>
        /// Sets all 48 monthly minute fields to null, not to 0. After this, the sum in
        /// CalcHeuresCumulNewWithSumMoisOnStruOneLineRecondPriberelGlob would give 0.
        /// </summary>
        private void SetMoisMinutesToNullOnStruOneLineRecondPriberelGlob(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            // Il se passe un truc curieux quand on veut poser un nombre de minutes égal à 0 sur un mois.
            // Pour contourner il faut vider ttes les rubriques minutes d'un enreg lignes

            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew01 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew02 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew03 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew04 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew05 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew06 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew07 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew08 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew09 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew10 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew11 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew12 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew13 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew14 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew15 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew16 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew17 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew18 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew19 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew20 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew21 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew22 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew23 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew24 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew25 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew26 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew27 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew28 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew29 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew30 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew31 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew32 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew33 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew34 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew35 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew36 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew37 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew38 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew39 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew40 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew41 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew42 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew43 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew44 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew45 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew46 = null;
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew47 = null;
            // This is the 48th and last month field, matching the 48 fields summed in
            // CalcHeuresCumulNewWithSumMoisOnStruOneLineRecondPriberelGlob and the grid columns 8
            // to 55.
            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew48 = null;
        }

        /// <summary>
        /// Entry point called after a cell of grid row lRowIndexArg has been validated, with
        /// iColumnIndexArg naming the cell. The structure arguments are passed by ref, so the
        /// changes made here and in the called methods reach the caller.
        /// </summary>
        public void dtgViewForRecondPriberelGlobCellValidated(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg, int lRowIndexArg, int iColumnIndexArg)
        {

            // Set to false when the row shows no change, which skips the whole switch.
            bool duringValidate = true;

            // The row is copied into the structure first, because the change test and every case
            // below work on the structure rather than on the grid.
            TransfertOneLineOnStruOneLineRecondPriberelGlobDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);

            // When bLigneModifieeForRecondPriberelGlobDataGrid reports no change, nothing is
            // recomputed or written.
            if (!bLigneModifieeForRecondPriberelGlobDataGrid(ref strRecondPriberelArg.strOneLineRecondPriberelGlob))
            {
                duringValidate = false;
            }

            if (duringValidate)
            {
                // The column index selects the rule. Columns 8 to 55 are the 48 months, 56 does
                // nothing, 57 is the cumulative and 58 is the quantième. Any other column is
                // ignored.
                switch (iColumnIndexArg)
                {

                    // For every month column the month number is the column index minus 7, so
                    // column 8 is month 1 and column 55 is month 48. Each one recomputes the
                    // cumulative and writes the row back.
                    case 8:  // Minutes du mois: 1
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 9:  // Minutes du mois: 2
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 10:  // Minutes du mois: 3
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 11:  // Minutes du mois: 4
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 12:  // Minutes du mois: 5
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 13:  // Minutes du mois: 6
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 14:  // Minutes du mois: 7
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 15:  // Minutes du mois: 8
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 16:  // Minutes du mois: 9
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 17:  // Minutes du mois: 10
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 18:  // Minutes du mois: 11
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 19:  // Minutes du mois: 12
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 20:  // Minutes du mois: 13
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 21:  // Minutes du mois: 14
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 22:  // Minutes du mois: 15
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 23:  // Minutes du mois: 16
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 24:  // Minutes du mois: 17
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 25:  // Minutes du mois: 18
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 26:  // Minutes du mois: 19
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 27:  // Minutes du mois: 20
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 28:  // Minutes du mois: 21
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 29:  // Minutes du mois: 22
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 30:  // Minutes du mois: 23
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 31:  // Minutes du mois: 24
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 32:  // Minutes du mois: 25
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 33:  // Minutes du mois: 26
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 34:  // Minutes du mois: 27
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 35:  // Minutes du mois: 28
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 36:  // Minutes du mois: 29
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 37:  // Minutes du mois: 30
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 38:  // Minutes du mois: 31
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 39:  // Minutes du mois: 32
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 40:  // Minutes du mois: 33
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 41:  // Minutes du mois: 34
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 42:  // Minutes du mois: 35
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 43:  // Minutes du mois: 36
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 44:  // Minutes du mois: 37
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 45:  // Minutes du mois: 38
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 46:  // Minutes du mois: 39
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 47:  // Minutes du mois: 40
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 48:  // Minutes du mois: 41
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 49:  // Minutes du mois: 42
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 50:  // Minutes du mois: 43
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 51:  // Minutes du mois: 44
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 52:  // Minutes du mois: 45
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 53:  // Minutes du mois: 46
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 54:  // Minutes du mois: 47
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    case 55:  // Minutes du mois: 48
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, true);
                        break;

                    // Column 56 is listed but does nothing, just like an unlisted column.
                    case 56:
                        break;

                    // The user typed the cumulative directly, so it must not be recomputed from
                    // the months, and every branch below passes false.
                    case 57: // MinutesCumulNew !

                        // A total of zero, as read through lNullZero, takes the reset branch. Any
                        // other value takes the stored procedure branch.
                        if (ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinutesCumulNew) == 0)
                        {
                            // Every month is emptied so that the months agree with the zero total.
                            // Without this, the months would keep their old values while the
                            // cumulative shows 0.
                            SetMoisMinutesToNullOnStruOneLineRecondPriberelGlob(ref strGridGenerFormArg, ref strRecondPriberelArg);
                            // Passing false writes the zero total and the emptied months to the
                            // grid without a recomputation. No stored procedure is called and
                            // nothing is reloaded.
                            AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, false);
                        }
                        else
                        {
                            // The grid must be updated first, because
                            // bApresModifNbreHeuresCumulPriberelRcdGlob reads the row back from the
                            // grid before building its call.
                            AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, false);

                            // The procedure call uses the typed total. Its reload then overwrites
                            // the grid row with the stored values, so the month cells shown
                            // afterwards come from the database.
                            bApresModifNbreHeuresCumulPriberelRcdGlob(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);
                        }

                        break;

                    // Only the quantième value is adjusted here. The cumulative is not touched and
                    // false is passed.
                    case 58: // Quantième

                        // Test valeurs entre 1-31
                        if (ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlQuantiemeNew) > 31)
                        {
                            // Only values above 31 are changed: 45 becomes 31, while 31 or
                            // anything below it, including 0, is left as it is.
                            strRecondPriberelArg.strOneLineRecondPriberelGlob.vlQuantiemeNew = 31;
                        }

                        // Writes the capped value back, so the grid shows 31 in place of the
                        // number typed.
                        AfterValidatedOnMoisOrQuantieme(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg, false);

                        break;


                    // Columns outside 8 to 58 change nothing, even though the row was read into
                    // the structure above.
                    default:
                        break;

                }

            }

        }
    }

}
