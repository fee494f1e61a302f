/*
 * Runs one of five maintenance actions on each selected collaborator's GiTemps.mdb and records the
 * outcomes as rows in the TempCtrlTemps work table on SQL Server. LancerControleGiTempsMdb
 * prepares that table, reads collaborators joined to Dossiers, and dispatches on
 * iTypeActionMdbArg: GUID cleanup, Production counts and sums, compaction, purging of AccRecept,
 * or purging of ChgtMission and AcRecChgtMiss. One StruCtrlTempsColl, passed by ref, carries the
 * current collaborator, paths, the DAO database, counters and the row writer, and
 * RazStruCtrlTempsColl clears its per-collaborator part. Each row is added by RenseignerEnteteTcr,
 * filled with SetFieldValue, then saved with UpdateOnRecordSetAfterAddSqlConnection.
 */
using System;
using DAO;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using Database = CalneLia.BillingCore.Database;
using Microsoft.VisualBasic;

namespace BillingDAO.Temps
{
    /// <summary>
    /// Keeps no run state of its own beyond the two helpers. Everything about the current run lives
    /// in the StruCtrlTempsColl that LancerControleGiTempsMdb creates and hands by ref to every
    /// private method. Those methods depend on fields set by earlier calls, such as paths, file
    /// times and lNoEnregTcr, so they must all see that same instance.
    /// </summary>
    public class ControleGiTempsMdb01
    {
        /// <summary>
        /// Both helpers are kept for the object's lifetime, and each call to
        /// LancerControleGiTempsMdb builds its own StruCtrlTempsColl from them.
        /// </summary>
        public ControleGiTempsMdb01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }


        /// <summary>
        /// ArgumentsDAO provides the user id, the developer flag and the main-window calls;
        /// ClassesDAO provides every library, file and database helper used below.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }


        /// <summary>
        /// Runs an action query on the collaborator's DAO database, which must already be open. The
        /// query text goes to the local error log at Information level only when GetCoalaEnDevFrm
        /// returns true. There is no handler here, so an exception from Execute reaches the caller.
        /// </summary>
        private void ExecuteRequeteDAOWithStruCtrlTempsColl(ref StruCtrlTempsColl strCtrlTempsCollArg, string szQryArg)
        {
            strCtrlTempsCollArg.strOpenGiTempsMdbDAO.bddGiTempsMdb.Execute(szQryArg);
            if (ArgumentsDAO.strArg.GetCoalaEnDevFrm() == true)
            {
                ClassesDAO.CopyLibraries.logErreur("MdbDAO", szQryArg, null, null, Database.EnumFileNameLog.LocalBaseErreursLog, Database.EnumLevelFileNameLog.Information);                
            }
        }

        /// <summary>
        /// Builds the context text given to the error reporter. For example, collaborator code C01
        /// gives "Collabo : C01".
        /// </summary>
        private string szRenvCodeCollaboForErrorMdb(ref StruCtrlTempsColl strCtrlTempsCollArg)
        {
            string functionReturnValue = null;
            functionReturnValue = "Collabo : " + ClassesDAO.CopyLibrary.szNullVide(strCtrlTempsCollArg.strCol.vszColCodeCollabo);
            return functionReturnValue;
        }

