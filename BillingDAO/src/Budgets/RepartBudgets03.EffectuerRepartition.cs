/*
 * Writes the budget split shown in a grid back to the TempBudgAct08 table, one grid row at a time.
 * The public entry method opens the SQL Server connection and runs two checks that can clear
 * bEffectuerRepartition. If the flag is still set, it walks the grid, then closes the connection.
 * For each row, the row's values are copied into strOneLineRepartPriberelGlob, turned into one
 * UPDATE statement and executed, and then a stored procedure picked by szTypeTraitementRepart
 * runs. Both structs are passed by ref, so the connection handle, the flag and the current line
 * are shared by every step.
 */
using BillingDAO.ConstantsTypes;
using System;

namespace BillingDAO.Budgets
{
    public partial class RepartBudgets03
    {
        /// <summary>
        /// Rewrites one row of TempBudgAct08 from the line already copied into
        /// strOneLineRepartPriberelGlob. That line holds the collaborator code, the 48 monthly
        /// percentages, the total minutes and the quantieme. The new values must be loaded into the
        /// struct before this is called. strGridGenerFormArg is not read here.
        /// </summary>
        private void UpdateOneLineInTbePriberelRepartPriberelGlob(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg, ref BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelArg, bool bAllEnregInTbeArg)
        {
            /*------------------- appel : bAllEnregInTbeArg = false -------------------*/
            // update 05 : tbeCodeCollabo
            // ===========================
            string wSqlCarQry = "Update TempBudgAct08 Set ";
            // The SET list is built by appending text, so the order of the pieces here is the
            // order of the assignments in the statement. The second argument of every szRenv… call
            // is true, except on tbeQuantieme, the last assignment before the WHERE clause.
            wSqlCarQry += "tbeCodeCollabo = ";
            // The collaborator code is the only text column written. It goes through
            // szRenvChaineSQL, while the percentages, minutes and quantieme use the numeric
            // builders.
            wSqlCarQry += ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.strOneLineRepartPriberelGlob.szCodeCollaboNew, true);

            // update 06 : tbePourcentage01 -> tbePourcentage48
            // ================================================
            wSqlCarQry += "tbePourcentage01 = ";
            // The 48 percentage columns follow one fixed pattern: column tbePourcentageNN takes
            // vlfPourcentMoisNewNN, with the arguments 4, true, true. A copy that pairs a column
            // with the wrong NN field still runs, but writes that month's value into the wrong
            // column.
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew01, 4, true, true);

            // From here to tbePourcentage48 each pair differs only by its two-digit suffix. An
            // added or removed month has to keep the struct field and the column name in step.
            wSqlCarQry += "tbePourcentage02 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew02, 4, true, true);

            wSqlCarQry += "tbePourcentage03 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew03, 4, true, true);

            wSqlCarQry += "tbePourcentage04 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew04, 4, true, true);

            wSqlCarQry += "tbePourcentage05 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew05, 4, true, true);

            wSqlCarQry += "tbePourcentage06 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew06, 4, true, true);

            wSqlCarQry += "tbePourcentage07 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew07, 4, true, true);

            wSqlCarQry += "tbePourcentage08 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew08, 4, true, true);

            wSqlCarQry += "tbePourcentage09 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew09, 4, true, true);

            wSqlCarQry += "tbePourcentage10 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew10, 4, true, true);

            wSqlCarQry += "tbePourcentage11 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew11, 4, true, true);

            wSqlCarQry += "tbePourcentage12 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew12, 4, true, true);

            wSqlCarQry += "tbePourcentage13 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew13, 4, true, true);

            wSqlCarQry += "tbePourcentage14 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew14, 4, true, true);

            wSqlCarQry += "tbePourcentage15 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew15, 4, true, true);

            wSqlCarQry += "tbePourcentage16 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew16, 4, true, true);

            wSqlCarQry += "tbePourcentage17 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew17, 4, true, true);

            wSqlCarQry += "tbePourcentage18 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew18, 4, true, true);

            wSqlCarQry += "tbePourcentage19 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew19, 4, true, true);

            wSqlCarQry += "tbePourcentage20 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew20, 4, true, true);

            wSqlCarQry += "tbePourcentage21 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew21, 4, true, true);

            wSqlCarQry += "tbePourcentage22 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew22, 4, true, true);

            wSqlCarQry += "tbePourcentage23 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew23, 4, true, true);

            wSqlCarQry += "tbePourcentage24 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew24, 4, true, true);

            wSqlCarQry += "tbePourcentage25 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew25, 4, true, true);

