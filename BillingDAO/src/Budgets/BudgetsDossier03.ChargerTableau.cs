/*
 * Loads a mission's global budget grid from the database and supports checking edited lines of
 * that grid. The loader builds the grid columns and opens the database connection carried in
 * strArg. It then sets up the month columns, fills a table and runs a sorted query. Each record is
 * copied first into a one-line struct and then into a new grid row, and the recordset and
 * connection are closed at the end. A comparison method reports whether a line's old and new
 * values differ across 48 month fields and six other fields. A validation method checks an edited
 * line and reports failures by dialog or error table. The two ref structs carry the shared state:
 * recordset, row index and error zone.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using CalneLia.BillingCore.Database;
using System;
using System.Windows.Forms;

namespace BillingDAO.Budgets
{
    public partial class BudgetsDossier03
    {




        /// <summary>
        /// Fills the grid in a fixed order: columns, connection, month visibility, headers, table,
        /// query, then the row-by-row copy. The connection opened here is closed at the end through
        /// strTbaSql, so any added early return must still close both the recordset and the base.
        /// </summary>
        public void ChargerTableauGeneriqueForMissBudgPriberelGlobForMission(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            // Columns must exist before any Rows.Add below, because every added row takes its
            // cells from the columns present at that moment.
            CreeColonnesTableauGeneriqueForMissBudgPriberelGlob(ref strMissionBudgetArg);
            //
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3,
                                                        EnumBaseOpened.BaseGI, default(EnumAffDialogException), default(EnumEndPrgException));
            //
            RendreVisibleColonnesMoisMissBudgPriberelGlobForMission(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg); // Forcé tout le temps visible même si totaux à zéro
            // The month column headers depend on the columns created above, so this call must stay
            // after CreeColonnesTableauGeneriqueForMissBudgPriberelGlob.
            RensEnteteNameColonnesMoisMissBudgPriberelGlobForMission(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, 1); // Test pour transférer en table code mois et noms; lVeille = 1 pour enregistrer la date Sage
            //
            RemplirTbeForMissionPriberelGlobForMissBudgPriberelGlob(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg); // Mis à jour en direct suivant le mois date Sage de visu

            // Requete triée par Code ligne, Type ligne, Nom Collabo, Numéro ordre, Periodicité, Date début, Date fin Collabo, N° enregistrement Priberel
            string szQryPriberel = szRenvQryForTableauGeneriqueForMissBudgPriberelGlob(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, true);
            // The recordset is opened on the connection in strArg, which is opened above, so this
            // call cannot move before OuvrirBaseSqlServerADO.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strMissionBudgetArg.rcdMiss, szQryPriberel, strMissionBudgetArg.strArg);

            // Transférer la table générique en .DataSource du .DataGrid 
            if(strMissionBudgetArg.rcdMiss.RecordCount > 0)
            {
                // With an empty result the loop is skipped and no row is added, but the recordset
                // and base are still closed below.
                strMissionBudgetArg.rcdMiss.MoveFirst();
                //
                bool bFlagBreakDoWhile = false;
                //
                strMissionBudgetArg.lIndiceLigne = 0;
                // The do-while always makes at least one pass, and EOF is tested at the top of
                // each pass. With 3 records, rows 0, 1 and 2 are added and lIndiceLigne ends at 3.
                // The fourth pass sees EOF and sets the flag.
                do
                {
                    // Exit comes only from this EOF test, so MoveNext in the branch below is what
                    // moves the loop forward; without it the loop would never end.
                    if(strMissionBudgetArg.rcdMiss.EOF == false)
                    {
                        // The new row is appended at the end, while the copy below writes to row
                        // lIndiceLigne counted from 0. The two match only while the grid holds no
                        // rows when the loop starts.
                        strMissionBudgetArg.grdDataGridPriberelGlob.Rows.Add(); // Les Metadata sont déclarés de suite
                        //
                        // Mettre à jour en ram de suite la ligne du tableau
                        TransfertOneEnregRcdOnStruOneLineMissBudgPriberelGlob(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg); // Met à jour la struct à partir de l'enregistrement .rcdMiss
                        // Reads the line struct that the call just above has filled from the
                        // current record, so these two calls must keep this order.
                        TransfertStruOneLineMissBudgPriberelOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, strMissionBudgetArg.lIndiceLigne); // Transférer la struct dans la ligne du data grid
                        //
                        strMissionBudgetArg.rcdMiss.MoveNext();
                        // Advances the grid index in step with the recordset cursor, one row per
                        // record.
                        strMissionBudgetArg.lIndiceLigne += 1;
                    }
                    else
                    {
                        // Set only once the cursor has passed the last record.
                        bFlagBreakDoWhile = true;
                    }
                }
                while(bFlagBreakDoWhile == false);
            }
            //
            // Fermer les recordsets
            strMissionBudgetArg.rcdMiss.Close();
            // Closes the connection named in strArg, the same one the opening call above used.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
        }





        /// <summary>
        /// Returns true as soon as any old/new pair of the line struct differs. Each test is
        /// guarded by !bRet, so after the first difference the remaining pairs are skipped.
        /// Example: month 05 old 120 and new 90 sets true at that test, and months 06 to 48 and the
        /// other fields are not compared.
        /// </summary>
        private bool bLigneModifieeForMissBudgPriberelGlobDataGrid(ref StruOneLineMissBudgGlob strOneLineMissBudgGlobArg)
        {
            // Starts false, so a line where every pair compares equal reports no change.
            bool bRet = false;
            //
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld01) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew01)))
                bRet = true;
            // Both sides of every numeric pair go through the same lNullZero helper, so each field
            // is compared in the same normalized form; the pattern repeats for each month field
            // from 01 to 48.
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld02) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew02)))
                bRet = true;
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld03) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew03)))
                bRet = true;
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld04) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew04)))
                bRet = true;
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld05) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew05)))
                bRet = true;
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld06) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew06)))
                bRet = true;
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld07) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew07)))
                bRet = true;
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld08) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew08)))
                bRet = true;
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld09) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew09)))
                bRet = true;
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld10) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew10)))
                bRet = true;
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld11) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew11)))
                bRet = true;
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld12) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew12)))
                bRet = true;
            // The month fields are independent of each other, so changing any single month from 01
            // to 48 is enough to mark the line as modified.
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld13) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew13)))
                bRet = true;
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld14) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew14)))
                bRet = true;
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld15) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew15)))
                bRet = true;
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld16) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew16)))
                bRet = true;
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld17) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew17)))
                bRet = true;
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld18) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew18)))
                bRet = true;
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld19) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew19)))
                bRet = true;
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld20) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew20)))
                bRet = true;
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld21) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew21)))
                bRet = true;
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld22) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew22)))
                bRet = true;
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld23) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew23)))
                bRet = true;
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld24) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew24)))
                bRet = true;
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld25) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew25)))
                bRet = true;
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld26) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew26)))
                bRet = true;
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld27) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew27)))
                bRet = true;
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld28) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew28)))
                bRet = true;
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld29) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew29)))
                bRet = true;
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld30) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew30)))
                bRet = true;
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld31) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew31)))
                bRet = true;
            //
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld32) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew32)))
                bRet = true;
            // Months 33 to 48 follow the same pattern; a new month field added to the struct needs
            // its own test here or its edits go unseen.
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld33) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew33)))
                bRet = true;
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld34) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew34)))
                bRet = true;
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld35) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew35)))
                bRet = true;
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld36) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew36)))
                bRet = true;
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld37) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew37)))
                bRet = true;
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld38) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew38)))
                bRet = true;
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld39) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew39)))
                bRet = true;
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld40) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew40)))
                bRet = true;
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld41) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew41)))
                bRet = true;
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld42) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew42)))
                bRet = true;
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld43) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew43)))
                bRet = true;
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld44) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew44)))
                bRet = true;
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld45) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew45)))
                bRet = true;
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld46) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew46)))
                bRet = true;
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld47) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew47)))
                bRet = true;
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisOld48) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinMoisNew48)))
                bRet = true;
            //
            if((!bRet) && (ClassesDAO.CopyLibrary.szNullVide(strOneLineMissBudgGlobArg.szCodeCollaboOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineMissBudgGlobArg.szCodeCollaboNew)))
                bRet = true;
            // After the 48 month fields and the collaborator code, the cumulative minutes are
            // compared; string fields use szNullVide and numeric ones lNullZero.
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinutesCumulOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNbreMinutesCumulNew)))
                bRet = true;
            // The quantième is compared as a number, so a value changed from 0 to 15 counts as a
            // modification.
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlQuantiemeOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlQuantiemeNew)))
                bRet = true;
            // The Mbu record number is part of the comparison, so a line whose record number
            // changes is reported as modified even if its amounts are the same.
            if((!bRet) && (ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNoEnregMbuOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlNoEnregMbuNew)))
                bRet = true;
            // The Mbu GUID reference is compared as a string through szNullVide, like the
            // collaborator code.
            if((!bRet) && (ClassesDAO.CopyLibrary.szNullVide(strOneLineMissBudgGlobArg.szRefGuidMbuOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineMissBudgGlobArg.szRefGuidMbuNew)))
                bRet = true;
            // Periodicity is the last pair tested; a line differing only here still returns true.
            if((!bRet) && (ClassesDAO.CopyLibrary.szNullVide(strOneLineMissBudgGlobArg.szCodePeriodiciteOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineMissBudgGlobArg.szCodePeriodiciteNew)))
                bRet = true;
            //
            return bRet;
        }




        /// <summary>
        /// Validates one edited line through three checks run in order: whether the activity may be
        /// modified, whether a collaborator is set, and whether the quantième is in range. Each
        /// later check runs only while bRet is still true, so only the first failure is reported
        /// for the line.
        /// </summary>
        private bool bTesterDatasPriberelForMissBudgPriberelGlob(ref StruOneLineMissBudgGlob strOneLineMissBudgGlobArg, ref StruMissionBudget strMissionBudgetArg,
                    ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg, ref string szCodeAppliForErrArg,
                    EnumSortieMess enumSortieMessArg, bool bOpenCloseDataBaseArg)
        {
            // Starts true; any failing check sets it false, and the remaining checks are then
            // skipped.
            bool bRet = true;
            // 
            string szComplement = "";
            // Builds a row prefix for error messages only when they go to the error table, so
            // several table entries can be told apart.
            switch(enumSortieMessArg)
            {
                case EnumSortieMess.TableErreur:
                    // The row index is shown 1-based. For example, lRowIndexArg 4 gives the prefix
                    // "Ligne : 5. ".
                    szComplement = "Ligne : " + System.Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(lRowIndexArg) + 1) + "." + ' '.ToString();
                    break;
                // Dialog and None outputs get no row prefix, so their message text starts directly
                // with the error.
                case EnumSortieMess.DialogBox:
                    break;
                case EnumSortieMess.None:
                    break;
            }
            // 
            // Test modif activité collabo et Périodicité possible à partir des datas
            if(!ClassesDAO.BudgetsActivites00.bModifActiviteCollaboPeriodicitePossible(ref strMissionBudgetArg.strArg, szCodeAppliForErrArg, lRowIndexArg,
                strOneLineMissBudgGlobArg.vlNoEnregBua, EnumModifEnregInBua.ModifGenerique, enumSortieMessArg, true))
            {
                // No message is built here for this failure; the output mode and row index are
                // passed into the called check instead. The error zone is reset to 0.
                strMissionBudgetArg.lNoZoneInError = 0;
                bRet = false;
            }
            //
            // Test affectation correcte d'un collaborateur à l'activité Budget
            if(bRet == true)
            {
                // Fails if either the new collaborator code or the new collaborator name is empty
                // after szNullVide; both must be set.
                if(ClassesDAO.CopyLibrary.szNullVide(strOneLineMissBudgGlobArg.szCodeCollaboNew) == "" ||
                    ClassesDAO.CopyLibrary.szNullVide(strOneLineMissBudgGlobArg.szNomCollaboNew) == "")
                {
                    // The prefix is empty unless output goes to the error table.
                    string szMessageErr = szComplement + "Le collaborateur n'est pas renseigné.";
                    ClassesDAO.Library.SortieMessageDialogBoxOrTableErreur(ref strMissionBudgetArg.strArg, szCodeAppliForErrArg,
                        szMessageErr, "Sage Gestion Cabinet Experts", enumSortieMessArg);
                    // Marks the line invalid and sets the error zone to 0, as the activity check
                    // does.
                    bRet = false;
                    strMissionBudgetArg.lNoZoneInError = 0;
                }
            }
            //
            // Test affectation correcte d'un quantième à l'activité Budget dans la plage 0 à 31 incluse
            if(bRet == true)
            {
                // Accepts 0 to 31 inclusive. For example, 0 and 31 pass, while -1 and 32 fail.
                if(ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlQuantiemeNew) < 0 ||
                    ClassesDAO.CopyLibrary.lNullZero(strOneLineMissBudgGlobArg.vlQuantiemeNew) > 31)
                {
                    // The message text comes from BudgetsActivites00, so the wording is shared
                    // with other callers of that helper.
                    string szMessageErr = szComplement + ClassesDAO.BudgetsActivites00.szRenvMessErrForQuantieme();
                    ClassesDAO.Library.SortieMessageDialogBoxOrTableErreur(ref strMissionBudgetArg.strArg, szCodeAppliForErrArg,
                        szMessageErr, "Sage Gestion Cabinet Experts", enumSortieMessArg);
                    // This branch sets bRet to false but leaves lNoZoneInError at whatever value
                    // it already held.
                    bRet = false;
                }
            }
            // 
            return bRet;
        }


    }
}
