/*
 * Saves one budget line of a mission to the table TempBudgAct08 by building SQL text and running
 * it through the ADO helpers. The public test method copies a grid row into the shared
 * StruMissionBudget struct and decides whether the line needs saving. If it does, the line is
 * validated, and the save runs only when validation passes. The save opens the database, inserts a
 * new TempBudgAct08 row when the line has no vlNoEnregMpi yet, updates that row from the struct,
 * runs a stored procedure, reads computed totals back into the struct, and writes the struct back
 * onto the grid row. Both structs are passed by ref throughout, so vlNoEnregTbe, set during the
 * insert, is the key used by the update that follows.
 */
using BillingDAO.Libraries;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Budgets
{
    public partial class LettMiss05
    {

        /// <summary>
        /// Adds a new TempBudgAct08 row for the current user, dossier, application and mission, and
        /// leaves its number in strOneLineLettMissPriberelGlob.vlNoEnregTbe. It opens no connection
        /// of its own and runs on strArg.strTbaSql, so the caller must already have the database
        /// open.
        /// </summary>
        private void InsertOneLineInTbeForLettMissPriberelGlob01(ref ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            string szQueryWhere;
            string szQuery;
            ADODB.Recordset rsAdo = new ADODB.Recordset();

            // One WHERE clause is built once and reused by the INSERT…SELECT, the UPDATE and the
            // read-back SELECT, so all three work on the same set of rows. The final two flags are
            // true here but false in the update of the save method.
            szQueryWhere = ClassesDAO.RepartBudgets03.szRenvQryWhereForTbe(ref strMissionBudgetArg.strArg, strMissionBudgetArg.szCodeAppliForPriberelGlob, strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodeDossier, strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNoEnregTbe, true, true);
            // The column list names the key columns, the collaborator and the 48 month-number
            // columns; the values come from a single aggregate SELECT over the same table rather
            // than from a VALUES list.
            szQuery = "Insert Into TempBudgAct08 (tbeNoPoste, tbeNoEnreg, ";
            szQuery += "tbeCodeDossier, tbeCodeApplication, ";
            szQuery += "tbeNoEnregMis, tbeCodeCollabo, ";
            szQuery += "tbeNoMois01, tbeNoMois02, tbeNoMois03, tbeNoMois04, ";
            szQuery += "tbeNoMois05, tbeNoMois06, tbeNoMois07, tbeNoMois08, ";
            szQuery += "tbeNoMois09, tbeNoMois10, tbeNoMois11, tbeNoMois12, ";
            szQuery += "tbeNoMois13, tbeNoMois14, tbeNoMois15, tbeNoMois16, ";
            szQuery += "tbeNoMois17, tbeNoMois18, tbeNoMois19, tbeNoMois20, ";
            szQuery += "tbeNoMois21, tbeNoMois22, tbeNoMois23, tbeNoMois24, ";
            szQuery += "tbeNoMois25, tbeNoMois26, tbeNoMois27, tbeNoMois28, ";
            szQuery += "tbeNoMois29, tbeNoMois30, tbeNoMois31, tbeNoMois32, ";
            szQuery += "tbeNoMois33, tbeNoMois34, tbeNoMois35, tbeNoMois36, ";
            szQuery += "tbeNoMois37, tbeNoMois38, tbeNoMois39, tbeNoMois40, ";
            szQuery += "tbeNoMois41, tbeNoMois42, tbeNoMois43, tbeNoMois44, ";
            szQuery += "tbeNoMois45, tbeNoMois46, tbeNoMois47, tbeNoMois48) ";
            // The SELECT uses aggregates without a GROUP BY, so it returns exactly one row even
            // when the WHERE clause matches nothing. In that case every Max(...) is NULL.
            szQuery += "(Select ";
            // The user id fills tbeNoPoste. The trailing true on each helper call is passed false
            // only on the last value of a list, so it governs the separator that follows the
            // value.
            szQuery += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strArg.GetUserIdCoalaFrm(), true);
            // The new row number is one past the highest existing number: for matching rows
            // numbered 1, 2 and 5 the new row gets 6; with no matching row Max gives NULL, IsNull
            // turns it into 0, and the row gets 1.
            szQuery += "IsNull(Max(tbeNoEnreg), 0) + 1, ";
            szQuery += ClassesDAO.Library.szRenvChaineSQL(strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodeDossier, true);
            szQuery += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.szCodeAppliForPriberelGlob, true);
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, true);
            szQuery += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strOneLineLettMissPriberelGlob.szCodeCollaboNew, true);
            // The month numbers of the new row are copied from the existing rows as their maximum
            // per column, so a new line shares the month layout already present for this mission.
            szQuery += "Max(tbeNoMois01), Max(tbeNoMois02), Max(tbeNoMois03), Max(tbeNoMois04), ";
            szQuery += "Max(tbeNoMois05), Max(tbeNoMois06), Max(tbeNoMois07), Max(tbeNoMois08), ";
            szQuery += "Max(tbeNoMois09), Max(tbeNoMois10), Max(tbeNoMois11), Max(tbeNoMois12), ";
            szQuery += "Max(tbeNoMois13), Max(tbeNoMois14), Max(tbeNoMois15), Max(tbeNoMois16), ";
            szQuery += "Max(tbeNoMois17), Max(tbeNoMois18), Max(tbeNoMois19), Max(tbeNoMois20), ";
            szQuery += "Max(tbeNoMois21), Max(tbeNoMois22), Max(tbeNoMois23), Max(tbeNoMois24), ";
            szQuery += "Max(tbeNoMois25), Max(tbeNoMois26), Max(tbeNoMois27), Max(tbeNoMois28), ";
            szQuery += "Max(tbeNoMois29), Max(tbeNoMois30), Max(tbeNoMois31), Max(tbeNoMois32), ";
            szQuery += "Max(tbeNoMois33), Max(tbeNoMois34), Max(tbeNoMois35), Max(tbeNoMois36), ";
            szQuery += "Max(tbeNoMois37), Max(tbeNoMois38), Max(tbeNoMois39), Max(tbeNoMois40), ";
            szQuery += "Max(tbeNoMois41), Max(tbeNoMois42), Max(tbeNoMois43), Max(tbeNoMois44), ";
            szQuery += "Max(tbeNoMois45), Max(tbeNoMois46), Max(tbeNoMois47), Max(tbeNoMois48) ";
            szQuery +=  "From TempBudgAct08 " + szQueryWhere;
            szQuery += ")";
            // Errors are neither shown in a dialog nor end the program, per the two
            // EnumAffDialogException and EnumEndPrgException arguments.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQuery, strMissionBudgetArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            // A second statement fills the month value columns tbeMois01..48 of the matching rows,
            // new one included, from the view's MaxTbeMoisNN columns.
            szQuery = "Update TempBudgAct08 Set ";
            szQuery += "TempBudgAct08.tbeMois01 = Tbe01.MaxTbeMois01, ";
            szQuery += "TempBudgAct08.tbeMois02 = Tbe01.MaxTbeMois02, ";
            szQuery += "TempBudgAct08.tbeMois03 = Tbe01.MaxTbeMois03, ";
            szQuery += "TempBudgAct08.tbeMois04 = Tbe01.MaxTbeMois04, ";
            szQuery += "TempBudgAct08.tbeMois05 = Tbe01.MaxTbeMois05, ";
            szQuery += "TempBudgAct08.tbeMois06 = Tbe01.MaxTbeMois06, ";
            szQuery += "TempBudgAct08.tbeMois07 = Tbe01.MaxTbeMois07, ";
            szQuery += "TempBudgAct08.tbeMois08 = Tbe01.MaxTbeMois08, ";
            szQuery += "TempBudgAct08.tbeMois09 = Tbe01.MaxTbeMois09, ";
            szQuery += "TempBudgAct08.tbeMois10 = Tbe01.MaxTbeMois10, ";
            szQuery += "TempBudgAct08.tbeMois11 = Tbe01.MaxTbeMois11, ";
            szQuery += "TempBudgAct08.tbeMois12 = Tbe01.MaxTbeMois12, ";
            szQuery += "TempBudgAct08.tbeMois13 = Tbe01.MaxTbeMois13, ";
            szQuery += "TempBudgAct08.tbeMois14 = Tbe01.MaxTbeMois14, ";
            szQuery += "TempBudgAct08.tbeMois15 = Tbe01.MaxTbeMois15, ";
            szQuery += "TempBudgAct08.tbeMois16 = Tbe01.MaxTbeMois16, ";
            szQuery += "TempBudgAct08.tbeMois17 = Tbe01.MaxTbeMois17, ";
            szQuery += "TempBudgAct08.tbeMois18 = Tbe01.MaxTbeMois18, ";
            szQuery += "TempBudgAct08.tbeMois19 = Tbe01.MaxTbeMois19, ";
            szQuery += "TempBudgAct08.tbeMois20 = Tbe01.MaxTbeMois20, ";
            szQuery += "TempBudgAct08.tbeMois21 = Tbe01.MaxTbeMois21, ";
            szQuery += "TempBudgAct08.tbeMois22 = Tbe01.MaxTbeMois22, ";
            szQuery += "TempBudgAct08.tbeMois23 = Tbe01.MaxTbeMois23, ";
            szQuery += "TempBudgAct08.tbeMois24 = Tbe01.MaxTbeMois24, ";
            szQuery += "TempBudgAct08.tbeMois25 = Tbe01.MaxTbeMois25, ";
            szQuery += "TempBudgAct08.tbeMois26 = Tbe01.MaxTbeMois26, ";
            szQuery += "TempBudgAct08.tbeMois27 = Tbe01.MaxTbeMois27, ";
            szQuery += "TempBudgAct08.tbeMois28 = Tbe01.MaxTbeMois28, ";
            szQuery += "TempBudgAct08.tbeMois29 = Tbe01.MaxTbeMois29, ";
            szQuery += "TempBudgAct08.tbeMois30 = Tbe01.MaxTbeMois30, ";
            szQuery += "TempBudgAct08.tbeMois31 = Tbe01.MaxTbeMois31, ";
            szQuery += "TempBudgAct08.tbeMois32 = Tbe01.MaxTbeMois32, ";
            szQuery += "TempBudgAct08.tbeMois33 = Tbe01.MaxTbeMois33, ";
            szQuery += "TempBudgAct08.tbeMois34 = Tbe01.MaxTbeMois34, ";
            szQuery += "TempBudgAct08.tbeMois35 = Tbe01.MaxTbeMois35, ";
            szQuery += "TempBudgAct08.tbeMois36 = Tbe01.MaxTbeMois36, ";
            szQuery += "TempBudgAct08.tbeMois37 = Tbe01.MaxTbeMois37, ";
            szQuery += "TempBudgAct08.tbeMois38 = Tbe01.MaxTbeMois38, ";
            szQuery += "TempBudgAct08.tbeMois39 = Tbe01.MaxTbeMois39, ";
            szQuery += "TempBudgAct08.tbeMois40 = Tbe01.MaxTbeMois40, ";
            szQuery += "TempBudgAct08.tbeMois41 = Tbe01.MaxTbeMois41, ";
            szQuery += "TempBudgAct08.tbeMois42 = Tbe01.MaxTbeMois42, ";
            szQuery += "TempBudgAct08.tbeMois43 = Tbe01.MaxTbeMois43, ";
            szQuery += "TempBudgAct08.tbeMois44 = Tbe01.MaxTbeMois44, ";
            szQuery += "TempBudgAct08.tbeMois45 = Tbe01.MaxTbeMois45, ";
            szQuery += "TempBudgAct08.tbeMois46 = Tbe01.MaxTbeMois46, ";
            szQuery += "TempBudgAct08.tbeMois47 = Tbe01.MaxTbeMois47, ";
            szQuery += "TempBudgAct08.tbeMois48 = Tbe01.MaxTbeMois48 ";
            // The view is joined on user, dossier, application and mission, so each row receives
            // the maxima computed for its own group.
            szQuery +=  "From TempBudgAct08, viewTempBudgAct08_01 As Tbe01 ";
            szQuery +=  szQueryWhere;
            szQuery += " And TempBudgAct08.tbeNoPoste = Tbe01.tbeNoPoste And ";
            szQuery += "TempBudgAct08.tbeCodeDossier = Tbe01.tbeCodeDossier And ";
            szQuery += "TempBudgAct08.tbeCodeApplication = Tbe01.tbeCodeApplication And ";
            szQuery += "TempBudgAct08.tbeNoEnregMis = Tbe01.tbeNoEnregMis";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQuery, strMissionBudgetArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            // The number just inserted is read back, because the INSERT…SELECT computed it on the
            // server and returns nothing to the code.
            szQuery = "Select Max(tbeNoEnreg) As MaxTbeNoEnreg001 From TempBudgAct08 " + szQueryWhere;
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rsAdo, szQuery, strMissionBudgetArg.strArg);
            // If no record comes back, vlNoEnregTbe keeps the value it had before the call.
            if(rsAdo.RecordCount > 0)
            {
                rsAdo.MoveFirst();
                // Because the struct is passed by ref, this value becomes the key used by the
                // caller's UPDATE and by procGIAfterModifTbeOnUpdateInsert.
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNoEnregTbe = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rsAdo, "MaxTbeNoEnreg001");
            }
            rsAdo.Close();
            // A result of 1 means the new row is the first for this user, dossier, application and
            // mission, so the Max() copies above found no earlier row and left the month numbers
            // NULL. The stored procedure is then run with the same four keys.
            if(ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNoEnregTbe) == 1)
            {
                szQuery = "EXECUTE procGIRenseignerNoMoisTbeWithTba ";
                szQuery += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strArg.GetUserIdCoalaFrm(), true);
                szQuery += ClassesDAO.Library.szRenvChaineSQL(strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodeDossier, true);
                szQuery += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.szCodeAppliForPriberelGlob, true);
                // False on the last argument, so no separator follows the final parameter of the
                // EXECUTE.
                szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQuery, strMissionBudgetArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            }
        }

        /// <summary>
        /// Writes the struct's current values for one line to TempBudgAct08, then refreshes the
        /// struct and the grid row lRowIndexArg from what the database holds. The connection is
        /// opened here and closed near the end, and every statement in between, including those of
        /// the insert method, uses it.
        /// </summary>
        private void EnregOneLineInTbeForLettMissPriberelGlob01(ref ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg)
        {
            string szQuery;
            ADODB.Recordset rsAdo = new ADODB.Recordset();

            // The database is opened before any SQL runs; the insert method below relies on this
            // open connection.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            // A line with no vlNoEnregMpi (0 after lNullZero) gets a new TempBudgAct08 row first,
            // which also sets vlNoEnregTbe for the UPDATE below. A line that already has one keeps
            // its current vlNoEnregTbe.
            if(ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNoEnregMpi) == 0)
                InsertOneLineInTbeForLettMissPriberelGlob01(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
            // One UPDATE writes the collaborator, the 48 monthly minute counts, the total and the
            // quantieme of the row selected by vlNoEnregTbe.
            szQuery = "Update TempBudgAct08 Set ";
		    // Each value is passed true so a separator follows it, up to tbeQuantieme, the last
		    // column.
		    szQuery += "tbeCodeCollabo = "; 
            szQuery += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strOneLineLettMissPriberelGlob.szCodeCollaboNew, true);
		    szQuery += "tbeNbreMinutes01 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew01, true);
		    szQuery += "tbeNbreMinutes02 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew02, true);
		    szQuery += "tbeNbreMinutes03 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew03, true);
		    szQuery += "tbeNbreMinutes04 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew04, true);
            szQuery += "tbeNbreMinutes05 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew05, true);
            szQuery += "tbeNbreMinutes06 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew06, true);
            szQuery += "tbeNbreMinutes07 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew07, true);
            szQuery += "tbeNbreMinutes08 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew08, true);
            szQuery += "tbeNbreMinutes09 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew09, true);
            szQuery += "tbeNbreMinutes10 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew10, true);
            szQuery += "tbeNbreMinutes11 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew11, true);
            szQuery += "tbeNbreMinutes12 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew12, true);
            szQuery += "tbeNbreMinutes13 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew13, true);
            szQuery += "tbeNbreMinutes14 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew14, true);
            szQuery += "tbeNbreMinutes15 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew15, true);
            szQuery += "tbeNbreMinutes16 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew16, true);
            szQuery += "tbeNbreMinutes17 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew17, true);
            szQuery += "tbeNbreMinutes18 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew18, true);
            szQuery += "tbeNbreMinutes19 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew19, true);
            szQuery += "tbeNbreMinutes20 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew20, true);
            szQuery += "tbeNbreMinutes21 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew21, true);
            szQuery += "tbeNbreMinutes22 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew22, true);
            szQuery += "tbeNbreMinutes23 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew23, true);
            szQuery += "tbeNbreMinutes24 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew24, true);
            szQuery += "tbeNbreMinutes25 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew25, true);
            szQuery += "tbeNbreMinutes26 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew26, true);
            szQuery += "tbeNbreMinutes27 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew27, true);
            szQuery += "tbeNbreMinutes28 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew28, true);
            szQuery += "tbeNbreMinutes29 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew29, true);
            szQuery += "tbeNbreMinutes30 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew30, true);
            szQuery += "tbeNbreMinutes31 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew31, true);
            szQuery += "tbeNbreMinutes32 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew32, true);
            szQuery += "tbeNbreMinutes33 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew33, true);
            szQuery += "tbeNbreMinutes34 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew34, true);
            szQuery += "tbeNbreMinutes35 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew35, true);
            szQuery += "tbeNbreMinutes36 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew36, true);
            szQuery += "tbeNbreMinutes37 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew37, true);
            szQuery += "tbeNbreMinutes38 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew38, true);
            szQuery += "tbeNbreMinutes39 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew39, true);
            szQuery += "tbeNbreMinutes40 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew40, true);
            szQuery += "tbeNbreMinutes41 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew41, true);
            szQuery += "tbeNbreMinutes42 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew42, true);
            szQuery += "tbeNbreMinutes43 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew43, true);
            szQuery += "tbeNbreMinutes44 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew44, true);
            szQuery += "tbeNbreMinutes45 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew45, true);
            szQuery += "tbeNbreMinutes46 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew46, true);
            szQuery += "tbeNbreMinutes47 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew47, true);
            szQuery += "tbeNbreMinutes48 = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew48, true);
            // The total is taken as-is from vlNbreMinutesCumulNew; the code does not check it
            // against the sum of the 48 monthly values.
            szQuery += "tbeNbreMinutesTotal = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinutesCumulNew, true);
            // tbeQuantieme is the last assignment, so it is passed false and the WHERE text is
            // appended straight after it.
            szQuery += "tbeQuantieme = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlQuantiemeNew, false);
            // The same WHERE builder as in the insert is used, here with both flags false and with
            // vlNoEnregTbe as set by the insert or already held by the line.
            szQuery += ClassesDAO.RepartBudgets03.szRenvQryWhereForTbe(ref strMissionBudgetArg.strArg, strMissionBudgetArg.szCodeAppliForPriberelGlob, strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodeDossier, strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNoEnregTbe, false, false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQuery, strMissionBudgetArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            // The procedure runs after the UPDATE and receives the user, dossier, application and
            // the row number vlNoEnregTbe.
            szQuery = "EXECUTE procGIAfterModifTbeOnUpdateInsert ";
            szQuery += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strArg.GetUserIdCoalaFrm(), true);
            szQuery += ClassesDAO.Library.szRenvChaineSQL(strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodeDossier, true);
            szQuery += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.szCodeAppliForPriberelGlob, true);
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNoEnregTbe, false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQuery, strMissionBudgetArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            // The read-back runs only after the UPDATE and the procedure. The total minutes,
            // vlNoEnregMpi and total sale price it returns therefore reflect any change those two
            // statements made.
            szQuery = szRenvQryForTableauGeneriqueForLettMissPriberelGlob(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rsAdo, szQuery, strMissionBudgetArg.strArg);
            if(rsAdo.RecordCount > 0)
            {
                rsAdo.MoveFirst();
                // The values read back overwrite the struct, so vlNoEnregMpi turns non-zero once
                // the database holds a value for it. After that, the test method skips an
                // unmodified line.
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinutesCumulNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rsAdo, "tbeNbreMinutesTotal");
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNoEnregMpi = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rsAdo, "tbeNoEnregMpi");
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlfPrixVenteTotalNew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rsAdo, "tbePrixVenteTotal");
            }
            // The recordset is closed before the connection, which is closed on the next line.
            rsAdo.Close();
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
            // The struct's new values are copied onto its old ones here, after the database write
            // and read-back.
            SetNewValuesToOldValuesOnStruOneLineLettMissPriberelGlob(ref strMissionBudgetArg.strOneLineLettMissPriberelGlob);
            // The refreshed struct is written back to grid row lRowIndexArg, so the grid shows the
            // values read from the database.
            TransfertStruOneLineLettMissPriberelGlobOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
        }

        /// <summary>
        /// Loads grid row lRowIndexArg into the struct and saves it when it is modified or has no
        /// vlNoEnregMpi. The return value is true when nothing needs saving, otherwise the result
        /// of validation.
        /// </summary>
        public bool bTesterOneLineForDossLettMissPriberelGlob(ref ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg, bool bDialogMessArg)
        {
            bool bRenvArg = true;
            // Set when the line must be validated and saved.
            bool lBoolTestEnregArg = false;

            // The grid row is copied into strOneLineLettMissPriberelGlob first, so both the
            // modification check and the validation work on the row's current contents.
            TransfertOneLineOnStruOneLineLettMissPriberelGlobDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
            // A modified line is saved, and so is an unmodified line whose vlNoEnregMpi is still
            // 0, i.e. one that has not yet been stored. An unmodified line with, say, vlNoEnregMpi
            // 12 is neither validated nor saved.
            if(bLigneModifieeForLettMissPriberelGlobDataGrid(ref strMissionBudgetArg.strOneLineLettMissPriberelGlob))
                lBoolTestEnregArg = true;
            else if(ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNoEnregMpi) == 0)
                lBoolTestEnregArg = true;

            if(lBoolTestEnregArg == true)
            {
                // Validation receives bDialogMessArg, which is passed on as given and is true when
                // called from AfterValidatedOnMoisOrQuantieme, plus a constant true.
                bRenvArg = bTesterDatasPriberelForLettMissPriberelGlob(ref strMissionBudgetArg.strOneLineLettMissPriberelGlob, ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, bDialogMessArg, true);
                // The save runs only when validation succeeds; a failed validation leaves the
                // database untouched and is returned to the caller.
                if(bRenvArg == true)
                    EnregOneLineInTbeForLettMissPriberelGlob01(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
            }
            // Stays true when no save was needed: an unchanged, already stored line returns true
            // without any database work.
            return bRenvArg;
        }

        /// <summary>
        /// Handler run after a month or quantieme cell is validated, which tests and possibly saves
        /// that row.
        /// </summary>
        private void AfterValidatedOnMoisOrQuantieme(ref ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg)
        {
            // Called with bDialogMessArg true; the returned result is discarded here.
            bTesterOneLineForDossLettMissPriberelGlob(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, true);
        }
    }
}