            wSqlCarQry += "tbePourcentage26 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew26, 4, true, true);

            wSqlCarQry += "tbePourcentage27 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew27, 4, true, true);

            wSqlCarQry += "tbePourcentage28 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew28, 4, true, true);

            wSqlCarQry += "tbePourcentage29 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew29, 4, true, true);

            wSqlCarQry += "tbePourcentage30 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew30, 4, true, true);

            wSqlCarQry += "tbePourcentage31 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew31, 4, true, true);

            wSqlCarQry += "tbePourcentage32 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew32, 4, true, true);

            wSqlCarQry += "tbePourcentage33 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew33, 4, true, true);

            wSqlCarQry += "tbePourcentage34 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew34, 4, true, true);

            wSqlCarQry += "tbePourcentage35 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew35, 4, true, true);

            wSqlCarQry += "tbePourcentage36 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew36, 4, true, true);

            wSqlCarQry += "tbePourcentage37 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew37, 4, true, true);

            wSqlCarQry += "tbePourcentage38 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew38, 4, true, true);

            wSqlCarQry += "tbePourcentage39 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew39, 4, true, true);

            wSqlCarQry += "tbePourcentage40 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew40, 4, true, true);

            wSqlCarQry += "tbePourcentage41 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew41, 4, true, true);

            wSqlCarQry += "tbePourcentage42 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew42, 4, true, true);

            wSqlCarQry += "tbePourcentage43 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew43, 4, true, true);

            wSqlCarQry += "tbePourcentage44 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew44, 4, true, true);

            wSqlCarQry += "tbePourcentage45 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew45, 4, true, true);

            wSqlCarQry += "tbePourcentage46 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew46, 4, true, true);

            wSqlCarQry += "tbePourcentage47 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew47, 4, true, true);