        /// <summary>
        /// Starts a new row in the work table and fills the columns that every outcome shares. The
        /// caller then sets its own columns and must call UpdateOnRecordSetAfterAddSqlConnection to
        /// save the row. That save step is not done here.
        /// </summary>
        private void RenseignerEnteteTcr(ref StruCtrlTempsColl strCtrlTempsCollArg)
        {
            try
            {
                // PrepareTableTempCtrlTemps resets lNoEnregTcr to 0, and it is raised here before
                // each AddNew. Rows of one run are therefore numbered 1, 2, 3 in the order they
                // are written, across all collaborators.
                strCtrlTempsCollArg.lNoEnregTcr = strCtrlTempsCollArg.lNoEnregTcr + 1;
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.AddNewOnRecordSetSqlConnection();
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrNoPoste", ArgumentsDAO.strArg.GetUserIdCoalaFrm());
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrNoEnreg", strCtrlTempsCollArg.lNoEnregTcr);
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrCodeApplication", "CTRL_TEMPS");
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrCodeCollabo", strCtrlTempsCollArg.strCol.vszColCodeCollabo);
                // When the name is blank or whitespace, the collaborator code is written into
                // tcrNomCollabo instead.
                if (string.IsNullOrWhiteSpace(strCtrlTempsCollArg.strCol.vszColNomCollabo) == false)
                {
                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrNomCollabo", strCtrlTempsCollArg.strCol.vszColNomCollabo);
                }
                else
                {
                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrNomCollabo", strCtrlTempsCollArg.strCol.vszColCodeCollabo);
                }
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrPathBaseCollabo", strCtrlTempsCollArg.szPathBaseCollabo);
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrCodeEntite", strCtrlTempsCollArg.strDos.vszDosCodeDossier);
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrNomEntite", strCtrlTempsCollArg.strDos.vszDosNomDossier);
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrCollaboArchive", strCtrlTempsCollArg.strCol.viColEstBloque);
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrNoEnregCol", strCtrlTempsCollArg.strCol.vlColNoEnreg);
                // Marks that a row was started for the current collaborator. RazStruCtrlTempsColl
                // clears it before each action.
                strCtrlTempsCollArg.bAddInTcrForCurrentColl = true;
            }
            catch (Exception exceptionExp)
            {
                // The failure is reported with the "Collabo : code" text as context and is not
                // rethrown.
                string szProcNameExp = szRenvCodeCollaboForErrorMdb(ref strCtrlTempsCollArg);
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exceptionExp, "bAppelChgtVersionBaseMdb", szProcNameExp, Database.EnumWithArgLineCmde.No, Database.EnumEndPrgException.Yes, Database.EnumAffDialogException.No, Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Runs a single-value query on the open GiTemps database and returns the Nbre001 column of
        /// its first row, passed through vlfNullValueDbDAO and lfNullZero. A result with no rows
        /// gives 0. The query must alias its value As Nbre001; callers get this by appending a
        /// fragment that starts with " As Nbre001 FROM Production". There is no handler, so query
        /// errors reach the caller's catch, where the last query text is reported.
        /// </summary>
        private double lfRenvNbreWithRecordsetGiTempsMdb(ref StruCtrlTempsColl strCtrlTempsCollArg, string szQryArg)
        {
            double functionReturnValue = 0;
            Recordset rcdNbreRenv = default(Recordset);
            rcdNbreRenv = strCtrlTempsCollArg.strOpenGiTempsMdbDAO.bddGiTempsMdb.OpenRecordset(szQryArg, RecordsetTypeEnum.dbOpenDynaset);
            if (rcdNbreRenv.RecordCount > 0)
            {
                rcdNbreRenv.MoveFirst();
                functionReturnValue = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbDAO(rcdNbreRenv, "Nbre001"));
            }
            else
            {
                functionReturnValue = 0;
            }
            rcdNbreRenv.Close();
            return functionReturnValue;
        }

        /// <summary>
        /// Counts the collaborator's Production rows outside the current month, on one side only.
        /// With bBeforeArg true it looks at proDate before vDateDebMonth, and with false at proDate
        /// after vDateFinMonth; results go to the matching Avant or Apres fields. It reads the
        /// min/max date and row count for unsent rows, then for sent rows, and merges the dates.
        /// For each kind that has rows it sums proNombre over category TP and counts category FD.
        /// Returns false only when an exception was caught.
        /// </summary>
        private bool bRechTempsNonEnvoyesOneCollBeforeAfterCurrentMonth(ref StruCtrlTempsColl strCtrlTempsCollArg, bool bBeforeArg)
        {
            bool functionReturnValue = false;
            Recordset rcdRechTempsNonEnvoyes = default(Recordset);
            string szReqExtra = string.Empty;
            string szQryCountMinMax = null;
            string szQryVariable = null;
            string szQryWhere = null;
            string szQryCountActivity = null;
            string szQryCountServices = null;
            string szQryCountFD = null;


            try
            {
                functionReturnValue = true;
                int iNbreTemps = 0;
                int iNbreTempsEnvoyees = 0;
                // Filter fragments combined below: unsent rows, sent rows, TP category for hour
                // sums, and FD category for line counts. Each starts with " And" so it can
                // directly follow the Where on proDate.
                szQryWhere = " And (proLigneEnvoyee = 0 Or proLigneEnvoyee Is Null)";
                szQryCountActivity = " And (proLigneEnvoyee <> 0 And proLigneEnvoyee Is Not Null)";
                szQryCountServices = " And proCodeCategorie = 'TP'";
                szQryCountFD = " And proCodeCategorie = 'FD'";
                szQryVariable = " As Nbre001 FROM Production";
                szQryVariable = szQryVariable + " Where proDate ";

                // Both bounds are strict, so no day of the current month is counted here; those
                // days belong to the week rows of bTraiterOneWeekOneColl. For example, a row dated
                // the first day of the month matches neither the before query nor the after query.
                if (bBeforeArg == true)
                {
                    szQryVariable = szQryVariable + "<" + ClassesDAO.Library.szRenvDateSQL(strCtrlTempsCollArg.vDateDebMonth);
                }
                else
                {
                    szQryVariable = szQryVariable + ">" + ClassesDAO.Library.szRenvDateSQL(strCtrlTempsCollArg.vDateFinMonth);
                }
                // Count(*) is left without an alias because szQryVariable supplies " As Nbre001".
                // The full text is then "SELECT Min(proDate) As minDate, Max(proDate) As maxDate,
                // Count(*)  As Nbre001 FROM Production Where proDate <...".
                szQryCountMinMax = "SELECT Min(proDate) As minDate, Max(proDate) As maxDate, " + "Count(*) ";
                szReqExtra = szQryCountMinMax + szQryVariable + szQryWhere;
                // First pass covers unsent rows only (proLigneEnvoyee 0 or null). Its count and
                // its min/max dates are stored directly in the NonEnvoyees count and date fields
                // of the chosen side.
                rcdRechTempsNonEnvoyes = strCtrlTempsCollArg.strOpenGiTempsMdbDAO.bddGiTempsMdb.OpenRecordset(szReqExtra, RecordsetTypeEnum.dbOpenDynaset);
                if (rcdRechTempsNonEnvoyes.RecordCount > 0)
                {
                    rcdRechTempsNonEnvoyes.MoveFirst();
                    // Despite its name, iNbreTempsEnvoyees holds this unsent row count, while
                    // iNbreTemps below holds the sent count. Both come from a double converted
                    // with lNombreDoubleToInt.
                    iNbreTempsEnvoyees = ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbDAO(rcdRechTempsNonEnvoyes, "Nbre001")));
                    if (bBeforeArg == true)
                    {
                        strCtrlTempsCollArg.vDateMinTpsEnvoyesNonEnvoyesAvant = ClassesDAO.LibraryBdd.vDateNullValueDbDAO(rcdRechTempsNonEnvoyes, "minDate");
                        strCtrlTempsCollArg.vDateMaxTpsEnvoyesNonEnvoyesAvant = ClassesDAO.LibraryBdd.vDateNullValueDbDAO(rcdRechTempsNonEnvoyes, "maxDate");
                        strCtrlTempsCollArg.lNbreLignesNonEnvoyeesAvant = iNbreTempsEnvoyees;
                    }
                    else
                    {
                        strCtrlTempsCollArg.vDateMinTpsEnvoyesNonEnvoyesApres = ClassesDAO.LibraryBdd.vDateNullValueDbDAO(rcdRechTempsNonEnvoyes, "minDate");
                        strCtrlTempsCollArg.vDateMaxTpsEnvoyesNonEnvoyesApres = ClassesDAO.LibraryBdd.vDateNullValueDbDAO(rcdRechTempsNonEnvoyes, "maxDate");
                        strCtrlTempsCollArg.lNbreLignesNonEnvoyeesApres = iNbreTempsEnvoyees;
                    }
                }
                rcdRechTempsNonEnvoyes.Close();
                // Second pass runs the same Min/Max/Count query on sent rows. Its count goes to
                // lNbreLignesEnvoyees, and its dates are merged into the range left by the first
                // pass.
                szReqExtra = szQryCountMinMax + szQryVariable + szQryCountActivity;
                rcdRechTempsNonEnvoyes = strCtrlTempsCollArg.strOpenGiTempsMdbDAO.bddGiTempsMdb.OpenRecordset(szReqExtra, RecordsetTypeEnum.dbOpenDynaset);
                if (rcdRechTempsNonEnvoyes.RecordCount > 0)
                {
                    rcdRechTempsNonEnvoyes.MoveFirst();
                    iNbreTemps = ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbDAO(rcdRechTempsNonEnvoyes, "Nbre001")));
                    if (bBeforeArg == true)
                    {
                        strCtrlTempsCollArg.lNbreLignesEnvoyeesAvant = iNbreTemps;
                        // Date merge for the before side. An empty minimum from the first pass
                        // takes the second-pass minimum. Otherwise the second-pass minimum
                        // replaces it only when it is not null and iCompDate(new, stored) is
                        // positive. The maximum is replaced when iCompDate(stored, new) is
                        // positive, so the two tests use opposite argument order.
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strCtrlTempsCollArg.vDateMinTpsEnvoyesNonEnvoyesAvant))
                        {
                            strCtrlTempsCollArg.vDateMinTpsEnvoyesNonEnvoyesAvant = ClassesDAO.LibraryBdd.vDateNullValueDbDAO(rcdRechTempsNonEnvoyes, "minDate");
                        }
                        else if (!(ClassesDAO.CopyLibrary.bTesteIsNull(ClassesDAO.LibraryBdd.vDateNullValueDbDAO(rcdRechTempsNonEnvoyes, "minDate")))
                            && ClassesDAO.CopyLibrary.iCompDate(ClassesDAO.LibraryBdd.vDateNullValueDbDAO(rcdRechTempsNonEnvoyes, "minDate"), strCtrlTempsCollArg.vDateMinTpsEnvoyesNonEnvoyesAvant) > 0)
                        {
                            strCtrlTempsCollArg.vDateMinTpsEnvoyesNonEnvoyesAvant = ClassesDAO.LibraryBdd.vDateNullValueDbDAO(rcdRechTempsNonEnvoyes, "minDate");
                        }
                        if (ClassesDAO.CopyLibrary.iCompDate(strCtrlTempsCollArg.vDateMaxTpsEnvoyesNonEnvoyesAvant, ClassesDAO.LibraryBdd.vDateNullValueDbDAO(rcdRechTempsNonEnvoyes, "maxDate")) > 0)
                        {
                            strCtrlTempsCollArg.vDateMaxTpsEnvoyesNonEnvoyesAvant = ClassesDAO.LibraryBdd.vDateNullValueDbDAO(rcdRechTempsNonEnvoyes, "maxDate");
                        }
                    }
                    else
                    {
                        // The after side repeats the same count store and date merge on the Apres
                        // fields.
                        strCtrlTempsCollArg.lNbreLignesEnvoyeesApres = iNbreTemps;
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strCtrlTempsCollArg.vDateMinTpsEnvoyesNonEnvoyesApres))
                        {
                            strCtrlTempsCollArg.vDateMinTpsEnvoyesNonEnvoyesApres = ClassesDAO.LibraryBdd.vDateNullValueDbDAO(rcdRechTempsNonEnvoyes, "minDate");
                        }
                        else if (!(ClassesDAO.CopyLibrary.bTesteIsNull(ClassesDAO.LibraryBdd.vDateNullValueDbDAO(rcdRechTempsNonEnvoyes, "minDate")))
                            && ClassesDAO.CopyLibrary.iCompDate(ClassesDAO.LibraryBdd.vDateNullValueDbDAO(rcdRechTempsNonEnvoyes, "minDate"), strCtrlTempsCollArg.vDateMinTpsEnvoyesNonEnvoyesApres) > 0)
                        {
                            strCtrlTempsCollArg.vDateMinTpsEnvoyesNonEnvoyesApres = ClassesDAO.LibraryBdd.vDateNullValueDbDAO(rcdRechTempsNonEnvoyes, "minDate");
                        }
                        if (ClassesDAO.CopyLibrary.iCompDate(strCtrlTempsCollArg.vDateMaxTpsEnvoyesNonEnvoyesApres, ClassesDAO.LibraryBdd.vDateNullValueDbDAO(rcdRechTempsNonEnvoyes, "maxDate")) > 0)
                        {
                            strCtrlTempsCollArg.vDateMaxTpsEnvoyesNonEnvoyesApres = ClassesDAO.LibraryBdd.vDateNullValueDbDAO(rcdRechTempsNonEnvoyes, "maxDate");
                        }
                    }
                }
                rcdRechTempsNonEnvoyes.Close();
                // Sent rows exist on this side, so both the existence and sent flags are set, and
                // the TP hour total and FD line count for sent rows are fetched. With no sent rows
                // these fields keep the zeros set by RazStruCtrlTempsColl.
                if (ClassesDAO.CopyLibrary.lfNullZero(iNbreTemps) > 0)
                {
                    if (bBeforeArg == true)
                    {
                        strCtrlTempsCollArg.bExisteTempsAvant = true;
                        strCtrlTempsCollArg.bHeuresEnvoyeesAvant = true;
                    }
                    else
                    {
                        strCtrlTempsCollArg.bExisteTempsApres = true;
                        strCtrlTempsCollArg.bHeuresEnvoyeesApres = true;
                    }
                    // Sum(proNombre) is limited to category TP, while the FD query below counts
                    // rows instead of summing. For example, 3 sent TP rows of 2.5 each give
                    // lfNbreHeuresEnvoyes 7.5.
                    szReqExtra = "SELECT Sum(proNombre)" + szQryVariable + szQryCountActivity + szQryCountServices;
                    double fNbreTemps = lfRenvNbreWithRecordsetGiTempsMdb(ref strCtrlTempsCollArg, szReqExtra);
                    if (bBeforeArg == true)
                    {
                        strCtrlTempsCollArg.lfNbreHeuresEnvoyesAvant = fNbreTemps;
                    }
                    else
                    {
                        strCtrlTempsCollArg.lfNbreHeuresEnvoyesApres = fNbreTemps;
                    }
                    szReqExtra = "SELECT Count(*)" + szQryVariable + szQryCountActivity + szQryCountFD;
                    fNbreTemps = lfRenvNbreWithRecordsetGiTempsMdb(ref strCtrlTempsCollArg, szReqExtra);
                    if (bBeforeArg == true)
                    {
                        strCtrlTempsCollArg.lNbreLignesFDEnvoyeesAvant = ClassesDAO.Library.lNombreDoubleToInt(fNbreTemps);
                    }
                    else
                    {
                        strCtrlTempsCollArg.lNbreLignesFDEnvoyeesApres = ClassesDAO.Library.lNombreDoubleToInt(fNbreTemps);
                    }


                }
                // The same pair of queries runs for unsent rows. bExisteTemps is set by either
                // block, so it is true when the side has any row, sent or unsent.
                if (ClassesDAO.CopyLibrary.lfNullZero(iNbreTempsEnvoyees) > 0)
                {
                    if (bBeforeArg == true)
                    {
                        strCtrlTempsCollArg.bExisteTempsAvant = true;
                        strCtrlTempsCollArg.bHeuresNonEnvoyeesAvant = true;
                    }
                    else
                    {
                        strCtrlTempsCollArg.bExisteTempsApres = true;
                        strCtrlTempsCollArg.bHeuresNonEnvoyeesApres = true;
                    }
                    szReqExtra = "SELECT Sum(proNombre)" + szQryVariable + szQryWhere + szQryCountServices;
                    double fNbreTemps = lfRenvNbreWithRecordsetGiTempsMdb(ref strCtrlTempsCollArg, szReqExtra);
                    if (bBeforeArg == true)
                    {
                        strCtrlTempsCollArg.lfNbreHeuresNonEnvoyesAvant = fNbreTemps;
                    }
                    else
                    {
                        strCtrlTempsCollArg.lfNbreHeuresNonEnvoyesApres = fNbreTemps;
                    }
                    szReqExtra = "SELECT Count(*)" + szQryVariable + szQryWhere + szQryCountFD;
                    fNbreTemps = lfRenvNbreWithRecordsetGiTempsMdb(ref strCtrlTempsCollArg, szReqExtra);
                    if (bBeforeArg == true)
                    {
                        strCtrlTempsCollArg.lNbreLignesFDNonEnvoyeesAvant = ClassesDAO.Library.lNombreDoubleToInt(fNbreTemps);
                    }
                    else
                    {
                        strCtrlTempsCollArg.lNbreLignesFDNonEnvoyeesApres = ClassesDAO.Library.lNombreDoubleToInt(fNbreTemps);
                    }


                }
            }
            catch (Exception exceptionExp)
            {
                // Any failure makes the result false, and szReqExtra, which holds the last query
                // built, is passed as context.
                functionReturnValue = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exceptionExp, "bRechTempsNonEnvoyesOneCollBeforeAfterCurrentMonth", szReqExtra, Database.EnumWithArgLineCmde.No, Database.EnumEndPrgException.Yes, Database.EnumAffDialogException.No, Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Writes one work-table row for the day range vDateDebArg to vDateFinArg, both ends
        /// included. Six aggregates are read first: TP hours sent and unsent, all rows sent and
        /// unsent, and FD rows sent and unsent. The row sets tcrBeforeCurrentMonth and
        /// tcrAfterCurrentMonth to false but copies the four before/after flags already computed,
        /// so bRechTempsNonEnvoyesOneCollBeforeAfterCurrentMonth must run first. Returns false only
        /// on a caught exception.
        /// </summary>
        private bool bTraiterOneWeekOneColl(ref StruCtrlTempsColl strCtrlTempsCollArg, DateTime? vDateDebArg, DateTime? vDateFinArg)
        {
            string szReqExtra = string.Empty;
            bool functionReturnValue = false;
            try
            {
                functionReturnValue = true;
                string szReqWhere01 = null;
                string szReqWhere02 = null;
                string szReqWhere03 = null;
                szReqWhere01 = " As Nbre001 FROM Production";
                // Strings.Space(1) puts one space on each side of Where. The shared range clause
                // starts with " As Nbre001", so every query below yields its value in the column
                // that lfRenvNbreWithRecordsetGiTempsMdb reads.
                szReqWhere01 = szReqWhere01 + Strings.Space(1) + "Where" + Strings.Space(1);
                szReqWhere01 = szReqWhere01 + "proDate <= " + ClassesDAO.Library.szRenvDateSQL(vDateFinArg);
                szReqWhere01 = szReqWhere01 + " AND proDate >= " + ClassesDAO.Library.szRenvDateSQL(vDateDebArg);
                szReqWhere02 = " And (proLigneEnvoyee <> 0 And proLigneEnvoyee Is Not Null)";
                szReqWhere03 = " And proCodeCategorie = 'TP'";
                szReqExtra = "SELECT sum(proNombre) " + szReqWhere01 + szReqWhere02 + szReqWhere03;
                double fCountHeuresEnvoyees = lfRenvNbreWithRecordsetGiTempsMdb(ref strCtrlTempsCollArg, szReqExtra);
                // Line counts have no category filter, unlike the hour sums, so
                // tcrNombreEnregEnvoyes counts TP, FD and any other category together.
                szReqExtra = "SELECT Count(*) " + szReqWhere01 + szReqWhere02;
                int iCountLignesEnvoyees = ClassesDAO.Library.lNombreDoubleToInt(lfRenvNbreWithRecordsetGiTempsMdb(ref strCtrlTempsCollArg, szReqExtra));
                szReqExtra = "SELECT sum(proNombre) ";
                // szReqWhere02 and szReqWhere03 are reassigned between queries. Each query takes
                // the values current when it is built, so moving a line changes which rows that
                // query counts.
                szReqWhere02 = " And (proLigneEnvoyee = 0 Or proLigneEnvoyee Is Null)";
                szReqExtra = szReqExtra + szReqWhere01 + szReqWhere02 + szReqWhere03;
                double fCountHeuresNonEnvoyees = lfRenvNbreWithRecordsetGiTempsMdb(ref strCtrlTempsCollArg, szReqExtra);
                szReqExtra = "SELECT Count(*) ";
                szReqExtra = szReqExtra + szReqWhere01 + szReqWhere02;
                int iCountLignesNonEnvoyees = ClassesDAO.Library.lNombreDoubleToInt(lfRenvNbreWithRecordsetGiTempsMdb(ref strCtrlTempsCollArg, szReqExtra));
                szReqWhere02 = " And (proLigneEnvoyee <> 0 And proLigneEnvoyee Is Not Null)";
                szReqWhere03 = " And proCodeCategorie = 'FD'";
                szReqExtra = "SELECT Count(*) ";
                szReqExtra = szReqExtra + szReqWhere01 + szReqWhere02 + szReqWhere03;
                int iCountLignesFDEnvoyees = ClassesDAO.Library.lNombreDoubleToInt(lfRenvNbreWithRecordsetGiTempsMdb(ref strCtrlTempsCollArg, szReqExtra));
                szReqWhere02 = " And (proLigneEnvoyee = 0 Or proLigneEnvoyee Is Null)";
                szReqExtra = "SELECT Count(*) ";
                szReqExtra = szReqExtra + szReqWhere01 + szReqWhere02 + szReqWhere03;
                int iCountLignesFDNonEnvoyees = ClassesDAO.Library.lNombreDoubleToInt(lfRenvNbreWithRecordsetGiTempsMdb(ref strCtrlTempsCollArg, szReqExtra));
                // Cleared once all queries have succeeded, so an error raised while writing the
                // row is reported with empty context rather than the last query.
                szReqExtra = "";

                // The row is started only after every query has run, so a query failure leaves no
                // started row for this week.
                RenseignerEnteteTcr(ref strCtrlTempsCollArg);
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseExisteWithDate", ClassesDAO.Library.iRenvIntegerWithBoolean(strCtrlTempsCollArg.bLectureDate));
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseOuverte", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseExiste", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrDateDebut", vDateDebArg);
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrDateFin", vDateFinArg);
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrNombreHeuresEnvoyees", ClassesDAO.Library.vlfRenvoieDoubleWithDouble(fCountHeuresEnvoyees, true));
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrNombreHeuresNonEnvoyees", ClassesDAO.Library.vlfRenvoieDoubleWithDouble(fCountHeuresNonEnvoyees, true));
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrNombreEnregEnvoyes", ClassesDAO.Library.vlRenvoieIntegerWithInteger(iCountLignesEnvoyees, true));
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrNombreEnregNonEnvoyes", ClassesDAO.Library.vlRenvoieIntegerWithInteger(iCountLignesNonEnvoyees, true));
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrNombreEnregFDEnvoyes", ClassesDAO.Library.vlRenvoieIntegerWithInteger(iCountLignesFDEnvoyees, true));
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrNombreEnregFDNonEnvoyes", ClassesDAO.Library.vlRenvoieIntegerWithInteger(iCountLignesFDNonEnvoyees, true));
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBeforeCurrentMonth", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrTempsNonEnvoyesBefore", ClassesDAO.Library.iRenvIntegerWithBoolean(strCtrlTempsCollArg.bHeuresNonEnvoyeesAvant));
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrTempsEnvoyesBefore", ClassesDAO.Library.iRenvIntegerWithBoolean(strCtrlTempsCollArg.bHeuresEnvoyeesAvant));
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrAfterCurrentMonth", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrTempsNonEnvoyesAfter", ClassesDAO.Library.iRenvIntegerWithBoolean(strCtrlTempsCollArg.bHeuresNonEnvoyeesApres));
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrTempsEnvoyesAfter", ClassesDAO.Library.iRenvIntegerWithBoolean(strCtrlTempsCollArg.bHeuresEnvoyeesApres));
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.UpdateOnRecordSetAfterAddSqlConnection();
                // Non-zero hour totals set the Current flags. The week loop never clears them, so
                // after the loop they mean that at least one week of the month had a non-zero TP
                // total of that kind. RazStruCtrlTempsColl resets them per collaborator.
                if (fCountHeuresNonEnvoyees != 0.00)
                {
                    strCtrlTempsCollArg.bHeuresNonEnvoyeesCurrent = true;
                }
                if (fCountHeuresEnvoyees != 0.00)
                {
                    strCtrlTempsCollArg.bHeuresEnvoyeesCurrent = true;
                }
            }
            catch (Exception exceptionExp)
            {
                functionReturnValue = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exceptionExp, "bTraiterOneWeekOneColl", szReqExtra, Database.EnumWithArgLineCmde.No, Database.EnumEndPrgException.Yes, Database.EnumAffDialogException.No, Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            return functionReturnValue;
        }


        /// <summary>
        /// Builds every time-check row for the current collaborator except the before/after rows,
        /// which TraiterOneCollaboCtrlTemps writes afterwards. It runs the before and after counts,
        /// then walks the month day by day and writes one row per week segment through
        /// bTraiterOneWeekOneColl. If either count or any week fails, it writes a row with
        /// tcrBaseNoRead set and returns false.
        /// </summary>
        private bool bRemplirTableTcrWithOneColl(ref StruCtrlTempsColl strCtrlTempsCollArg)
        {
            bool functionReturnValue = false;
            bool bSortieWhileJustification = false;
            try
            {
                functionReturnValue = true;
                // Both sides always run, even when the first fails, so each fills its own fields.
                // Either failure makes the result false.
                if (bRechTempsNonEnvoyesOneCollBeforeAfterCurrentMonth(ref strCtrlTempsCollArg, true) == false)
                {
                    functionReturnValue = false;
                }
                if (bRechTempsNonEnvoyesOneCollBeforeAfterCurrentMonth(ref strCtrlTempsCollArg, false) == false)
                {
                    functionReturnValue = false;
                }
                if (functionReturnValue)
                {
                    // The names are crossed. vDateDeb holds the month end and serves as the loop
                    // limit, vDateFin holds the start of the current week segment, and
                    // vDateSemaine is the day being examined.
                    DateTime? vDateDeb = strCtrlTempsCollArg.vDateFinMonth;
                    DateTime? vDateFin = strCtrlTempsCollArg.vDateDebMonth;
                    DateTime? vDateSemaine = strCtrlTempsCollArg.vDateDebMonth;
                    bSortieWhileJustification = false;
                    while (!(bSortieWhileJustification == true))
                    {
                        // The walk goes on while iCompDate(vDateSemaine, month end) is zero or
                        // positive and ends at the first other result. A failed week also ends it.
                        if (ClassesDAO.CopyLibrary.iCompDate(vDateSemaine, vDateDeb) >= 0)
                        {
                            // A segment closes on each Sunday and on the day for which iCompDate
                            // against the month end returns 0. Example for a month whose first day
                            // is a Wednesday: segments are day 1 to Sunday 5, Monday 6 to Sunday
                            // 12, and so on, ending with the last Monday to the last day. If the
                            // last day is a Sunday, the OR still yields only one row for it.
                            if (vDateSemaine.Value.DayOfWeek == DayOfWeek.Sunday || ClassesDAO.CopyLibrary.iCompDate(vDateSemaine, vDateDeb) == 0)
                            {
                                // Arguments go as (start, end): vDateFin is the segment start and
                                // vDateSemaine is the closing day.
                                if (bTraiterOneWeekOneColl(ref strCtrlTempsCollArg, vDateFin, vDateSemaine) == false)
                                {
                                    // On a week failure, a fallback row is written with
                                    // tcrBaseNoRead set and no counts. The loop then ends, so the
                                    // remaining weeks get no row.
                                    RenseignerEnteteTcr(ref strCtrlTempsCollArg);
                                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseExisteWithDate", ClassesDAO.Library.iRenvIntegerWithBoolean(strCtrlTempsCollArg.bLectureDate));
                                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseOuverte", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseExiste", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNoRead", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBeforeCurrentMonth", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrTempsNonEnvoyesBefore", ClassesDAO.Library.iRenvIntegerWithBoolean(strCtrlTempsCollArg.bHeuresNonEnvoyeesAvant));
                                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrTempsEnvoyesBefore", ClassesDAO.Library.iRenvIntegerWithBoolean(strCtrlTempsCollArg.bHeuresEnvoyeesAvant));
                                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrAfterCurrentMonth", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrTempsNonEnvoyesAfter", ClassesDAO.Library.iRenvIntegerWithBoolean(strCtrlTempsCollArg.bHeuresNonEnvoyeesApres));
                                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrTempsEnvoyesAfter", ClassesDAO.Library.iRenvIntegerWithBoolean(strCtrlTempsCollArg.bHeuresEnvoyeesApres));
                                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.UpdateOnRecordSetAfterAddSqlConnection();
                                    bSortieWhileJustification = true;
                                    functionReturnValue = false;
                                }
                                // DateAdd with interval "y" adds one day, so the next segment
                                // starts the day after the closing day.
                                vDateFin = DateAndTime.DateAdd("y", 1, vDateSemaine);
                            }
                            vDateSemaine = DateAndTime.DateAdd("y", 1, vDateSemaine);
                        }
                        else
                        {
                            bSortieWhileJustification = true;
                        }
                    }
                }
                else
                {
                    // Count failure writes a single row flagging the base as unread, and no week
                    // rows are written.
                    RenseignerEnteteTcr(ref strCtrlTempsCollArg);
                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseExisteWithDate", ClassesDAO.Library.iRenvIntegerWithBoolean(strCtrlTempsCollArg.bLectureDate));
                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseOuverte", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseExiste", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNoRead", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBeforeCurrentMonth", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrAfterCurrentMonth", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.UpdateOnRecordSetAfterAddSqlConnection();
                    functionReturnValue = false;
                }
            }
            catch (Exception exceptionExp)
            {
                functionReturnValue = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exceptionExp, "bRemplirTableTcrWithOneColl", string.Empty, Database.EnumWithArgLineCmde.No, Database.EnumEndPrgException.Yes, Database.EnumAffDialogException.No, Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Writes the row used when no GiTemps database was reached: not opened, not existing, not
        /// unread, and neither before nor after the month. bLectureDate is written as it stands. On
        /// every path here it is still the false left by RazStruCtrlTempsColl or
        /// SetRazPathBeforeTestBaseExists. Returns true unless the write throws.
        /// </summary>
        private bool bAddEnregInTcrBaseInexistante(ref StruCtrlTempsColl strCtrlTempsCollArg)
        {
            bool functionReturnValue = true;
            try
            {
                RenseignerEnteteTcr(ref strCtrlTempsCollArg);
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseExisteWithDate", ClassesDAO.Library.iRenvIntegerWithBoolean(strCtrlTempsCollArg.bLectureDate));
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseOuverte", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseExiste", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNoRead", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBeforeCurrentMonth", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrAfterCurrentMonth", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.UpdateOnRecordSetAfterAddSqlConnection();
            }
            catch (Exception exceptionExp)
            {
                functionReturnValue = false;
                string szProcNameExp = szRenvCodeCollaboForErrorMdb(ref strCtrlTempsCollArg);
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exceptionExp, "bAddEnregInTcrBaseInexistante", szProcNameExp, Database.EnumWithArgLineCmde.No, Database.EnumEndPrgException.Yes, Database.EnumAffDialogException.No, Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Sets szPathBaseCollabo and szPathBaseCollaboDoc from one of three sources.
        /// FromStruCtrlTempsColl uses szPathBaseEntite and is the only mode called in this class;
        /// the other two use the portable or server paths held in strFiltrePrcp01.strGiTempsMdbXml.
        /// Any other enum value leaves both paths unchanged.
        /// </summary>
        public void RechPathBaseCollaboWithStruCtrlTempsColl(ref StruCtrlTempsColl strCtrlTempsCollArg, EnumRechPathBaseCollabo enumRechPathBaseCollaboArg)
        {
            switch (enumRechPathBaseCollaboArg)
            {
                case EnumRechPathBaseCollabo.FromStruCtrlTempsColl:
                    // The path is the entity directory, then a "collabos" folder, then the
                    // collaborator code, each joined through szRajouteAntiBarre. The document
                    // folder is "doc" under it. szPathBaseEntite must be set first, as
                    // bAppelChgtVersionBaseMdb does.
                    string szRepCol = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strCtrlTempsCollArg.szPathBaseEntite) + "collabos";
                    szRepCol = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szRepCol) + ClassesDAO.CopyLibrary.szNullVide(strCtrlTempsCollArg.strCol.vszColCodeCollabo);
                    strCtrlTempsCollArg.szPathBaseCollabo = szRepCol;
                    strCtrlTempsCollArg.szPathBaseCollaboDoc = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szRepCol) + "doc";
                    break;
                case EnumRechPathBaseCollabo.FromStruFiltrePrcp01Portable:
                    strCtrlTempsCollArg.szPathBaseCollabo = strCtrlTempsCollArg.strFiltrePrcp01.strGiTempsMdbXml.szPathBaseCollaboPortableFrm;
                    strCtrlTempsCollArg.szPathBaseCollaboDoc = strCtrlTempsCollArg.strFiltrePrcp01.strGiTempsMdbXml.szPathDocJustifsPortableFrm;
                    break;
                case EnumRechPathBaseCollabo.FromStruFiltrePrcp01Serveur:
                    strCtrlTempsCollArg.szPathBaseCollabo = strCtrlTempsCollArg.strFiltrePrcp01.strGiTempsMdbXml.szPathBaseCollaboServerFrm;
                    strCtrlTempsCollArg.szPathBaseCollaboDoc = strCtrlTempsCollArg.strFiltrePrcp01.strGiTempsMdbXml.szPathDocJustifsServeurFrm;
                    break;
            }
        }

        /// <summary>
        /// When the file exists, stores its creation, last-access and last-write times in the
        /// structure and returns true. A missing file returns false and leaves the earlier times in
        /// place. The vDateModify read here is what the actions write back with
        /// bSetFileModifiedDate after working on the database.
        /// </summary>
        private bool bGetFileTimes(ref StruCtrlTempsColl strCtrlTempsCollArg, string strFile)
        {
            bool functionReturnValue = false;
            try
            {
                System.IO.FileInfo oFile = new System.IO.FileInfo(strFile);

                if (oFile.Exists)
                {
                    functionReturnValue = true;
                    strCtrlTempsCollArg.vDateCreate = System.IO.File.GetCreationTime(strFile);
                    strCtrlTempsCollArg.vDateAccess = System.IO.File.GetLastAccessTime(strFile);
                    strCtrlTempsCollArg.vDateModify = System.IO.File.GetLastWriteTime(strFile);
                }
            }
            catch (Exception exceptionExp)
            {
                functionReturnValue = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exceptionExp, "bGetFileTimes", string.Empty, Database.EnumWithArgLineCmde.No, Database.EnumEndPrgException.Yes, Database.EnumAffDialogException.Yes, Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Gets one collaborator's GiTemps.mdb ready for use. It finds the path, reads the file
        /// times, checks that the file opens, closes it, and runs
        /// LancerTesterChangementVersionGiTempsMdbWithPath on the collaborator folder. Returns true
        /// only when that whole path completes. With no entity directory or no file it writes the
        /// missing-base row. When the file will not open, it writes a row with tcrBaseExiste true
        /// and tcrBaseOuverte false. Callers skip their database work whenever the result is false.
        /// </summary>
        private bool bAppelChgtVersionBaseMdb(ref StruCtrlTempsColl strCtrlTempsCollArg)
        {
            bool functionReturnValue = false;
            bool bTraiteDatabase = false;
            // In this method StruMouli is used only for its strArg, which is filled after
            // Initialize.
            StruMouli strMouli = new StruMouli(ArgumentsDAO, ClassesDAO);
            string szProcName = null;
            try
            {
                strMouli.Initialize();
                functionReturnValue = false;
                bTraiteDatabase = false;
                // The entity directory comes from the folder code. An empty result means there is
                // nothing to open, and the flow goes to the missing-base row.
                strCtrlTempsCollArg.szPathBaseEntite = ClassesDAO.CoalaIni02.szRechRepertoireBaseEntite(strCtrlTempsCollArg.strArg, ClassesDAO.CopyLibrary.szNullVide(strCtrlTempsCollArg.strDos.vszDosCodeDossier));
                if (ClassesDAO.CopyLibrary.LenNullVide(strCtrlTempsCollArg.szPathBaseEntite) == 0)
                {
                    bTraiteDatabase = true;
                }
                else
                {
                    RechPathBaseCollaboWithStruCtrlTempsColl(ref strCtrlTempsCollArg, EnumRechPathBaseCollabo.FromStruCtrlTempsColl);
                    // Full path is the collaborator folder plus szNameBaseGiTempsMdb, which
                    // LancerControleGiTempsMdb sets to "GiTemps.mdb". The actions later pass this
                    // same path to bSetFileModifiedDate.
                    strCtrlTempsCollArg.strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strCtrlTempsCollArg.szPathBaseCollabo) + strCtrlTempsCollArg.strOpenGiTempsMdbDAO.szNameBaseGiTempsMdb;
                    if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(strCtrlTempsCollArg.strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb, Database.EnumAffDialogException.Yes) == false)
                    {
                        bTraiteDatabase = true;
                    }
                    if (!(bTraiteDatabase))
                    {
                        // Times are read before the database is opened, so vDateModify holds the
                        // last-write time from before this run touched the file.
                        strCtrlTempsCollArg.bLectureDate = bGetFileTimes(ref strCtrlTempsCollArg, strCtrlTempsCollArg.strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb);
                        strCtrlTempsCollArg.strOpenGiTempsMdbDAO.OpenBddGiTempsMdbStruTravBddDAO();
                        if (strCtrlTempsCollArg.strOpenGiTempsMdbDAO.bBddOpenGiTempsMdbDAO == true)
                        {
                            // The test open is closed, together with its work zone, before the
                            // version routine runs. Callers open the database again afterwards.
                            strCtrlTempsCollArg.strOpenGiTempsMdbDAO.CloseBddGiTempsMdbStruTravBddDAO();
                            strCtrlTempsCollArg.strOpenGiTempsMdbDAO.CloseZoneTravStruTravBddDAO();
                            // The routine gets the object returned by strArg.Clone().
                            // bNoCloseDatabaseSqlServerOnClose and the collaborator code are set
                            // on that object, not on strCtrlTempsCollArg.strArg.
                            strMouli.strArg = strCtrlTempsCollArg.strArg.Clone();
                            strMouli.strArg.strTbaSql.bNoCloseDatabaseSqlServerOnClose = true;
                            strMouli.strArg.strArgTrait.vszCodeCollaboSiteFrm = strCtrlTempsCollArg.strCol.vszColCodeCollabo;
                            ClassesDAO.RenameFieldMdb01.LancerTesterChangementVersionGiTempsMdbWithPath(strMouli.strArg, strCtrlTempsCollArg.szPathBaseCollabo);
                            functionReturnValue = true;
                        }
                        else
                        {
                            RenseignerEnteteTcr(ref strCtrlTempsCollArg);
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseExisteWithDate", ClassesDAO.Library.iRenvIntegerWithBoolean(strCtrlTempsCollArg.bLectureDate));
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseOuverte", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseExiste", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNoRead", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBeforeCurrentMonth", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrAfterCurrentMonth", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.UpdateOnRecordSetAfterAddSqlConnection();
                        }
                    }
                    else
                    {
                        bTraiteDatabase = true;
                    }
                }
                // Reached when no entity directory or no file was found. The missing-base row is
                // written, and the result stays false whatever bAddEnregInTcrBaseInexistante
                // returns.
                if (bTraiteDatabase == true)
                {
                    if (bAddEnregInTcrBaseInexistante(ref strCtrlTempsCollArg) == false)
                    {
                        functionReturnValue = false;
                    }
                }
            }
            catch (Exception exceptionExp)
            {
                functionReturnValue = false;
                szProcName = szRenvCodeCollaboForErrorMdb(ref strCtrlTempsCollArg);
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exceptionExp, "bAppelChgtVersionBaseMdb", szProcName, Database.EnumWithArgLineCmde.No, Database.EnumEndPrgException.Yes, Database.EnumAffDialogException.No, Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Clears the file paths and bLectureDate left by the previous collaborator, since the same
        /// structure is reused for every row of the collaborator loop.
        /// </summary>
        private void SetRazPathBeforeTestBaseExists(ref StruCtrlTempsColl strCtrlTempsCollArg)
        {
            strCtrlTempsCollArg.strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb = "";
            strCtrlTempsCollArg.szPathFileNameCompact = "";
            strCtrlTempsCollArg.bLectureDate = false;
            strCtrlTempsCollArg.szPathBaseCollabo = "";
        }

        /// <summary>
        /// Compacts one collaborator's GiTemps.mdb in two stages and writes rows describing the
        /// outcome. Stage one runs JetComp.Exe into GiTempsCompact.Mdb and copies the result over
        /// the original. Stage two opens the database exclusively, closes it, compacts it with DAO
        /// into the same temporary name and copies it back. bBaseNonSupprimable marks an
        /// undeletable temporary file and bBaseNonSupprVerifJetComp any other failure; either one
        /// skips the later steps. The result stays true after a failure row and turns false only on
        /// an exception or a failed missing-base row.
        /// </summary>
        private bool bCompacterBaseMdbWithJetCompAndDAO(ref StruCtrlTempsColl strCtrlTempsCollArg)
        {
            string szProcName = null;
            string szPathFileUsrName = null;
            string szPathBaseEntite = null;
            bool functionReturnValue = false;
            bool bBaseNonSupprimable = false;
            bool bBaseNonSupprVerifJetComp = false;
            bool bBaseOuverte = false;
            bool bTraiteDatabase = false;
            string szCmdLine = null;
            string szFileToExecute = null;
            string szRepCol = null;
            try
            {
                functionReturnValue = true;
                bBaseNonSupprimable = false;
                bBaseNonSupprVerifJetComp = false;
                bBaseOuverte = false;
                szProcName = "";
                szPathFileUsrName = "";
                szPathBaseEntite = "";
                // Paths and bLectureDate are cleared first, so the missing-base path cannot reuse
                // values from the previous collaborator.
                SetRazPathBeforeTestBaseExists(ref strCtrlTempsCollArg);
                // No folder code, no entity directory or no file all set bTraiteDatabase. Only the
                // missing-base row is then written, at the end.
                if (ClassesDAO.CopyLibrary.LenNullVide(strCtrlTempsCollArg.strDos.vszDosCodeDossier) == 0)
                {
                    bTraiteDatabase = true;
                }
                else
                {
                    szPathBaseEntite = ClassesDAO.CoalaIni02.szRechRepertoireBaseEntite(strCtrlTempsCollArg.strArg, ClassesDAO.CopyLibrary.szNullVide(strCtrlTempsCollArg.strDos.vszDosCodeDossier));
                    bTraiteDatabase = false;
                    if (Strings.Len(szPathBaseEntite) == 0)
                    {
                        bTraiteDatabase = true;
                    }
                    if (!(bTraiteDatabase))
                    {
                        szRepCol = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathBaseEntite) + "collabos";
                        szRepCol = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szRepCol) + ClassesDAO.CopyLibrary.szNullVide(strCtrlTempsCollArg.strCol.vszColCodeCollabo);
                        strCtrlTempsCollArg.szPathBaseCollabo = szRepCol;
                        // GiTempsCompact.Mdb is the temporary output of both stages and sits next
                        // to the original in the collaborator folder.
                        strCtrlTempsCollArg.szPathFileNameCompact = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szRepCol) + "GiTempsCompact.Mdb";
                        strCtrlTempsCollArg.strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szRepCol) + strCtrlTempsCollArg.strOpenGiTempsMdbDAO.szNameBaseGiTempsMdb;
                        if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(strCtrlTempsCollArg.strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb, Database.EnumAffDialogException.Yes) == false)
                        {
                            bTraiteDatabase = true;
                        }
                    }

                    if (!(bTraiteDatabase))
                    {
                        strCtrlTempsCollArg.bLectureDate = bGetFileTimes(ref strCtrlTempsCollArg, strCtrlTempsCollArg.strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb);
                    }

                    // Compaction runs only when the file times were read. The same condition
                    // guards restoring vDateModify further down. When it is false, only a plain
                    // row with tcrBaseExisteWithDate false is written at the end.
                    if (!(bTraiteDatabase == true) && strCtrlTempsCollArg.bLectureDate == true)
                    {
                        // A GiTempsCompact.Mdb left by an earlier run is deleted first. If that
                        // fails, no compaction is tried, and the else branch writes a row with
                        // tcrBaseNonSupprimable set.
                        if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(strCtrlTempsCollArg.szPathFileNameCompact, Database.EnumAffDialogException.Yes))
                        {
                            if (ClassesDAO.CopyLibraries.DetruireFichierFileDeleteAndTest(strCtrlTempsCollArg.szPathFileNameCompact, Database.EnumAffDialogException.No) == false)
                            {
                                bBaseNonSupprimable = true;
                            }
                        }
                        if (bBaseNonSupprimable == false)
                        {
                            // JetComp.Exe is taken from the folder given by szPathBinOdbc. Its
                            // -src and -dest paths are wrapped in double quotes so paths with
                            // spaces stay single arguments.
                            szFileToExecute = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathBinOdbc()) + "JetComp.Exe";
                            szCmdLine = " -src:\"" + strCtrlTempsCollArg.strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb + "\"";
                            szCmdLine = szCmdLine + " -dest:\"" + strCtrlTempsCollArg.szPathFileNameCompact + "\"";
                            ClassesDAO.CopyLibraries.ShellProcessus(szFileToExecute, szCmdLine, true);
                            // Stage one counts as a success only if its output file exists and
                            // copies over the original. A missing output or a failed copy sets
                            // bBaseNonSupprVerifJetComp and writes a row with tcrBaseNonCompactee
                            // set.
                            if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(strCtrlTempsCollArg.szPathFileNameCompact, Database.EnumAffDialogException.Yes))
                            {
                                if (ClassesDAO.CopyLibraries.bCopyFileWithFSO(strCtrlTempsCollArg.szPathFileNameCompact, strCtrlTempsCollArg.strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb, Database.EnumEndPrgException.Yes, Database.EnumAffDialogException.Yes, Database.EnumFileNameLog.LocalBaseErreursLog, szPathFileUsrName) == false)
                                {
                                    bBaseNonSupprVerifJetComp = true;
                                }
                            }
                            else
                            {
                                bBaseNonSupprVerifJetComp = true;
                            }
                            if (bBaseNonSupprVerifJetComp)
                            {
                                RenseignerEnteteTcr(ref strCtrlTempsCollArg);
                                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseExisteWithDate", ClassesDAO.Library.iRenvIntegerWithBoolean(strCtrlTempsCollArg.bLectureDate));
                                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseOuverte", ClassesDAO.Library.iRenvIntegerWithBoolean(bBaseOuverte));
                                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseExiste", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNoRead", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNonSupprimable", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNoExistsAfterCompactDAO", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNonSupprAfterJetComp", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBeforeCurrentMonth", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrAfterCurrentMonth", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNonCompactee", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.UpdateOnRecordSetAfterAddSqlConnection();
                            }
                            // The temporary file is removed after stage one whatever the outcome.
                            // If deletion fails, another row is written with tcrBaseNonSupprimable
                            // and tcrBaseNonSupprAfterJetComp set, so one collaborator can get two
                            // rows here.
                            if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(strCtrlTempsCollArg.szPathFileNameCompact, Database.EnumAffDialogException.Yes))
                            {
                                if (ClassesDAO.CopyLibraries.DetruireFichierFileDeleteAndTest(strCtrlTempsCollArg.szPathFileNameCompact, Database.EnumAffDialogException.No) == false)
                                {
                                    bBaseNonSupprimable = true;
                                    RenseignerEnteteTcr(ref strCtrlTempsCollArg);
                                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseExisteWithDate", ClassesDAO.Library.iRenvIntegerWithBoolean(strCtrlTempsCollArg.bLectureDate));
                                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseOuverte", ClassesDAO.Library.iRenvIntegerWithBoolean(bBaseOuverte));
                                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseExiste", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNoRead", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNonSupprimable", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNoExistsAfterCompactDAO", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNonSupprAfterJetComp", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBeforeCurrentMonth", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrAfterCurrentMonth", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNonCompactee", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.UpdateOnRecordSetAfterAddSqlConnection();
                                }
                            }
                        }
                        else
                        {
                            RenseignerEnteteTcr(ref strCtrlTempsCollArg);
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseExisteWithDate", ClassesDAO.Library.iRenvIntegerWithBoolean(strCtrlTempsCollArg.bLectureDate));
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseOuverte", ClassesDAO.Library.iRenvIntegerWithBoolean(bBaseOuverte));
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseExiste", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNoRead", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNonSupprimable", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNoExistsAfterCompactDAO", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNonSupprAfterJetComp", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBeforeCurrentMonth", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrAfterCurrentMonth", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNonCompactee", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.UpdateOnRecordSetAfterAddSqlConnection();
                        }
                        if (bBaseNonSupprimable == false && bBaseNonSupprVerifJetComp == false)
                        {
                            // Stage two starts with an exclusive open. On failure a row is written
                            // and DAO compaction is skipped; on success bBaseOuverte records it
                            // for the rows written later.
                            if (strCtrlTempsCollArg.strOpenGiTempsMdbDAO.bOpenDataBaseMdbInModeExclusif(strCtrlTempsCollArg.strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb, szRenvCodeCollaboForErrorMdb(ref strCtrlTempsCollArg)) == false)
                            {
                                bBaseNonSupprVerifJetComp = true;
                                RenseignerEnteteTcr(ref strCtrlTempsCollArg);
                                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseExisteWithDate", ClassesDAO.Library.iRenvIntegerWithBoolean(strCtrlTempsCollArg.bLectureDate));
                                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseOuverte", ClassesDAO.Library.iRenvIntegerWithBoolean(bBaseOuverte));
                                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseExiste", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNoRead", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNonSupprimable", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNoExistsAfterCompactDAO", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNonSupprAfterJetComp", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBeforeCurrentMonth", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrAfterCurrentMonth", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNonCompactee", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.UpdateOnRecordSetAfterAddSqlConnection();
                            }
                            else
                            {
                                bBaseOuverte = true;
                            }
                        }
                        // The database is closed on every path, and before the DAO compaction
                        // below, which in DAO needs the source database not to be open.
                        strCtrlTempsCollArg.strOpenGiTempsMdbDAO.CloseBddGiTempsMdbStruTravBddDAO();
                        strCtrlTempsCollArg.strOpenGiTempsMdbDAO.CloseZoneTravStruTravBddDAO();
                        if (bBaseNonSupprimable == false && bBaseNonSupprVerifJetComp == false)
                        {
                            // DAO compaction writes to szPathFileNameCompact. Failure writes a row
                            // with tcrBaseNoRead set. A missing output or a failed copy back
                            // writes a row with tcrBaseNoExistsAfterCompactDAO set instead.
                            if (strCtrlTempsCollArg.strOpenGiTempsMdbDAO.bCompactDatabaseWithDAO(strCtrlTempsCollArg.szPathFileNameCompact, szRenvCodeCollaboForErrorMdb(ref strCtrlTempsCollArg)) == false)
                            {
                                bBaseNonSupprVerifJetComp = true;
                                RenseignerEnteteTcr(ref strCtrlTempsCollArg);
                                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseExisteWithDate", ClassesDAO.Library.iRenvIntegerWithBoolean(strCtrlTempsCollArg.bLectureDate));
                                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseOuverte", ClassesDAO.Library.iRenvIntegerWithBoolean(bBaseOuverte));
                                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseExiste", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNoRead", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNonSupprimable", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNoExistsAfterCompactDAO", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNonSupprAfterJetComp", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBeforeCurrentMonth", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrAfterCurrentMonth", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNonCompactee", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.UpdateOnRecordSetAfterAddSqlConnection();
                            }
                            else
                            {
                                if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(strCtrlTempsCollArg.szPathFileNameCompact, Database.EnumAffDialogException.Yes))
                                {
                                    if (ClassesDAO.CopyLibraries.bCopyFileWithFSO(strCtrlTempsCollArg.szPathFileNameCompact, strCtrlTempsCollArg.strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb, Database.EnumEndPrgException.Yes, Database.EnumAffDialogException.Yes, Database.EnumFileNameLog.LocalBaseErreursLog, szPathFileUsrName) == false)
                                    {
                                        bBaseNonSupprVerifJetComp = true;
                                    }
                                }
                                else
                                {
                                    bBaseNonSupprVerifJetComp = true;
                                }
                                if (bBaseNonSupprVerifJetComp)
                                {
                                    RenseignerEnteteTcr(ref strCtrlTempsCollArg);
                                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseExisteWithDate", ClassesDAO.Library.iRenvIntegerWithBoolean(strCtrlTempsCollArg.bLectureDate));
                                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseOuverte", ClassesDAO.Library.iRenvIntegerWithBoolean(bBaseOuverte));
                                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseExiste", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNoRead", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNonSupprimable", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNoExistsAfterCompactDAO", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNonSupprAfterJetComp", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBeforeCurrentMonth", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrAfterCurrentMonth", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNonCompactee", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.UpdateOnRecordSetAfterAddSqlConnection();
                                }
                            }
                        }
                        // Final removal of the temporary file. Here the deletion result is
                        // ignored, unlike after stage one.
                        if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(strCtrlTempsCollArg.szPathFileNameCompact, Database.EnumAffDialogException.Yes))
                        {
                            ClassesDAO.CopyLibraries.DetruireFichierFileDeleteAndTest(strCtrlTempsCollArg.szPathFileNameCompact, Database.EnumAffDialogException.No);
                        }
                    }
                    // Sets the last-write time back to the vDateModify read before compaction, so
                    // the file keeps its earlier modification time.
                    if (!(bTraiteDatabase == true) && strCtrlTempsCollArg.bLectureDate == true)
                    {
                        ClassesDAO.Library.bSetFileModifiedDate(strCtrlTempsCollArg.strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb, strCtrlTempsCollArg.vDateModify);
                    }
                }
                // At most one summary row follows: missing base, times not read, or success. When
                // a failure row was already written, none of these branches applies.
                if (bTraiteDatabase == true)
                {
                    functionReturnValue = bAddEnregInTcrBaseInexistante(ref strCtrlTempsCollArg);
                }
                else if (strCtrlTempsCollArg.bLectureDate == false)
                {
                    // File found but its times not read: a row is written with
                    // tcrBaseExisteWithDate false and every failure column false, and no
                    // compaction was tried.
                    RenseignerEnteteTcr(ref strCtrlTempsCollArg);
                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseExisteWithDate", ClassesDAO.Library.iRenvIntegerWithBoolean(strCtrlTempsCollArg.bLectureDate));
                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseOuverte", ClassesDAO.Library.iRenvIntegerWithBoolean(bBaseOuverte));
                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseExiste", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNoRead", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNonSupprimable", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNoExistsAfterCompactDAO", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNonSupprAfterJetComp", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBeforeCurrentMonth", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrAfterCurrentMonth", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNonCompactee", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.UpdateOnRecordSetAfterAddSqlConnection();
                }
                else if (bBaseNonSupprimable == false && bBaseNonSupprVerifJetComp == false)
                {
                    // Success row. tcrBaseOuverte is true here, because this branch is reached
                    // only after the exclusive open succeeded.
                    RenseignerEnteteTcr(ref strCtrlTempsCollArg);
                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseExisteWithDate", ClassesDAO.Library.iRenvIntegerWithBoolean(strCtrlTempsCollArg.bLectureDate));
                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseOuverte", ClassesDAO.Library.iRenvIntegerWithBoolean(bBaseOuverte));
                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseExiste", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNoRead", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNonSupprimable", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNoExistsAfterCompactDAO", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNonSupprAfterJetComp", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBeforeCurrentMonth", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrAfterCurrentMonth", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNonCompactee", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                    strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.UpdateOnRecordSetAfterAddSqlConnection();
                }
            }
            catch (Exception exceptionExp)
            {
                functionReturnValue = false;
                szProcName = szRenvCodeCollaboForErrorMdb(ref strCtrlTempsCollArg);
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exceptionExp, "bCompacterBaseMdbWithJetCompAndDAO", szProcName, Database.EnumWithArgLineCmde.No, Database.EnumEndPrgException.Yes, Database.EnumAffDialogException.No, Database.EnumFileNameLog.LocalBaseErreursLog);
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Resets every per-collaborator flag, count and date range, before and after the month, so
        /// one collaborator's results cannot carry into the next. Paths are reset separately by
        /// SetRazPathBeforeTestBaseExists, and lNoEnregTcr keeps counting.
        /// </summary>
        private void RazStruCtrlTempsColl(ref StruCtrlTempsColl strCtrlTempsCollArg)
        {
            strCtrlTempsCollArg.bAddInTcrForCurrentColl = false;
            strCtrlTempsCollArg.bHeuresNonEnvoyeesCurrent = false;
            strCtrlTempsCollArg.bHeuresEnvoyeesCurrent = false;
            strCtrlTempsCollArg.bLectureDate = false;
            //Avant le mois courant
            strCtrlTempsCollArg.bExisteTempsAvant = false;
            strCtrlTempsCollArg.bHeuresNonEnvoyeesAvant = false;
            strCtrlTempsCollArg.bHeuresEnvoyeesAvant = false;
            strCtrlTempsCollArg.vDateMinTpsEnvoyesNonEnvoyesAvant = null;
            strCtrlTempsCollArg.vDateMaxTpsEnvoyesNonEnvoyesAvant = null;
            strCtrlTempsCollArg.lfNbreHeuresNonEnvoyesAvant = 0;
            strCtrlTempsCollArg.lfNbreHeuresEnvoyesAvant = 0;
            strCtrlTempsCollArg.lNbreLignesNonEnvoyeesAvant = 0;
            strCtrlTempsCollArg.lNbreLignesEnvoyeesAvant = 0;
            strCtrlTempsCollArg.lNbreLignesFDNonEnvoyeesAvant = 0;
            strCtrlTempsCollArg.lNbreLignesFDEnvoyeesAvant = 0;
            //Après le mois courant
            strCtrlTempsCollArg.bExisteTempsApres = false;
            strCtrlTempsCollArg.bHeuresNonEnvoyeesApres = false;
            strCtrlTempsCollArg.bHeuresEnvoyeesApres = false;
            strCtrlTempsCollArg.vDateMinTpsEnvoyesNonEnvoyesApres = null;
            strCtrlTempsCollArg.vDateMaxTpsEnvoyesNonEnvoyesApres = null;
            strCtrlTempsCollArg.lfNbreHeuresNonEnvoyesApres = 0;
            strCtrlTempsCollArg.lfNbreHeuresEnvoyesApres = 0;
            strCtrlTempsCollArg.lNbreLignesNonEnvoyeesApres = 0;
            strCtrlTempsCollArg.lNbreLignesEnvoyeesApres = 0;
            strCtrlTempsCollArg.lNbreLignesFDNonEnvoyeesApres = 0;
            strCtrlTempsCollArg.lNbreLignesFDEnvoyeesApres = 0;

        }

        /// <summary>
        /// Time-check action for one collaborator. After bAppelChgtVersionBaseMdb it reopens the
        /// database and writes the week rows through bRemplirTableTcrWithOneColl. It then adds at
        /// most one row for entries before the month and one for entries after it, each carrying
        /// that side's date range, hour sums and line counts. Errors are reported with
        /// EnumEndPrgException.No and are not rethrown.
        /// </summary>
        private void TraiterOneCollaboCtrlTemps(ref StruCtrlTempsColl strCtrlTempsCollArg)
        {
            try
            {
                RazStruCtrlTempsColl(ref strCtrlTempsCollArg);
                // The && short-circuits. With an empty folder code, bAppelChgtVersionBaseMdb is
                // not called, so this collaborator gets no version check and no row at all.
                if ((ClassesDAO.CopyLibrary.LenNullVide(strCtrlTempsCollArg.strDos.vszDosCodeDossier) > 0) && bAppelChgtVersionBaseMdb(ref strCtrlTempsCollArg) == true)
                {

                    strCtrlTempsCollArg.strOpenGiTempsMdbDAO.OpenBddGiTempsMdbStruTravBddDAO();
                    // The database is reopened after the version routine. The before/after rows
                    // are written only when it opened and every week row succeeded.
                    if (strCtrlTempsCollArg.strOpenGiTempsMdbDAO.bBddOpenGiTempsMdbDAO == true && bRemplirTableTcrWithOneColl(ref strCtrlTempsCollArg))
                    {
                        // tcrDateDebut and tcrDateFin hold the merged min and max dates of sent
                        // and unsent entries before the month, not a fixed range.
                        if (strCtrlTempsCollArg.bExisteTempsAvant == true)
                        {
                            RenseignerEnteteTcr(ref strCtrlTempsCollArg);
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseExisteWithDate", ClassesDAO.Library.iRenvIntegerWithBoolean(strCtrlTempsCollArg.bLectureDate));
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseOuverte", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseExiste", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrDateDebut", strCtrlTempsCollArg.vDateMinTpsEnvoyesNonEnvoyesAvant);
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrDateFin", strCtrlTempsCollArg.vDateMaxTpsEnvoyesNonEnvoyesAvant);
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrNombreHeuresNonEnvoyees", ClassesDAO.Library.vlfRenvoieDoubleWithDouble(strCtrlTempsCollArg.lfNbreHeuresNonEnvoyesAvant, true));
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrNombreHeuresEnvoyees", ClassesDAO.Library.vlfRenvoieDoubleWithDouble(strCtrlTempsCollArg.lfNbreHeuresEnvoyesAvant, true));
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrNombreEnregNonEnvoyes", ClassesDAO.Library.vlRenvoieIntegerWithInteger(strCtrlTempsCollArg.lNbreLignesNonEnvoyeesAvant, true));
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrNombreEnregEnvoyes", ClassesDAO.Library.vlRenvoieIntegerWithInteger(strCtrlTempsCollArg.lNbreLignesEnvoyeesAvant, true));
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrNombreEnregFDNonEnvoyes", ClassesDAO.Library.vlRenvoieIntegerWithInteger(strCtrlTempsCollArg.lNbreLignesFDNonEnvoyeesAvant, true));
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrNombreEnregFDEnvoyes", ClassesDAO.Library.vlRenvoieIntegerWithInteger(strCtrlTempsCollArg.lNbreLignesFDEnvoyeesAvant, true));
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBeforeCurrentMonth", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrTempsNonEnvoyesBefore", ClassesDAO.Library.iRenvIntegerWithBoolean(strCtrlTempsCollArg.bHeuresNonEnvoyeesAvant));
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrTempsEnvoyesBefore", ClassesDAO.Library.iRenvIntegerWithBoolean(strCtrlTempsCollArg.bHeuresEnvoyeesAvant));
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrAfterCurrentMonth", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.UpdateOnRecordSetAfterAddSqlConnection();
                        }
                        // Same row for entries after the month, with tcrAfterCurrentMonth set and
                        // tcrBeforeCurrentMonth false.
                        if (strCtrlTempsCollArg.bExisteTempsApres == true)
                        {
                            RenseignerEnteteTcr(ref strCtrlTempsCollArg);
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseExisteWithDate", ClassesDAO.Library.iRenvIntegerWithBoolean(strCtrlTempsCollArg.bLectureDate));
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseOuverte", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseExiste", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrDateDebut", strCtrlTempsCollArg.vDateMinTpsEnvoyesNonEnvoyesApres);
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrDateFin", strCtrlTempsCollArg.vDateMaxTpsEnvoyesNonEnvoyesApres);
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrNombreHeuresNonEnvoyees", ClassesDAO.Library.vlfRenvoieDoubleWithDouble(strCtrlTempsCollArg.lfNbreHeuresNonEnvoyesApres, true));
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrNombreHeuresEnvoyees", ClassesDAO.Library.vlfRenvoieDoubleWithDouble(strCtrlTempsCollArg.lfNbreHeuresEnvoyesApres, true));
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrNombreEnregNonEnvoyes", ClassesDAO.Library.vlRenvoieIntegerWithInteger(strCtrlTempsCollArg.lNbreLignesNonEnvoyeesApres, true));
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrNombreEnregEnvoyes", ClassesDAO.Library.vlRenvoieIntegerWithInteger(strCtrlTempsCollArg.lNbreLignesEnvoyeesApres, true));
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrNombreEnregFDNonEnvoyes", ClassesDAO.Library.vlRenvoieIntegerWithInteger(strCtrlTempsCollArg.lNbreLignesFDNonEnvoyeesApres, true));
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrNombreEnregFDEnvoyes", ClassesDAO.Library.vlRenvoieIntegerWithInteger(strCtrlTempsCollArg.lNbreLignesFDEnvoyeesApres, true));
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrAfterCurrentMonth", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrTempsNonEnvoyesAfter", ClassesDAO.Library.iRenvIntegerWithBoolean(strCtrlTempsCollArg.bHeuresNonEnvoyeesApres));
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrTempsEnvoyesAfter", ClassesDAO.Library.iRenvIntegerWithBoolean(strCtrlTempsCollArg.bHeuresEnvoyeesApres));
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBeforeCurrentMonth", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                            strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.UpdateOnRecordSetAfterAddSqlConnection();
                        }
                    }
                    // The database is closed whether or not it opened and whether the rows
                    // succeeded. The last-write time is then set back to the one read in
                    // bAppelChgtVersionBaseMdb.
                    strCtrlTempsCollArg.strOpenGiTempsMdbDAO.CloseBddGiTempsMdbStruTravBddDAO();
                    strCtrlTempsCollArg.strOpenGiTempsMdbDAO.CloseZoneTravStruTravBddDAO();
                    if (strCtrlTempsCollArg.bLectureDate == true)
                    {
                        ClassesDAO.Library.bSetFileModifiedDate(strCtrlTempsCollArg.strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb, strCtrlTempsCollArg.vDateModify);
                    }
                }


            }
            catch (Exception exceptionExp)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exceptionExp, "TraiterOneCollaboCtrlTemps", string.Empty, Database.EnumWithArgLineCmde.No, Database.EnumEndPrgException.No, Database.EnumAffDialogException.No, Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// GUID cleanup action. Deletes from Production every row whose proGuid fails
        /// bGITestStringInUniqueIdentifier, or whose proGuidRefTP is non-empty and fails it. For
        /// each deleted row with a non-empty proGuid, it first adds a ProdModif row with a new
        /// GUID, today's date, action "D", and the collaborator, category and proGuid of that row.
        /// The database must already be open.
        /// </summary>
        private void SupprimerBadGUIDOnProduction(ref StruCtrlTempsColl strCtrlTempsCollArg)
        {
            try
            {
                Recordset rcdProduction = default(Recordset);
                Recordset rcdProdModif = default(Recordset);
                string sSql = "Select * From ProdModif";
                rcdProdModif = strCtrlTempsCollArg.strOpenGiTempsMdbDAO.bddGiTempsMdb.OpenRecordset(sSql, RecordsetTypeEnum.dbOpenDynaset, Type.Missing, Type.Missing);
                sSql = "Select * From Production ";
                rcdProduction = strCtrlTempsCollArg.strOpenGiTempsMdbDAO.bddGiTempsMdb.OpenRecordset(sSql, RecordsetTypeEnum.dbOpenDynaset, Type.Missing, Type.Missing);
                if (rcdProduction.RecordCount > 0)
                {
                    // MoveLast comes before RecordCount is read, because a DAO dynaset counts only
                    // the records visited so far. iCounter therefore starts at the full row count.
                    rcdProduction.MoveLast();
                    int iCounter = rcdProduction.RecordCount;
                    rcdProduction.MoveFirst();
                    bool bSortieWhile = false;
                    while (bSortieWhile == false)
                    {
                        bool bBadGui = false;
                        if (!(rcdProduction.EOF))
                        {
                            // An empty proGuidRefTP is accepted, while proGuid is tested even when
                            // empty.
                            if (ClassesDAO.CopyLibrary.LenNullVide(ClassesDAO.LibraryBdd.vszNullValueDbDAO(rcdProduction, "proGuidRefTP")) > 0)
                            {

                                if (ClassesDAO.CopyLibrary.bGITestStringInUniqueIdentifier(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbDAO(rcdProduction, "proGuidRefTP"))) == false)
                                {
                                    bBadGui = true;
                                }

                            }
                            if (ClassesDAO.CopyLibrary.bGITestStringInUniqueIdentifier(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbDAO(rcdProduction, "proGuid"))) == false)
                            {
                                bBadGui = true;
                            }
                            if (bBadGui == true)
                            {
                                // The ProdModif entry is written before the delete because it
                                // copies proCodeCollabo, proCodeCategorie and proGuid from the
                                // current Production row.
                                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbDAO(rcdProduction, "proGuid"))) > 0)
                                {
                                    rcdProdModif.AddNew();
                                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(rcdProdModif, "pmdGuid", ClassesDAO.CopyLibrary.szCreateGUID(true));
                                    ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(rcdProdModif, "pmdCodeCollabo", rcdProduction, "proCodeCollabo");
                                    ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldDAO(rcdProdModif, "pmdDate", ClassesDAO.CopyLibrary.vDateJour());
                                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(rcdProdModif, "pmdAction", "D");
                                    ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(rcdProdModif, "pmdCodeCategorie", rcdProduction, "proCodeCategorie");
                                    ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(rcdProdModif, "pmdRefGuidPro", rcdProduction, "proGuid");
                                    rcdProdModif.Update(1);
                                }

                                rcdProduction.Delete();

                                // iCounter drops by one per deleted row and reaches 0 only when
                                // every row has been deleted. For example, with 3 rows all bad it
                                // goes 3, 2, 1, 0, and the loop ends after the third delete
                                // without a MoveNext. Otherwise the walk ends at EOF.
                                iCounter = iCounter - 1;
                                if (iCounter == 0)
                                {
                                    bSortieWhile = true;
                                }

                            }
                            if (bSortieWhile == false)
                            {
                                rcdProduction.MoveNext();

                            }
                        }
                        else
                        {
                            bSortieWhile = true;
                        }
                    }
                }
                rcdProduction.Close();
                rcdProdModif.Close();
            }
            catch (Exception exceptionExp)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exceptionExp, "SupprimerBadGUIDOnProduction", string.Empty, Database.EnumWithArgLineCmde.No, Database.EnumEndPrgException.No, Database.EnumAffDialogException.No, Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// GUID cleanup wrapper. It runs the version check, reopens the database, runs the cleanup
        /// if the open worked, and closes it. It then writes one row with tcrBaseOuverte and
        /// tcrBaseExiste true and sets the last-write time back. With an empty folder code, or when
        /// bAppelChgtVersionBaseMdb fails, only the rows written by that method appear.
        /// </summary>
        private void PreparerSupprimerBadGUIDOnProduction(ref StruCtrlTempsColl strCtrlTempsCollArg)
        {
            RazStruCtrlTempsColl(ref strCtrlTempsCollArg);
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strCtrlTempsCollArg.strDos.vszDosCodeDossier)) > 0 && bAppelChgtVersionBaseMdb(ref strCtrlTempsCollArg) == true)
            {
                strCtrlTempsCollArg.strOpenGiTempsMdbDAO.OpenBddGiTempsMdbStruTravBddDAO();
                if (strCtrlTempsCollArg.strOpenGiTempsMdbDAO.bBddOpenGiTempsMdbDAO == true)
                {
                    SupprimerBadGUIDOnProduction(ref strCtrlTempsCollArg);
                }
                strCtrlTempsCollArg.strOpenGiTempsMdbDAO.CloseBddGiTempsMdbStruTravBddDAO();
                strCtrlTempsCollArg.strOpenGiTempsMdbDAO.CloseZoneTravStruTravBddDAO();
                RenseignerEnteteTcr(ref strCtrlTempsCollArg);
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseExisteWithDate", ClassesDAO.Library.iRenvIntegerWithBoolean(strCtrlTempsCollArg.bLectureDate));
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseOuverte", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseExiste", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNoRead", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.UpdateOnRecordSetAfterAddSqlConnection();
                if (strCtrlTempsCollArg.bLectureDate == true)
                {
                    ClassesDAO.Library.bSetFileModifiedDate(strCtrlTempsCollArg.strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb, strCtrlTempsCollArg.vDateModify);
                }
            }
        }
        /// <summary>
        /// Builds and initialises a StruEnvoiVersCool from strArg. It calls
        /// bRecupFilesChgtMissionOneCollFromCool for the current collaborator code only when
        /// bTesterLiaisonWithCoolPossible accepts that object.
        /// </summary>
        private void RecupFilesChgtMissionOnCollaboFromCool(ref StruCtrlTempsColl strCtrlTempsCollArg)
        {
            StruEnvoiVersCool strEnvoiVersCool = new StruEnvoiVersCool(ArgumentsDAO, this.ClassesDAO);
            strEnvoiVersCool.Initialize();
            strEnvoiVersCool.RensStruFiltrePrcp01(strCtrlTempsCollArg.strArg);
            if (strEnvoiVersCool.bTesterLiaisonWithCoolPossible(strEnvoiVersCool))
            {
                ClassesDAO.FichierSaisieTP04.bRecupFilesChgtMissionOneCollFromCool(strEnvoiVersCool, strCtrlTempsCollArg.strCol.vszColCodeCollabo);
            }
        }
        /// <summary>
        /// Mission-transfer purge action. An empty folder code writes the missing-base row and
        /// stops. Otherwise it runs RecupFilesChgtMissionOnCollaboFromCool, then deletes the
        /// directory from szPathLocalBasesTempsCollCodeCollaboChgtMission if it exists. After
        /// bAppelChgtVersionBaseMdb it empties ChgtMission and AcRecChgtMiss and writes one row.
        /// </summary>
        private void PreparerSupprimerDatasInChgtMission(ref StruCtrlTempsColl strCtrlTempsCollArg)
        {
            RazStruCtrlTempsColl(ref strCtrlTempsCollArg);
            SetRazPathBeforeTestBaseExists(ref strCtrlTempsCollArg);
            // Unlike TraiterOneCollaboCtrlTemps, an empty folder code still yields a row here,
            // through bAddEnregInTcrBaseInexistante.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strCtrlTempsCollArg.strDos.vszDosCodeDossier)) == 0)
            {
                bAddEnregInTcrBaseInexistante(ref strCtrlTempsCollArg);
                return;
            }
            RecupFilesChgtMissionOnCollaboFromCool(ref strCtrlTempsCollArg);
            var szPathLocalBaseColl = ClassesDAO.Library.szPathLocalBasesTempsCollCodeCollaboChgtMission(strCtrlTempsCollArg.strArg, strCtrlTempsCollArg.strCol.vszColCodeCollabo);
            if (ClassesDAO.Library.bTesteExisteRepertoire(szPathLocalBaseColl, Database.EnumAffDialogException.No))
            {
                ClassesDAO.Library.bDeleteDirectoryWithFSO(szPathLocalBaseColl, Database.EnumEndPrgException.No, Database.EnumAffDialogException.No);
            }
            if (bAppelChgtVersionBaseMdb(ref strCtrlTempsCollArg) == true)
            {
                strCtrlTempsCollArg.strOpenGiTempsMdbDAO.OpenBddGiTempsMdbStruTravBddDAO();
                if (strCtrlTempsCollArg.strOpenGiTempsMdbDAO.bBddOpenGiTempsMdbDAO == true)
                {
                    // Both tables are emptied with DELETE statements that have no Where clause. An
                    // error there is not caught in this method; it ends in the catch of
                    // LancerControleGiTempsMdb, which leaves the remaining collaborators
                    // unprocessed.
                    string szQry = "Delete From ChgtMission";
                    ExecuteRequeteDAOWithStruCtrlTempsColl(ref strCtrlTempsCollArg, szQry);
                    szQry = "Delete From AcRecChgtMiss";
                    ExecuteRequeteDAOWithStruCtrlTempsColl(ref strCtrlTempsCollArg, szQry);
                }
                strCtrlTempsCollArg.strOpenGiTempsMdbDAO.CloseBddGiTempsMdbStruTravBddDAO();
                strCtrlTempsCollArg.strOpenGiTempsMdbDAO.CloseZoneTravStruTravBddDAO();
                RenseignerEnteteTcr(ref strCtrlTempsCollArg);
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseExisteWithDate", ClassesDAO.Library.iRenvIntegerWithBoolean(strCtrlTempsCollArg.bLectureDate));
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseOuverte", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseExiste", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNoRead", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.UpdateOnRecordSetAfterAddSqlConnection();
                if (strCtrlTempsCollArg.bLectureDate == true)
                {
                    ClassesDAO.Library.bSetFileModifiedDate(strCtrlTempsCollArg.strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb, strCtrlTempsCollArg.vDateModify);
                }
            }
        }
        /// <summary>
        /// Same flow as PreparerSupprimerDatasInChgtMission without the retrieval and directory
        /// steps, and it empties only AccRecept.
        /// </summary>
        private void PreparerSupprimerDatasInAccRecept(ref StruCtrlTempsColl strCtrlTempsCollArg)
        {
            RazStruCtrlTempsColl(ref strCtrlTempsCollArg);
            SetRazPathBeforeTestBaseExists(ref strCtrlTempsCollArg);
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strCtrlTempsCollArg.strDos.vszDosCodeDossier)) == 0)
            {
                bAddEnregInTcrBaseInexistante(ref strCtrlTempsCollArg);
                return;
            }
            if (bAppelChgtVersionBaseMdb(ref strCtrlTempsCollArg) == true)
            {
                strCtrlTempsCollArg.strOpenGiTempsMdbDAO.OpenBddGiTempsMdbStruTravBddDAO();
                if (strCtrlTempsCollArg.strOpenGiTempsMdbDAO.bBddOpenGiTempsMdbDAO == true)
                {
                    string szQry = "Delete From AccRecept";
                    ExecuteRequeteDAOWithStruCtrlTempsColl(ref strCtrlTempsCollArg, szQry);
                }
                strCtrlTempsCollArg.strOpenGiTempsMdbDAO.CloseBddGiTempsMdbStruTravBddDAO();
                strCtrlTempsCollArg.strOpenGiTempsMdbDAO.CloseZoneTravStruTravBddDAO();
                RenseignerEnteteTcr(ref strCtrlTempsCollArg);
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseExisteWithDate", ClassesDAO.Library.iRenvIntegerWithBoolean(strCtrlTempsCollArg.bLectureDate));
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseOuverte", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseExiste", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.SetFieldValue("tcrBaseNoRead", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.UpdateOnRecordSetAfterAddSqlConnection();
                if (strCtrlTempsCollArg.bLectureDate == true)
                {
                    ClassesDAO.Library.bSetFileModifiedDate(strCtrlTempsCollArg.strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb, strCtrlTempsCollArg.vDateModify);
                }
            }
        }
        /// <summary>
        /// Runs once per launch, after the SQL Server base is opened and before any row is added.
        /// It calls procGISupprContenuTablesTempoWithCodeApplication with the user id and the
        /// CTRL_TEMPS code that RenseignerEnteteTcr stamps on each row. It then closes and reopens
        /// the writer on the szRenvQryTempCtrlTemps query under the name TempCtrlTemps and restarts
        /// row numbering at 0. Errors are reported, not rethrown.
        /// </summary>
        private void PrepareTableTempCtrlTemps(ref StruCtrlTempsColl strCtrlTempsCollArg)
        {
            string szQry = string.Empty;
            try
            {
                szQry = "EXECUTE procGISupprContenuTablesTempoWithCodeApplication ";
                szQry += ClassesDAO.Library.szRenvChaineSQL(strCtrlTempsCollArg.strArg.GetUserIdCoalaFrm(), true);
                szQry += ClassesDAO.Library.szRenvChaineSQL("CTRL_TEMPS", true);
                szQry += "NULL, ";
                szQry += "NULL, ";
                szQry += "NULL, ";
                szQry += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strCtrlTempsCollArg.strArg.strTbaSql, Database.EnumAffDialogException.No, Database.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.CloseRecordsetSqlConnection(true);
                strCtrlTempsCollArg.gererBaseDonneeSqlConnDestTcr.bOpenRecordsetSqlConnection(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempCtrlTemps(ArgumentsDAO.strArg, null, null), "TempCtrlTemps");
                strCtrlTempsCollArg.lNoEnregTcr = 0;
            }
            catch (Exception exceptionExp)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exceptionExp, "PrepareTableTempCtrlTemps", szQry, Database.EnumWithArgLineCmde.No, Database.EnumEndPrgException.No, Database.EnumAffDialogException.No, Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }
        /// <summary>
        /// Builds the collaborator query for the loop: Collaborateurs left-joined to Dossiers
        /// through colNoEnregDos and ordered by colNomCollabo, then colCodeCollabo. Conditions are
        /// joined by AjoutAndSqlWhereFrm, and Where is added only when at least one condition
        /// exists.
        /// </summary>
        private string szRenvQryForCtrlTemps(ref StruCtrlTempsColl strCtrlTempsCollArg, int iTypeActionMdbArg, string szCodeCollaboFrmArg, EnumWithCodeEntite enumWithCodeEntiteArg)
        {
            string functionReturnValue = null;
            string szCode = string.Empty;
            // The entity code is taken from the filter only in AvecCode mode, and only action 2
            // uses it.
            if (enumWithCodeEntiteArg == EnumWithCodeEntite.AvecCode)
            {
                szCode = strCtrlTempsCollArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;
            }
            else
            {
                szCode = string.Empty;
            }
            string szClauseWhere = null;
            string szQuerySelect = "Select Col01.*, Dos01.* From Collaborateurs As Col01 ";
            szQuerySelect = szQuerySelect + " Left Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Col01.colNoEnregDos) ";
            szClauseWhere = string.Empty;
            switch (iTypeActionMdbArg)
            {
                case 2:
                    // The entity filter also requires bGestionTempsWithCollabosToutesEntites to be
                    // false. Actions 1, 3, 4 and 5 never filter by entity.
                    if (ClassesDAO.CopyLibrary.LenNullVide(szCode) > 0 && ClassesDAO.CoalaIni.bGestionTempsWithCollabosToutesEntites() == false)
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szClauseWhere);
                        szClauseWhere = szClauseWhere + "Dos01.dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(szCode, false);
                    }
                    break;
                case 1:
                    break;
                case 3:
                    break;
                case 4:
                    break;
            }
            // iCollabosArchivesFrm 1 keeps rows with colEstBloque 0 or null, 2 keeps rows with 1,
            // and any other value adds nothing. Example: action 2 in AvecCode mode with an entity
            // code, the all-entities setting false, value 1 and no collaborator code gives a Where
            // with the dosCodeDossier test and IsNull(colEstBloque, 0) = 0.
            switch (ClassesDAO.CopyLibrary.lNullZero(strCtrlTempsCollArg.strArg.strArgTrait.iCollabosArchivesFrm))
            {
                case 1:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szClauseWhere);
                    szClauseWhere = szClauseWhere + "IsNull(colEstBloque, 0) = 0";
                    //Non archivés
                    break;
                case 2:
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szClauseWhere);
                    szClauseWhere = szClauseWhere + "IsNull(colEstBloque, 0) = 1";
                    //Archivés
                    break;
                default:
                    break;
            }
            // A non-blank szCodeCollaboFrmArg limits the run to that one collaborator.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szCodeCollaboFrmArg)) > 0)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szClauseWhere);
                szClauseWhere = szClauseWhere + "Col01.colCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(szCodeCollaboFrmArg, false);
            }
            if (Strings.Len(szClauseWhere) > 0)
            {
                szQuerySelect = szQuerySelect + Strings.Space(1) + "Where" + Strings.Space(1);
                szQuerySelect = szQuerySelect + szClauseWhere;
            }
            szQuerySelect = szQuerySelect + " Order By colNomCollabo, colCodeCollabo";
            functionReturnValue = szQuerySelect;
            return functionReturnValue;
        }
        /// <summary>
        /// Passes the collaborator code and name, on two lines, to AffCompteurInFrmMain01 before
        /// each collaborator is processed.
        /// </summary>
        public void AffCpteurBoiteAttenteWithStruCtrlTempsColl(ref StruCtrlTempsColl strCtrlTempsCollArg)
        {
            string szText = "Collaborateur : " + ClassesDAO.CopyLibrary.szNullVide(strCtrlTempsCollArg.strCol.vszColCodeCollabo) + Constants.vbCrLf;
            szText = szText + ClassesDAO.CopyLibrary.szNullVide(strCtrlTempsCollArg.strCol.vszColNomCollabo) + Constants.vbCrLf;
            ArgumentsDAO.AffCompteurInFrmMain01(szText);
        }
        /// <summary>
        /// Entry point. iTypeActionMdbArg chooses the action: 1 GUID cleanup, 2 time check, 3
        /// compaction, 4 AccRecept purge, 5 ChgtMission purge. Any other value still opens the
        /// bases, prepares the work table and walks the collaborators, but does nothing for them.
        /// szCodeCollaboFrmArg limits the run to one collaborator when not blank.
        /// enumWithCodeEntiteArg decides whether the filter's entity code is used.
        /// </summary>
        public void LancerControleGiTempsMdb(StruArg strArgArg, int iTypeActionMdbArg, string szCodeCollaboFrmArg, EnumWithCodeEntite enumWithCodeEntiteArg)
        {
            // The structure is created once and reused for every collaborator. Each action resets
            // its per-collaborator fields.
            StruCtrlTempsColl strCtrlTempsColl = new StruCtrlTempsColl(ArgumentsDAO, ClassesDAO);
            string szQry = string.Empty;
            string szTextTitle = null;
            try
            {
                strCtrlTempsColl.Initialize();
                strCtrlTempsColl.RensStruFiltrePrcp01(strArgArg);
                // Title and hidden controls are set only when the main window can be displayed.
                // The processing below runs either way.
                if (ArgumentsDAO.CanFrmMain01BeDisplayed())
                {
                    ArgumentsDAO.CacherControlesFrmMain01();
                    switch (iTypeActionMdbArg)
                    {
                        case 1:
                            szTextTitle = "Correction des GUID dans les saisies décentralisées";
                            break;

                        case 2:
                            szTextTitle = "Rechercher les temps dans les saisies décentralisées";
                            break;
                        case 3:
                            szTextTitle = "Compacter / réparer les bases GiTemps.Mdb des saisies décentralisées";
                            break;
                        case 4:
                            szTextTitle = "Supprimer l'historique des envois de temps dans les saisies décentralisées";
                            break;
                        case 5:
                            szTextTitle = "Supprimer l'historique des transferts de mission dans les saisies décentralisées";
                            break;
                        default:
                            szTextTitle = string.Empty;
                            break;
                    }
                    ArgumentsDAO.SetTitleInFrmMain01(szTextTitle);
                }
                // This file name is joined to the collaborator folder in bAppelChgtVersionBaseMdb
                // and bCompacterBaseMdbWithJetCompAndDAO.
                strCtrlTempsColl.strOpenGiTempsMdbDAO.szNameBaseGiTempsMdb = "GiTemps.mdb";
                // Month bounds come from the period end in strArgConst, or from the end of the
                // current month when that is null. vDateDebMonth is the start of that month. Both
                // bounds drive the before/after queries and the week loop of action 2.
                strCtrlTempsColl.vDateFinMonth = ClassesDAO.Library.vRenvDatePeriodeFinCoalaWithStruArgTrait(strCtrlTempsColl.strArg.strArgConst);
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strCtrlTempsColl.vDateFinMonth))
                {
                    strCtrlTempsColl.vDateFinMonth = ClassesDAO.CopyLibrary.vRechDateFinMois(ClassesDAO.CopyLibrary.vDateJour());
                }
                strCtrlTempsColl.vDateDebMonth = ClassesDAO.CopyLibrary.vRechDateDebMois(strCtrlTempsColl.vDateFinMonth);
                // The SQL Server base is opened first, because PrepareTableTempCtrlTemps and the
                // collaborator query both run through strArg.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strCtrlTempsColl.strArg, 3, EnumBaseOpened.BaseGI, Database.EnumAffDialogException.No, Database.EnumEndPrgException.No);
                PrepareTableTempCtrlTemps(ref strCtrlTempsColl);


                szQry = szRenvQryForCtrlTemps(ref strCtrlTempsColl, iTypeActionMdbArg, szCodeCollaboFrmArg, enumWithCodeEntiteArg);
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(strCtrlTempsColl.rcdColl, szQry, strCtrlTempsColl.strArg);
                szQry = string.Empty;
                // Walks the collaborators until EOF. Each row fills strCol and strDos. A code that
                // is blank after Trim skips the action, but MoveNext still advances.
                if (strCtrlTempsColl.rcdColl.RecordCount > 0)
                {
                    strCtrlTempsColl.rcdColl.MoveFirst();
                    bool bSortieWhileComplet = false;
                    while (!(bSortieWhileComplet == true))
                    {
                        if (!(strCtrlTempsColl.rcdColl.EOF))
                        {
                            ClassesDAO.RensStructTables.RensStruTableCollaborateurs(strCtrlTempsColl.rcdColl, strCtrlTempsColl.strCol);
                            ClassesDAO.RensStructTables.RensStruTableDossiers(strCtrlTempsColl.rcdColl, strCtrlTempsColl.strDos);
                            if (Strings.Len(Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(strCtrlTempsColl.strCol.vszColCodeCollabo))) > 0)
                            {
                                AffCpteurBoiteAttenteWithStruCtrlTempsColl(ref strCtrlTempsColl);
                                switch (iTypeActionMdbArg)
                                {
                                    case 1:
                                        PreparerSupprimerBadGUIDOnProduction(ref strCtrlTempsColl);
                                        break;
                                    case 2:
                                        TraiterOneCollaboCtrlTemps(ref strCtrlTempsColl);
                                        break;
                                    case 3:
                                        bCompacterBaseMdbWithJetCompAndDAO(ref strCtrlTempsColl);
                                        break;
                                    case 4:
                                        PreparerSupprimerDatasInAccRecept(ref strCtrlTempsColl);
                                        break;
                                    case 5:
                                        PreparerSupprimerDatasInChgtMission(ref strCtrlTempsColl);
                                        break;
                                }
                            }
                            strCtrlTempsColl.rcdColl.MoveNext();
                        }
                        else
                        {
                            bSortieWhileComplet = true;
                        }
                    }
                }

                // This cleanup runs once the loop is over. The writer is closed before the
                // collaborator recordset and the SQL Server base.
                strCtrlTempsColl.gererBaseDonneeSqlConnDestTcr.CloseRecordsetSqlConnection(true);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strCtrlTempsColl.rcdColl);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strCtrlTempsColl.strArg.strTbaSql);
                ArgumentsDAO.CacherFenFrmMain01();
            }
            catch (Exception exceptionExp)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exceptionExp, "LancerControleGiTempsMdb", szQry, Database.EnumWithArgLineCmde.No, Database.EnumEndPrgException.No, Database.EnumAffDialogException.No, Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }
    }
}
