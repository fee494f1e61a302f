/*
 * Saves one edited budget line into the SQL Server work table TempBudgAct08, adding a table row
 * first when the line has no tbeNoEnregBua record yet. bTesterOneLineForMissBudgPriberelGlob
 * copies the grid row into strMissionBudgetArg.strOneLineMissBudgGlob, decides whether a save is
 * needed, validates it, then calls EnregOneLineInTbeForBudgetGlobalMod01. That method opens the
 * connection and, when needed, calls InsertOneLineInTbeForBudgetGlobalMod01 to add a row and learn
 * its tbeNoEnreg. It then updates that row with minutes, total and quantieme, runs a stored
 * procedure, re-reads the total and tbeNoEnregBua, closes the connection and writes the struct
 * back onto the grid row. Both structs pass by ref throughout, so each step sees the numbers the
 * previous step wrote.
 */
using System.Windows.Forms;

using ADODB;
using CalneLia.BillingCore.Database;

using BillingDAO.Libraries;

namespace BillingDAO.Budgets
{
    public partial class BudgetsDossier03
    {
        #region Insert or update for budget global mode 01

        /// <summary>
        /// Adds one row to TempBudgAct08 for the current mission and collaborator, numbers it after
        /// the rows already matched by the filter, and stores its new tbeNoEnreg in
        /// strOneLineMissBudgGlob.vlNoEnregTbe. It opens no connection of its own, so it must run
        /// while the strTbaSql connection opened by EnregOneLineInTbeForBudgetGlobalMod01 is open.
        /// </summary>
        private void InsertOneLineInTbeForBudgetGlobalMod01(
            ref ConstantsTypes.StruMissionBudget strMissionBudgetArg,
            ref ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            string szQyrWhere;
            string szRequeteSql;
            // Used only to read back the new row number, and closed before the procedure call
            // below.
            ADODB.Recordset DaoRecordset = new ADODB.Recordset();


            // The filter is built once, before the insert, and the same text is reused as the
            // insert source, the update filter and the final Max read, so all three statements see
            // the same group of rows. The true, true flags differ from the false, false used by
            // the later update of the single row.
            szQyrWhere = ClassesDAO.RepartBudgets03.szRenvQryWhereForTbe(ref strMissionBudgetArg.strArg,
                strMissionBudgetArg.szCodeAppliForPriberelGlob,
                strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodeDossier,
                strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg,
                strMissionBudgetArg.strOneLineMissBudgGlob.vlNoEnregTbe,
                true, true);

            // Table ADO SQL Server (TempBudgAct08)
            szRequeteSql = "Insert Into TempBudgAct08 (tbeNoPoste, tbeNoEnreg, ";  // 1 à 2
            szRequeteSql += "tbeCodeDossier, tbeCodeApplication, ";    // 3 à 4
            szRequeteSql += "tbeNoEnregMis, tbeCodeCollabo, ";   // 5 à 6

            // Mois
            szRequeteSql += "tbeNoMois01, tbeNoMois02, tbeNoMois03, tbeNoMois04, ";    // 7 à 10
            szRequeteSql += "tbeNoMois05, tbeNoMois06, tbeNoMois07, tbeNoMois08, ";    // 11 à 14
            szRequeteSql += "tbeNoMois09, tbeNoMois10, tbeNoMois11, tbeNoMois12, ";    // 15 à 18
            szRequeteSql += "tbeNoMois13, tbeNoMois14, tbeNoMois15, tbeNoMois16, ";    // 19 à 22
            szRequeteSql += "tbeNoMois17, tbeNoMois18, tbeNoMois19, tbeNoMois20, ";    // 23 à 26
            szRequeteSql += "tbeNoMois21, tbeNoMois22, tbeNoMois23, tbeNoMois24, ";    // 27 à 30
            szRequeteSql += "tbeNoMois25, tbeNoMois26, tbeNoMois27, tbeNoMois28, ";    // 31 à 34
            szRequeteSql += "tbeNoMois29, tbeNoMois30, tbeNoMois31, tbeNoMois32, ";    // 35 à 38
            szRequeteSql += "tbeNoMois33, tbeNoMois34, tbeNoMois35, tbeNoMois36, ";    // 39 à 42
            szRequeteSql += "tbeNoMois37, tbeNoMois38, tbeNoMois39, tbeNoMois40, ";    // 43 à 46
            szRequeteSql += "tbeNoMois41, tbeNoMois42, tbeNoMois43, tbeNoMois44, ";    // 47 à 50
            // Six key columns plus 48 month numbers make 54 columns, and the Select below must
            // supply its 54 values in exactly this order.
            szRequeteSql += "tbeNoMois45, tbeNoMois46, tbeNoMois47, tbeNoMois48) ";    // 51 à 54

            // An aggregate Select with no Group By always returns exactly one row, so the insert
            // always adds exactly one row. With no matching rows it gets tbeNoEnreg 0 + 1 = 1 and
            // NULL month numbers. With rows 1 to 3 already present it gets 4, and each month
            // number is copied from them.
            szRequeteSql += "(Select ";
            // The user id fills tbeNoPoste, so the rows in this table are kept apart per user.
            // Each value helper called with true ends its value with the separator for the next
            // one, because the literals here carry no commas.
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strArg.GetUserIdCoalaFrm(), true);  // 1
            // The number is only unique inside the filtered group, since Max is taken over the
            // rows szQyrWhere keeps and not over the whole table.
            szRequeteSql += "IsNull(Max(tbeNoEnreg), 0) + 1, ";    // 2
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodeDossier, true);    // 3
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.szCodeAppliForPriberelGlob, true);   // 4
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, true); // 5
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strOneLineMissBudgGlob.szCodeCollaboNew, true);  // 6

            // Mois
            szRequeteSql += "Max(tbeNoMois01), Max(tbeNoMois02), Max(tbeNoMois03), Max(tbeNoMois04), ";    // 7 à 10
            // Taking Max of each month number gives the new row the same month numbering as the
            // other rows of its group. When the group is empty these are NULL and are filled by
            // the procedure run further down.
            szRequeteSql += "Max(tbeNoMois05), Max(tbeNoMois06), Max(tbeNoMois07), Max(tbeNoMois08), ";    // 11 à 14
            szRequeteSql += "Max(tbeNoMois09), Max(tbeNoMois10), Max(tbeNoMois11), Max(tbeNoMois12), ";    // 15 à 18
            szRequeteSql += "Max(tbeNoMois13), Max(tbeNoMois14), Max(tbeNoMois15), Max(tbeNoMois16), ";    // 19 à 22
            szRequeteSql += "Max(tbeNoMois17), Max(tbeNoMois18), Max(tbeNoMois19), Max(tbeNoMois20), ";    // 23 à 26
            szRequeteSql += "Max(tbeNoMois21), Max(tbeNoMois22), Max(tbeNoMois23), Max(tbeNoMois24), ";    // 27 à 30
            szRequeteSql += "Max(tbeNoMois25), Max(tbeNoMois26), Max(tbeNoMois27), Max(tbeNoMois28), ";    // 31 à 34
            szRequeteSql += "Max(tbeNoMois29), Max(tbeNoMois30), Max(tbeNoMois31), Max(tbeNoMois32), ";    // 35 à 38
            szRequeteSql += "Max(tbeNoMois33), Max(tbeNoMois34), Max(tbeNoMois35), Max(tbeNoMois36), ";    // 39 à 42
            szRequeteSql += "Max(tbeNoMois37), Max(tbeNoMois38), Max(tbeNoMois39), Max(tbeNoMois40), ";    // 43 à 46
            szRequeteSql += "Max(tbeNoMois41), Max(tbeNoMois42), Max(tbeNoMois43), Max(tbeNoMois44), ";    // 47 à 50
            // No trailing comma here, because the From clause follows directly.
            szRequeteSql += "Max(tbeNoMois45), Max(tbeNoMois46), Max(tbeNoMois47), Max(tbeNoMois48) ";    // 51 à 54

            // szQyrWhere is appended straight after the table name, so it must carry its own
            // leading keyword and spacing.
            szRequeteSql += "From TempBudgAct08 " + szQyrWhere;
            szRequeteSql += ")";
            // The insert runs on strTbaSql, the connection the calling method opened.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strMissionBudgetArg.strArg.strTbaSql,
                EnumAffDialogException.Yes, EnumEndPrgException.Yes,
                ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            // Update
            szRequeteSql = "Update TempBudgAct08 Set ";
            // Fills the 48 month values from the view aliased Tbe01. Because the filter covers the
            // whole group, every row of the group is refreshed, not only the one just inserted.
            szRequeteSql += "TempBudgAct08.tbeMois01 = Tbe01.MaxTbeMois01, ";   // 1 à 4
            szRequeteSql += "TempBudgAct08.tbeMois02 = Tbe01.MaxTbeMois02, ";
            szRequeteSql += "TempBudgAct08.tbeMois03 = Tbe01.MaxTbeMois03, ";
            szRequeteSql += "TempBudgAct08.tbeMois04 = Tbe01.MaxTbeMois04, ";
            szRequeteSql += "TempBudgAct08.tbeMois05 = Tbe01.MaxTbeMois05, ";   // 5 à 8
            szRequeteSql += "TempBudgAct08.tbeMois06 = Tbe01.MaxTbeMois06, ";
            szRequeteSql += "TempBudgAct08.tbeMois07 = Tbe01.MaxTbeMois07, ";
            szRequeteSql += "TempBudgAct08.tbeMois08 = Tbe01.MaxTbeMois08, ";
            szRequeteSql += "TempBudgAct08.tbeMois09 = Tbe01.MaxTbeMois09, ";   // 9 à 12
            szRequeteSql += "TempBudgAct08.tbeMois10 = Tbe01.MaxTbeMois10, ";
            szRequeteSql += "TempBudgAct08.tbeMois11 = Tbe01.MaxTbeMois11, ";
            szRequeteSql += "TempBudgAct08.tbeMois12 = Tbe01.MaxTbeMois12, ";
            szRequeteSql += "TempBudgAct08.tbeMois13 = Tbe01.MaxTbeMois13, ";   // 13 à 16
            szRequeteSql += "TempBudgAct08.tbeMois14 = Tbe01.MaxTbeMois14, ";
            szRequeteSql += "TempBudgAct08.tbeMois15 = Tbe01.MaxTbeMois15, ";
            szRequeteSql += "TempBudgAct08.tbeMois16 = Tbe01.MaxTbeMois16, ";
            szRequeteSql += "TempBudgAct08.tbeMois17 = Tbe01.MaxTbeMois17, ";   // 17 à 20
            szRequeteSql += "TempBudgAct08.tbeMois18 = Tbe01.MaxTbeMois18, ";
            szRequeteSql += "TempBudgAct08.tbeMois19 = Tbe01.MaxTbeMois19, ";
            szRequeteSql += "TempBudgAct08.tbeMois20 = Tbe01.MaxTbeMois20, ";
            szRequeteSql += "TempBudgAct08.tbeMois21 = Tbe01.MaxTbeMois21, ";   // 21 à 24
            szRequeteSql += "TempBudgAct08.tbeMois22 = Tbe01.MaxTbeMois22, ";
            szRequeteSql += "TempBudgAct08.tbeMois23 = Tbe01.MaxTbeMois23, ";
            szRequeteSql += "TempBudgAct08.tbeMois24 = Tbe01.MaxTbeMois24, ";
            szRequeteSql += "TempBudgAct08.tbeMois25 = Tbe01.MaxTbeMois25, ";   // 25 à 28
            szRequeteSql += "TempBudgAct08.tbeMois26 = Tbe01.MaxTbeMois26, ";
            szRequeteSql += "TempBudgAct08.tbeMois27 = Tbe01.MaxTbeMois27, ";
            szRequeteSql += "TempBudgAct08.tbeMois28 = Tbe01.MaxTbeMois28, ";
            szRequeteSql += "TempBudgAct08.tbeMois29 = Tbe01.MaxTbeMois29, ";   // 29 à 32
            szRequeteSql += "TempBudgAct08.tbeMois30 = Tbe01.MaxTbeMois30, ";
            szRequeteSql += "TempBudgAct08.tbeMois31 = Tbe01.MaxTbeMois31, ";
            szRequeteSql += "TempBudgAct08.tbeMois32 = Tbe01.MaxTbeMois32, ";
            szRequeteSql += "TempBudgAct08.tbeMois33 = Tbe01.MaxTbeMois33, ";   // 33 à 36
            szRequeteSql += "TempBudgAct08.tbeMois34 = Tbe01.MaxTbeMois34, ";
            szRequeteSql += "TempBudgAct08.tbeMois35 = Tbe01.MaxTbeMois35, ";
            szRequeteSql += "TempBudgAct08.tbeMois36 = Tbe01.MaxTbeMois36, ";
            szRequeteSql += "TempBudgAct08.tbeMois37 = Tbe01.MaxTbeMois37, ";   // 37 à 40
            szRequeteSql += "TempBudgAct08.tbeMois38 = Tbe01.MaxTbeMois38, ";
            szRequeteSql += "TempBudgAct08.tbeMois39 = Tbe01.MaxTbeMois39, ";
            szRequeteSql += "TempBudgAct08.tbeMois40 = Tbe01.MaxTbeMois40, ";
            szRequeteSql += "TempBudgAct08.tbeMois41 = Tbe01.MaxTbeMois41, ";   // 41 à 44
            szRequeteSql += "TempBudgAct08.tbeMois42 = Tbe01.MaxTbeMois42, ";
            szRequeteSql += "TempBudgAct08.tbeMois43 = Tbe01.MaxTbeMois43, ";
            szRequeteSql += "TempBudgAct08.tbeMois44 = Tbe01.MaxTbeMois44, ";
            szRequeteSql += "TempBudgAct08.tbeMois45 = Tbe01.MaxTbeMois45, ";   // 45 à 48
            szRequeteSql += "TempBudgAct08.tbeMois46 = Tbe01.MaxTbeMois46, ";
            szRequeteSql += "TempBudgAct08.tbeMois47 = Tbe01.MaxTbeMois47, ";
            // The last assignment has no comma because the From clause follows.
            szRequeteSql += "TempBudgAct08.tbeMois48 = Tbe01.MaxTbeMois48 ";    // 48
            // This uses the SQL Server Update ... From form, with a comma join between the table
            // and the view.
            szRequeteSql += "From TempBudgAct08, viewTempBudgAct08_01 " +
                "As Tbe01 ";
            szRequeteSql += szQyrWhere;
            // The join conditions start with a leading space and And, so they extend the condition
            // list of szQyrWhere. The join uses poste, dossier, application and mission, not
            // tbeNoEnreg, so each row gets the view row of its own group.
            szRequeteSql += " And TempBudgAct08.tbeNoPoste = Tbe01.tbeNoPoste And ";
            szRequeteSql += "TempBudgAct08.tbeCodeDossier = Tbe01.tbeCodeDossier And ";
            szRequeteSql += "TempBudgAct08.tbeCodeApplication = Tbe01.tbeCodeApplication And ";
            szRequeteSql += "TempBudgAct08.tbeNoEnregMis = Tbe01.tbeNoEnregMis";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strMissionBudgetArg.strArg.strTbaSql,
                EnumAffDialogException.Yes, EnumEndPrgException.Yes,
                ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            // The number given to the new row is read back from the database, because it was
            // computed inside the insert statement and the client never saw it.
            szRequeteSql = "Select Max(tbeNoEnreg) As MaxTbeNoEnreg001 From TempBudgAct08 " + szQyrWhere;
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(DaoRecordset, szRequeteSql, strMissionBudgetArg.strArg);
            // If nothing comes back, vlNoEnregTbe keeps the value it had on entry.
            if (DaoRecordset.RecordCount > 0)
            {
                DaoRecordset.MoveFirst();
                // This is written into the ref struct, so the caller's update and procedure call
                // target the row just added.
                strMissionBudgetArg.strOneLineMissBudgGlob.vlNoEnregTbe = ClassesDAO.LibraryBdd.vlNullValueDbADODB(DaoRecordset, "MaxTbeNoEnreg001");
            }
            DaoRecordset.Close();

            // A result of 1 means the new row is alone in its group, so its month numbers came
            // from Max over no rows and are NULL. The procedure fills them in. With a result of 4
            // they were copied from rows 1 to 3, and the call is skipped.
            if (ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNoEnregTbe) == 1)
                // Exécuter requête avec TbaSql
            {
                // The arguments are, in order, user, dossier, application and mission number. The
                // last one passes false because nothing follows it.
                szRequeteSql = "EXECUTE procGIRenseignerNoMoisTbeWithTba ";
                szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strArg.GetUserIdCoalaFrm(), true);  // 1
                szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodeDossier, true);    // 2
                szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.szCodeAppliForPriberelGlob, true);   // 3
                szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, false); // 4
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strMissionBudgetArg.strArg.strTbaSql,
                    EnumAffDialogException.Yes, EnumEndPrgException.Yes,
                    ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            }
        }

        /// <summary>
        /// Writes the values of the line at lRowIndexArg into its TempBudgAct08 row, inserting that
        /// row first if needed. It then runs the follow-up procedure, refreshes the struct from the
        /// database and pushes the struct back to the grid row.
        /// </summary>
        private void EnregOneLineInTbeForBudgetGlobalMod01(
            ref ConstantsTypes.StruMissionBudget strMissionBudgetArg,
            ref ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg,
            int lRowIndexArg)
        {
            string szRequeteSql;
            // Used only for the read-back after the procedure.
            ADODB.Recordset DaoRecordset = new ADODB.Recordset();

            // This connection serves every statement in this method and in
            // InsertOneLineInTbeForBudgetGlobalMod01. It is closed only after the read-back, so
            // the order of the steps below must stay inside this open and close.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg,
                3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);

            // A line with no tbeNoEnregBua yet has no table row. The insert creates one and sets
            // vlNoEnregTbe. Otherwise the existing vlNoEnregTbe is updated in place. The insert
            // must come before the update, because the update's filter uses vlNoEnregTbe.
            if (ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNoEnregBua) == 0)
            {
                InsertOneLineInTbeForBudgetGlobalMod01(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
            }

            // Sends the grid values: collaborator, the 48 monthly minute counts, their total and
            // the quantieme.
            szRequeteSql = "Update TempBudgAct08 Set ";
            // The literals hold no commas, so each value helper called with true ends its value
            // with the separator before the next assignment.
            szRequeteSql += "tbeCodeCollabo = ";
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strOneLineMissBudgGlob.szCodeCollaboNew, true);
            szRequeteSql += "tbeNbreMinutes01 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew01, true);
            szRequeteSql += "tbeNbreMinutes02 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew02, true);
            szRequeteSql += "tbeNbreMinutes03 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew03, true);
            szRequeteSql += "tbeNbreMinutes04 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew04, true);
            szRequeteSql += "tbeNbreMinutes05 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew05, true);
            szRequeteSql += "tbeNbreMinutes06 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew06, true);
            szRequeteSql += "tbeNbreMinutes07 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew07, true);
            szRequeteSql += "tbeNbreMinutes08 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew08, true);
            szRequeteSql += "tbeNbreMinutes09 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew09, true);
            szRequeteSql += "tbeNbreMinutes10 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew10, true);
            szRequeteSql += "tbeNbreMinutes11 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew11, true);
            szRequeteSql += "tbeNbreMinutes12 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew12, true);
            szRequeteSql += "tbeNbreMinutes13 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew13, true);
            szRequeteSql += "tbeNbreMinutes14 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew14, true);
            szRequeteSql += "tbeNbreMinutes15 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew15, true);
            szRequeteSql += "tbeNbreMinutes16 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew16, true);
            szRequeteSql += "tbeNbreMinutes17 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew17, true);
            szRequeteSql += "tbeNbreMinutes18 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew18, true);
            szRequeteSql += "tbeNbreMinutes19 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew19, true);
            szRequeteSql += "tbeNbreMinutes20 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew20, true);
            szRequeteSql += "tbeNbreMinutes21 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew21, true);
            szRequeteSql += "tbeNbreMinutes22 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew22, true);
            szRequeteSql += "tbeNbreMinutes23 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew23, true);
            szRequeteSql += "tbeNbreMinutes24 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew24, true);
            szRequeteSql += "tbeNbreMinutes25 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew25, true);
            szRequeteSql += "tbeNbreMinutes26 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew26, true);
            szRequeteSql += "tbeNbreMinutes27 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew27, true);
            szRequeteSql += "tbeNbreMinutes28 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew28, true);
            szRequeteSql += "tbeNbreMinutes29 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew29, true);
            szRequeteSql += "tbeNbreMinutes30 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew30, true);
            szRequeteSql += "tbeNbreMinutes31 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew31, true);
            szRequeteSql += "tbeNbreMinutes32 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew32, true);
            szRequeteSql += "tbeNbreMinutes33 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew33, true);
            szRequeteSql += "tbeNbreMinutes34 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew34, true);
            szRequeteSql += "tbeNbreMinutes35 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew35, true);
            szRequeteSql += "tbeNbreMinutes36 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew36, true);
            szRequeteSql += "tbeNbreMinutes37 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew37, true);
            szRequeteSql += "tbeNbreMinutes38 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew38, true);
            szRequeteSql += "tbeNbreMinutes39 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew39, true);
            szRequeteSql += "tbeNbreMinutes40 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew40, true);
            szRequeteSql += "tbeNbreMinutes41 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew41, true);
            szRequeteSql += "tbeNbreMinutes42 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew42, true);
            szRequeteSql += "tbeNbreMinutes43 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew43, true);
            szRequeteSql += "tbeNbreMinutes44 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew44, true);
            szRequeteSql += "tbeNbreMinutes45 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew45, true);
            szRequeteSql += "tbeNbreMinutes46 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew46, true);
            szRequeteSql += "tbeNbreMinutes47 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew47, true);
            szRequeteSql += "tbeNbreMinutes48 = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew48, true);
            szRequeteSql += "tbeNbreMinutesTotal = ";
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinutesCumulNew, true);
            szRequeteSql += "tbeQuantieme = ";
            // The last value passes false, because the filter is appended right after it.
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlQuantiemeNew, false);
            // This filter is built from the current vlNoEnregTbe, whether just assigned or carried
            // over, with both flags false. The insert's filter used true, true instead.
            szRequeteSql += ClassesDAO.RepartBudgets03.szRenvQryWhereForTbe(ref strMissionBudgetArg.strArg,
                strMissionBudgetArg.szCodeAppliForPriberelGlob,
                strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodeDossier,
                strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg,
                strMissionBudgetArg.strOneLineMissBudgGlob.vlNoEnregTbe,
                false, false);
            // If this update fails, the procedure and read-back below still see the row as it was
            // before.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strMissionBudgetArg.strArg.strTbaSql,
                EnumAffDialogException.Yes, EnumEndPrgException.Yes,
                ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            // Exécuter requête avec TbaSql
            szRequeteSql = "EXECUTE procGIAfterModifTbeOnUpdateInsertForBag ";
            // Unlike the month procedure, the fourth argument here is the row number vlNoEnregTbe,
            // not the mission number.
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strArg.GetUserIdCoalaFrm(), true);    // 1
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodeDossier, true);    // 2
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.szCodeAppliForPriberelGlob, true);   // 3
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineMissBudgGlob.vlNoEnregTbe, true); // 4
            // The boolean false is turned into an integer and cast to int? to fit
            // szRenvNbreSQLInteger. It passes false because it is the last argument.
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger((int?)ClassesDAO.Library.iRenvIntegerWithBoolean(false), false); // 5
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strMissionBudgetArg.strArg.strTbaSql,
                EnumAffDialogException.Yes, EnumEndPrgException.Yes,
                ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            // Nouvelles valeurs dans strMissionBudgetArg
            szRequeteSql = szRenvQryForTableauGeneriqueForMissBudgPriberelGlob(
                ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, false);
            // The total and tbeNoEnregBua are re-read after the procedure has run, not kept from
            // the grid. The query comes from szRenvQryForTableauGeneriqueForMissBudgPriberelGlob
            // called with false.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(DaoRecordset, szRequeteSql, strMissionBudgetArg.strArg);
            // On an empty result, the struct keeps the values just sent.
            if (DaoRecordset.RecordCount > 0)
            {
                DaoRecordset.MoveFirst();
                // The total shown afterwards is the database value, not the one typed in.
                strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinutesCumulNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(DaoRecordset, "tbeNbreMinutesTotal");
                // The refreshed vlNoEnregBua decides the branch above on the next save of this
                // line: 0 inserts again, anything else updates.
                strMissionBudgetArg.strOneLineMissBudgGlob.vlNoEnregBua = ClassesDAO.LibraryBdd.vlNullValueDbADODB(DaoRecordset, "tbeNoEnregBua");
            }
            // The recordset is closed before the connection that carries it.
            DaoRecordset.Close();

            // Fermer base ADO SQL Server (SQLServer vers celle de GI)
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);

            // Set new values to old values
            SetNewValuesToOldValuesOnStruOneLineMissBudgGlob(ref strMissionBudgetArg.strOneLineMissBudgGlob);

            // Transfert StruOneLineMissBudgGlob on OneLineDataGrid
            TransfertStruOneLineMissBudgPriberelOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
        }

        /// <summary>
        /// Checks one grid line and saves it when needed. Returns true when the line needed no save
        /// or was valid and saved. Returns false only when
        /// bTesterDatasPriberelForMissBudgPriberelGlob rejects it.
        /// </summary>
        public bool bTesterOneLineForMissBudgPriberelGlob(
            ref ConstantsTypes.StruMissionBudget strMissionBudgetArg,
            ref ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg,
            int lRowIndexArg,
            string szCodeAppliForErrArg,
            ConstantsTypes.EnumSortieMess enumSortieMessArg)
        {
            // Starts as true, so a line that needs no save counts as valid.
            bool bTesterOneLineForMissBudgPriberelGlobRet = true;
            bool bIsModifLineBool = false;

            // The grid row is loaded into the struct first. The comparison, validation and save
            // all work on the struct, not on the grid.
            TransfertOneLineOnStruOneLineMissBudgPriberelDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
            // Test de comparaison
            if (bLigneModifieeForMissBudgPriberelGlobDataGrid(ref strMissionBudgetArg.strOneLineMissBudgGlob))
            {
                // Values differ from the old ones, so the line must be saved.
                bIsModifLineBool = true;
            }
            else if (ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineMissBudgGlob.vlNoEnregBua) == 0)
            {
                // An unchanged line with no tbeNoEnregBua has never been stored, so it is saved
                // anyway.
                bIsModifLineBool = true;
            }

            if (bIsModifLineBool)
            {
                // szCodeAppliForErrArg is a by-value parameter, so any change the validator makes
                // through ref stays local and never reaches the caller. The final true is passed
                // as the validator's last flag.
                bTesterOneLineForMissBudgPriberelGlobRet = bTesterDatasPriberelForMissBudgPriberelGlob(
                    ref strMissionBudgetArg.strOneLineMissBudgGlob, ref strMissionBudgetArg, ref strGestionMissDossPriberelArg,
                    lRowIndexArg, ref szCodeAppliForErrArg, enumSortieMessArg, true);
                if (bTesterOneLineForMissBudgPriberelGlobRet)
                {
                    // The save runs only after validation passes. A rejected line leaves
                    // TempBudgAct08 and the grid row untouched.
                    EnregOneLineInTbeForBudgetGlobalMod01(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
                }
            }

            return bTesterOneLineForMissBudgPriberelGlobRet;
        }

        /// <summary>
        /// Runs the check-and-save path for a line once a month or quantieme value on it has been
        /// validated.
        /// </summary>
        private void AfterValidatedOnMoisOrQuantieme(
            ref ConstantsTypes.StruMissionBudget strMissionBudgetArg,
            ref ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg,
            int lRowIndexArg)
        {
            // No error application code is given, and messages go to a dialog box. The result is
            // ignored, so a failed check does not stop anything here.
            bTesterOneLineForMissBudgPriberelGlob(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg,
                lRowIndexArg, null, ConstantsTypes.EnumSortieMess.DialogBox);
        }

        #endregion
    }
}
