/*
 * Drives budget reconduction from one mission record to the record found under the following
 * millésime, either for a single mission or for one or all dossiers. An application code string is
 * chosen from the mission number and the dossier code. That code keys the rows that SQL Server
 * stored procedures write into TempBudgAct10, and it also keys the error table whose rows are
 * moved to the journal report. Each step passes the same StruRecondMission by ref and gates on its
 * bOkCreerMission flag, so a failed check stops every later step. The usual order is: open the
 * base, empty the error table, test the target mission, run procedures and counts, close the base,
 * then open a follow-up form. Helpers fill a year combo box, add and reveal 48 month columns in a
 * grid, and read total budget minutes for a mission or a model.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Budgets
{
    /// <summary>
    /// Keeps the helper objects it hands to the forms it opens; a public entry point builds or
    /// receives the state structure and threads it by ref through private steps, so a flag or
    /// record number set by one step is read by the next.
    /// </summary>
    public class RecondBudgets01
    {
        //---------------------------------------------
        // NB : cette classe s'applique au module facturation SQLServer.
        //---------------------------------------------

        #region "Déclarations des librairies de 'Classes...' accessibles à partir de cette classe"

        private Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// ArgumentsDAO and ClassesDAO are the two objects the constructor receives; every helper
        /// and form created in this class is given both, and nearly all database, message and
        /// lookup work goes through members of ClassesDAO.
        /// </summary>
        private Libraries.ClassesDAO ClassesDAO { get; set; }

        #endregion

        #region "Déclarations des librairies de 'Tables...' accessibles à partir de cette classe"

        private LibrariesBdd.RazStructTables RazStructTables { get; set; }

        #endregion

        #region "Déclarations des librairies de 'Requêtes' accessibles à partir de cette classe"

        private LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private Libraries.DataGridView01 DataGridView01 { get; set; }

        #endregion

        #region "Instanciation des librairies"
        /// <summary>
        /// Stores the two shared objects first, because each helper built below is constructed from
        /// the same pair and would otherwise not share their state.
        /// </summary>
        public RecondBudgets01(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            #region "Instanciation des librairies 'Tables...' accessibles à partir de cette classe"

            RazStructTables = new LibrariesBdd.RazStructTables();

            #endregion

            RenvQrySelectCtrl01 = new LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new Libraries.DataGridView01(myArgumentsDAO, myClassesDAO);
        }
        #endregion
        /// <summary>
        /// Returns one of four application code strings. If RecondBudgets02 reports a mission
        /// reconduction and lNullZero turns vlNoEnregMisOld into 0, the result depends on the
        /// dossier or model code. With an empty code it is "RECOND_PRIBEREL_TPS_SAIS_ALL_DOS", and
        /// with "D1" it is "..._ONE_DOS". A mission number of 42 gives "..._ONE_MIS" whatever the
        /// dossier code is. When RecondBudgets02 returns false, the result is
        /// "CREER_PRIBEREL_RAFALE01".
        /// </summary>
        public string szRenvCodeAppliForRecondPriberelWithStruRecondPriberel(ref StruGridGenerForm strGridGenerFormArg,
          ref StruRecondPriberel strRecondPriberelArg)
        {
            string szRenvCodeAppliForRecondPriberelRet;
            if (ClassesDAO.RecondBudgets02.bTraitementEstRecondPriberelMissions(ref strGridGenerFormArg,
              ref strRecondPriberelArg) == true)
            {
                if (ClassesDAO.CopyLibrary
                    .lNullZero(strRecondPriberelArg.vlNoEnregMisOld) == 0)
                {
                    if (Strings.Len(
                        ClassesDAO.CopyLibrary.szNullVide(strRecondPriberelArg
                          .szCodeDossierOrModele)) == 0)
                    {
                        szRenvCodeAppliForRecondPriberelRet = "RECOND_PRIBEREL_TPS_SAIS_ALL_DOS";
                    }
                    else
                    {
                        szRenvCodeAppliForRecondPriberelRet = "RECOND_PRIBEREL_TPS_SAIS_ONE_DOS";
                    }
                }
                else
                {
                    szRenvCodeAppliForRecondPriberelRet = "RECOND_PRIBEREL_TPS_SAIS_ONE_MIS";
                }
            }
            else
            {
                szRenvCodeAppliForRecondPriberelRet = "CREER_PRIBEREL_RAFALE01";
            }

            return szRenvCodeAppliForRecondPriberelRet;
        }

        /// <summary>
        /// Same three-way choice as the public variant, minus the RAFALE01 case, using
        /// szCodeDossierOneMission as the dossier code. The single-mission flow calls it again at
        /// each step instead of caching it. The key written by the stored procedure therefore
        /// matches the later SELECT and UPDATE only while vlNoEnregMisOld and
        /// szCodeDossierOneMission stay unchanged during the run.
        /// </summary>
        private string szRenvCodeAppliForRecondPriberelOneMission(ref StruRecondMission strRecondMissionArg)
        {
            string szRenvCodeAppliForRecondPriberelOneMissionRet;
            if (ClassesDAO.CopyLibrary
                .lNullZero(strRecondMissionArg.vlNoEnregMisOld) == 0)
            {
                if (Strings.Len(
                    ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strRecPriberelMiss
                      .szCodeDossierOneMission)) == 0)
                {
                    szRenvCodeAppliForRecondPriberelOneMissionRet = "RECOND_PRIBEREL_TPS_SAIS_ALL_DOS";
                }
                else
                {
                    szRenvCodeAppliForRecondPriberelOneMissionRet = "RECOND_PRIBEREL_TPS_SAIS_ONE_DOS";
                }
            }
            else
            {
                szRenvCodeAppliForRecondPriberelOneMissionRet = "RECOND_PRIBEREL_TPS_SAIS_ONE_MIS";
            }

            return szRenvCodeAppliForRecondPriberelOneMissionRet;
        }

        /// <summary>
        /// Chooses only between the ALL_DOS and ONE_DOS codes, from
        /// szCodeDossierClientRecondPriberel; it never returns the ONE_MIS code, since the
        /// dossier-wide flow is not tied to a single mission number.
        /// </summary>
        private string szRenvCodeAppliForRecondPriberelWithStruRecondMission(ref StruRecondMission
          strRecondMissionArg)
        {
            string szRenvCodeAppliForRecondPriberelWithStruRecondMissionRet;
            if (Strings.Len(ClassesDAO.CopyLibrary
              .szNullVide(strRecondMissionArg.strRecPriberelMiss.szCodeDossierClientRecondPriberel)) == 0)
            {
                szRenvCodeAppliForRecondPriberelWithStruRecondMissionRet = "RECOND_PRIBEREL_TPS_SAIS_ALL_DOS";
            }
            else
            {
                szRenvCodeAppliForRecondPriberelWithStruRecondMissionRet = "RECOND_PRIBEREL_TPS_SAIS_ONE_DOS";
            }

            return szRenvCodeAppliForRecondPriberelWithStruRecondMissionRet;
        }

        /// <summary>
        /// Validates that the mission can be reconducted and, on success, stores the target record
        /// number in vlNoEnregMisNew, which the budget copy and the follow-up forms read. On any
        /// failure it clears bOkCreerMission, and only the millésime lookup failure writes its own
        /// error row here.
        /// </summary>
        private void TesterMissionReconduireBudget(ref StruRecondMission strRecondMissionArg)
        {
            // TesterMissionCreerMillSuivantPrecedent decides bOkCreerMission; everything below
            // runs only when it leaves the flag true, and szCodeMillPcdtSvt is then used as the
            // millésime to search under.
            ClassesDAO.Missions05
              .TesterMissionCreerMillSuivantPrecedent(ref strRecondMissionArg);
            if (strRecondMissionArg.bOkCreerMission == true)
            {
                // The millésime code is replaced before the lookup so that the search by code and
                // libellé finds the mission under the following millésime rather than the source
                // one.
                strRecondMissionArg.strTablesMission.strMim.vszMimCodeMillesime =
                  strRecondMissionArg.szCodeMillPcdtSvt;

                // Le millésime suivant (de la mission que l'on veut créer) doit avoir été déjà créé.
                if (ClassesDAO.RechEnregTables
                      .bRechEnregTableMissionsWithCodeAndLibelle(strRecondMissionArg.strArg,
                        strRecondMissionArg.strTablesMission.strMis,
                        strRecondMissionArg.strTablesMission.strMia,
                        strRecondMissionArg.strTablesMission.strGrp,
                        strRecondMissionArg.strTablesMission.strMic,
                        strRecondMissionArg.strTablesMission.strMim,
                        strRecondMissionArg.strTablesMission.strDosEntite,
                        strRecondMissionArg.strTablesMission.strDosDossier) == false)
                {
                    // Clearing the flag stops every later step of both reconduction methods; the
                    // error row goes under szCodeAppliForErreur, the code whose error table the
                    // caller emptied just before calling this method.
                    strRecondMissionArg.bOkCreerMission = false;
                    string szMessErrorBis = strRecondMissionArg.szMessErrDebut;
                    szMessErrorBis += "Erreur : le millésime suivant n'est pas créé. ";
                    szMessErrorBis += ClassesDAO.Missions05
                      .szRenvFinMessageErrorRecondMission(ref strRecondMissionArg, false);
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strRecondMissionArg.strArg,
                      strRecondMissionArg.szCodeAppliForErreur, szMessErrorBis);
                }
                else
                {
                    // pour le transfert budget + planning vers le TCA.
                    strRecondMissionArg.vlNoEnregMisNew =
                      strRecondMissionArg.strTablesMission.strMis.vlMisNoEnreg;
                }
            }
        }

        /// <summary>
        /// Fills TempBudgAct10 from entered time, and from budget lines when
        /// bWithTempsSaisisEtBudgetesArg is true, for one mission. It then checks that rows exist,
        /// marks them as a mission reconduction, and runs a second procedure. Last, it checks that
        /// detailed budget rows of the mission's management type were produced. Each check that
        /// fails clears bOkCreerMission, logs an error and shows the journal report. The follow-up
        /// form in LancerReconduireBudgetOneMissionWithStruRecondMission opens only when the flag
        /// survives.
        /// </summary>
        private void ReconduireBudgetTempsSaisisOneMission(ref StruRecondMission strRecondMissionArg,
          bool bWithTempsSaisisEtBudgetesArg)
        {
            // Sert à reconduire le temps saisi sur la mission, 
            // et aussi le budget si bWithTempsSaisisEtBudgetesArg = true

            string SQL, szMessErr, NbreBua0012;
            var rdoTbl = new ADODB.Recordset();
            bool bTestTempJournalExistingRecordRet = false;
            bool boolExist;
            int lNbreEnreg = 0;
            const string cszTitreCpt = "NbreTub002";

            // The connection opened here serves every query below and is closed at the end of the
            // method on each normal exit, whichever branch cleared the flag.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg,
              3, EnumBaseOpened.BaseGI);
            // Emptying the error table for szCodeAppliForErreur first keeps messages from earlier
            // runs out of the report shown when the mission test fails.
            ClassesDAO.SupprTablesTemp01
              .SupprTableErreur(strRecondMissionArg.strArg, strRecondMissionArg.szCodeAppliForErreur);
            TesterMissionReconduireBudget(ref strRecondMissionArg);

            // When the test failed, its error row is already written under szCodeAppliForErreur,
            // so only the transfer to the journal and the report remain.
            if (strRecondMissionArg.bOkCreerMission == false)
            {
                LibrariesBdd.TempJournal01 TempJournal01Local = new LibrariesBdd.TempJournal01(ArgumentsDAO, ClassesDAO);
                TempJournal01Local.TransfertErrVersTjoAndAfficheReport(strRecondMissionArg.strArg,
                  strRecondMissionArg.szCodeAppliForErreur, false, false);
            }
            else
            {
                // Arguments follow the same order as in RechDataForRecondPriberelDossAllDoss: user
                // id, application code, year, dossier code, then mission number vlNoEnregMisOld.
                // Next come the all-dossiers flag (false) and eight null filter strings where the
                // dossier-wide call passes entity, groups, libellé, millésime and the three
                // responsible codes. After those come a true time flag, the budget flag and the
                // management type. The second argument of each formatting call is true for every
                // parameter but the last.
                SQL = "EXECUTE procGILancerPreparerReconductionPriberelWithSaisieTemps ";
                SQL += ClassesDAO.Library
                  .szRenvChaineSQL(strRecondMissionArg.strArg.GetUserIdCoalaFrm(), true);
                SQL += ClassesDAO.Library
                  .szRenvChaineSQL(szRenvCodeAppliForRecondPriberelOneMission(ref strRecondMissionArg), true);
                SQL += ClassesDAO.Library
                  .szRenvNbreSQLInteger(strRecondMissionArg.strRecPriberelMiss.vlYearForRecondPriberel, true);
                SQL += ClassesDAO.Library
                  .szRenvChaineSQL(strRecondMissionArg.strRecPriberelMiss.szCodeDossierOneMission, true);
                SQL += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.vlNoEnregMisOld, true);
                SQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library
                  .iRenvIntegerWithBoolean(false), true);
                SQL += ClassesDAO.Library.szRenvChaineSQL(null, true);
                SQL += ClassesDAO.Library.szRenvChaineSQL(null, true);
                SQL += ClassesDAO.Library.szRenvChaineSQL(null, true);
                SQL += ClassesDAO.Library.szRenvChaineSQL(null, true);
                SQL += ClassesDAO.Library.szRenvChaineSQL(null, true);
                SQL += ClassesDAO.Library.szRenvChaineSQL(null, true);
                SQL += ClassesDAO.Library.szRenvChaineSQL(null, true);
                SQL += ClassesDAO.Library.szRenvChaineSQL(null, true);
                SQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library
                  .iRenvIntegerWithBoolean(true), true);
                SQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library
                  .iRenvIntegerWithBoolean(bWithTempsSaisisEtBudgetesArg), true);
                SQL += ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.strTablesMission.strMis.
                  vszMisTypeGestionBudgetMission, false);
                // The procedure is executed on the connection held in strArg.strTbaSql, the one
                // opened at the top of the method.
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(SQL, strRecondMissionArg.strArg.strTbaSql);

                // The report here uses the computed application code rather than
                // szCodeAppliForErreur, so it shows what the procedure logged under that code.
                LibrariesBdd.TempJournal01 TempJournal01Local = new LibrariesBdd.TempJournal01(ArgumentsDAO, ClassesDAO);
                TempJournal01Local.TransfertErrVersTjoAndAfficheReport(strRecondMissionArg.strArg,
                  szRenvCodeAppliForRecondPriberelOneMission(ref strRecondMissionArg), false, false);

                // Remembers whether the journal already holds rows after the procedure ran; the
                // empty-result check below adds its own message only when this is false, to avoid
                // a second message for the same failure.
                bTestTempJournalExistingRecordRet =
                  ClassesDAO.RechEnregTablesTemp01.bRechEnregTempJournal(strRecondMissionArg.strArg);
            }

            // The first count checks that the procedure wrote at least one TempBudgAct10 row for
            // this user, application code, dossier and source mission number, the same key used by
            // the UPDATE and the later count.
            if (strRecondMissionArg.bOkCreerMission == true)
            {
                boolExist = false;
                SQL = "Select Count(*) As Nbre0014";
                SQL += " From TempBudgAct10 Where tubNoPoste = ";
                SQL += ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.strArg.GetUserIdCoalaFrm(), false);
                SQL += " And tubCodeApplication = ";
                SQL += ClassesDAO.Library.szRenvChaineSQL(szRenvCodeAppliForRecondPriberelOneMission(ref strRecondMissionArg), false);
                SQL += " And tubCodeDossier = ";
                SQL += ClassesDAO.Library
                  .szRenvChaineSQL(strRecondMissionArg.strRecPriberelMiss.szCodeDossierOneMission, false);
                SQL += " And tubNoEnregMisOld = ";
                SQL += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.vlNoEnregMisOld, false);
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rdoTbl, SQL, strRecondMissionArg.strArg);

                // si le Count(*) est >=1 il existe des enreg dans la table 'table temporaire' :
                if (rdoTbl.RecordCount > 0)
                {
                    // RecordCount is tested first so that no field is read from an empty
                    // recordset; lNullZero turns a null Nbre0014 into 0, which leaves boolExist
                    // false.
                    if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd
                      .vlNullValueDbADODB(rdoTbl, "Nbre0014")) > 0)
                    {
                        boolExist = true;
                    }
                }

                rdoTbl.Close();

                // No rows means nothing to reconduct: the flag is cleared even when no message is
                // added, so the update, the second procedure and the follow-up form are all
                // skipped.
                if (boolExist == false)
                {
                    strRecondMissionArg.bOkCreerMission = false;
                    if (bTestTempJournalExistingRecordRet == false)
                    {
                        szMessErr = strRecondMissionArg.szMessErrDebut;
                        szMessErr += "Erreur : cette mission n'a pas de ligne de temps";
                        // The year sentence is added only when budgets were requested; with time
                        // entries alone the message ends after "ligne de temps" and the closing
                        // text from Missions05.
                        if (bWithTempsSaisisEtBudgetesArg == true)
                        {
                            szMessErr += " et/ou de budget saisi sur l'année ";
                            szMessErr += Convert
                                .ToString(ClassesDAO.CopyLibrary
                                  .lNullZero(strRecondMissionArg.strRecPriberelMiss.vlYearForRecondPriberel));
                            szMessErr += "." + Strings.Space(1);
                        }

                        szMessErr += ClassesDAO.Missions05
                          .szRenvFinMessageErrorRecondMission(ref strRecondMissionArg, false);
                        ClassesDAO.LibraryBdd
                          .AjoutEnregErreurADOWithRecordSet(strRecondMissionArg.strArg,
                            szRenvCodeAppliForRecondPriberelOneMission(ref strRecondMissionArg), szMessErr);
                        LibrariesBdd.TempJournal01 TempJournal01Local = new LibrariesBdd.TempJournal01(ArgumentsDAO, ClassesDAO);
                        TempJournal01Local.TransfertErrVersTjoAndAfficheReport(strRecondMissionArg.strArg,
                          szRenvCodeAppliForRecondPriberelOneMission(ref strRecondMissionArg), false, false);
                    }
                }
            }

            if (strRecondMissionArg.bOkCreerMission == true)
            {
                // Marks every row of this run's key with the integer iRenvIntegerWithBoolean gives
                // for true, before procGILireBuaAndProForTubAndTbe runs on the same user, code and
                // dossier.
                SQL = "Update TempBudgAct10 Set tubReconductionMission = ";
                SQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true),
                  false);
                SQL += " Where tubNoPoste = ";
                SQL += ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.strArg.GetUserIdCoalaFrm(), false);
                SQL += " And tubCodeApplication = ";
                SQL += ClassesDAO.Library.szRenvChaineSQL(szRenvCodeAppliForRecondPriberelOneMission(ref strRecondMissionArg), false);
                SQL += " And tubCodeDossier = ";
                SQL += ClassesDAO.Library
                  .szRenvChaineSQL(strRecondMissionArg.strRecPriberelMiss.szCodeDossierOneMission, false);
                SQL += " And tubNoEnregMisOld = ";
                SQL += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.vlNoEnregMisOld, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(SQL, strRecondMissionArg.strArg.strTbaSql);
            }

            if (strRecondMissionArg.bOkCreerMission == true)
            {
                // procGILireBuaAndProForTubAndTbe takes user id, application code, dossier code
                // and a false flag. It is not given the mission number, so the rows it reads are
                // identified by the first three values.
                SQL = "EXECUTE procGILireBuaAndProForTubAndTbe ";
                SQL += ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.strArg.GetUserIdCoalaFrm(), true);
                SQL += ClassesDAO.Library
                  .szRenvChaineSQL(szRenvCodeAppliForRecondPriberelOneMission(ref strRecondMissionArg), true);
                SQL += ClassesDAO.Library
                  .szRenvChaineSQL(strRecondMissionArg.strRecPriberelMiss.szCodeDossierOneMission, true);
                SQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library
                  .iRenvIntegerWithBoolean(false), false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(SQL, strRecondMissionArg.strArg.strTbaSql);

                // The alias in the SELECT must equal cszTitreCpt, the field name
                // bRechCountEnregInTable is given to read the count from; both hold "NbreTub002",
                // and changing one without the other would break the count.
                NbreBua0012 = "NbreTub002";
                SQL = "Select Count(*) As " + NbreBua0012 + " From TempBudgAct10 ";
                SQL += " Where tubNoPoste = ";
                SQL += ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.strArg.GetUserIdCoalaFrm(), false);
                SQL += " And tubCodeApplication = ";
                SQL += ClassesDAO.Library.szRenvChaineSQL(szRenvCodeAppliForRecondPriberelOneMission(ref strRecondMissionArg), false);
                SQL += " And tubCodeDossier = ";
                SQL += ClassesDAO.Library
                  .szRenvChaineSQL(strRecondMissionArg.strRecPriberelMiss.szCodeDossierOneMission, false);
                // IsNull maps a null tubDetailMissionBudget to 0, so only rows explicitly set to 1
                // are counted, and only those whose new management type equals the mission's
                // vszMisTypeGestionBudgetMission.
                SQL += " And IsNull(tubDetailMissionBudget, 0) = 1";
                SQL += " And tubNoEnregMisOld = ";
                SQL += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.vlNoEnregMisOld, false);
                SQL += " And tubMisTypeGestionBudgetMissionNew = ";
                SQL += ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.strTablesMission.strMis.
                  vszMisTypeGestionBudgetMission, false);

                // A false result from bRechCountEnregInTable is treated as "no rows", which clears
                // the flag after logging the message under the computed application code and
                // showing the report.
                if (ClassesDAO.RechEnregTables
                      .bRechCountEnregInTable(strRecondMissionArg.strArg, SQL, cszTitreCpt, ref lNbreEnreg) ==
                    false)
                {
                    szMessErr = strRecondMissionArg.szMessErrDebut;
                    szMessErr += "Erreur : cette mission n'a pas de pas de budget à reconduire";
                    if (bWithTempsSaisisEtBudgetesArg == true)
                    {
                        szMessErr += " ou de temps saisis";
                    }

                    szMessErr += ".";
                    szMessErr += ClassesDAO.Missions05
                      .szRenvFinMessageErrorRecondMission(ref strRecondMissionArg, false);
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strRecondMissionArg.strArg,
                      szRenvCodeAppliForRecondPriberelOneMission(ref strRecondMissionArg), szMessErr);
                    LibrariesBdd.TempJournal01 TempJournal01Local = new LibrariesBdd.TempJournal01(ArgumentsDAO, ClassesDAO);
                    TempJournal01Local.TransfertErrVersTjoAndAfficheReport(strRecondMissionArg.strArg,
                      szRenvCodeAppliForRecondPriberelOneMission(ref strRecondMissionArg), false, false);
                    strRecondMissionArg.bOkCreerMission = false;
                }
            }

            // Closing the connection here, after all checks, keeps it open for the whole run;
            // callers must not expect it open after this method returns.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);

        }

        /// <summary>
        /// Copies an existing budget from the source mission to the target found by
        /// TesterMissionReconduireBudget. It requires that the source has BudgetsActivites rows of
        /// its management type and that the target has no BudgetsActivites rows of any type. Only
        /// then does it run procGILancerReconduireBudgetTempsOneMission. Every error here is logged
        /// and reported under szCodeAppliForErreur, unlike the time-entry flow, which uses the
        /// computed application code.
        /// </summary>
        private void ReconduireBudgetExistantOneMission(ref StruRecondMission strRecondMissionArg)
        {
            // Sert à reconduire le budget existant pour une mission

            string SQL, szMessErr, NbreBua0012;
            const string cszTitreCpt = "NbreBua0012";
            int lNbreEnreg = 0;

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg,
              3, EnumBaseOpened.BaseGI);
            ClassesDAO.SupprTablesTemp01
              .SupprTableErreur(strRecondMissionArg.strArg, strRecondMissionArg.szCodeAppliForErreur);
            // The test sets vlNoEnregMisNew on success; the destination check and the copy
            // procedure below both need that number.
            TesterMissionReconduireBudget(ref strRecondMissionArg);

            if (strRecondMissionArg.bOkCreerMission == false)
            {
                LibrariesBdd.TempJournal01 TempJournal01Local = new LibrariesBdd.TempJournal01(ArgumentsDAO, ClassesDAO);
                TempJournal01Local.TransfertErrVersTjoAndAfficheReport(strRecondMissionArg.strArg,
                  strRecondMissionArg.szCodeAppliForErreur, false, false);
            }

            if (strRecondMissionArg.bOkCreerMission == true)
            {
                // The alias and cszTitreCpt both hold "NbreBua0012" so that bRechCountEnregInTable
                // reads the count from the column this SELECT names.
                NbreBua0012 = "NbreBua0012";
                // on vérifie s'il existe des budgets sur cette mission :
                SQL = "Select Count(*) As " + NbreBua0012 + " From BudgetsActivites ";
                SQL += " Where buaNoEnregMis = ";
                SQL += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.vlNoEnregMisOld, false);
                SQL += " And buaTypeGestionBudgetMission = ";
                SQL += ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.strTablesMission.strMis.
                  vszMisTypeGestionBudgetMission, false);
                // The source count is filtered by management type, so a mission with budget rows
                // only of another type is rejected as having no budget to reconduct.
                if (ClassesDAO.RechEnregTables
                      .bRechCountEnregInTable(strRecondMissionArg.strArg, SQL, cszTitreCpt, ref lNbreEnreg) ==
                    false)
                {
                    szMessErr = strRecondMissionArg.szMessErrDebut;
                    szMessErr += "Erreur : cette mission n'a pas de pas de budget à reconduire.";

                    szMessErr += ClassesDAO.Missions05
                      .szRenvFinMessageErrorRecondMission(ref strRecondMissionArg, false);
                    ClassesDAO.LibraryBdd
                      .AjoutEnregErreurADOWithRecordSet(strRecondMissionArg.strArg,
                        strRecondMissionArg.szCodeAppliForErreur, szMessErr);
                    LibrariesBdd.TempJournal01 TempJournal01Local = new LibrariesBdd.TempJournal01(ArgumentsDAO, ClassesDAO);
                    TempJournal01Local.TransfertErrVersTjoAndAfficheReport(strRecondMissionArg.strArg,
                      strRecondMissionArg.szCodeAppliForErreur, false, false);
                    strRecondMissionArg.bOkCreerMission = false;
                }
            }

            if (strRecondMissionArg.bOkCreerMission == true)
            {
                NbreBua0012 = "NbreBua0012";
                // on vérifie s'il existe déjà des budgets sur la mission de destination :
                SQL = "Select Count(*) As " + NbreBua0012 + " From BudgetsActivites ";
                SQL += " Where buaNoEnregMis = ";
                // The destination check has no type filter: any budget row already on
                // vlNoEnregMisNew, whatever its type, blocks the copy.
                SQL += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.vlNoEnregMisNew, false);
                // Here the test is inverted compared with the source check: a true result, meaning
                // rows were found, is the error case.
                if (ClassesDAO.RechEnregTables
                      .bRechCountEnregInTable(strRecondMissionArg.strArg, SQL, cszTitreCpt, ref lNbreEnreg) ==
                    true)
                {
                    szMessErr = strRecondMissionArg.szMessErrDebut;
                    szMessErr += "Erreur : la mission suivante a déjà un budget des temps.";

                    szMessErr += ClassesDAO.Missions05
                      .szRenvFinMessageErrorRecondMission(ref strRecondMissionArg, false);
                    ClassesDAO.LibraryBdd
                      .AjoutEnregErreurADOWithRecordSet(strRecondMissionArg.strArg,
                        strRecondMissionArg.szCodeAppliForErreur, szMessErr);
                    LibrariesBdd.TempJournal01 TempJournal01Local = new LibrariesBdd.TempJournal01(ArgumentsDAO, ClassesDAO);
                    TempJournal01Local.TransfertErrVersTjoAndAfficheReport(strRecondMissionArg.strArg,
                      strRecondMissionArg.szCodeAppliForErreur, false, false);
                    strRecondMissionArg.bOkCreerMission = false;

                }
            }

            if (strRecondMissionArg.bOkCreerMission == true)
            {
                // Arguments are user id, source record number and target record number; it runs
                // only after both checks passed, and its outcome is not read back in this method.
                SQL = "EXECUTE procGILancerReconduireBudgetTempsOneMission ";
                SQL += ClassesDAO.Library
                  .szRenvChaineSQL(strRecondMissionArg.strArg.GetUserIdCoalaFrm(), true);
                SQL += ClassesDAO.Library
                  .szRenvNbreSQLInteger(strRecondMissionArg.vlNoEnregMisOld, true);
                SQL += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.vlNoEnregMisNew, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(SQL, strRecondMissionArg.strArg.strTbaSql);
            }

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Sets iTraitCreerRecondMiss to 3, then asks the user through FrmRecondBudget01 how to
        /// reconduct. Nothing runs unless gbValiderResFrm is true. An unrecognised
        /// gszOrigDataResFrm does nothing.
        /// </summary>
        public void LancerReconduireBudgetOneMissionWithStruRecondMission(ref StruRecondMission strRecondMissionArg)
        {
            bool bWithTempsSaisisEtBudgetesLoc = false;

            strRecondMissionArg.strRecPriberelMiss.iTraitCreerRecondMiss = 3;
            BillingDAO.Forms.FrmRecondBudget01 FrmRecondBudget01Loc = new BillingDAO.Forms.FrmRecondBudget01(ArgumentsDAO, ClassesDAO);
            FrmRecondBudget01Loc.ShowDialog();
            if (FrmRecondBudget01Loc.gbValiderResFrm == true)
            {
                string szOrigDataResFrmLocLocal = FrmRecondBudget01Loc.gszOrigDataResFrm;
                // "BudgetExistant" copies the budget as it is; the two time choices fill the
                // temporary table, and only "TempsSaisisEtBudgetes" also takes budget lines into
                // account.
                switch (szOrigDataResFrmLocLocal)
                {
                    case "BudgetExistant":
                        ReconduireBudgetExistantOneMission(ref strRecondMissionArg);
                        break;
                    case "TempsSaisis":
                        ReconduireBudgetTempsSaisisOneMission(ref strRecondMissionArg, false);
                        // The local flag is set for both time choices, not only the one named like
                        // it, so the spreading form is offered after either of them but never
                        // after "BudgetExistant".
                        bWithTempsSaisisEtBudgetesLoc = true;
                        break;
                    case "TempsSaisisEtBudgetes":
                        ReconduireBudgetTempsSaisisOneMission(ref strRecondMissionArg, true);
                        bWithTempsSaisisEtBudgetesLoc = true;
                        break;
                    default:
                        break;
                }

                if (bWithTempsSaisisEtBudgetesLoc == true)
                {
                    // bOkCreerMission is read after the processing method returned; any failed
                    // check inside it has cleared the flag, so no form opens over an incomplete
                    // TempBudgAct10.
                    if (strRecondMissionArg.bOkCreerMission == true)
                    {
                        // on affiche le form de répartition des budgets uniquement s'il il n'y a pas d'erreur
                        // repérée lors du traitement.
                        string vali = strRecondMissionArg.strTablesMission.strMis.vszMisTypeGestionBudgetMission;
                        // PRIBEREL_DETAILLE opens the detailed spreading form and PRIBEREL_GLOBAL the global
                        // one; any other management type opens nothing.
                        if (vali == "PRIBEREL_DETAILLE")
                        {
                            // The detailed form receives the source and target record numbers, the
                            // dossier code, the origin choice, the management type and
                            // "RECOND_PRIBEREL_ONE_MISS" as treatment type; it is shown modally.
                            var frm = new BillingDAO.Forms.FrmRecondBudget02(ArgumentsDAO, ClassesDAO)
                            {
                                gszOrigDataRecondBudgetBudget = FrmRecondBudget01Loc.gszOrigDataResFrm,
                                gvlNoEnregMisOld = strRecondMissionArg.vlNoEnregMisOld,
                                gvlNoEnregMisNew = strRecondMissionArg.vlNoEnregMisNew,
                                gszCodeDossier = strRecondMissionArg.strRecPriberelMiss.szCodeDossierOneMission,
                                gszTypeGestionBudgetMissionReconduit =
                  strRecondMissionArg.strTablesMission.strMis.vszMisTypeGestionBudgetMission,
                                gszCodeApplicationTmiForCreePriberel = strRecondMissionArg.strArg.strArgConst.vszCodeApplicationTmiFrm,
                                gszTypeTraitement = "RECOND_PRIBEREL_ONE_MISS"
                            };
                            frm.ShowDialog();
                        }
                        else if (vali == "PRIBEREL_GLOBAL")
                        {
                            // The global form takes the same values, but the dossier code goes
                            // into gszCodeDossierOrModele, the name this form uses for it.
                            var frm = new BillingDAO.Forms.FrmRecondBudget03(ArgumentsDAO, ClassesDAO)
                            {
                                gszOrigDataRecondBudgetBudget = FrmRecondBudget01Loc.gszOrigDataResFrm,
                                gvlNoEnregMisOld = strRecondMissionArg.vlNoEnregMisOld,
                                gvlNoEnregMisNew = strRecondMissionArg.vlNoEnregMisNew,
                                gszCodeDossierOrModele = strRecondMissionArg.strRecPriberelMiss.szCodeDossierOneMission,
                                gszTypeGestionBudgetMissionReconduit =
                  strRecondMissionArg.strTablesMission.strMis.vszMisTypeGestionBudgetMission,
                                gszCodeApplicationTmiForCreePriberel = strRecondMissionArg.strArg.strArgConst.vszCodeApplicationTmiFrm,
                                gszTypeTraitement = "RECOND_PRIBEREL_ONE_MISS"
                            };
                            frm.ShowDialog();
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Fills TempBudgAct10 for one or all dossiers from the filter fields of strRecPriberelMiss
        /// and shows the journal report. It does not open or close the base itself.
        /// LancerReconduireBudgetDossAllDossWithStruRecondMission opens it beforehand and keeps it
        /// open for the count that follows.
        /// </summary>
        private void RechDataForRecondPriberelDossAllDoss(ref StruRecondMission strRecondMissionArg)
        {
            string SQL;

            // Emptying the error table under the computed code lets the report at the end show
            // only what this procedure call logged.
            ClassesDAO.SupprTablesTemp01
              .SupprTableErreur(strRecondMissionArg.strArg,
                szRenvCodeAppliForRecondPriberelWithStruRecondMission(ref strRecondMissionArg));
            SQL = "EXECUTE procGILancerPreparerReconductionPriberelWithSaisieTemps ";
            SQL += ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.strArg.GetUserIdCoalaFrm(), true);
            SQL += ClassesDAO.Library
              .szRenvChaineSQL(szRenvCodeAppliForRecondPriberelWithStruRecondMission(ref strRecondMissionArg),
                true);
            SQL += ClassesDAO.Library
              .szRenvNbreSQLInteger(strRecondMissionArg.strRecPriberelMiss.vlYearForRecondPriberel, true);
            SQL += ClassesDAO.Library
              .szRenvChaineSQL(strRecondMissionArg.strRecPriberelMiss.szCodeDossierClientRecondPriberel, true);
            // No mission number is passed here, where the single-mission call passes
            // vlNoEnregMisOld; selection rests on the year, the dossier code and the filter
            // strings that follow.
            SQL += ClassesDAO.Library.szRenvNbreSQLInteger(null, true);

            // The all-files flag is true only when no client file code is given, matching the
            // application code chosen by szRenvCodeAppliForRecondPriberelWithStruRecondMission.
            if (Strings.Len(ClassesDAO.CopyLibrary
              .szNullVide(strRecondMissionArg.strRecPriberelMiss.szCodeDossierClientRecondPriberel)) != 0)
            {
                SQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library
                  .iRenvIntegerWithBoolean(false), true);
            }
            else
            {
                SQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library
                  .iRenvIntegerWithBoolean(true), true);
            }

            SQL += ClassesDAO.Library
              .szRenvChaineSQL(strRecondMissionArg.strRecPriberelMiss.szCodeEntiteRecondPriberel, true);
            SQL += ClassesDAO.Library
              .szRenvChaineSQL(strRecondMissionArg.strRecPriberelMiss.szGroupeDossierRecondPriberel, true);
            SQL += ClassesDAO.Library
              .szRenvChaineSQL(strRecondMissionArg.strRecPriberelMiss.szGroupeFacturationRecondPriberel, true);
            SQL += ClassesDAO.Library
              .szRenvChaineSQL(strRecondMissionArg.strRecPriberelMiss.szLibelleMissionRecondPriberel, true);
            SQL += ClassesDAO.Library
              .szRenvChaineSQL(strRecondMissionArg.strRecPriberelMiss.szCodeMillesimeRecondPriberel, true);
            SQL += ClassesDAO.Library
              .szRenvChaineSQL(strRecondMissionArg.strRecPriberelMiss.szCodeRspDossRecondPriberel, true);
            SQL += ClassesDAO.Library
              .szRenvChaineSQL(strRecondMissionArg.strRecPriberelMiss.szCodeRspMissRecondPriberel, true);
            SQL += ClassesDAO.Library
              .szRenvChaineSQL(strRecondMissionArg.strRecPriberelMiss.szCodeExpSignRecondPriberel, true);

            // The origin choice becomes two flags: "BudgetExistant" gives false,false,
            // "TempsSaisis" gives true,false and "TempsSaisisEtBudgetes" gives true,true. Any
            // other value adds no flag arguments.
            switch (strRecondMissionArg.strRecPriberelMiss.szOrigDataRecondBudgetBudget)
            {
                case "BudgetExistant":
                    SQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library
                      .iRenvIntegerWithBoolean(false), true);
                    SQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library
                      .iRenvIntegerWithBoolean(false), true);
                    break;
                case "TempsSaisis":
                    SQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library
                      .iRenvIntegerWithBoolean(true), true);
                    SQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library
                      .iRenvIntegerWithBoolean(false), true);
                    break;
                case "TempsSaisisEtBudgetes":
                    SQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library
                      .iRenvIntegerWithBoolean(true), true);
                    SQL += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library
                      .iRenvIntegerWithBoolean(true), true);
                    break;
            }
            // The reconducted management type is the last parameter, so it is the only one built
            // with false as the second argument.
            SQL += ClassesDAO.Library
              .szRenvChaineSQL(strRecondMissionArg.strRecPriberelMiss.szTypeGestionBudgetMissionReconduit,
                false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(SQL, strRecondMissionArg.strArg.strTbaSql);

            LibrariesBdd.TempJournal01 TempJournal01Local = new LibrariesBdd.TempJournal01(ArgumentsDAO, ClassesDAO);
            TempJournal01Local.TransfertErrVersTjoAndAfficheReport(strRecondMissionArg.strArg,
              szRenvCodeAppliForRecondPriberelWithStruRecondMission(ref strRecondMissionArg), false, false);
        }

        /// <summary>
        /// Counts the summary rows the procedure left in TempBudgAct10 for this user and
        /// application code. The rows must have tubDetailMissionBudget null or 0, match the
        /// requested management type, and match the client dossier when one is given. The result is
        /// written into bOkCreerMission in both directions, so any earlier value of the flag is
        /// overwritten. An empty result also shows a message box.
        /// </summary>
        private void CompterMissionsRecondPriberelDossAllDoss(ref StruRecondMission strRecondMissionArg)
        {
            string SQL, NbreTub001;
            const string cszTitreCpt = "NbreTub001";
            int lNbreEnreg = 0;

            NbreTub001 = "NbreTub001";
            SQL = "Select Count(*) As " + NbreTub001 + " From TempBudgAct10 ";
            SQL += " Where tubNoPoste = ";
            SQL += ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.strArg.GetUserIdCoalaFrm(), false);
            SQL += " And tubCodeApplication = ";
            SQL += ClassesDAO.Library
              .szRenvChaineSQL(szRenvCodeAppliForRecondPriberelWithStruRecondMission(ref strRecondMissionArg),
                false);
            // This count keeps the rows with tubDetailMissionBudget null or 0, the opposite of the
            // single-mission check, which keeps only rows set to 1.
            SQL += " And IsNull(tubDetailMissionBudget, 0) = 0";

            // The dossier filter is added only for a non-empty client dossier code, matching the
            // ONE_DOS application code; with an empty code every dossier of the ALL_DOS run is
            // counted.
            if (Strings.Len(ClassesDAO.CopyLibrary
              .szNullVide(strRecondMissionArg.strRecPriberelMiss.szCodeDossierClientRecondPriberel)) != 0)
            {
                SQL += " And tubCodeDossier = ";
                SQL += ClassesDAO.Library
                  .szRenvChaineSQL(strRecondMissionArg.strRecPriberelMiss.szCodeDossierClientRecondPriberel, false);
            }

            SQL += " And tubMisTypeGestionBudgetMissionNew = ";
            SQL += ClassesDAO.Library
              .szRenvChaineSQL(strRecondMissionArg.strRecPriberelMiss.szTypeGestionBudgetMissionReconduit,
                false);
            // The SELECT alias and cszTitreCpt both hold "NbreTub001", the name
            // bRechCountEnregInTable uses to read the count.
            if (ClassesDAO.RechEnregTables
                  .bRechCountEnregInTable(strRecondMissionArg.strArg, SQL, cszTitreCpt, ref lNbreEnreg) ==
                false)
            {
                strRecondMissionArg.bOkCreerMission = false;
                ClassesDAO.CopyLibrary
                  .DialogMess(true,
                    "Aucune mission ne peut être reconduite en fonction des critères de recherche",
                    "Sage Gestion Cabinet Experts");
            }
            else
            {
                strRecondMissionArg.bOkCreerMission = true;
            }
        }

        /// <summary>
        /// Starts the dossier-wide flow from the main filter. It builds a fresh StruRecondMission,
        /// fills it from strArgArg, and opens one of two modal forms. No processing runs here; the
        /// forms receive the filter values.
        /// </summary>
        public void LancerReconduireBudgetDossAllDoss(StruArg strArgArg)
        {
            StruRecondMission strRecondMissionLoc = new StruRecondMission(ArgumentsDAO, ClassesDAO);

            strRecondMissionLoc.Initialize();
            strRecondMissionLoc.strArg = strArgArg;
            // RensStruFiltrePrcp01 fills strFiltrePrcp01, which the branch below and both forms
            // read, so it must run before them.
            strRecondMissionLoc.RensStruFiltrePrcp01(ref strRecondMissionLoc.strArg);
            strRecondMissionLoc.SetCodePaysAndDecimalesForMonnaie();
            strRecondMissionLoc.strRecPriberelMiss.iTraitCreerRecondMiss = 3;

            // A non-empty dossier code in the filter opens FrmRecondBudget05 with the year,
            // treatment type and dossier code. An empty one opens FrmRecondBudget06 with the
            // reconducted management type and treatment type.
            if (Strings.Len(ClassesDAO.CopyLibrary
              .szNullVide(strRecondMissionLoc.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier)) != 0)
            {
                var frm = new BillingDAO.Forms.FrmRecondBudget05(ArgumentsDAO, ClassesDAO)
                {
                    gvlYearForRecondBudgetFrm = strRecondMissionLoc.strFiltrePrcp01.strRemplirTba
                      .vlYearForRecondBudgetFrm,
                    gszTypeTraitement = strRecondMissionLoc.strFiltrePrcp01.strFlagsCommonAppli.
                      szTypeActionFrm,
                    gszCodeDossierFrm = strRecondMissionLoc.strFiltrePrcp01.strFiltreDossiers.
                      vszCodeDossier
                };
                frm.ShowDialog();
            }
            else
            {
                var frm = new BillingDAO.Forms.FrmRecondBudget06(ArgumentsDAO, ClassesDAO)
                {
                    gszTypeGestionBudgetMissionReconduitFrm = strRecondMissionLoc.strFiltrePrcp01
                      .strRemplirTba.szTypeGestionBudgetMissionReconduitFrm,
                    gszTypeTraitement = strRecondMissionLoc.strFiltrePrcp01.strFlagsCommonAppli.
                      szTypeActionFrm
                };
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the base, fills TempBudgAct10 through RechDataForRecondPriberelDossAllDoss, then
        /// counts the result through CompterMissionsRecondPriberelDossAllDoss. The count must
        /// follow the fill, since it reads the rows the procedure wrote. The base is closed before
        /// any form opens.
        /// </summary>
        public void LancerReconduireBudgetDossAllDossWithStruRecondMission(ref StruRecondMission strRecondMissionArg)
        {
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg,
              3, EnumBaseOpened.BaseGI);
            RechDataForRecondPriberelDossAllDoss(ref strRecondMissionArg);
            CompterMissionsRecondPriberelDossAllDoss(ref strRecondMissionArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);

            // The flag read here is the one CompterMissionsRecondPriberelDossAllDoss has just set,
            // so the form opens only when at least one row matched; otherwise the user has already
            // seen the message box.
            if (strRecondMissionArg.bOkCreerMission == true)
            {
                var frm = new BillingDAO.Forms.FrmRecondBudget04(ArgumentsDAO, ClassesDAO)
                {
                    gszOrigDataRecondBudgetBudget = strRecondMissionArg.strRecPriberelMiss.szOrigDataRecondBudgetBudget,
                    gszCodeDossier = strRecondMissionArg.strRecPriberelMiss.szCodeDossierClientRecondPriberel,
                    gszTypeGestionBudgetMissionReconduit = strRecondMissionArg.strRecPriberelMiss.
                      szTypeGestionBudgetMissionReconduit,
                    gvlYearForRecondPriberel = strRecondMissionArg.strRecPriberelMiss.vlYearForRecondPriberel,
                    gszTypeTraitement = strRecondMissionArg.strRecPriberelMiss.szTypeTraitement
                };
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Fills the combo box with fifteen year strings, from the current year minus 7 to the
        /// current year plus 7. For a current year Y the items run Y-7, Y-6, … Y+7. With a null
        /// vYearCouranteAffArg the text shows Y. Otherwise it shows the year of that date, but only
        /// when that year is in the list. A year outside the range leaves Text unset.
        /// </summary>
        public void LoadDbcComboAnneesForPriberel(ref ComboBox dbcComboArg,
          DateTime? vYearCouranteAffArg)
        {
            int lYearCouranteLoc;
            int lCmpteurLoc;
            int lAnneesLoc = 7;
            lYearCouranteLoc = ClassesDAO.CopyLibrary.lAnneeDate(ClassesDAO.CopyLibrary.vDateJour());
            var bFinLoc = false;
            string szConvertToString = Convert.ToString(lYearCouranteLoc);

            dbcComboArg.Items.Clear();

            // The counter starts 7 years back and the loop stops once it passes 7 years ahead, so
            // the bounds are inclusive on both sides.
            lCmpteurLoc = lYearCouranteLoc - lAnneesLoc;
            while (bFinLoc == false)
            {
                string szConvertToYear;
                szConvertToYear = Convert.ToString(lCmpteurLoc);
                dbcComboArg.Items.Add(szConvertToYear);
                if (lCmpteurLoc == lYearCouranteLoc)
                {
                    szConvertToString = szConvertToYear;
                }

                lCmpteurLoc += 1;
                // The end test comes after the Add, so the last year, the current year plus 7, is
                // added before the loop stops.
                if (lCmpteurLoc > (lYearCouranteLoc + lAnneesLoc))
                {
                    bFinLoc = true;
                }
            }

            if (ClassesDAO.CopyLibrary.bTesteIsNull(vYearCouranteAffArg) == true)
            {
                dbcComboArg.Text = szConvertToString;
            }
            else
            {
                string szConvertToYear;
                szConvertToYear = Convert
                    .ToString(ClassesDAO.CopyLibrary.lAnneeDate(vYearCouranteAffArg));
                // Items.Contains compares the year string with the items added above, so only a
                // year within the fifteen-year range is shown.
                if (dbcComboArg.Items.Contains(szConvertToYear))
                {
                    dbcComboArg.Text = szConvertToYear;
                }
            }
        }

        /// <summary>
        /// Builds a help text that names the field by szTitleDbcArg twice, at the top and in the
        /// rule it explains, and passes it to the contextual help window.
        /// </summary>
        public void AideDbcAnneeReconduction(string szTitleDbcArg)
        {
            string szMessageAide = szTitleDbcArg + "\r\n" + "\r\n";
            szMessageAide += "Cette donnée sert à sélectionner les missions. " + "\r\n";
            szMessageAide += "La mission sera retenue si la période de budget (définie par les dates début ";
            szMessageAide += "et fin de budget de la mission) a des jours sur l'année civile définie par '";
            szMessageAide += szTitleDbcArg + "', et/ou si la mission a des lignes de budget (détaillé ou global) ";
            szMessageAide += "qui ont des jours sur cette année civile.";
            ClassesDAO.Library
                .AppelFenetreAideContextuelle(szMessageAide);
        }

        /// <summary>
        /// Shows the fixed message that saving is impossible because the grid is empty.
        /// </summary>
        public void DialogBoxEnregImpossibleInGridWithoutLine()
        {
            string szMessageLoc;
            szMessageLoc = "Enregistrement impossible : le tableau est vide";
            ClassesDAO.CopyLibrary.DialogMess(true, szMessageLoc, "Sage Gestion Cabinet Experts");
        }

        /// <summary>
        /// Appends 48 hidden month columns named "coloMois" plus their index and headed "Mois 1" to
        /// "Mois 48". With lNoFirstColonneMoisArg = 5 they are coloMois5 to coloMois52. Each column
        /// is fetched back by index right after Columns.Add appends it. So the grid must already
        /// hold exactly lNoFirstColonneMoisArg columns, or the settings land on another column.
        /// </summary>
        public void CreerColonnesMoisForRecondRepartPriberelGlob(ref Libraries.CustomDataGridView grdDataGridArg,
          int lNoFirstColonneMoisArg, bool bReadOnlyArg, bool bPourcentageArg, int lWithColumnArg,
          Color backColorArg)
        {
            DataGridViewColumn datGriCurrentColumnLoc;
            bool bFinLoc;
            int lCmpteurLoc = 0;

            bFinLoc = false;
            while (bFinLoc == false)
            {
                grdDataGridArg.Columns.Add("coloMois" + Convert
                    .ToString(lNoFirstColonneMoisArg + lCmpteurLoc), "Mois " + Convert
                    .ToString(lCmpteurLoc + 1));
                datGriCurrentColumnLoc = grdDataGridArg.Columns[lNoFirstColonneMoisArg + lCmpteurLoc];
                datGriCurrentColumnLoc.Visible = false;
                datGriCurrentColumnLoc.ReadOnly = bReadOnlyArg;
                // The back colour is applied only to editable columns, and only when bTesteIsNull
                // reports the colour as not null; read-only columns keep the grid's default
                // background.
                if (ClassesDAO.CopyLibrary.bTesteIsNull(backColorArg) == false && bReadOnlyArg == false)
                {
                    datGriCurrentColumnLoc.DefaultCellStyle.BackColor = backColorArg;
                }

                // Percentage columns get the "0.0000" numeric format; all others get the "HH:MM"
                // format string.
                if (bPourcentageArg == false)
                {
                    datGriCurrentColumnLoc.DefaultCellStyle.Format = "HH:MM";
                }
                else
                {
                    datGriCurrentColumnLoc.DefaultCellStyle.Format = "0.0000";
                }

                datGriCurrentColumnLoc.Width = lWithColumnArg;

                lCmpteurLoc += 1;
                // The counter is compared after it is incremented, so indexes 0 through 47 are
                // created, 48 columns in all.
                if (lCmpteurLoc >= 48)
                {
                    bFinLoc = true;
                }
            }

        }

        /// <summary>
        /// Opens the base, looks up the mission by vlNoEnregMisOld, copies its total spreading
        /// minutes and its budget start and end dates into strRecondPriberelArg, then closes the
        /// base. The dates are taken from the TableMissionAutre object the lookup fills, together
        /// with the minutes.
        /// </summary>
        public void RechNombreMinutesTotalesBudgetRepartitionMission(ref StruRecondPriberel strRecondPriberelArg)
        {
            Tables.TableMissionCode tabTableMissionCodeLoc = new Tables.TableMissionCode();
            Tables.TableMissionMillesime tabTableMissionMillesimeLoc = new Tables.TableMissionMillesime();
            var tabTableMissionsLoc = new Tables.TableMissions();
            var tabTableMissionAutreLoc = new Tables.TableMissionAutre();

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondPriberelArg.strArg,
              3, EnumBaseOpened.BaseGI);

            // on affecte le N° mission sûr :
            tabTableMissionsLoc.vlMisNoEnreg = strRecondPriberelArg.vlNoEnregMisOld;

            // The boolean returned by the lookup is not read; the fields copied below are those
            // the table objects hold once the call returns.
            ClassesDAO.RechEnregTables
              .bRechEnregTableMissionsWithMisNoEnreg(strRecondPriberelArg.strArg,
                tabTableMissionsLoc, tabTableMissionAutreLoc, tabTableMissionCodeLoc,
                tabTableMissionMillesimeLoc);

            // The total minutes go into vlNbreMinutesTotalesRepartitionMission, the same field the
            // model variant fills, so callers read one field whichever source was used.
            strRecondPriberelArg.vlNbreMinutesTotalesRepartitionMission = tabTableMissionAutreLoc
                .vlMiaNombreMinutesTotalesBudgetRepartition;
            strRecondPriberelArg.vDateDebutBudgetMisForAdd = tabTableMissionAutreLoc.vMiaDateDebutBudget;
            strRecondPriberelArg.vDateFinBudgetMisForAdd = tabTableMissionAutreLoc.vMiaDateFinBudget;

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondPriberelArg.strArg.strTbaSql);
        }

        /// <summary>
        /// For a model, only the total minutes are read; the budget dates of StruRecondPriberel are left
        /// unchanged.
        /// </summary>
        public void RechNombreMinutesTotalesBudgetRepartitionModele(ref StruRecondPriberel strRecondPriberelArg)
        {
            Tables.TableModPlanFact tabTableModPlanFactLoc = new Tables.TableModPlanFact();

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondPriberelArg.strArg,
              3, EnumBaseOpened.BaseGI);

            // on affecte le N° code modèle :
            tabTableModPlanFactLoc.vszMofCodeModele = strRecondPriberelArg.szCodeDossierOrModele;

            // The model is looked up by the code carried in szCodeDossierOrModele; its boolean
            // result is not read before the minutes are copied.
            ClassesDAO.RechEnregTables
              .bRechEnregTableModPlanFactWithCode(strRecondPriberelArg.strArg,
                tabTableModPlanFactLoc);

            // Only the minutes are copied; this model variant writes the same field name as the
            // mission variant.
            strRecondPriberelArg.vlNbreMinutesTotalesRepartitionMission =
              tabTableModPlanFactLoc.vlMofNombreMinutesTotalesBudgetRepartition;

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondPriberelArg.strArg.strTbaSql);

        }

        /// <summary>
        /// Counts the TempBudgAct11 rows for each poste, application, dossier and mission group
        /// matched by the WHERE clause from RepartBudgets01. It then makes the first n month
        /// columns visible, where n is the largest group count. With counts 12 and 18 the columns
        /// from lNoFirstColonneMoisArg to lNoFirstColonneMoisArg+17 are shown.
        /// CreerColonnesMoisForRecondRepartPriberelGlob must have added the columns first. No
        /// column is hidden here.
        /// </summary>
        public void RendreVisibleColonnesMoisRecondRepartPriberelGlob(ref Libraries.CustomDataGridView grdDataGridArg,
          ref StruArg strArgArg, string szCodeAppliArg, string szCodeDossierOrModeleArg,
          int? vlNoEnregMisArg, int lNoFirstColonneMoisArg)
        {
            string SQL;
            bool bFinLoc;
            int lPlusgMax;
            var lNbreColMax = 0;
            const string cszTitreChampNbreMax = "NbreMax001";
            ADODB.Recordset rdoTbl = new ADODB.RecordsetClass();

            // The count column is aliased to cszTitreChampNbreMax so vlNullValueDbADODB can read
            // it by name in the loop below.
            SQL = "Select tcaNoPoste, tcaCodeApplication, tcaCodeDossier, tcaNoEnregMis, Count(*) As " +
                  cszTitreChampNbreMax;
            SQL += " From TempBudgAct11";
            SQL += ClassesDAO.RepartBudgets01
              .szRenvQryWhereForTcaWithStruRecondPriberel(ref strArgArg, szCodeAppliArg, szCodeDossierOrModeleArg,
                vlNoEnregMisArg);
            SQL += " Group By tcaNoPoste, tcaCodeApplication, tcaCodeDossier, tcaNoEnregMis";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rdoTbl, SQL, strArgArg);
            // MoveFirst and the loop run only when RecordCount is positive; an empty result leaves
            // lNbreColMax at 0, and no column is made visible.
            if (((ADODB._Recordset)rdoTbl).RecordCount > 0)
            {
                ((ADODB._Recordset)rdoTbl).MoveFirst();
                bFinLoc = false;
                while (bFinLoc == false)
                {
                    if (((ADODB._Recordset)rdoTbl).EOF == false)
                    {
                        lPlusgMax = ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd
                          .vlNullValueDbADODB(rdoTbl, cszTitreChampNbreMax));
                        // Only the largest count is kept, so a single group with many rows sets
                        // how many month columns appear for all of them.
                        if (lPlusgMax > lNbreColMax)
                        {
                            lNbreColMax = lPlusgMax;
                        }

                        ((ADODB._Recordset)rdoTbl).MoveNext();
                    }
                    else
                    {
                        bFinLoc = true;
                    }
                }
            }

            ((ADODB._Recordset)rdoTbl).Close();

            // The loop runs at least once, so it is entered only when there is a positive count; a
            // count of 3 reveals the columns at offsets 0, 1 and 2.
            if (lNbreColMax > 0)
            {
                int lCmpteurLoc;
                lCmpteurLoc = 0;
                bFinLoc = false;
                while (bFinLoc == false)
                {
                    // Columns are addressed by index, so a count above 48 would reach past the
                    // month columns that CreerColonnesMoisForRecondRepartPriberelGlob created.
                    grdDataGridArg.Columns[lNoFirstColonneMoisArg + lCmpteurLoc].Visible = true;

                    lCmpteurLoc += 1;
                    if (lCmpteurLoc >= lNbreColMax)
                    {
                        bFinLoc = true;
                    }
                }
            }
        }

        /// <summary>
        /// Entry point for one mission from the main filter. It builds a fresh StruRecondMission
        /// and copies in the mission number, year and dossier code from strFiltrePrcp01, then hands
        /// over to LancerReconduireBudgetOneMissionWithStruRecondMission.
        /// </summary>
        public void LancerReconduireBudgetOneMission(StruArg strArgArg)
        {
            StruRecondMission strRecondMissionLoc = new StruRecondMission(ArgumentsDAO, ClassesDAO);

            strRecondMissionLoc.Initialize();
            strRecondMissionLoc.strArg = strArgArg;
            strRecondMissionLoc.RensStruFiltrePrcp01(ref strRecondMissionLoc.strArg);
            strRecondMissionLoc.SetCodePaysAndDecimalesForMonnaie();
            // A non-zero vlNoEnregMissionFrm makes the computed application code
            // "RECOND_PRIBEREL_TPS_SAIS_ONE_MIS"; when lNullZero gives 0, the code falls back to
            // the dossier-based ALL_DOS or ONE_DOS choice.
            strRecondMissionLoc.vlNoEnregMisOld = strRecondMissionLoc.strFiltrePrcp01.strFiltreMissions
              .vlNoEnregMissionFrm;
            strRecondMissionLoc.strRecPriberelMiss.vlYearForRecondPriberel = strRecondMissionLoc.strFiltrePrcp01
              .strRemplirTba.vlYearForRecondBudgetFrm;
            strRecondMissionLoc.strRecPriberelMiss.szCodeDossierOneMission = strRecondMissionLoc.strFiltrePrcp01
              .strFiltreDossiers.vszCodeDossier;
            // The struct is passed by ref, so the record numbers and flag set by the processing
            // steps stay visible to this call chain until the follow-up form has opened.
            LancerReconduireBudgetOneMissionWithStruRecondMission(ref strRecondMissionLoc);
        }

    }

}
