/*
 * Fills a temporary table with one row per continuous period in which a collaborator's lock
 * records have a given planning mode, global or detailed, then opens a report on it.
 * LancerImprimerCollabosAvecPlanningGlobal clears earlier rows and walks the collaborators
 * returned by the query from BudgetsActivites00. For each one it stores the code, name and record
 * number in strPlannCollForTcr, then calls RechPlanningGlobalForOneCollabo. That method reads the
 * lock records in start-date order and merges them into a range held in vDateDebutRupt and
 * vDateFinRupt, and ImprimerTotalListeTcrPlannColl writes each finished range. All state,
 * including the row counter and the open recordsets, lives in the ref StruPlannCollPriberel.
 */
using ADODB;
using BillingDAO.Tables;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.ConstantsTypes.Enums;


namespace BillingDAO.Budgets
{
    public class BudgetsActivites02
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private DataGridView01 DataGridView01 { get; set; }

        public BudgetsActivites02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }


        /// <summary>
        /// Decides whether the current lock record starts a new range. It is true only when both
        /// its cvrDateDebut and the range end vDateFinRupt are non-null and the day difference from
        /// DateDiff exceeds 1. A range ending on day 10 followed by a record starting on day 11
        /// gives 1, so the record stays in the current range, and a null on either side never
        /// breaks the range.
        /// </summary>
        private bool bTestAjoutHeureDebFinFromTcrPlannColl(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            bool bCtrlRupRt = false;
            System.Nullable<System.DateTime> vCvrDteDebut = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPlannCollPriberelArg.strPlannCollForTcr.rcdCvr, "cvrDateDebut");
            if ((ClassesDAO.CopyLibrary.bTesteIsNull(vCvrDteDebut) == false) && (ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannCollForTcr.vDateFinRupt) == false))
            {
                if (ClassesDAO.Library.DateDiff(EnumIntervalDate.Days, strPlannCollPriberelArg.strPlannCollForTcr.vDateFinRupt, vCvrDteDebut) > 1)
                {
                    bCtrlRupRt = true;
                }
            }
            return bCtrlRupRt;
        }

        /// <summary>
        /// Appends one row for the range vDateDebutRupt to vDateFinRupt of the current
        /// collaborator. lNoEnregTcr is incremented before it is written, so after the reset to 0
        /// in LancerImprimerCollabosAvecPlanningGlobal the rows of one run are numbered 1, 2, 3 and
        /// so on across all collaborators. Every row carries the code TCR_COLL_PLANN, which the
        /// caller uses to delete earlier rows.
        /// </summary>
        private void ImprimerTotalListeTcrPlannColl(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strPlannCollPriberelArg.strPlannCollForTcr.strRcdDestTcr, strPlannCollPriberelArg.strArg);
            strPlannCollPriberelArg.strPlannCollForTcr.lNoEnregTcr = strPlannCollPriberelArg.strPlannCollForTcr.lNoEnregTcr + 1;
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPlannCollPriberelArg.strPlannCollForTcr.strRcdDestTcr.rcdDest, "tcrNoPoste", strPlannCollPriberelArg.strArg.GetUserIdCoalaFrm());
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strPlannCollPriberelArg.strPlannCollForTcr.strRcdDestTcr.rcdDest, "tcrNoEnreg", strPlannCollPriberelArg.strPlannCollForTcr.lNoEnregTcr);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPlannCollPriberelArg.strPlannCollForTcr.strRcdDestTcr.rcdDest, "tcrCodeApplication", "TCR_COLL_PLANN");
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPlannCollPriberelArg.strPlannCollForTcr.strRcdDestTcr.rcdDest, "tcrCodeCollabo", strPlannCollPriberelArg.strPlannCollForTcr.szCodeCollaboForTcr);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPlannCollPriberelArg.strPlannCollForTcr.strRcdDestTcr.rcdDest, "tcrNomCollabo", strPlannCollPriberelArg.strPlannCollForTcr.szNomCollaboForTcr);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strPlannCollPriberelArg.strPlannCollForTcr.strRcdDestTcr.rcdDest, "tcrNoEnregCol", strPlannCollPriberelArg.strPlannCollForTcr.vlNoEnregColForTcr);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strPlannCollPriberelArg.strPlannCollForTcr.strRcdDestTcr.rcdDest, "tcrDateDebut", strPlannCollPriberelArg.strPlannCollForTcr.vDateDebutRupt);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strPlannCollPriberelArg.strPlannCollForTcr.strRcdDestTcr.rcdDest, "tcrDateFin", strPlannCollPriberelArg.strPlannCollForTcr.vDateFinRupt);
            ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strPlannCollPriberelArg.strPlannCollForTcr.strRcdDestTcr, strPlannCollPriberelArg.strArg);
        }

        /// <summary>
        /// Clears both range bounds at the start of each collaborator so nothing carries over from
        /// the previous one.
        /// </summary>
        private void RazElementsGroupByTcrPlannColl(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            strPlannCollPriberelArg.strPlannCollForTcr.vDateDebutRupt = null;
            strPlannCollPriberelArg.strPlannCollForTcr.vDateFinRupt = null;
        }

        /// <summary>
        /// With bMajDateDebutArg true, the current record opens a new range and both bounds come
        /// from it. With false, it extends the open range, and only the end moves, to this record's
        /// cvrDateFin.
        /// </summary>
        private void InitCpteursFromTcrPlannColl(ref StruPlannCollPriberel strPlannCollPriberelArg, bool bMajDateDebutArg)
        {
            if (bMajDateDebutArg == true)
            {
                strPlannCollPriberelArg.strPlannCollForTcr.vDateDebutRupt = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPlannCollPriberelArg.strPlannCollForTcr.rcdCvr, "cvrDateDebut");
            }
            strPlannCollPriberelArg.strPlannCollForTcr.vDateFinRupt = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strPlannCollPriberelArg.strPlannCollForTcr.rcdCvr, "cvrDateFin");
        }

        /// <summary>
        /// Groups the collaborator's lock records whose cvrAffichePlanningMissionBudgetGlobal
        /// matches bPlanningGlobalArg into ranges. Order By cvrDateDebut is needed because each
        /// record is compared only with the range built from the records before it. For example,
        /// records for day 1 to 10 and day 11 to 20 end up in a single row for day 1 to 20. A
        /// collaborator with no matching record writes no row.
        /// </summary>
        private void RechPlanningGlobalForOneCollabo(ref StruPlannCollPriberel strPlannCollPriberelArg, bool bPlanningGlobalArg)
        {
            bool bEOF = false;
            string szReqSql = @"Select * From CollaborateurVerrou Where ";
            szReqSql += @"cvrNoEnregCol = ";
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannCollForTcr.vlNoEnregColForTcr, false);
            szReqSql += @" And cvrAffichePlanningMissionBudgetGlobal = ";
            szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(bPlanningGlobalArg), false);
            szReqSql += @" Order By cvrDateDebut";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strPlannCollPriberelArg.strPlannCollForTcr.rcdCvr, szReqSql, strPlannCollPriberelArg.strArg);
            if (strPlannCollPriberelArg.strPlannCollForTcr.rcdCvr.RecordCount > 0)
            {
                strPlannCollPriberelArg.strPlannCollForTcr.rcdCvr.MoveFirst();
                bEOF = false;
                RazElementsGroupByTcrPlannColl(ref strPlannCollPriberelArg);
                // The range is opened from the first record, so on the first loop pass that record
                // is tested against its own dates.
                InitCpteursFromTcrPlannColl(ref strPlannCollPriberelArg, true);
                while (bEOF == false)
                {
                    if (strPlannCollPriberelArg.strPlannCollForTcr.rcdCvr.EOF == false)
                    {
                        if (bTestAjoutHeureDebFinFromTcrPlannColl(ref strPlannCollPriberelArg) == true)
                        {
                            // The finished range is written before the current record opens the
                            // next one, because InitCpteursFromTcrPlannColl overwrites both
                            // bounds.
                            ImprimerTotalListeTcrPlannColl(ref strPlannCollPriberelArg);
                            InitCpteursFromTcrPlannColl(ref strPlannCollPriberelArg, true);
                        }
                        else
                        {
                            InitCpteursFromTcrPlannColl(ref strPlannCollPriberelArg, false);
                        }
                        strPlannCollPriberelArg.strPlannCollForTcr.rcdCvr.MoveNext();
                    }
                    else
                    {
                        // At EOF the last open range has not been written yet, and this call
                        // writes it.
                        ImprimerTotalListeTcrPlannColl(ref strPlannCollPriberelArg);
                        bEOF = true;
                    }
                }
            }
            // Closed on every path, including when no record matched, so the same recordset can be
            // reopened for the next collaborator.
            strPlannCollPriberelArg.strPlannCollForTcr.rcdCvr.Close();
        }

        /// <summary>
        /// Rebuilds the report rows for all collaborators. It then shows the report of those with a
        /// global planning when bPlanningGlobalArg is true, or a detailed planning otherwise.
        /// </summary>
        public void LancerImprimerCollabosAvecPlanningGlobal(ref StruPlannCollPriberel strPlannCollPriberelArg, bool bPlanningGlobalArg)
        {
            ADODB.Recordset RsReq = new ADODB.Recordset();
            string szSqlReq = ClassesDAO.BudgetsActivites00.szRenvQryForCtrlCollaboPriberel01(ref strPlannCollPriberelArg, false);
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            // Earlier TCR_COLL_PLANN rows are removed and the counter is reset before any row is
            // added, so numbering restarts at 1 on each run.
            ClassesDAO.SupprTablesTemp01.SupprTempCtrlTemps(strPlannCollPriberelArg.strArg, @"TCR_COLL_PLANN");
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strPlannCollPriberelArg.strPlannCollForTcr.strRcdDestTcr, strPlannCollPriberelArg.strArg);
            strPlannCollPriberelArg.strPlannCollForTcr.lNoEnregTcr = 0;
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(RsReq, szSqlReq, strPlannCollPriberelArg.strArg);
            if (RsReq.RecordCount > 0)
            {
                RsReq.MoveFirst();
                bool bEOF = false;
                while (bEOF == false)
                {
                    if (RsReq.EOF == false)
                    {
                        // The collaborator fields are set in the shared structure because
                        // RechPlanningGlobalForOneCollabo and ImprimerTotalListeTcrPlannColl read
                        // them from there, not from RsReq.
                        strPlannCollPriberelArg.strPlannCollForTcr.szCodeCollaboForTcr = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RsReq, "colCodeCollabo");
                        strPlannCollPriberelArg.strPlannCollForTcr.szNomCollaboForTcr = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RsReq, "colNomCollabo");
                        strPlannCollPriberelArg.strPlannCollForTcr.vlNoEnregColForTcr = ClassesDAO.LibraryBdd.vlNullValueDbADODB(RsReq, "colNoEnreg");
                        RechPlanningGlobalForOneCollabo(ref strPlannCollPriberelArg, bPlanningGlobalArg);
                        RsReq.MoveNext();
                    }
                    else
                    {
                        bEOF = true;
                    }
                }
            }
            RsReq.Close();
            // The destination recordset and the connection are closed before the report viewer is
            // created and opened.
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strPlannCollPriberelArg.strPlannCollForTcr.strRcdDestTcr, strPlannCollPriberelArg.strArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
            ClsReportViewer01 ClsReportViewer01 = new ClsReportViewer01(ArgumentsDAO, ClassesDAO);
            ClsReportViewer01.gszChoixSortieFrm = "E";
            if (bPlanningGlobalArg == true)
            {
                ClsReportViewer01.gszTypeEtat = "PriberelPlannCollabWithPlanningGlobal";
                ClsReportViewer01.gszTitreEtat = @"Collaborateurs ayant un planning global";
            }
            else
            {
                ClsReportViewer01.gszTypeEtat = "PriberelPlannCollabWithPlanningDetaille";
                ClsReportViewer01.gszTitreEtat = @"Collaborateurs ayant un planning détaillé";
            }
            ClsReportViewer01.OpenReportViewer();
        }
    }
}