            wSqlCarQry += "tbePourcentage48 = ";
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisNew48, 4, true, true);

            // update 08 : tbeNbreMinutesTotal / tbeQuantieme
            // ==============================================
            wSqlCarQry += "tbeNbreMinutesTotal = ";
            // The new total minutes are written from vlNbreMinutesCumulNew, which was filled
            // together with the percentages when the row was copied into the struct.
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlNbreMinutesCumulNew, true);

            wSqlCarQry += "tbeQuantieme = ";
            // The trailing false here is the only one in the SET list, on the assignment placed
            // just before the WHERE clause. If a column is appended after tbeQuantieme, the false
            // moves to the new last assignment and this one becomes true.
            wSqlCarQry += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlQuantiemeNew, false);

            // clause Where
            // ============
            wSqlCarQry += szRenvQryWhereForTbe(ref strRecondPriberelArg.strArg, strRecondPriberelArg.szCodeAppliRepart, strRecondPriberelArg.szCodeDossierOrModele, strRecondPriberelArg.vlNoEnregMisOld, strRecondPriberelArg.strOneLineRepartPriberelGlob.vlNoEnregTbe, bAllEnregInTbeArg, false);

            // The statement runs on strArg.strTbaSql, the connection that
            // EffectuerRepartitionBudgetMissionOrModeleGlob opens. So this method can only be
            // reached between that open and the close at the end of the same method.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(wSqlCarQry, strRecondPriberelArg.strArg.strTbaSql);
        }

        /// <summary>
        /// For each grid row, loads the row, updates its TempBudgAct08 record, runs the follow-up
        /// step and stored procedure, and shows the row index in the progress counter. An empty
        /// grid runs no query: the counter is only saved and then restored.
        /// </summary>
        private void UpdateLinesGridInTbePriberelRepartPriberelGlob(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg, ref BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelArg)
        {
            // Saves the counter display before the loop overwrites it with progress text.
            // RemettreAffCompteurLblCompteurTxtEtatInitial after the loop relies on this saved
            // state.
            ClassesDAO.GestionCodeProduit11.SauverAffCompteurLblCompteurTxt(ref strGridGenerFormArg);

            // Goes over the rows by zero-based index, from 0 to Count - 1. A grid of 3 rows gives
            // i = 0, 1 and 2.
            for (int i = 0; i <= strGridGenerFormArg.grdDataGrid.Rows.Count - 1; i++)
            {
                // The row index is kept in the form struct, so the transfer, the update and the
                // counter text below all read the same current row.
                strGridGenerFormArg.vlNoEnregLigne = i;

                // Must run first in each pass. It fills strOneLineRepartPriberelGlob, including
                // vlNoEnregTbe and the new values, and the UPDATE, the WHERE clause and the
                // procedure arguments all read that struct.
                TransfertOneLineOnStruOneLineRepartPriberelGlobDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne));

                // update
                UpdateOneLineInTbePriberelRepartPriberelGlob(ref strGridGenerFormArg, ref strRecondPriberelArg, false);

                // Runs only after the row's UPDATE has been sent, with the same false value that
                // the update receives for bAllEnregInTbeArg.
                RensTbeNbreMinutesWithPourcentage(ref strGridGenerFormArg, ref strRecondPriberelArg, false);

                string sqlCmd;
                // Only the two listed treatment types call a stored procedure. Any other value of
                // szTypeTraitementRepart skips this step, and the row's UPDATE stays as it is.
                switch (strRecondPriberelArg.szTypeTraitementRepart)
                {
                    // The procedure name and each argument are joined as text. Every argument but
                    // the last gets true, in the same way as the SET list above.
                    case "REPART_MIS_GLOBAL":
                        sqlCmd = "EXECUTE procGIAfterModifTbeOnUpdateInsertForBag ";
                        sqlCmd += ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.strArg.GetUserIdCoalaFrm(), true);
                        sqlCmd += ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.szCodeDossierOrModele, true);
                        sqlCmd += ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.szCodeAppliRepart, true);
                        sqlCmd += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlNoEnregTbe, true);
                        // This case passes a fifth argument, the integer that
                        // iRenvIntegerWithBoolean gives for false. It is the last argument, so its
                        // separator flag is false.
                        sqlCmd += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);

                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(sqlCmd, strRecondPriberelArg.strArg.strTbaSql);

                        break;
                    // Same call shape as the case above, but with a different procedure and only
                    // four arguments. Here the record number is the last argument, so its flag is
                    // false.
                    case "REPART_MOD_GLOBAL":
                        sqlCmd = "EXECUTE procGIAfterModifTbeOnUpdateInsertForMog ";
                        sqlCmd += ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.strArg.GetUserIdCoalaFrm(), true);
                        sqlCmd += ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.szCodeDossierOrModele, true);
                        sqlCmd += ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.szCodeAppliRepart, true);
                        sqlCmd += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlNoEnregTbe, false);

                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(sqlCmd, strRecondPriberelArg.strArg.strTbaSql);
                        break;
                }
                // The counter shows the zero-based index of the row just handled. On a 3-row grid
                // it reads 0, then 1, then 2, and never the row count.
                ClassesDAO.GestionCodeProduit11.AffCompteurLblCompteurTxt(ref strGridGenerFormArg, "Traitement en cours " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)));
            }
            // Restores the counter state saved before the loop, once every row has been handled.
            ClassesDAO.GestionCodeProduit11.RemettreAffCompteurLblCompteurTxtEtatInitial(ref strGridGenerFormArg);
        }

        /// <summary>
        /// Entry point of the split: opens the connection, checks the input, writes every grid row
        /// if the checks pass, and closes the connection whether or not anything was written.
        /// </summary>
        public void EffectuerRepartitionBudgetMissionOrModeleGlob(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg, ref BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelArg)
        {
            // Opens the connection whose handle ends up in strArg.strTbaSql. Every query run by
            // the private methods above uses that handle.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondPriberelArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);

            // This check can set or clear bEffectuerRepartition. The rest of the method reads only
            // that flag to decide whether to go on.
            TesterBeforeEffectuerRepartitionBudgetMissionGlob(ref strGridGenerFormArg, ref strRecondPriberelArg);

            if (strRecondPriberelArg.bEffectuerRepartition == true)
            {
                // Runs only when the first check passed. It gets the same struct by ref, so it can
                // clear the flag again.
                TesterCoherencePourcentageLigne(ref strGridGenerFormArg, ref strRecondPriberelArg);
            }

            // The flag is read again because TesterCoherencePourcentageLigne may have cleared it
            // after the first test. The grid is written only when both checks have left it true.
            if (strRecondPriberelArg.bEffectuerRepartition == true)
            {
                UpdateLinesGridInTbePriberelRepartPriberelGlob(ref strGridGenerFormArg, ref strRecondPriberelArg);
                // The completion message is shown only when the update loop has run, and never
                // when a check stopped the process.
                ClassesDAO.CopyLibrary.DialogMess(true, "Répartition du budget terminée.", "Sage Gestion Cabinet Experts");
            }

            // Reached on both paths, after a completed split or after a check cleared the flag, so
            // the connection opened at the start is closed either way.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondPriberelArg.strArg.strTbaSql);
        }
    }
}
