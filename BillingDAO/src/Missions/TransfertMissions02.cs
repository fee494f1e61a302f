namespace BillingDAO.Missions
{
    using ADODB;
    using BillingDAO.ConstantsTypes;
    using BillingDAO.Libraries;
    using BillingDAO.LibrariesBdd;
    using BillingDAO.Tables;
    using CalneLia.BillingCore.Database;
    using System;
    using System.Runtime.CompilerServices;
    using System.Text;
    using Microsoft.VisualBasic;

    /// <summary>
    /// Apart from the service objects built in the constructor, the class keeps no state between
    /// calls. Each run keeps its data in the StruChgtMis or StruArg it receives, so one instance
    /// can serve several runs in turn.
    /// </summary>
    public class TransfertMissions02
    {
        /// <summary>
        /// This caller-supplied holder is used for progress text in the main window, and every
        /// helper object created in this class receives it.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// This caller-supplied access point gives the libraries, table searches, query builders
        /// and temp-table cleanup used for building and running SQL.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        /// <summary>
        /// Keeps the two shared holders and builds the helper objects from them. No database work
        /// happens here.
        /// </summary>
        public TransfertMissions02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Writes an error line under the run's application code. This is the same code under which
        /// ChangerGroupeFacturationMission and ChangerMisGrpEnsembleMis clear the error table at
        /// the start of a run.
        /// </summary>
        public void AjoutEnregInErreurWithStruChgtMis(ref StruChgtMis strChgtMisArg, string szErrArg)
        {
            ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliChgtMiss, szErrArg);
        }

        /// <summary>
        /// Stores bValArg in nauTraitModifMissionTmg for the current user and application code.
        /// ChangerGroupeFacturationMission sets it to false at its start and to true only when its
        /// loop reaches the end of the mission list. ChangerMisGrpEnsembleMis reads it back to
        /// decide whether a TempChgtMisGrp row may be deleted.
        /// </summary>
        private void SetFlagNauTraitModifMissionTmg(ref StruChgtMis strChgtMisArg, bool bPrepNauArg, bool bValArg)
        {
            // Only the first call of a run passes true, so PrepareNumAutoUser runs once for this
            // user and application code before the flag is written.
            if (bPrepNauArg)
            {
                NumAutoUser01 nu = new NumAutoUser01(ArgumentsDAO, ClassesDAO);
                nu.PrepareNumAutoUser(ref strChgtMisArg.strArg, strChgtMisArg.szCodeAppliChgtMiss, false);
            }
            // The statement is built as plain text: an update of nauTraitModifMissionTmg, filtered
            // on nauUser and nauCodeApplication. The boolean becomes an integer through
            // iRenvIntegerWithBoolean, and the Library helpers do all value formatting.
            string szCriteresWhere = "Update NumAutoUser Set nauTraitModifMissionTmg = ";
            szCriteresWhere += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(bValArg));
            szCriteresWhere += Strings.Space(1) + "Where" + Strings.Space(1) + "nauUser = ";
            szCriteresWhere += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strArg.GetUserIdCoalaFrm());
            szCriteresWhere += " And nauCodeApplication = ";
            szCriteresWhere += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.szCodeAppliChgtMiss);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szCriteresWhere, strChgtMisArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Builds the opening of an error text from the current rcdTmi01 row (dossier and entity
        /// labels) and the old keys already stored in the structure. It ends with a line break so
        /// the caller's reason starts on a new line. Call it only while rcdTmi01 is positioned on
        /// the mission being tested.
        /// </summary>
        private string szRenvDescrOrigineMissionWithTmi(ref StruChgtMis strChgtMisArg)
        {
            return "Mission appartenant au dossier " + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strChgtMisArg.rcdTmi01, "tmiLibelleDossier")) + Strings.Space(1) + "(" + ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.vszCodeDosOld) + ")." + Strings.Space(1) + "Entité : " + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strChgtMisArg.rcdTmi01, "tmiLibelleEntite")) + "." + Strings.Space(1) + "Groupe d'origine : " + ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.vszGrpOld) + "." + Strings.Space(1) + "Mission : " + ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.vszLibMisOld) + Strings.Space(1) + "(" + ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.vszCodeMisOld) + ")." + Strings.Space(1) + "Millésime : " + ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.vszMilOld) + "." + Strings.Space(1) + "\r\n";
        }

        /// <summary>
        /// Searches Missions with the target group from the form and the mission's old keys. If a
        /// record is found and it is not marked transferred, the method logs an error and returns
        /// false. If nothing is found, or the match is marked transferred, it returns true. The
        /// only caller uses it when bTransfertMissionSimplifieFrm is set.
        /// </summary>
        private bool bTesterSiMissionTransferable(ref StruChgtMis strChgtMisArg)
        {
            bool bTesterSiMissionTransferableRet = default(bool);
            TableMissions rcdTmiLoc = new TableMissions();
            TableMissionAutre MisAutLoc = new TableMissionAutre();
            TableGroupes grpLoc = new TableGroupes();
            TableMissionCode CodeMilLoc = new TableMissionCode();
            TableMissionMillesime MilLoc = new TableMissionMillesime();
            TableDossiers dosLoc = new TableDossiers();
            TableDossiers DosOldLoc = new TableDossiers();
            string vszErrLoc = String.Empty;

            // The result defaults to transferable; only a found, non-transferred match turns it to
            // false.
            bTesterSiMissionTransferableRet = true;
            dosLoc.vszDosCodeDossier = strChgtMisArg.vszEntOld;
            // The group handed to the lookup is the new group from the form, while the dossier,
            // mission code, label and millésime are the mission's old values.
            grpLoc.vszGrpCodeGroupe = strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszGrpNewFrm;
            DosOldLoc.vszDosCodeDossier = strChgtMisArg.vszCodeDosOld;
            CodeMilLoc.vszMicCodeMission = strChgtMisArg.vszCodeMisOld;
            CodeMilLoc.vszMicLibelleMission = strChgtMisArg.vszLibMisOld;
            MilLoc.vszMimCodeMillesime = strChgtMisArg.vszMilOld;
            if (ClassesDAO.RechEnregTables.bRechEnregTableMissionsWithCodeAndLibelle(strChgtMisArg.strArg, rcdTmiLoc, MisAutLoc, grpLoc, CodeMilLoc, MilLoc, dosLoc, DosOldLoc))
            {
                // viMisTransferee is an integer read as a boolean. A false value blocks the
                // transfer and produces the error text below.
                if (!ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(rcdTmiLoc.viMisTransferee))
                {
                    vszErrLoc = szRenvDescrOrigineMissionWithTmi(ref strChgtMisArg);
                    vszErrLoc += "Il n'est pas possible de transférer cette mission : ";
                    vszErrLoc += "il existe une mission non transférée ayant les mêmes identifiants dans le nouveau ";
                    vszErrLoc += "groupe de facturation " + ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszGrpNewFrm);
                    vszErrLoc += ".";
                    AjoutEnregInErreurWithStruChgtMis(ref strChgtMisArg, vszErrLoc);
                    bTesterSiMissionTransferableRet = false;
                }
            }
            return bTesterSiMissionTransferableRet;
        }

        /// <summary>
        /// Sends one mission change through procGIChgtGrpOneMission and judges success by reading
        /// the transfer flag from NumAutoUser afterwards, not by the execution call itself. Before
        /// calling, fill the old and new keys and the five choice codes in the structure, and run
        /// PrepareNumAutoUser for the same user and application code.
        /// </summary>
        private bool bChangerGroupeFacturationMissionExecute(ref StruChgtMis strChgtMisArg)
        {
            bool bChangerGroupeFacturationMissionExecuteRet = default(bool);
            string vszRequeteLoc = String.Empty;
            DateTime? vdtDateJourLoc = default(DateTime?);

            bChangerGroupeFacturationMissionExecuteRet = true;
            vdtDateJourLoc = ClassesDAO.CopyLibrary.vDateJour();
            // No parameter names are sent, so the order of appended values must match the
            // procedure's parameter order exactly. Every value except the last passes true as the
            // helper's second argument, and the last passes false; keep that pattern when
            // inserting a parameter.
            vszRequeteLoc = "EXECUTE procGIChgtGrpOneMission ";
            vszRequeteLoc += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strArg.GetUserIdCoalaFrm(), true);
            vszRequeteLoc += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.szCodeAppliChgtMiss, true);
            // The six new keys come first (entity, group, dossier, mission code, label,
            // millésime), then the same six old keys in the same order.
            vszRequeteLoc += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.vszEntNewTmi, true);
            vszRequeteLoc += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.vszGrpNewTmi, true);
            vszRequeteLoc += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.vszCodeDosNewTmi, true);
            vszRequeteLoc += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.vszCodeMisNewTmi, true);
            vszRequeteLoc += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.vszLibMisNewTmi, true);
            vszRequeteLoc += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.vszMilNewTmi, true);
            vszRequeteLoc += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.vszEntOld, true);
            vszRequeteLoc += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.vszGrpOld, true);
            vszRequeteLoc += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.vszCodeDosOld, true);
            vszRequeteLoc += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.vszCodeMisOld, true);
            vszRequeteLoc += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.vszLibMisOld, true);
            vszRequeteLoc += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.vszMilOld, true);
            // Boolean options are turned into integers. The five choice codes go through
            // vlNombreTo and a cast to int? before formatting.
            vszRequeteLoc += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strChgtMisArg.strFiltrePrcp01.strWhChgtMis.bProVersPmdChgtMissFrm), true);
            vszRequeteLoc += ClassesDAO.Library.szRenvNbreSQLInteger((int?)ClassesDAO.Library.vlNombreTo(strChgtMisArg.iChoixSiMissionExisteDeja), true);
            vszRequeteLoc += ClassesDAO.Library.szRenvNbreSQLInteger((int?)ClassesDAO.Library.vlNombreTo(strChgtMisArg.iChoixSiMissionNExistePas), true);
            vszRequeteLoc += ClassesDAO.Library.szRenvNbreSQLInteger((int?)ClassesDAO.Library.vlNombreTo(strChgtMisArg.iChoixSiChangtEntiteSiFactures), true);
            vszRequeteLoc += ClassesDAO.Library.szRenvNbreSQLInteger((int?)ClassesDAO.Library.vlNombreTo(strChgtMisArg.iChoixTransfertDataHistorique), true);
            vszRequeteLoc += ClassesDAO.Library.szRenvNbreSQLInteger((int?)ClassesDAO.Library.vlNombreTo(strChgtMisArg.iChoixTransfertBudgetsPlannings), true);
            // Today's date, read once at the top of the method, is sent in the date format for
            // stored procedures.
            vszRequeteLoc += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(vdtDateJourLoc, true);
            vszRequeteLoc += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszCodeCollaboChgtMisFrm, true);
            // Two constant false flags and three null numbers fill procedure parameters that no
            // caller here sets.
            vszRequeteLoc += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), true);
            vszRequeteLoc += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), true);
            vszRequeteLoc += ClassesDAO.Library.szRenvNbreSQLInteger(null, true);
            vszRequeteLoc += ClassesDAO.Library.szRenvNbreSQLInteger(null, true);
            vszRequeteLoc += ClassesDAO.Library.szRenvNbreSQLInteger(null, true);
            vszRequeteLoc += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strChgtMisArg.strFiltrePrcp01.strWhChgtMis.bAddEnregInTmmFrm), true);
            vszRequeteLoc += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strChgtMisArg.strFiltrePrcp01.strWhChgtMis.bAjoutEnregCmiFrm), true);
            // Four fixed French text fragments close the parameter list as plain string values.
            vszRequeteLoc += ClassesDAO.Library.szRenvChaineSQL("de plan de facturation, ni d'activités prévues - facturation, ni d'éléments de valorisation", true);
            vszRequeteLoc += ClassesDAO.Library.szRenvChaineSQL("plan de facturation, activités prévues - facturation, éléments de valorisation, mode de valorisation, mode de rglt, date de rglt, options de préparation,...", true);
            vszRequeteLoc += ClassesDAO.Library.szRenvChaineSQL("\"entité/groupe/dossier/code mission/libellé mission/millésime\"", true);
            vszRequeteLoc += ClassesDAO.Library.szRenvChaineSQL("un plan de facturation et/ou des activités prévues - facturation et/ou des éléments de valorisation", false);

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vszRequeteLoc, strChgtMisArg.strArg.strTbaSql);
            // This is set as soon as a call has been sent, whether or not the procedure succeeded.
            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.bMissionsTransfereesFrm = true;
            NumAutoUser01 nau01rcd = new NumAutoUser01(ArgumentsDAO, ClassesDAO);
            // The flag check runs with argument 1. A false result shows the message through
            // DialogMess and returns false, and ChangerGroupeFacturationMission then stops its
            // loop.
            if (!nau01rcd.bGetFlagNauTransfertMissionOK(ref strChgtMisArg.strArg, ref strChgtMisArg.szCodeAppliChgtMiss, 1))
            {
                bChangerGroupeFacturationMissionExecuteRet = false;
                ClassesDAO.CopyLibrary.DialogMess(true, "Erreur SQL dans le transfert de mission. Abandon du traitement", "Transfert de mission");
            }
            return bChangerGroupeFacturationMissionExecuteRet;
        }

        /// <summary>
        /// Applies one set of new values to every row of the temporary mission table, with one
        /// procedure call per row, and stops at the first failed call. A new key that is null on
        /// the form keeps the mission's own old value. For example, a form with only a new group
        /// moves each mission to that group and leaves the other five keys unchanged. Run it with
        /// the connection open and the temporary mission table already filled.
        /// </summary>
        public void ChangerGroupeFacturationMission(ref StruChgtMis strChgtMisArg)
        {
            bool vbNextLoc = default(bool);
            bool bSkipTraitLoc = default(bool);
            int vlNbEnregTmiLoc = default(int);
            int vlNbEnregOpenRecordsetLoc = default(int);
            StringBuilder strReqLoc = new StringBuilder();

            // Prepares NumAutoUser and clears nauTraitModifMissionTmg before any work, so a run
            // that stops early leaves the flag false.
            SetFlagNauTraitModifMissionTmg(ref strChgtMisArg, true, false);
            // ChangerMisGrpEnsembleMis turns this option off before calling in, because it clears
            // the journal, the error table and TempMisModif once for the whole batch. Clearing
            // them here would erase the errors logged for earlier rows.
            if (strChgtMisArg.strFiltrePrcp01.strWhChgtMis.bSupprTempJournalTempMisModifFrm)
            {
                // lNoEnregTmm restarts at 0 together with the cleared tables.
                strChgtMisArg.lNoEnregTmm = 0;
                ClassesDAO.SupprTablesTemp01.SupprTempJournal(strChgtMisArg.strArg);
                ClassesDAO.SupprTablesTemp01.SupprTableErreur(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliChgtMiss);
                ClassesDAO.SupprTablesTemp01.SupprTempMisModif(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliChgtMiss);
            }
            // rcdTmi01 reads the temporary missions under the alias column names used below
            // (grpCodeEntite, misCodeDossier, micCodeMission, ...). rcdTmm01 opens TempMisModif
            // for the same application code and stays open until the end of the method.
            strReqLoc = new StringBuilder(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempMissionsWithAliasesAndOrderBy(strChgtMisArg.strArg, null));
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strChgtMisArg.rcdTmi01, strReqLoc.ToString(), strChgtMisArg.strArg);
            strReqLoc = new StringBuilder(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempMisModif(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliChgtMiss));
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strChgtMisArg.rcdTmm01, strReqLoc.ToString(), strChgtMisArg.strArg);
            // An empty mission list skips the loop and only writes the flag as false.
            if (strChgtMisArg.rcdTmi01.RecordCount > 0)
            {
                // The cursor moves to the last row before RecordCount is read, so the total shown
                // in the progress text covers every row, then returns to the first row.
                strChgtMisArg.rcdTmi01.MoveLast();
                vlNbEnregTmiLoc = strChgtMisArg.rcdTmi01.RecordCount;
                strChgtMisArg.rcdTmi01.MoveFirst();
                vlNbEnregOpenRecordsetLoc = 0;
                vbNextLoc = false;
                // The loop ends in one of two ways: at EOF, after setting the completion flag, or
                // after a failed procedure call, which leaves the flag false.
                while (!vbNextLoc)
                {
                    if (!strChgtMisArg.rcdTmi01.EOF)
                    {
                        // bSkipTraitLoc true means the row is sent to the procedure. Only the
                        // transferability test can turn it false, and a row skipped that way is
                        // still counted in the progress text.
                        bSkipTraitLoc = true;
                        // The row's old keys are stored in the structure because the
                        // transferability test, the error text and the procedure call all read
                        // them from there.
                        strChgtMisArg.vszEntOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strChgtMisArg.rcdTmi01, "grpCodeEntite");
                        strChgtMisArg.vszGrpOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strChgtMisArg.rcdTmi01, "grpCodeGroupe");
                        strChgtMisArg.vszCodeDosOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strChgtMisArg.rcdTmi01, "misCodeDossier");
                        strChgtMisArg.vszCodeMisOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strChgtMisArg.rcdTmi01, "micCodeMission");
                        strChgtMisArg.vszMilOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strChgtMisArg.rcdTmi01, "misCodeMillesime");
                        strChgtMisArg.vszLibMisOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strChgtMisArg.rcdTmi01, "micLibelleMission");
                        if (strChgtMisArg.strFiltrePrcp01.strWhChgtMis.bTransfertMissionSimplifieFrm)
                        {
                            bSkipTraitLoc = bTesterSiMissionTransferable(ref strChgtMisArg);
                        }
                        // Each new key takes the form value when it is not null, and otherwise the
                        // row's old value. For example, old group G1 with vszGrpNewFrm null gives
                        // vszGrpNewTmi G1, and with vszGrpNewFrm G2 gives G2.
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszEntNewFrm))
                        {
                            strChgtMisArg.vszEntNewTmi = strChgtMisArg.vszEntOld;
                        }
                        else
                        {
                            strChgtMisArg.vszEntNewTmi = strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszEntNewFrm;
                        }
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszGrpNewFrm))
                        {
                            strChgtMisArg.vszGrpNewTmi = strChgtMisArg.vszGrpOld;
                        }
                        else
                        {
                            strChgtMisArg.vszGrpNewTmi = strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszGrpNewFrm;
                        }
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszDosNewFrm))
                        {
                            strChgtMisArg.vszCodeDosNewTmi = strChgtMisArg.vszCodeDosOld;
                        }
                        else
                        {
                            strChgtMisArg.vszCodeDosNewTmi = strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszDosNewFrm;
                        }
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszCodeMisNewFrm))
                        {
                            strChgtMisArg.vszCodeMisNewTmi = strChgtMisArg.vszCodeMisOld;
                        }
                        else
                        {
                            strChgtMisArg.vszCodeMisNewTmi = strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszCodeMisNewFrm;
                        }
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszLibMisNewFrm))
                        {
                            strChgtMisArg.vszLibMisNewTmi = strChgtMisArg.vszLibMisOld;
                        }
                        else
                        {
                            strChgtMisArg.vszLibMisNewTmi = strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszLibMisNewFrm;
                        }
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszMilNewFrm))
                        {
                            strChgtMisArg.vszMilNewTmi = strChgtMisArg.vszMilOld;
                        }
                        else
                        {
                            strChgtMisArg.vszMilNewTmi = strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszMilNewFrm;
                        }
                        // The five choice codes are copied from the form through lNullZero on
                        // every row, so all rows of a run share them.
                        strChgtMisArg.iChoixSiMissionExisteDeja = ClassesDAO.CopyLibrary.lNullZero(strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixSiMissionExisteFrm);
                        strChgtMisArg.iChoixSiMissionNExistePas = ClassesDAO.CopyLibrary.lNullZero(strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixSiMissionExistePasFrm);
                        strChgtMisArg.iChoixSiChangtEntiteSiFactures = ClassesDAO.CopyLibrary.lNullZero(strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixSiChgtEntiteSiFacturesFrm);
                        strChgtMisArg.iChoixTransfertDataHistorique = ClassesDAO.CopyLibrary.lNullZero(strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixTransfertHistoriqueFrm);
                        strChgtMisArg.iChoixTransfertBudgetsPlannings = ClassesDAO.CopyLibrary.lNullZero(strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixTransfertBudgPlannFrm);
                        // The progress text counts rows against the total, for example Missions
                        // 3/10 followed by the mission label and millésime.
                        vlNbEnregOpenRecordsetLoc += 1;
                        string szMessAffLoc = "Missions " + Convert.ToString(vlNbEnregOpenRecordsetLoc) + "/" + Convert.ToString(vlNbEnregTmiLoc) + Strings.Space(1) + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strChgtMisArg.rcdTmi01, "micLibelleMission")) + Strings.Space(1) + "/" + Strings.Space(1) + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strChgtMisArg.rcdTmi01, "misCodeMillesime"));
                        ArgumentsDAO.AffCompteurInFrmMain01(szMessAffLoc);
                        if (bSkipTraitLoc)
                        {
                            // A failed call stops the loop at once. The remaining rows are neither
                            // sent nor counted, and the completion flag stays false.
                            if (!bChangerGroupeFacturationMissionExecute(ref strChgtMisArg))
                            {
                                vbNextLoc = true;
                            }
                        }
                        strChgtMisArg.rcdTmi01.MoveNext();
                    }
                    else
                    {
                        // Reaching EOF with no failed call is the only path that sets the
                        // completion flag true.
                        SetFlagNauTraitModifMissionTmg(ref strChgtMisArg, false, true);
                        vbNextLoc = true;
                    }
                }
            }
            else
            {
                // No prepare step is needed here, because the flag was already prepared and set
                // false at the start of the method.
                SetFlagNauTraitModifMissionTmg(ref strChgtMisArg, false, false);
            }
            // Both recordsets are closed and the temporary missions for the Tmi application code
            // are removed. ChangerMisGrpEnsembleMis therefore refills that table before each call.
            strChgtMisArg.rcdTmm01.Close();
            strChgtMisArg.rcdTmi01.Close();
            ClassesDAO.SupprTablesTemp01.SupprTempMissions(strChgtMisArg.strArg, strChgtMisArg.strArg.strArgConst.vszCodeApplicationTmiFrm);
            // TempMisModif is cleared again only on a standalone run. In batch mode,
            // ChangerMisGrpEnsembleMis clears it once after all rows.
            if (strChgtMisArg.strFiltrePrcp01.strWhChgtMis.bSupprTempJournalTempMisModifFrm)
            {
                ClassesDAO.SupprTablesTemp01.SupprTempMisModif(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliChgtMiss);
            }
        }

        /// <summary>
        /// Entry point for the form-driven change. It sets up the status line, opens the GI
        /// database, sets the application code from vszCodeApplicationChgtMisFrm, and closes the
        /// connection once ChangerGroupeFacturationMission returns. The code must be set before
        /// that call because the flags, the error table and TempMisModif are all keyed by it.
        /// </summary>
        public void LancerChgtGroupeFacturationMissionWithStruChgtMis(ref StruChgtMis strChgtMisArg)
        {
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Changement de mission en cours");
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strChgtMisArg.strArg, 3, EnumBaseOpened.BaseGI);
            strChgtMisArg.szCodeAppliChgtMiss = strChgtMisArg.strArg.strArgConst.vszCodeApplicationChgtMisFrm;
            ChangerGroupeFacturationMission(ref strChgtMisArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChgtMisArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Empties TempChgtMisGrp, then copies every row of the temporary mission table into it as
        /// old keys and labels, numbered from 1. No tmg...New column is written here. Those values
        /// must be filled before ChangerMisGrpEnsembleMis runs, or it rejects each row because no
        /// new key is present.
        /// </summary>
        private void TransfererTmiVersTmg(ref StruArg strArgArg)
        {
            bool vbNextLoc = default(bool);
            int vlNumEnregLoc = default(int);
            int vlNumEnregMessLoc = default(int);
            ADODB.Recordset rcdTmiLoc = new ADODB.RecordsetClass();
            StruRcdDest strDestLoc = new StruRcdDest(ArgumentsDAO, ClassesDAO);

            // The destination helper is bound to the tmg table. Rows are then added with
            // AddNewRecordSetRcdDest and saved one at a time with
            // UpdateAfterAddNewRecordSetRcdDest.
            strDestLoc.Initialize("tmg");
            ClassesDAO.SupprTablesTemp01.SupprTempChgtMisGrp(strArgArg, true);
            // This query exposes the tmi column names (tmiMisCodeEntite, tmiMisLibelle, ...),
            // which differ from the alias names that ChangerGroupeFacturationMission reads; each
            // field copy must use the names of its own query.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdTmiLoc, ClassesDAO.RenvQryTablesTempo01.szRenvQryTempMissions(strArgArg, strArgArg.strArgConst.vszCodeApplicationTmiFrm), strArgArg);
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strDestLoc, strArgArg);
            if (rcdTmiLoc.RecordCount > 0)
            {
                rcdTmiLoc.MoveFirst();
                vlNumEnregLoc = 1;
                // Starting the message counter far below 1 makes the first row show a message, and
                // later ones appear every 31 rows. After row 1 the counter is 2, and 2 > -100000 +
                // 30 shows Transferer missions 2; the next message shows at 33, then at 64. The
                // number shown is one more than the rows written so far.
                vlNumEnregMessLoc = -100000;
                vbNextLoc = false;
                while (!vbNextLoc)
                {
                    if (!rcdTmiLoc.EOF)
                    {
                        ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strDestLoc, strArgArg);
                        // Each row is tagged with the user id and a sequence number that starts at
                        // 1 for this run.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDestLoc.rcdDest, "tmgNoPoste", strArgArg.GetUserIdCoalaFrm());
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strDestLoc.rcdDest, "tmgNoEnreg", vlNumEnregLoc);
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strDestLoc.rcdDest, "tmgEntOld", rcdTmiLoc, "tmiMisCodeEntite");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strDestLoc.rcdDest, "tmgGrpOld", rcdTmiLoc, "tmiMisCodeGroupe");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strDestLoc.rcdDest, "tmgDosOld", rcdTmiLoc, "tmiMisCodeDossier");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strDestLoc.rcdDest, "tmgMisOld", rcdTmiLoc, "tmiMisCodeMission");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strDestLoc.rcdDest, "tmgMilOld", rcdTmiLoc, "tmiMisCodeMillesime");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strDestLoc.rcdDest, "tmgLibelleMissionOld", rcdTmiLoc, "tmiMisLibelle");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strDestLoc.rcdDest, "tmgLibelleGroupeOld", rcdTmiLoc, "tmiLibelleGroupe");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strDestLoc.rcdDest, "tmgLibelleDossierOld", rcdTmiLoc, "tmiLibelleDossier");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strDestLoc.rcdDest, "tmgLibelleEntiteOld", rcdTmiLoc, "tmiLibelleEntite");
                        ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strDestLoc, strArgArg);
                        vlNumEnregLoc += 1;
                        if (vlNumEnregLoc > (vlNumEnregMessLoc + 30))
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Transferer missions " + Convert.ToString(vlNumEnregLoc));
                            vlNumEnregMessLoc = vlNumEnregLoc;
                        }
                        rcdTmiLoc.MoveNext();
                    }
                    else
                    {
                        vbNextLoc = true;
                    }
                }
            }
            // Both recordsets are closed whether or not any row was copied.
            rcdTmiLoc.Close();
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strDestLoc, strArgArg);
        }

        /// <summary>
        /// Refills the temporary mission table with the Missions rows that match the non-blank old
        /// keys of the current TempChgtMisGrp row. It then returns whether that table now holds a
        /// record. Blank old keys add no condition. For example, a row with only tmgEntOld E1 and
        /// tmgGrpOld G1 filled gives conditions on Missions.grpCodeEntite and
        /// Missions.grpCodeGroupe only.
        /// </summary>
        private bool bRemplitTempMissionWithTmg(ref StruChgtMis strChgtMisArg, ref ADODB.Recordset rcdTmgArg)
        {
            bool bRemplitTempMissionWithTmgRet = default(bool);
            string vszCsqlWhereLoc = "";
            string vszTableLoc = "Missions";

            // A value that trims to length 0 adds no condition. Each added clause is preceded by a
            // call to AjoutAndSqlWhereFrm on the growing filter string.
            if (Strings.Len(Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmgArg, "tmgEntOld")))) != 0)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref vszCsqlWhereLoc);
                vszCsqlWhereLoc = vszCsqlWhereLoc + vszTableLoc + ".grpCodeEntite = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmgArg, "tmgEntOld"));
            }
            if (Strings.Len(Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmgArg, "tmgGrpOld")))) != 0)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref vszCsqlWhereLoc);
                vszCsqlWhereLoc = vszCsqlWhereLoc + vszTableLoc + ".grpCodeGroupe = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmgArg, "tmgGrpOld"));
            }
            if (Strings.Len(Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmgArg, "tmgDosOld")))) != 0)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref vszCsqlWhereLoc);
                vszCsqlWhereLoc = vszCsqlWhereLoc + vszTableLoc + ".misCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmgArg, "tmgDosOld"));
            }
            if (Strings.Len(Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmgArg, "tmgMisOld")))) != 0)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref vszCsqlWhereLoc);
                vszCsqlWhereLoc = vszCsqlWhereLoc + vszTableLoc + ".micCodeMission = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmgArg, "tmgMisOld"));
            }
            if (Strings.Len(Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmgArg, "tmgMilOld")))) != 0)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref vszCsqlWhereLoc);
                vszCsqlWhereLoc = vszCsqlWhereLoc + vszTableLoc + ".misCodeMillesime = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmgArg, "tmgMilOld"));
            }
            // The fill runs before ChangerMisGrpEnsembleMis checks that all five old keys are set,
            // so a row with blank keys reaches it with a partial or empty filter.
            ClassesDAO.Missions03.RemplirTableTempMissionsWithStruRemplirTmi(ref strChgtMisArg.strArg, ref vszCsqlWhereLoc, false);
            // Success means bRechEnregTempMissions finds a record in the refilled table for these
            // arguments.
            bRemplitTempMissionWithTmgRet = ClassesDAO.RechEnregTablesTemp01.bRechEnregTempMissions(strChgtMisArg.strArg);
            return bRemplitTempMissionWithTmgRet;
        }

        /// <summary>
        /// Processes TempChgtMisGrp row by row. Each row's old keys select the missions to change,
        /// and its new keys become the form values for ChangerGroupeFacturationMission. A row is
        /// deleted when no mission matches, when any old key is blank, when every new key is null,
        /// or when its change completes. A row whose change stopped on a failed procedure call
        /// stays in the table. Each rejected row gets an error line under the application code.
        /// </summary>
        private void ChangerMisGrpEnsembleMis(ref StruChgtMis strChgtMisArg)
        {
            bool vbNextLoc = false;
            int vlNumEnregLoc = default(int);
            int vlNumEnregMessLoc = default(int);
            string vszMessLoc = String.Empty;
            ADODB.Recordset rcdTmgLoc = new ADODB.RecordsetClass();

            // The journal, the error table and TempMisModif are cleared once here for the whole
            // batch, and the per-row calls are told not to clear them.
            strChgtMisArg.lNoEnregTmm = 0;
            ClassesDAO.SupprTablesTemp01.SupprTempJournal(strChgtMisArg.strArg);
            ClassesDAO.SupprTablesTemp01.SupprTableErreur(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliChgtMiss);
            ClassesDAO.SupprTablesTemp01.SupprTempMisModif(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliChgtMiss);
            // Rows are deleted through this recordset during the loop, and MoveNext then moves
            // past each deleted row.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdTmgLoc, ClassesDAO.RenvQryTablesTempo01.szRenvQryTempChgtMisGrp(strChgtMisArg.strArg, true), strChgtMisArg.strArg);
            if (rcdTmgLoc.RecordCount > 0)
            {
                // MoveLast followed by MoveFirst gives the total used in the progress text
                // Missions de la table TempChgtMisGrp n/total.
                rcdTmgLoc.MoveLast();
                vlNumEnregMessLoc = rcdTmgLoc.RecordCount;
                rcdTmgLoc.MoveFirst();
                vlNumEnregLoc = 0;
                vbNextLoc = false;
                while (!vbNextLoc)
                {
                    if (!rcdTmgLoc.EOF)
                    {
                        // bOkTrait gates three checks in turn. Once one check fails and deletes
                        // the row, the later checks are skipped.
                        strChgtMisArg.bOkTrait = true;
                        // This must run before ChangerGroupeFacturationMission, which reads the
                        // temporary mission table filled here and deletes it afterwards.
                        if (!bRemplitTempMissionWithTmg(ref strChgtMisArg, ref rcdTmgLoc))
                        {
                            vszMessLoc = "Mission de la table TempChgtMisGrp ";
                            vszMessLoc += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmgLoc, "tmgEntOld"));
                            vszMessLoc += "/";
                            vszMessLoc += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmgLoc, "tmgGrpOld"));
                            vszMessLoc += "/";
                            vszMessLoc += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmgLoc, "tmgDosOld"));
                            vszMessLoc += "/";
                            vszMessLoc += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmgLoc, "tmgMisOld"));
                            vszMessLoc += "/";
                            vszMessLoc += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmgLoc, "tmgMilOld"));
                            vszMessLoc = vszMessLoc + "." + Strings.Space(1);
                            vszMessLoc += "Pas d'enregistrement correspondant dans la table Missions. ";
                            vszMessLoc += "Aucune modification ne sera apportée à cette mission. ";
                            vszMessLoc += "Enregistrement supprimé dans TempChgtMisGrp. ";
                            AjoutEnregInErreurWithStruChgtMis(ref strChgtMisArg, vszMessLoc);
                            rcdTmgLoc.Delete();
                            strChgtMisArg.bOkTrait = false;
                        }
                        // All five old keys must be set; one blank key rejects the row, which is
                        // then logged and deleted.
                        if (strChgtMisArg.bOkTrait == true)
                        {
                            if (Strings.Len(Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmgLoc, "tmgEntOld")))) == 0)
                            {
                                strChgtMisArg.bOkTrait = false;
                            }
                            if (Strings.Len(Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmgLoc, "tmgGrpOld")))) == 0)
                            {
                                strChgtMisArg.bOkTrait = false;
                            }
                            if (Strings.Len(Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmgLoc, "tmgDosOld")))) == 0)
                            {
                                strChgtMisArg.bOkTrait = false;
                            }
                            if (Strings.Len(Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmgLoc, "tmgMisOld")))) == 0)
                            {
                                strChgtMisArg.bOkTrait = false;
                            }
                            if (Strings.Len(Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmgLoc, "tmgMilOld")))) == 0)
                            {
                                strChgtMisArg.bOkTrait = false;
                            }
                            if (!strChgtMisArg.bOkTrait)
                            {
                                vszMessLoc = "Mission de la table TempChgtMisGrp ";
                                vszMessLoc += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmgLoc, "tmgEntOld"));
                                vszMessLoc += "/";
                                vszMessLoc += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmgLoc, "tmgGrpOld"));
                                vszMessLoc += "/";
                                vszMessLoc += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmgLoc, "tmgDosOld"));
                                vszMessLoc += "/";
                                vszMessLoc += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmgLoc, "tmgMisOld"));
                                vszMessLoc += "/";
                                vszMessLoc += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmgLoc, "tmgMilOld"));
                                vszMessLoc = vszMessLoc + "." + Strings.Space(1);
                                vszMessLoc += "Tous les champs 'Old' ne sont pas renseignes dans la table TempChgtMisGrp. ";
                                vszMessLoc += "Aucune modification ne sera apportée à cette mission. ";
                                vszMessLoc += "Enregistrement supprimé dans TempChgtMisGrp. ";
                                AjoutEnregInErreurWithStruChgtMis(ref strChgtMisArg, vszMessLoc);
                                rcdTmgLoc.Delete();
                            }
                        }
                        if (strChgtMisArg.bOkTrait == true)
                        {
                            // All six new keys are assigned on every accepted row, so no value
                            // from an earlier row carries over into this row's change.
                            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszEntNewFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmgLoc, "tmgEntNew"), true);
                            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszGrpNewFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmgLoc, "tmgGrpNew"), true);
                            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszDosNewFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmgLoc, "tmgDosNew"), true);
                            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszCodeMisNewFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmgLoc, "tmgMisNew"), true);
                            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszLibMisNewFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmgLoc, "tmgLibelleMissionNew"), true);
                            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszMilNewFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmgLoc, "tmgMilNew"), true);
                            // Stops the per-row call from clearing the batch's journal, errors and
                            // TempMisModif.
                            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.bSupprTempJournalTempMisModifFrm = false;
                            // The gate now asks whether at least one new key is not null. A row
                            // with none would leave every key at its old value, so it is rejected.
                            strChgtMisArg.bOkTrait = false;
                            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszEntNewFrm))
                            {
                                strChgtMisArg.bOkTrait = true;
                            }
                            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszGrpNewFrm))
                            {
                                strChgtMisArg.bOkTrait = true;
                            }
                            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszDosNewFrm))
                            {
                                strChgtMisArg.bOkTrait = true;
                            }
                            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszCodeMisNewFrm))
                            {
                                strChgtMisArg.bOkTrait = true;
                            }
                            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszLibMisNewFrm))
                            {
                                strChgtMisArg.bOkTrait = true;
                            }
                            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszMilNewFrm))
                            {
                                strChgtMisArg.bOkTrait = true;
                            }
                            if (!strChgtMisArg.bOkTrait)
                            {
                                vszMessLoc = "Mission de la table TempChgtMisGrp ";
                                vszMessLoc += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmgLoc, "tmgEntOld"));
                                vszMessLoc += "/";
                                vszMessLoc += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmgLoc, "tmgGrpOld"));
                                vszMessLoc += "/";
                                vszMessLoc += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmgLoc, "tmgDosOld"));
                                vszMessLoc += "/";
                                vszMessLoc += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmgLoc, "tmgMisOld"));
                                vszMessLoc += "/";
                                vszMessLoc += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmgLoc, "tmgMilOld"));
                                vszMessLoc = vszMessLoc + "." + Strings.Space(1);
                                vszMessLoc += "Il n'existe pas de nouvelle entité/groupe/dossier/mission/millésime dans la table TempChgtMisGrp. ";
                                vszMessLoc += "Aucune modification ne sera apportée à cette mission. ";
                                vszMessLoc += "Enregistrement supprimé dans TempChgtMisGrp. ";
                                AjoutEnregInErreurWithStruChgtMis(ref strChgtMisArg, vszMessLoc);
                                rcdTmgLoc.Delete();
                            }
                            else
                            {
                                // Processes every mission that bRemplitTempMissionWithTmg placed
                                // in the temporary table for this row.
                                ChangerGroupeFacturationMission(ref strChgtMisArg);
                                NumAutoUser01 nau01rcd = new NumAutoUser01(ArgumentsDAO, ClassesDAO);
                                // The row is deleted only when nauTraitModifMissionTmg, read with
                                // argument 1, shows that the run reached its end. A stopped run
                                // leaves the row in place.
                                if (nau01rcd.bGetFlagNauTraitModifMissionTmg(ref strChgtMisArg.strArg, ref strChgtMisArg.szCodeAppliChgtMiss, 1))
                                {
                                    rcdTmgLoc.Delete();
                                }
                            }
                        }
                        // The counter and progress text advance for every row, whether it was
                        // deleted or kept.
                        vlNumEnregLoc += 1;
                        ArgumentsDAO.AffCompteurInFrmMain01("Missions de la table TempChgtMisGrp " + Convert.ToString(vlNumEnregLoc) + "/" + Convert.ToString(vlNumEnregMessLoc));
                        rcdTmgLoc.MoveNext();
                    }
                    else
                    {
                        vbNextLoc = true;
                    }
                }
            }
            // Temporary missions are cleared again because rows rejected after a successful fill
            // leave their missions in that table. TempMisModif was kept by the per-row calls and
            // is cleared here.
            rcdTmgLoc.Close();
            ClassesDAO.SupprTablesTemp01.SupprTempMissions(strChgtMisArg.strArg, strChgtMisArg.strArg.strArgConst.vszCodeApplicationTmiFrm);
            ClassesDAO.SupprTablesTemp01.SupprTempMisModif(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliChgtMiss);
        }

        /// <summary>
        /// Batch entry point with the same setup, application code and connection bracket as
        /// LancerChgtGroupeFacturationMissionWithStruChgtMis, but it runs ChangerMisGrpEnsembleMis
        /// over TempChgtMisGrp.
        /// </summary>
        public void LancerChangerMisGrpEnsembleMisTmgWithStruChgtMis(ref StruChgtMis strChgtMisArg)
        {
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Changement de mission en cours");
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strChgtMisArg.strArg, 3, EnumBaseOpened.BaseGI);
            strChgtMisArg.szCodeAppliChgtMiss = strChgtMisArg.strArg.strArgConst.vszCodeApplicationChgtMisFrm;
            ChangerMisGrpEnsembleMis(ref strChgtMisArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChgtMisArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Changes one mission whose old and new keys are copied straight from the filter, with no
        /// defaulting: a null new key is sent as it stands instead of being replaced by the old
        /// value. It opens and closes its own connection and reports the boolean outcome through
        /// LanceEcrireResultTrueFalseInFileNameResultTest.
        /// </summary>
        private void ChangerTransfererOneMission(ref StruChgtMis strChgtMisArg)
        {
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strChgtMisArg.strArg, 3, EnumBaseOpened.BaseGI);
            // The application code comes from strFlagsCommonAppli, not from strArgConst as in the
            // batch paths, so this run's errors and flags are keyed by that code.
            strChgtMisArg.szCodeAppliChgtMiss = strChgtMisArg.strFiltrePrcp01.strFlagsCommonAppli.szCodeAppChgtMiss;
            strChgtMisArg.vszEntNewTmi = strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszEntNewFrm;
            strChgtMisArg.vszGrpNewTmi = strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszGrpNewFrm;
            strChgtMisArg.vszCodeDosNewTmi = strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszDosNewFrm;
            strChgtMisArg.vszCodeMisNewTmi = strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszCodeMisNewFrm;
            strChgtMisArg.vszLibMisNewTmi = strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszLibMisNewFrm;
            strChgtMisArg.vszMilNewTmi = strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszMilNewFrm;
            strChgtMisArg.vszEntOld = strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszEntOldFrm;
            strChgtMisArg.vszGrpOld = strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszGrpOldFrm;
            strChgtMisArg.vszCodeDosOld = strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszDosOldFrm;
            strChgtMisArg.vszCodeMisOld = strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszCodeMisOldFrm;
            strChgtMisArg.vszLibMisOld = strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszLibMisOldFrm;
            strChgtMisArg.vszMilOld = strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszMilOldFrm;
            // The choice codes are fixed here instead of read from the form: 3, 1 and 3, then 1
            // and 1 when bAvecElementsFacturationChgtMissFrm is set, otherwise 2 and 2.
            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.bProVersPmdChgtMissFrm = true;
            strChgtMisArg.iChoixSiMissionExisteDeja = 3;
            strChgtMisArg.iChoixSiMissionNExistePas = 1;
            strChgtMisArg.iChoixSiChangtEntiteSiFactures = 3;
            if (strChgtMisArg.strFiltrePrcp01.strWhChgtMis.bAvecElementsFacturationChgtMissFrm)
            {
                strChgtMisArg.iChoixTransfertDataHistorique = 1;
                strChgtMisArg.iChoixTransfertBudgetsPlannings = 1;
            }
            else
            {
                strChgtMisArg.iChoixTransfertDataHistorique = 2;
                strChgtMisArg.iChoixTransfertBudgetsPlannings = 2;
            }
            // The collaborator sent to the procedure is the current user. TempMisModif adding is
            // turned off and the Cmi option is turned on.
            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszCodeCollaboChgtMisFrm = strChgtMisArg.strArg.GetUserIdCoalaFrm();
            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.bAddEnregInTmmFrm = false;
            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.bAjoutEnregCmiFrm = true;
            // PrepareNumAutoUser runs before the procedure call, as it does in
            // ChangerGroupeFacturationMission, because the success check reads its flag from
            // NumAutoUser afterwards.
            NumAutoUser01 nu = new NumAutoUser01(ArgumentsDAO, ClassesDAO);
            nu.PrepareNumAutoUser(ref strChgtMisArg.strArg, strChgtMisArg.szCodeAppliChgtMiss, false);
            bool bSqlOkLoc = bChangerGroupeFacturationMissionExecute(ref strChgtMisArg);
            ClassesDAO.ContenuRepertoire01.LanceEcrireResultTrueFalseInFileNameResultTest(strChgtMisArg.strArg, bSqlOkLoc);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChgtMisArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Entry point driven only by StruArg. A fresh StruChgtMis is initialised and its filter
        /// filled from the arguments before the single change runs.
        /// </summary>
        public void LancerChangerOneMissionWithStruArg(StruArg strArgArg)
        {
            StruChgtMis strChgtMisArg = new StruChgtMis(ArgumentsDAO, ClassesDAO);

            strChgtMisArg.Initialize();
            strChgtMisArg.RensStruFiltrePrcp01(strArgArg);
            ChangerTransfererOneMission(ref strChgtMisArg);
        }

        /// <summary>
        /// Entry point that fills TempChgtMisGrp from the current temporary mission table, between
        /// opening and closing the GI database, with a status message shown first.
        /// </summary>
        public void LancerTransfertTmiVersTmg(StruArg strArgArg)
        {
            StruRemplirTmi struMaMissionLoc = new StruRemplirTmi(ArgumentsDAO, ClassesDAO);

            struMaMissionLoc.Initialize();
            struMaMissionLoc.RensStruFiltrePrcp01(strArgArg);
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(struMaMissionLoc.strArg, 3, EnumBaseOpened.BaseGI);
            TransfererTmiVersTmg(ref struMaMissionLoc.strArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(struMaMissionLoc.strArg.strTbaSql);
        }
    }
}
