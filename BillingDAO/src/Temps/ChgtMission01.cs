/*
 * Processes mission transfers against the SQL Server base in a fixed order. A stored procedure
 * first corrects the ChgtMission and AcRecChgtMiss rows, then pending ChgtMission rows are
 * exported to XML and flagged as transferred. Acknowledgement XML is then read from a local
 * folder, overdue unanswered AcRecChgtMiss rows are exported again and re-dated, and
 * StruEnvoiVersCool.ApresTraitementChgtMission runs last. Each private step opens and closes the
 * base itself through LibraryBdd using strArgArg.strTbaSql, and catches its own errors and shows
 * them in a dialog, so a failing step does not stop the next one. XML generation and reading get
 * their flags on the result of strArgArg.Clone() rather than on strArgArg.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.Tables;
using Microsoft.VisualBasic;
using System;

namespace BillingDAO.Temps
{
    public class ChgtMission01
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private StruCtrlTempsColl strCtrlTempsColl { get; set; }

        public ChgtMission01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.strCtrlTempsColl = new StruCtrlTempsColl(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Exports ChgtMission rows not yet sent to collaborators, then flags them. The highest
        /// cmiNoEnreg is read first and the same value bounds the UPDATE, so rows numbered above
        /// it, including any inserted after the read, keep their flag and go out on a later run.
        /// Returns true unless an exception is caught; when the maximum is 0 nothing is generated
        /// or updated.
        /// </summary>
        private bool bWriteXmlCmi(ref StruArg strArgArg)
        {
            string szSql;
            string szMess;
            int? maxNoEnreg001;
            bool result = true;
            Recordset rs = new Recordset();
            StruMouli strMouColl = new StruMouli(this.ArgumentsDAO, this.ClassesDAO);
            try
            {
                strMouColl.Initialize();
                ClassesDAO.LibraryBdd
                    .OuvrirBaseSqlServerADO(strArgArg, 3,
                    EnumBaseOpened.BaseGI);
                szMess = "Travail sur les transferts de mission : recherche";
                ArgumentsDAO.AffCompteurInFrmMain01(szMess);
                /* ---------------------------------------------------------------------
                Obtenir le dernier enreg traité dans ChgtMission
                ----------------------------------------------------------------------*/
                szSql =
                    "Select Max(cmiNoEnreg) As " +
                    "maxNoEnreg001 From " +
                    "ChgtMission ";
                // With no collaborator site code and no request to relaunch for all sites, only
                // rows still untransferred (flag 0 or NULL) count; otherwise the maximum covers
                // the whole table, transferred rows included.
                if (Strings.Len(this.ClassesDAO.CopyLibrary
                    .szNullVide(strArgArg.strArgTrait
                    .vszCodeCollaboSiteFrm)) == 0 &&
                    strArgArg.strArgTrait
                    .bRelancerCmiAllCollSiteFrm == false)
                {
                    szSql = szSql + " Where" +
                        Strings.Space(1) +
                        "(cmiTransfertCollabos = 0 Or " +
                        "cmiTransfertCollabos Is Null)";
                }

                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rs, szSql, strArgArg);
                if (rs.RecordCount > 0)
                {
                    maxNoEnreg001 = ClassesDAO.CopyLibrary.lNullZero
                        (ClassesDAO.LibraryBdd.vlNullValueDbADODB(rs,
                        "maxNoEnreg001"));
                }
                else
                {
                    maxNoEnreg001 = 0;
                }

                rs.Close();
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
                // Generation and flagging happen only for a non-zero maximum; e.g. a maximum of
                // 120 launches the export and then sets cmiTransfertCollabos = 1 on every row with
                // cmiNoEnreg <= 120.
                if (ClassesDAO.CopyLibrary.lNullZero(maxNoEnreg001) != 0)
                {
                    strMouColl.strArg = strArgArg.Clone();
                    strMouColl.strArg.strArgTrait.bCollaboFrm = true;
                    strMouColl.strArg.strArgTrait
                        .bRelancerCmiColWithAmiFrm = false;
                    strMouColl.strArg.strArgTrait
                        .vszCodeCollaboSiteFrm = null;
                    this.ClassesDAO.GenerXmlCmi01.LanceGenerXmlCmi(strMouColl, true);
                    result = true;
                    ClassesDAO.LibraryBdd
                        .OuvrirBaseSqlServerADO(strArgArg, 3,
                        EnumBaseOpened.BaseGI);
                    szSql =
                        "Update ChgtMission Set " +
                        "cmiTransfertCollabos = 1 ";
                    szSql = szSql + Strings.Space(1) + "Where" +
                        Strings.Space(1) + "cmiNoEnreg <= " +
                        this.ClassesDAO.Library
                        .szRenvNbreSQLInteger(maxNoEnreg001,
                        false);
                    ClassesDAO.LibraryBdd
                        .ExecuteRequeteSqlSvrADO(szSql,
                        strArgArg.strTbaSql);
                    ClassesDAO.LibraryBdd
                        .CloseBaseSqlServerADO(strArgArg.strTbaSql);
                }
            }
            catch (Exception ex)
            {
                result = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex,
                    "bWriteXmlCmi", "");
            }

            return result;
        }

        /// <summary>
        /// Returns the highest amiNoEnreg among AcRecChgtMiss rows matching szWhereArg, or null
        /// when the recordset has no row. szWhereArg is appended right after the table name, so it
        /// must be empty or begin with WHERE. It runs on the base the caller has already opened and
        /// closes only its own recordset.
        /// </summary>
        private int? vlRechNoDernEnregAmi
            (ref StruArg strArgArg, ref string szWhereArg)
        {
            string szSql;
            int? Result;
            Recordset rs = new Recordset();
            szSql =
                "SELECT Max(amiNoEnreg) As maxAmiNoEnreg002 " +
                "From AcRecChgtMiss " + szWhereArg;
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rs, szSql, strArgArg);
            if (rs.RecordCount > 0)
            {
                Result = ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rs, "maxAmiNoEnreg002"));
            }
            else
            {
                Result = null;
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rs);
            return Result;
        }

        /// <summary>
        /// Relaunches acknowledgement requests still unanswered after the delay: AcRecChgtMiss rows
        /// with amiReceptionAR 0 or NULL and amiDateEnvoi on or before today minus the delay are
        /// exported again. Their amiDateEnvoi is then set to today, so they come up again only
        /// after another full delay. Returns true only when generation was launched.
        /// </summary>
        private bool bTraiterAcRecChgtMiss(ref StruArg strArgArg)
        {
            StruMouli strMouColl = new StruMouli(this.ArgumentsDAO, this.ClassesDAO);
            bool result;
            Recordset rs = new Recordset();
            try
            {
                string szSql;
                string szWhere;
                DateTime? dtMaxSup;
                string szMess = "Travail sur les transferts de mission : accusés " +
                    "de réception";
                this.ArgumentsDAO.AffCompteurInFrmMain01(szMess);
                strMouColl.Initialize();
                result = false;
                int? maxNoEnreg002;
                // Delay in days: 21 unless vszAccReceptDelaiCmiFrm holds a value. A configured
                // value that converts to 0 makes the cut-off today itself.
                int iDelaiMaxi = 21;
                if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strArgArg.strArgConst.vszAccReceptDelaiCmiFrm)) > 0)
                {
                    iDelaiMaxi = ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.Library.vlRenvoieVariantIntegerWithString(strArgArg.strArgConst.vszAccReceptDelaiCmiFrm, false));
                }

                if (iDelaiMaxi != 0)
                {
                    // DateAdd with interval "y" adds days. With a delay of 21 the cut-off is today
                    // minus 21 days, so a row sent 21 or more days ago qualifies.
                    dtMaxSup = Microsoft.VisualBasic.DateAndTime.DateAdd("y", (double)(iDelaiMaxi * (-1)), ClassesDAO.CopyLibrary.vDateJour());
                }
                else
                {
                    dtMaxSup = ClassesDAO.CopyLibrary.vDateJour();
                }

                ClassesDAO.LibraryBdd
                    .OuvrirBaseSqlServerADO(strArgArg, 3,
                    EnumBaseOpened.BaseGI);
                // The same WHERE drives the maximum, the count and the UPDATE, so all three apply
                // the same conditions.
                szWhere =
                    Strings.Space(1) + "Where" + Strings.Space(1) +
                    "(amiReceptionAR = 0 Or amiReceptionAR Is Null) And ";
                szWhere = szWhere + " " + "amiDateEnvoi <= " +
                    ClassesDAO.Library.szRenvDateSQL(dtMaxSup,
                    true, false);
                // Read before the count and the update, so the UPDATE can be capped at this number
                // and matching rows added later stay out of this restamp.
                maxNoEnreg002 = this.vlRechNoDernEnregAmi(ref strArgArg, ref szWhere);
                szSql = "Select Count(*) As Nbre002 From AcRecChgtMiss " +
                    szWhere;
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rs, szSql, strArgArg);
                if (rs.RecordCount > 0)
                {
                    rs.MoveFirst();
                    // Relaunch runs only when at least one row matches. The clone differs from the
                    // one in bWriteXmlCmi only by bRelancerCmiColWithAmiFrm being true and the
                    // second generator argument being false.
                    if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rs, "Nbre002")) > 0)
                    {
                        strMouColl.strArg = strArgArg.Clone();
                        strMouColl.strArg.strArgTrait.bCollaboFrm = true;
                        strMouColl.strArg.strArgTrait
                            .bRelancerCmiColWithAmiFrm = true;
                        strMouColl.strArg.strArgTrait
                            .vszCodeCollaboSiteFrm = null;
                        this.ClassesDAO.GenerXmlCmi01.LanceGenerXmlCmi
                            (strMouColl, false);
                        result = true;
                    }
                }

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rs);
                // The restamp runs whether or not anything was exported; with a count of zero the
                // WHERE matched no row. Setting amiDateEnvoi to today takes each matched row out
                // of the window until the delay elapses again.
                szSql = "Update AcRecChgtMiss ";
                szSql = szSql + " " + "Set amiDateEnvoi = " +
                    ClassesDAO.Library.szRenvDateSQL(ClassesDAO.CopyLibrary.vDateJour(),
                    true, false);
                szSql = szSql + szWhere;
                // The amiNoEnreg cap is added only when a maximum was found; without it the UPDATE
                // touches every row matching the WHERE.
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(maxNoEnreg002))
                {
                    szSql = szSql + Strings.Space(1) +
                        "And" + Strings.Space(1);
                    szSql = szSql + "amiNoEnreg <= " +
                        ClassesDAO.Library.szRenvNbreSQLInteger(maxNoEnreg002, false);
                }

                ClassesDAO.LibraryBdd
                    .ExecuteRequeteSqlSvrADO(szSql, strArgArg.strTbaSql);
                ClassesDAO.LibraryBdd
                    .CloseBaseSqlServerADO(strArgArg.strTbaSql);
            }
            catch (Exception ex)
            {
                result = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex,
                    "bTraiterAcRecChgtMiss", "");
            }

            return result;
        }

        /// <summary>
        /// Fills a TableAcRecChgtMiss through RemplitStruAmi and passes its send date, reception
        /// flag and reception date, along with the user id and a false flag, to
        /// procGICorrigerCmiAndAmiOnSiteOrigine. Parameters are concatenated by position, so their
        /// order must match the procedure's. Errors are shown and swallowed, so the caller goes on
        /// to the next step.
        /// </summary>
        private void CorrigerTableAmiAndCmi(ref StruArg strArgArg)
        {
            string szSql;
            string szMess;
            TableAcRecChgtMiss struAcRecChgtMiss
                = new TableAcRecChgtMiss();
            try
            {
                szMess = "Travail sur les transferts de mission : préparation";
                this.ArgumentsDAO.AffCompteurInFrmMain01(szMess);
                this.ClassesDAO.GenerXmlCmi03
                    .RemplitStruAmi(strArgArg, struAcRecChgtMiss,
                    false);
                ClassesDAO.LibraryBdd
                    .OuvrirBaseSqlServerADO(strArgArg, 3,
                    EnumBaseOpened.BaseGI);
                szSql = "EXECUTE procGICorrigerCmiAndAmiOnSiteOrigine ";
                szSql = szSql +
                    this.ClassesDAO.Library
                    .szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(),
                    true);
                szSql = szSql +
                    this.ClassesDAO.Library
                    .szRenvDateJJMMAAAASQLForProcStockee
                    (struAcRecChgtMiss.vAmiDateEnvoi, true);
                szSql = szSql +
                    this.ClassesDAO.Library
                    .szRenvNbreSQLInteger
                    (struAcRecChgtMiss.viAmiReceptionAR, true);
                // The fourth parameter is false here and true in LancerCorrigerChgtMission, which
                // calls the AllCollabosSites variant of the procedure.
                szSql = szSql +
                    this.ClassesDAO.Library
                    .szRenvNbreSQLInteger(
                    this.ClassesDAO.Library
                    .iRenvIntegerWithBoolean(false), true);
                szSql = szSql +
                    this.ClassesDAO.Library
                    .szRenvDateJJMMAAAASQLForProcStockee
                    (struAcRecChgtMiss.vAmiDateReception, false);
                ClassesDAO.LibraryBdd
                    .ExecuteRequeteSqlSvrADO(szSql, strArgArg.strTbaSql);
                ClassesDAO.LibraryBdd
                    .CloseBaseSqlServerADO(strArgArg.strTbaSql);
            }
            catch (Exception ex)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex,
                    "CorrigerTableAmiAndCmi", "");
            }
        }

        /// <summary>
        /// Runs the full sequence. Corrections come before the export, and acknowledgement files
        /// are read before bTraiterAcRecChgtMiss counts the pending rows.
        /// </summary>
        public void LancerTraiterChgtMission
            (ref StruArg strArgArg)
        {
            StruMouli strMouColl
                = new StruMouli(this.ArgumentsDAO, this.ClassesDAO);
            try
            {
                strMouColl.Initialize();
                this.CorrigerTableAmiAndCmi(ref strArgArg);
                // A false result here does not stop the sequence; any error was already shown in a
                // dialog.
                this.bWriteXmlCmi(ref strArgArg);
                // The read step gets its own clone with bCollaboFrm false, bDeleteFileXmlFrm true,
                // and vszPathAcRecChgtMissFrm set to the local ChgtMission path from CoalaIni
                // followed by AcRecChgtMiss.
                strMouColl.strArg = strArgArg.Clone();
                strMouColl.strArg.strArgTrait.bCollaboFrm = false;
                strMouColl.strArg.strArgTrait.bDeleteFileXmlFrm = true;
                string szPathDestinChgtMission
                    = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(
                    this.ClassesDAO.CoalaIni.szPathLocalBasesChgtMission());
                szPathDestinChgtMission += "AcRecChgtMiss";
                strMouColl.strArg.strArgTrait.vszPathAcRecChgtMissFrm
                    = szPathDestinChgtMission;
                this.ClassesDAO.RecupXmlCmi02.bLanceReadXmlAmi
                    (ref strMouColl.strArg);
                this.bTraiterAcRecChgtMiss
                    (ref strArgArg);
                // StruEnvoiVersCool.ApresTraitementChgtMission runs last and receives strArgArg
                // itself rather than a clone.
                StruEnvoiVersCool struEnvoiVersCool
                    = new StruEnvoiVersCool(this.ArgumentsDAO,
                    this.ClassesDAO);
                struEnvoiVersCool.ApresTraitementChgtMission
                    (strArgArg);
            }
            catch (Exception ex)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex,
                    "LancerTraiterChgtMission", "");
            }
        }

        /// <summary>
        /// Wraps the sequence in the main window: controls are hidden and the title set first, and
        /// the window is hidden at the end. Because LancerTraiterChgtMission catches its own
        /// exceptions, CacherFenFrmMain01 is reached even when a step fails. strArgArg is a value
        /// parameter, so a reassignment through the ref below stays local.
        /// </summary>
        public void LancerTraiterChgtMissionWithAffFrmMain01
            (StruArg strArgArg)
        {
            try
            {
                this.ArgumentsDAO.CacherControlesFrmMain01();
                string szTitre = "Transferts de mission";
                this.ArgumentsDAO.SetTitleInFrmMain01(szTitre);
                this.LancerTraiterChgtMission(ref strArgArg);
                this.ArgumentsDAO.CacherFenFrmMain01();
            }
            catch (Exception ex)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex,
                    "LancerTraiterChgtMissionWithAffFrmMain01", "");
            }
        }

        /// <summary>
        /// Same correction as CorrigerTableAmiAndCmi but through
        /// procGICorrigerCmiAndAmiOnSiteOrigineAndAllCollabosSites with the fourth parameter true.
        /// It shows no progress message and runs none of the export or acknowledgement steps.
        /// </summary>
        public void LancerCorrigerChgtMission
            (StruArg strArgArg)
        {
            string szSql;
            TableAcRecChgtMiss struAcRecChgtMiss
                = new TableAcRecChgtMiss();
            try
            {
                this.ClassesDAO.GenerXmlCmi03
                    .RemplitStruAmi(strArgArg, struAcRecChgtMiss,
                    false);
                ClassesDAO.LibraryBdd
                    .OuvrirBaseSqlServerADO(strArgArg, 3,
                    EnumBaseOpened.BaseGI);
                szSql = "EXECUTE " +
                    "procGICorrigerCmiAndAmiOnSiteOrigineAndAllCollabosSites ";
                szSql = szSql +
                    this.ClassesDAO.Library
                    .szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(),
                    true);
                szSql = szSql +
                    this.ClassesDAO.Library
                    .szRenvDateJJMMAAAASQLForProcStockee
                    (struAcRecChgtMiss.vAmiDateEnvoi, true);
                szSql = szSql +
                    this.ClassesDAO.Library
                    .szRenvNbreSQLInteger
                    (struAcRecChgtMiss.viAmiReceptionAR, true);
                szSql = szSql +
                    this.ClassesDAO.Library
                    .szRenvNbreSQLInteger(
                    this.ClassesDAO.Library
                    .iRenvIntegerWithBoolean(true), true);
                szSql = szSql +
                    this.ClassesDAO.Library
                    .szRenvDateJJMMAAAASQLForProcStockee
                    (struAcRecChgtMiss.vAmiDateReception, false);
                ClassesDAO.LibraryBdd
                    .ExecuteRequeteSqlSvrADO(szSql, strArgArg.strTbaSql);
                ClassesDAO.LibraryBdd
                    .CloseBaseSqlServerADO(strArgArg.strTbaSql);
            }
            catch (Exception ex)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex,
                    "LancerCorrigerChgtMission", "");
            }
        }
    }
}
