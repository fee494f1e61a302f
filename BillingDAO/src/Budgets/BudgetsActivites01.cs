/*
 * Changes how one collaborator's planning is displayed, global or detailed, through the
 * CollaborateurVerrou lock records. bChgtModeAffichagePlanningOneCollabo drives the flow. It opens
 * the connection, asks bTesterBloquerModifAffichagePlanning whether the record covering the
 * current period end is blocked and what the latest blocked end date is, closes the connection,
 * then shows FrmPriberelPlanning06 and FrmPriberelPlanning07 in turn. Only when both are confirmed
 * does ModifierModeAffichagePlanningColl reopen the connection and run the update procedure. Data
 * moves between these steps through the ref structures StruPlannCollPriberel and
 * StruGestionPlannMultiColl, while RechOrAddInCollaborateurVerrou separately finds or creates a
 * lock record for a given date.
 */
using ADODB;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using BillingDAO.Tables;
using BillingDAO.LibrariesBdd;


namespace BillingDAO.Budgets
{
    public class BudgetsActivites01
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// Binds the instance to the given ArgumentsDAO and ClassesDAO and hands the same pair to
        /// each helper it builds.
        /// </summary>
        public BudgetsActivites01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Writes the chosen mode through procGIMajCollaborateurVerrouOneCollAffichageBudget with,
        /// in order, the collaborator code, the current period end vDateFinBua, the period end
        /// chosen in FrmPriberelPlanning07 and the new mode converted from bool to integer. It
        /// opens and closes its own connection because the caller closed its connection before
        /// showing the forms. The boolean given to each formatter is true for every parameter
        /// except the last.
        /// </summary>
        private void ModifierModeAffichagePlanningColl(ref StruPlannCollPriberel strPlannCollPriberelArg, ref StruGestionPlannMultiColl strGestionPlannMultiCollArg)
        {
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            string szReqSql = @"EXECUTE procGIMajCollaborateurVerrouOneCollAffichageBudget ";
            szReqSql += ClassesDAO.Library.szRenvChaineSQL(strGestionPlannMultiCollArg.strCol.vszColCodeCollabo, true);
            szReqSql += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strPlannCollPriberelArg.vDateFinBua, true);
            szReqSql += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strPlannCollPriberelArg.strModifyModeAffPlann.vDateFinPeriodeRes, true);
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strPlannCollPriberelArg.strModifyModeAffPlann.bAffichageGlobalPlanningNew), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strPlannCollPriberelArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Loads into strCvrArg the collaborator's lock record for vDateArg, creating one when none
        /// is found. A null date or a null or empty collaborator code only resets strCvrArg. It
        /// opens no connection itself: the insert runs on strArgArg.strTbaSql, so the caller must
        /// have that connection open.
        /// </summary>
        public void RechOrAddInCollaborateurVerrou(ref StruArg strArgArg, ref TableCollaborateurVerrou strCvrArg, ref TableCollaborateurs strColArg, ref System.Nullable<System.DateTime> vDateArg)
        {
            if ((ClassesDAO.CopyLibrary.bTesteIsNull(vDateArg) == true) || (ClassesDAO.CopyLibrary.szNullVide(strColArg.vszColCodeCollabo) == ""))
            {
                RazStructTables.RazStruTableCollaborateurVerrou(strCvrArg);
            }
            else
            {
                ClassesDAO.RechEnregTables.bRechEnregTableCollaborateurVerrouWithOneDate(strArgArg, strCvrArg, strColArg, vDateArg);
                // A null or zero vlCvrNoEnreg counts as not found. The add procedure then gets the
                // collaborator code and three null integers, and the search is repeated so
                // strCvrArg holds the new record.
                if (ClassesDAO.CopyLibrary.lNullZero(strCvrArg.vlCvrNoEnreg) == 0)
                {
                    string szReqSql = @"EXECUTE procGIAddEnregInCvrForPlanningOneColl ";
                    szReqSql += ClassesDAO.Library.szRenvChaineSQL(strColArg.vszColCodeCollabo, true);
                    szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(null, true);
                    szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(null, true);
                    szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(null, false);
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                    ClassesDAO.RechEnregTables.bRechEnregTableCollaborateurVerrouWithOneDate(strArgArg, strCvrArg, strColArg, vDateArg);
                }
            }
        }

        /// <summary>
        /// Returns the cvrBloquerModifAffichagePlanning flag of the lock record whose cvrDateDebut
        /// to cvrDateFin range contains vDateFinBua, or false if there is none. As a side effect it
        /// stores in vDateMaxCvrDateFin the latest cvrDateFin among the collaborator's blocked
        /// records. It runs on the connection the caller opened, and RsTempo is closed after the
        /// first query and reused for the second.
        /// </summary>
        private bool bTesterBloquerModifAffichagePlanning(ref StruPlannCollPriberel strPlannCollPriberelArg, ref StruGestionPlannMultiColl strGestionPlannMultiCollArg)
        {
            bool bBloquerActivite = false;
            ADODB.Recordset RsTempo = new ADODB.Recordset();
            string szFieldName;
            string szSqlReq = @"SELECT Cvr01.cvrBloquerModifAffichagePlanning From CollaborateurVerrou As Cvr01 ";
            szSqlReq += @" Inner Join Collaborateurs As Col01 On (Col01.colNoEnreg = Cvr01.cvrNoEnregCol) ";
            szSqlReq += @" Where Cvr01.cvrDateDebut <= ";
            szSqlReq += ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPlannCollPriberelArg.vDateFinBua, false);
            szSqlReq += @" And Cvr01.cvrDateFin >= ";
            szSqlReq += ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPlannCollPriberelArg.vDateFinBua, false);
            szSqlReq += @" And Col01.colCodeCollabo = ";
            szSqlReq += ClassesDAO.Library.szRenvChaineSQL(strGestionPlannMultiCollArg.strCol.vszColCodeCollabo, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(RsTempo, szSqlReq, strPlannCollPriberelArg.strArg);
            // When several ranges contain the date, only the first row returned is read.
            if (RsTempo.RecordCount > 0)
            {
                RsTempo.MoveFirst();
                bBloquerActivite = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(RsTempo, "cvrBloquerModifAffichagePlanning"));
            }
            RsTempo.Close();
            // Reset before the second query so a value from an earlier call never remains.
            strPlannCollPriberelArg.strModifyModeAffPlann.vDateMaxCvrDateFin = null;
            szFieldName = @"MaxDateFin001";
            // Requete
            szSqlReq = @"Select Max(cvrDateFin) As " + szFieldName;
            szSqlReq += @" From CollaborateurVerrou As Cvr01 ";
            szSqlReq += @" Inner Join Collaborateurs As Col01 On (Col01.colNoEnreg = Cvr01.cvrNoEnregCol) ";
            szSqlReq += @" Where Col01.colCodeCollabo = ";
            szSqlReq += ClassesDAO.Library.szRenvChaineSQL(strGestionPlannMultiCollArg.strCol.vszColCodeCollabo, false);
            // IsNull counts a missing flag as 0, so only records whose flag equals the integer for
            // true take part in the Max.
            szSqlReq += @" And IsNull(Cvr01.cvrBloquerModifAffichagePlanning, 0) = ";
            szSqlReq += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(RsTempo, szSqlReq, strPlannCollPriberelArg.strArg);
            // A Max without Group By returns one row even when nothing matches, and its value is
            // then a database null.
            if (RsTempo.RecordCount > 0)
            {
                RsTempo.MoveFirst();
                strPlannCollPriberelArg.strModifyModeAffPlann.vDateMaxCvrDateFin = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(RsTempo, szFieldName);
            }
            RsTempo.Close();
            return bBloquerActivite;
        }

        /// <summary>
        /// Returns true only when the collaborator is not blocked and both forms are confirmed, in
        /// which case the new mode has been written. Both forms are created first so that
        /// FrmPriberelPlanning07 can read values left on FrmPriberelPlanning06.
        /// </summary>
        public bool bChgtModeAffichagePlanningOneCollabo(ref StruPlannCollPriberel strPlannCollPriberelArg, ref StruGestionPlannMultiColl strGestionPlannMultiCollArg)
        {
            string szNomCollabo, szMess;
            bool bCtrlValid = true;
            Forms.FrmPriberelPlanning06 FrmPriberelPlanning06 = new Forms.FrmPriberelPlanning06(ArgumentsDAO, ClassesDAO);
            Forms.FrmPriberelPlanning07 FrmPriberelPlanning07 = new Forms.FrmPriberelPlanning07(ArgumentsDAO, ClassesDAO);
            szNomCollabo = ClassesDAO.Library.szRenvChaineWith2Chaines(strGestionPlannMultiCollArg.strCol.vszColNomCollabo, strGestionPlannMultiCollArg.strCol.vszColCodeCollabo);
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            // The block test and the Max date use the connection opened just above. That
            // connection is closed again before any form is shown, whatever the result.
            if (bTesterBloquerModifAffichagePlanning(ref strPlannCollPriberelArg, ref strGestionPlannMultiCollArg) == true)
            {
                szMess = @"Vous avez déjà modifié le mode d'affichage du planning" + "\r\n";
                szMess += "du collaborateur " + szNomCollabo + ".\r\n";
                szMess += "Il n'est pas possible de modifier le mode d'affichage du planning." + "\r\n";
                szMess += "Pour ce collaborateur, le mode d'affichage est ";
                szMess += "verrouillé jusqu'au ";
                // The date shown is the latest end among all blocked records of the collaborator,
                // not the end of the record covering the current period.
                szMess += ClassesDAO.Library.szRenvoieDatePourExportCoala(strPlannCollPriberelArg.strModifyModeAffPlann.vDateMaxCvrDateFin);
                szMess += ".";
                ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                bCtrlValid = false;
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
            if (bCtrlValid == true)
            {
                // FrmPriberelPlanning06 receives the current mode, the current period end and the
                // blocked-until date, and its gbAffichageGlobalPlanningNewFrm is read afterwards
                // as the chosen mode.
                FrmPriberelPlanning06.gbAffichageGlobalPlanningOldFrm = strPlannCollPriberelArg.bAfficheCollaboPlanningGlobalBua;
                FrmPriberelPlanning06.gvDateFinMonthCurrentFrm = strPlannCollPriberelArg.vDateFinBua;
                FrmPriberelPlanning06.gvDateMaxCvrDateFin = strPlannCollPriberelArg.strModifyModeAffPlann.vDateMaxCvrDateFin;
                FrmPriberelPlanning06.gszCodeCollaboFrm = strGestionPlannMultiCollArg.strCol.vszColCodeCollabo;
                FrmPriberelPlanning06.gszNomCollaboFrm = szNomCollabo;
                FrmPriberelPlanning06.ShowDialog();
                if (FrmPriberelPlanning06.gbValiderResFrm == false)
                {
                    bCtrlValid = false;
                }
            }
            if (bCtrlValid == true)
            {
                FrmPriberelPlanning07.gbAffichageGlobalPlanningOldFrm = strPlannCollPriberelArg.bAfficheCollaboPlanningGlobalBua;
                // The new mode comes from the first form, so FrmPriberelPlanning07 is shown only after
                // FrmPriberelPlanning06 has been confirmed; it only confirms the period and does not
                // re-ask the mode.
                FrmPriberelPlanning07.gbAffichageGlobalPlanningNewFrm = FrmPriberelPlanning06.gbAffichageGlobalPlanningNewFrm;
                FrmPriberelPlanning07.gvDateFinMonthCurrentFrm = strPlannCollPriberelArg.vDateFinBua;
                FrmPriberelPlanning07.gvDateMaxCvrDateFin = strPlannCollPriberelArg.strModifyModeAffPlann.vDateMaxCvrDateFin;
                FrmPriberelPlanning07.gszCodeCollaboFrm = FrmPriberelPlanning06.gszCodeCollaboFrm;
                FrmPriberelPlanning07.gszNomCollaboFrm = szNomCollabo;
                FrmPriberelPlanning07.ShowDialog();
                if (FrmPriberelPlanning07.gbValiderResFrm == false)
                {
                    bCtrlValid = false;
                }
                else
                {
                    // The chosen values go into the shared structure before
                    // ModifierModeAffichagePlanningColl is called, because that method reads
                    // bAffichageGlobalPlanningNew and vDateFinPeriodeRes from it.
                    strPlannCollPriberelArg.strModifyModeAffPlann.bAffichageGlobalPlanningNew = FrmPriberelPlanning06.gbAffichageGlobalPlanningNewFrm;
                    strPlannCollPriberelArg.strModifyModeAffPlann.bModifOnMoisCourantRes = FrmPriberelPlanning07.gbModifOnMoisCourantResFrm;
                    strPlannCollPriberelArg.strModifyModeAffPlann.vDateFinPeriodeRes = FrmPriberelPlanning07.gvDateFinPeriodeResFrm;
                    ModifierModeAffichagePlanningColl(ref strPlannCollPriberelArg, ref strGestionPlannMultiCollArg);
                }
            }
            return bCtrlValid;
        }
    }
}
