using System;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using System.Data.SqlClient;
using ADODB;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.ProduitsCategorie;
using CalneLia.BillingCore.FileCopier;
using CalneLia.BillingCore.Database;
namespace BillingDAO.Budgets
{
	/// <summary>
	/// Each instance works on structures owned by the caller and passed by ref. The class itself
	/// keeps only the shared argument and library objects, plus three helper objects built in the
	/// constructor. One instance can therefore serve several missions in turn, as long as the
	/// structures passed to each call describe the mission being handled at that moment.
	/// </summary>
	public class LettMiss06
	{
        /// <summary>
        /// Passed unchanged to every form this class creates, so each dialog sees the same argument
        /// set as the caller.
        /// </summary>
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; } = null;
        /// <summary>
        /// Gives access to every library class used here (database access, message dialogs, SQL
        /// value formatting, other mission classes). It is set once in the constructor and never
        /// replaced.
        /// </summary>
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; } = null;
        private BillingDAO.LibrariesBdd.RazStructTables RazStructTables { get; set; } = null;
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; } = null;
        private BillingDAO.LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; } = null;
        
        /// <summary>
        /// Both arguments are stored as given and also handed to the helpers built below, so this
        /// class and its helpers share the same argument and library objects. No argument is
        /// checked here.
        /// </summary>
        public LettMiss06(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
		{
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            // Used only to reset the product category structure just before the product choice
            // dialog in the activity valuation loop.
            RazStructTables = new BillingDAO.LibrariesBdd.RazStructTables();
            RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            // Writes back each valued activity line in ValoriserActivitesLettreMissionBoucle.
            ReecritAjoutEnreg01 = new BillingDAO.LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Locking is refused as soon as one untransferred "PRIBEREL_SANS" mission has no fee amount. It
        /// is also refused when no untransferred letter is currently unlocked.
        /// </summary>
        private bool bTesterVerrouillerLettresMission(ref StruMissionBudget strMissionBudgetArg, ref StruRecondPriberel strRecondPriberelArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            // Starts true and is only ever set to false, so once a test fails nothing later in the
            // method turns the result back to true.
            bool bResult = true;
            bool bQuitterRech;
            string szMessFin, szRequete;
            // Counts the untransferred missions whose letter is not yet locked. Zero means a lock
            // pass would change nothing, and that triggers the refusal after the walk.
            Int32 iNbreMiss = 0;

            // Called with the same structures before the database is opened here. It is the only
            // call in this method that receives strRecondPriberelArg; the rest of the method never
            // reads that structure.
            ClassesDAO.BudgetsDossier01.RechMissionsForTreeViewMissionsBudget(ref strMissionBudgetArg, ref strRecondPriberelArg);
            
            // Ouvrir les données
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

            // Rechercher et ouvrir enregistrements des missions pour ce dossier
            szRequete = ClassesDAO.LettMiss01.szRenvQryOneOrAllEntiteForLettMiss(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
            // The recordset lives in strMissionBudgetArg.rcdMiss and is shared by every mission
            // walk in this class. Each walk opens it, reads it to the end or to a stop, and closes
            // it before returning, so the next walk starts from a fresh query.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strMissionBudgetArg.rcdMiss, szRequete, strMissionBudgetArg.strArg);
            // A RecordCount of zero or less skips the walk entirely. The count then stays at zero,
            // so the 'no letter to lock' message below is shown.
            if (((Recordset)strMissionBudgetArg.rcdMiss).RecordCount > 0)
            {
                ((Recordset)strMissionBudgetArg.rcdMiss).MoveFirst();
                // The walk ends either at EOF or when a test sets this flag. The flag is only
                // checked at the top of the loop, so the row that failed still finishes its
                // remaining steps, including MoveNext, before the loop stops.
                bQuitterRech = false;
                while (bQuitterRech == false)
                {
                    if (!((Recordset)strMissionBudgetArg.rcdMiss).EOF)
                    {
                        // The five table structures are refilled from the current row at every
                        // step. The tests below read the mission, other-data, code and vintage
                        // parts; the code label and vintage code are only used to name the mission
                        // in messages.
                        ClassesDAO.RensStructTables.RensStruTableMissions(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strTablesMission.strMis);
                        ClassesDAO.RensStructTables.RensStruTableMissionAutre(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strTablesMission.strMia);
                        ClassesDAO.RensStructTables.RensStruTableMissionCode(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strTablesMission.strMic);
                        ClassesDAO.RensStructTables.RensStruTableMissionMillesime(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strTablesMission.strMim);
                        ClassesDAO.RensStructTables.RensStruTableMissionLibelle(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strTablesMission.strMil);

                        // Tester si pas mission transférée
                        if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strTablesMission.strMis.viMisTransferee) == false)
                        {
                            // Only this exact budget type triggers the fee-amount test. Missions
                            // of any other type can be locked without an amount.
                            if (ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strTablesMission.strMis.vszMisTypeGestionBudgetMission) == "PRIBEREL_SANS")
                            {   
                                // Example: an untransferred PRIBEREL_SANS mission with a fee
                                // amount of 0 produces a message naming its label and vintage,
                                // sets the result to false, and ends the walk after this row.
                                // Later rows are not checked.
                                if (ClassesDAO.CopyLibrary.lfNullZero(strMissionBudgetArg.strTablesMission.strMia.vlfMiaMontantHonorairesLettreMission) == 0)
                                {
                                    szMessFin = "Attention, vous n'avez pas renseigné le montant\r\n";
                                    szMessFin += "des honoraires de la lettre de mission.\r\n";
                                    szMessFin += "Veuillez renseigner le montant des honoraires de la\r\n";
                                    szMessFin += "mission ";
                                    szMessFin += strMissionBudgetArg.strTablesMission.strMic.vszMicLibelleMission;
                                    szMessFin = szMessFin + Strings.Space(1) + "-" + Strings.Space(1);
                                    szMessFin = szMessFin + strMissionBudgetArg.strTablesMission.strMim.vszMimCodeMillesime + "\r\n";
                                    szMessFin += "Verrouillage des lettres de mission impossible.";
                                    ClassesDAO.CopyLibrary.DialogMess(true, szMessFin, "Sage Gestion Cabinet Experts");
                                    bResult = false;
                                    bQuitterRech = true;
                                }
                            }

                            // Regarder si déjà verrouillé ou déjà déverrouillé
                            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strTablesMission.strMia.viMiaVerrouLettreDeMission) == false)
                            {
                                // The count still runs for a row that just failed the amount test.
                                // That makes no difference, because the failure has already fixed
                                // the result to false.
                                iNbreMiss += 1;
                            };


                        }
                        ((Recordset)strMissionBudgetArg.rcdMiss).MoveNext();
                    }
                    else
                    {
                        bQuitterRech = true;
                    }
                }
            }
            ((Recordset)strMissionBudgetArg.rcdMiss).Close();
            // Fermer la bdd SQL serveur
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);

            // The 'nothing to lock' message is shown only when no earlier message was. Example:
            // two missions, one already locked and one transferred, leave the count at 0, so this
            // message appears and the result is false.
            if (iNbreMiss == 0)
            {
                if (bResult == true)
                {
                    // The year shown is vlYearPriberel, the same budget year that
                    // VerrouillerObligationsLegalesOneDossier uses for the legal-obligations
                    // period.
                    szMessFin = "Aucune lettre de mission n'existe sur l'année " + System.Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.vlYearPriberel)) + "\r\n";
                    szMessFin += "ou toutes les lettres de missions existantes\r\n";
                    szMessFin += "sont verrouillées ou transférées.\r\n";
                    szMessFin += "Verrouillage des lettres de mission impossible.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessFin, "Sage Gestion Cabinet Experts");
                    bResult = false;
                }
            }

            // True means the walk reached the end without a failure and found at least one
            // unlocked, untransferred letter. bVerrouillerLettresMissions writes nothing unless
            // this returns true.
            return bResult;
        }
        /// <summary>
        /// Does not open or close the database itself. Both callers run it while their GI
        /// connection is still open, and it sends its command on strArg.strTbaSql. Any new caller
        /// must have the connection open first.
        /// </summary>
        private void VerrouillerObligationsLegalesOneDossier(ref StruMissionBudget strMissionBudgetArg)
        {
            string szCommandSql;
            // For budget year Y the period sent runs from 1 January Y to 31 December Y, so the
            // whole budget year is locked.
            DateTime? DtmDateFinMin = default;
            DateTime? DtmDateFinMax = default;
            
            // Verrouiller la période obligations légales du dossier par rapport à l'année du budget
            DtmDateFinMin = Microsoft.VisualBasic.DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.vlYearPriberel), 1, 1);
            DtmDateFinMax = Microsoft.VisualBasic.DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.vlYearPriberel), 12, 31);
            // The procedure parameters follow in this order: user id, dossier code, start date,
            // end date. The boolean given to each formatting call is true for every parameter
            // except the last.
            szCommandSql = "EXECUTE procEEVerrouilleDossierObligationsLegales ";
            // Renseigner collaborateur
            szCommandSql += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strArg.GetUserIdCoalaFrm(), true);
            // Renseigner code dossier
            szCommandSql += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strTablesMission.strDosDossier.vszDosCodeDossier, true);
            // Renseigner date min
            szCommandSql += ClassesDAO.Library.szRenvDateSQLSqlSrvr(DtmDateFinMin, true);
            // Renseigner date max
            szCommandSql += ClassesDAO.Library.szRenvDateSQLSqlSrvr(DtmDateFinMax, false);
            // Both exception flags are No. This method returns nothing and checks no result, so
            // the caller gets no report if the command fails.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szCommandSql, strMissionBudgetArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
        }
        /// <summary>
        /// Write pass for the bulk lock and unlock. Both public callers run the matching test first
        /// on the same structures, so the rows updated here are the ones that test has just walked.
        /// Every untransferred row gets the new flag value, whatever its current state.
        /// </summary>
        private void VerrouillerDeverrouillerLettresMissions(ref StruMissionBudget strMissionBudgetArg, ref StruRecondPriberel strRecondPriberelArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, bool bValeurArg)
        {
            bool bQuitterRech;
            string szRequete, szCommandSql;
            
            // Ouvrir les données
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

            // Rechercher et ouvrir enregistrement des missions pour ce dossier
            szRequete = ClassesDAO.LettMiss01.szRenvQryOneOrAllEntiteForLettMiss(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
            // No RechMissionsForTreeViewMissionsBudget call is made before this query. The query
            // is rebuilt from the structures as the preceding test left them.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strMissionBudgetArg.rcdMiss, szRequete, strMissionBudgetArg.strArg);
            if (((Recordset)strMissionBudgetArg.rcdMiss).RecordCount > 0)
            {
                ((Recordset)strMissionBudgetArg.rcdMiss).MoveFirst();
                bQuitterRech = false;
                while (bQuitterRech == false)
                {
                    if (!((Recordset)strMissionBudgetArg.rcdMiss).EOF)
                    {
                        ClassesDAO.RensStructTables.RensStruTableMissions(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strTablesMission.strMis);
                        ClassesDAO.RensStructTables.RensStruTableMissionAutre(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strTablesMission.strMia);
                        ClassesDAO.RensStructTables.RensStruTableMissionCode(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strTablesMission.strMic);
                        ClassesDAO.RensStructTables.RensStruTableMissionMillesime(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strTablesMission.strMim);
                        ClassesDAO.RensStructTables.RensStruTableMissionLibelle(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strTablesMission.strMil);

                        // Tester si pas mission transférée
                        if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strTablesMission.strMis.viMisTransferee) == false)
                        {
                            // Renseigner le verrouillage de la lettre de mission
                            szCommandSql = "UPDATE MissionAutre SET miaVerrouLettreDeMission = ";
                            // Valeur
                            szCommandSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(bValeurArg), false);
                            // Unlocking also clears the proposal date in the same statement. A
                            // letter that is unlocked and then locked again therefore keeps an
                            // empty proposal date until a print or date pass sets it. Locking
                            // leaves the date untouched.
                            if (bValeurArg == false)
                            {
                                szCommandSql = szCommandSql + ", miaDatePropositionLettreMission = Null ";
                            };
                            // The MissionAutre row is chosen by the mission record number read
                            // from the current recordset row.
                            szCommandSql = szCommandSql + " Where miaNoEnregMis = ";
                            // Numéro d'enregistrement en cours
                            szCommandSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strTablesMission.strMis.vlMisNoEnreg, false);
                            
                            // Lancer la requête en exécute direct
                            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szCommandSql, strMissionBudgetArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                        }
                        ((Recordset)strMissionBudgetArg.rcdMiss).MoveNext();
                    }
                    else
                    {
                        bQuitterRech = true;
                    }
                }
            }
            ((Recordset)strMissionBudgetArg.rcdMiss).Close();

            // Only locking goes on to the legal-obligations period; unlocking leaves that period
            // as it is. The call comes before the close below because it uses the connection
            // opened in this method.
            if (bValeurArg == true)
            {
                // Verrouiller les obligations légales
                VerrouillerObligationsLegalesOneDossier(ref strMissionBudgetArg);
            };

            // Fermer la bdd SQL serveur
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Mirror of the lock test. Unlocking is refused as soon as one untransferred letter is
        /// signed by the client, and also when no untransferred letter is currently locked.
        /// </summary>
        private bool bTesterDeverrouillerLettresMission(ref StruMissionBudget strMissionBudgetArg, ref StruRecondPriberel strRecondPriberelArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            bool bResult = true;
            bool bQuitterRech;
            string szMessFin, szRequete;
            Int32 iNbreMiss = 0;

            ClassesDAO.BudgetsDossier01.RechMissionsForTreeViewMissionsBudget(ref strMissionBudgetArg, ref strRecondPriberelArg);
            
            // Ouvrir les données
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

            // Rechercher et ouvrir enregistrements des missions pour ce dossier
            szRequete = ClassesDAO.LettMiss01.szRenvQryOneOrAllEntiteForLettMiss(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strMissionBudgetArg.rcdMiss, szRequete, strMissionBudgetArg.strArg);
            if (((Recordset)strMissionBudgetArg.rcdMiss).RecordCount > 0)
            {
                ((Recordset)strMissionBudgetArg.rcdMiss).MoveFirst();
                bQuitterRech = false;
                while (bQuitterRech == false)
                {
                    if (!((Recordset)strMissionBudgetArg.rcdMiss).EOF)
                    {
                        ClassesDAO.RensStructTables.RensStruTableMissions(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strTablesMission.strMis);
                        ClassesDAO.RensStructTables.RensStruTableMissionAutre(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strTablesMission.strMia);
                        ClassesDAO.RensStructTables.RensStruTableMissionCode(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strTablesMission.strMic);
                        ClassesDAO.RensStructTables.RensStruTableMissionMillesime(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strTablesMission.strMim);
                        ClassesDAO.RensStructTables.RensStruTableMissionLibelle(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strTablesMission.strMil);

                        // Tester si pas mission transférée
                        if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strTablesMission.strMis.viMisTransferee) == false)
                        {
                            // Tester si la lettre de mission est signée
                            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strTablesMission.strMia.viMiaLettreMissionSigneeParClient) == true)
                            {
                                // The first signed letter found ends the walk after this row.
                                // Later rows are not checked, so only one signed letter is ever
                                // named in the message.
                                szMessFin = "La lettre de mission ";
                                szMessFin += strMissionBudgetArg.strTablesMission.strMic.vszMicLibelleMission;
                                szMessFin = szMessFin + Strings.Space(1) + "-" + Strings.Space(1);
                                szMessFin += strMissionBudgetArg.strTablesMission.strMim.vszMimCodeMillesime;
                                szMessFin += " est signée.\r\n";
                                szMessFin += "Déverrouillage des lettres de mission impossible.";
                                ClassesDAO.CopyLibrary.DialogMess(true, szMessFin, "Sage Gestion Cabinet Experts");
                                bResult = false;
                                bQuitterRech = true;
                            }

                            // Regarder si déjà verrouillé ou déjà déverrouillé
                            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strTablesMission.strMia.viMiaVerrouLettreDeMission) == true)
                            {
                                // Counts the letters an unlock pass would change. The count also
                                // runs for a signed row, but the result is already false by then.
                                iNbreMiss += 1;
                            }

                        }
                        ((Recordset)strMissionBudgetArg.rcdMiss).MoveNext();
                    }
                    else
                    {
                        bQuitterRech = true;
                    }
                }
            }
            ((Recordset)strMissionBudgetArg.rcdMiss).Close();
            // Fermer la bdd SQL serveur
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);

            // Example: three untransferred letters that are all unlocked give a count of 0. This
            // message is shown and the result is false.
            if (iNbreMiss == 0)
            {
                if (bResult == true)
                {
                    szMessFin = "Aucune lettre de mission n'existe sur l'année " + System.Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.vlYearPriberel)) + "\r\n";
                    szMessFin += "ou toutes les lettres de missions existantes\r\n";
                    szMessFin += "sont déverrouillées ou transférées.\r\n";
                    szMessFin += "Déverrouillage des lettres de mission impossible.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessFin, "Sage Gestion Cabinet Experts");
                    bResult = false;
                }
            }

            return bResult;
        }

        /// <summary>
        /// Bulk lock over every mission the entity query returns. The test pass shows its own
        /// messages. Only a passing test leads to the write pass with true, which also locks the
        /// legal-obligations period. A false return means nothing was written.
        /// </summary>
        public bool bVerrouillerLettresMissions(ref StruMissionBudget strMissionBudgetArg, ref StruRecondPriberel strRecondPriberelArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            bool bResult = false;

            // Tester si verrouillage des lettres possible
            if (bTesterVerrouillerLettresMission(ref strMissionBudgetArg, ref strRecondPriberelArg, ref strGestionMissDossPriberelArg) == true)
            {
                // Verrouiller les sélections
                VerrouillerDeverrouillerLettresMissions(ref strMissionBudgetArg, ref strRecondPriberelArg, ref strGestionMissDossPriberelArg, true);
                bResult = true;
            }
            return bResult;
        }
        /// <summary>
        /// Bulk unlock. After a passing test, the write pass runs with false: it clears the lock
        /// flag and the proposal date of each untransferred letter and skips the legal-obligations
        /// step.
        /// </summary>
        public bool bDeverrouillerLettresMissions(ref StruMissionBudget strMissionBudgetArg, ref StruRecondPriberel strRecondPriberelArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            bool bResult = false;

            // Tester si déverrouillage des lettres possible
            if (bTesterDeverrouillerLettresMission(ref strMissionBudgetArg, ref strRecondPriberelArg, ref strGestionMissDossPriberelArg) == true)
            {
                // Déverrouiller les sélections
                VerrouillerDeverrouillerLettresMissions(ref strMissionBudgetArg, ref strRecondPriberelArg, ref strGestionMissDossPriberelArg, false);
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// Runs before the date pass and succeeds only if every untransferred letter is locked.
        /// Unlike the lock and unlock tests it keeps no count, so an empty result, or a result that
        /// holds only transferred missions, returns true.
        /// </summary>
        private bool bTesterToutesLettresMissionsVerrouillees(ref StruMissionBudget strMissionBudgetArg, ref StruRecondPriberel strRecondPriberelArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            bool bResult = true;
            bool bQuitterRech;
            string szLibMsg, szRequete;

            ClassesDAO.BudgetsDossier01.RechMissionsForTreeViewMissionsBudget(ref strMissionBudgetArg, ref strRecondPriberelArg);

            // Ouvrir les données
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

            // Rechercher et ouvrir enregistrement des missions de ce dossier
            szRequete = ClassesDAO.LettMiss01.szRenvQryOneOrAllEntiteForLettMiss(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strMissionBudgetArg.rcdMiss, szRequete, strMissionBudgetArg.strArg);
            if (((Recordset)strMissionBudgetArg.rcdMiss).RecordCount > 0)
            {
                ((Recordset)strMissionBudgetArg.rcdMiss).MoveFirst();
                bQuitterRech = false;
                while (bQuitterRech == false)
                {
                    if (!((Recordset)strMissionBudgetArg.rcdMiss).EOF)
                    {
                        ClassesDAO.RensStructTables.RensStruTableMissions(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strTablesMission.strMis);
                        ClassesDAO.RensStructTables.RensStruTableMissionAutre(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strTablesMission.strMia);
                        ClassesDAO.RensStructTables.RensStruTableMissionCode(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strTablesMission.strMic);
                        ClassesDAO.RensStructTables.RensStruTableMissionMillesime(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strTablesMission.strMim);
                        ClassesDAO.RensStructTables.RensStruTableMissionLibelle(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strTablesMission.strMil);

                        // Tester si pas mission transférée
                        if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strTablesMission.strMis.viMisTransferee) == false)
                        {
                            // Tester si lettre de mission non verrouillée
                            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strTablesMission.strMia.viMiaVerrouLettreDeMission) == false)
                            {
                                // The first unlocked letter found is named and ends the walk.
                                // ImprimerLettresMissions then skips the date pass.
                                szLibMsg = "La lettre de mission ";
                                szLibMsg += strMissionBudgetArg.strTablesMission.strMic.vszMicLibelleMission;
                                szLibMsg = szLibMsg + Strings.Space(1) + "-" + Strings.Space(1);
                                szLibMsg += strMissionBudgetArg.strTablesMission.strMim.vszMimCodeMillesime;
                                szLibMsg += " n'est pas verrouillée.\r\n";
                                szLibMsg += "Impression des lettres de mission impossible.";
                                ClassesDAO.CopyLibrary.DialogMess(true, szLibMsg, "Sage Gestion Cabinet Experts");
                                bResult = false;
                                bQuitterRech = true;
                            }
                        }
                        ((Recordset)strMissionBudgetArg.rcdMiss).MoveNext();
                    }
                    else
                    {
                        bQuitterRech = true;
                    }
                }
            }
            ((Recordset)strMissionBudgetArg.rcdMiss).Close();
            // Fermer la bdd SQL serveur
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);

            return bResult;
        }
        /// <summary>
        /// Sets miaDatePropositionLettreMission of each untransferred letter from vDateJour.
        /// Nothing is printed, as the confirmation text in ImprimerLettresMissions tells the user.
        /// Rows are processed in query order, one UPDATE per row.
        /// </summary>
        private void ImprimerLettresMissionsBoucle(ref StruMissionBudget strMissionBudgetArg, ref StruRecondPriberel strRecondPriberelArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            bool bQuitterRech;
            DateTime? dtmDateAppli;
            string szRequete, szCommandSql;

            // Ouvrir les données
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            
            // Rechercher et ouvrir enregistrement des missions de ce dossier
            szRequete = ClassesDAO.LettMiss01.szRenvQryOneOrAllEntiteForLettMiss(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strMissionBudgetArg.rcdMiss, szRequete, strMissionBudgetArg.strArg);
            if (((Recordset)strMissionBudgetArg.rcdMiss).RecordCount > 0)
            {
                ((Recordset)strMissionBudgetArg.rcdMiss).MoveFirst();
                bQuitterRech = false;
                while (bQuitterRech == false)
                {
                    if (!((Recordset)strMissionBudgetArg.rcdMiss).EOF)
                    {
                        ClassesDAO.RensStructTables.RensStruTableMissions(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strTablesMission.strMis);
                        ClassesDAO.RensStructTables.RensStruTableMissionAutre(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strTablesMission.strMia);
                        ClassesDAO.RensStructTables.RensStruTableMissionCode(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strTablesMission.strMic);
                        ClassesDAO.RensStructTables.RensStruTableMissionMillesime(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strTablesMission.strMim);
                        ClassesDAO.RensStructTables.RensStruTableMissionLibelle(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strTablesMission.strMil);

                        // Tester si pas mission transférée
                        if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strTablesMission.strMis.viMisTransferee) == false)
                        {
                            // Mettre à jour date proposition lettre de mission à partir de la date du jour
                            dtmDateAppli = ClassesDAO.CopyLibrary.vDateJour();
                            // vDateJour is read again for each row, not once before the loop. The
                            // date is formatted for SQL Server with a false flag because it is the
                            // last value in the SET clause.
                            szCommandSql = "UPDATE MissionAutre SET miaDatePropositionLettreMission = ";
                            szCommandSql += ClassesDAO.Library.szRenvDateSQLSqlSrvr(dtmDateAppli, false);
                            szCommandSql += " Where miaNoEnregMis = ";
                            szCommandSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strTablesMission.strMis.vlMisNoEnreg, false);
                            // Lancer la requête
                            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szCommandSql, strMissionBudgetArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                        }
                        ((Recordset)strMissionBudgetArg.rcdMiss).MoveNext();
                    }
                    else
                    {
                        bQuitterRech = true;
                    }
                }
            }
            ((Recordset)strMissionBudgetArg.rcdMiss).Close();
            // Fermer la bdd SQL serveur
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Reads only the in-memory viMisTransferee flag of strGestionMissDossPriberelArg and
        /// queries nothing. True means the mission is not transferred and the caller may go on.
        /// False means a message went to DialogMess and the caller is expected to stop.
        /// </summary>
        public bool bTesterMissionTransferee(ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, string szMessFinArg, bool bTesterSomeDatasAndAffErrArg)
        {
            bool bResult;
            string szMessDialog;
            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.viMisTransferee) == true)
            {
                szMessDialog = "La lettre de mission est transférée.\r\n";
                // If szNullVide turns the suffix into an empty string, the generic 'cannot run'
                // sentence is added. Otherwise the caller's own sentence, such as 'Import du
                // modèle de mission impossible.', ends the message.
                if (ClassesDAO.CopyLibrary.szNullVide(szMessFinArg) == "")
                {
                    szMessDialog += "Il n'est pas possible d'exécuter le traitement.";
                }
                else
                {
                    szMessDialog += szMessFinArg;
                }
                
                // The display flag comes from the caller. The valuation paths forward
                // bTesterSomeDatasAndAffErrArg here, while the lock, unlock, import, model, print,
                // production and time-budget paths pass true.
                ClassesDAO.CopyLibrary.DialogMess(bTesterSomeDatasAndAffErrArg, szMessDialog, "Sage Gestion Cabinet Experts");
                bResult = false;
            }
            else
            {
                bResult = true;
            }
            return bResult;
        }
        /// <summary>
        /// Opposite sense to the transfer test: it returns false, after a message, when
        /// viMisProductionFacturation is not set. The time-budget and billing-plan actions
        /// therefore need a mission already in production. Its dialog always passes true.
        /// </summary>
        public bool bTesterMissionProductionFacturation(ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, string szMessFinArg)
        {
            bool bResult;
            string szMessDialog;
            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.viMisProductionFacturation) == false)
            {
                szMessDialog = "La lettre de mission n'a pas été transférée en production.\r\n";
                if (ClassesDAO.CopyLibrary.szNullVide(szMessFinArg) == "")
                {
                    szMessDialog += "Il n'est pas possible d'exécuter le traitement.";
                }
                else
                {
                    szMessDialog += szMessFinArg;
                }
                ClassesDAO.CopyLibrary.DialogMess(true, szMessDialog, "Sage Gestion Cabinet Experts");
                bResult = false;
            }
            else
            {
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// Valuation needs a mission that is neither transferred nor locked. The lock test runs
        /// only if the transfer test passed, so at most one message appears.
        /// </summary>
        private bool bTesterValorisationMissionPossible(ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, bool bTesterSomeDatasAndAffErrArg)
        {
            bool bResult;
            string szMessMissionTransferee, szMessDialog;

            //Tester que la valorisation est possible
            szMessMissionTransferee = "Il n'est pas possible de lancer la valorisation.";
            bResult = bTesterMissionTransferee(ref strGestionMissDossPriberelArg, szMessMissionTransferee, bTesterSomeDatasAndAffErrArg);
            // Regarder si la mission Est verrouillée
            if (bResult == true)
            {   
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaVerrouLettreDeMission) == true)
                {
                    szMessDialog = "La lettre de mission est verrouillée.\r\n";
                    szMessDialog += szMessMissionTransferee;
                    ClassesDAO.CopyLibrary.DialogMess(bTesterSomeDatasAndAffErrArg, szMessDialog, "Sage Gestion Cabinet Experts");
                    bResult = false;
                };
            }
            
            return bResult;
        }
        /// <summary>
        /// Entry point for valuing a mission's global budget. After the guard, the budget type
        /// picks the path. PRIBEREL_GLOBAL runs the stored procedure. PRIBEREL_DETAILLE only tells
        /// the user to use the activity valuation menu. PRIBEREL_SANS shows the no-valuation
        /// message. Any other value, including an empty one, does nothing and shows nothing.
        /// </summary>
        public void ValoriserBudgetLettreMission(ref StruMissionBudget strMissionBudgetArg, ref StruRecondPriberel strRecondPriberelArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, bool bTesterSomeDatasAndAffErrArg)
        {
            string szMessDialog, szCommandSql;

            // Tester si valorisation possible
            if (bTesterValorisationMissionPossible(ref strGestionMissDossPriberelArg, bTesterSomeDatasAndAffErrArg) == true)
            {
                // Regarder le type de gestion des activités ***
                switch (ClassesDAO.CopyLibrary.szNullVide(strGestionMissDossPriberelArg.strTablesMission.strMis.vszMisTypeGestionBudgetMission))
                {
                    case "PRIBEREL_DETAILLE":
                        // Avertir que c'est par activité qu'il faut valoriser
                        szMessDialog = "Le type de gestion du budget est '";
                        szMessDialog += "Détaillé'.\r\n";
                        szMessDialog += "Si vous voulez lancer une valorisation, il faut lancer\r\n";
                        szMessDialog += "le menu contextuel 'Valoriser les activités de la mission";
                        szMessDialog += "'.";
                        // This advice always passes true as the display flag, even when the caller
                        // passed false. The matching PRIBEREL_GLOBAL branch of
                        // ValoriserActivitesLettreMission forwards the caller's flag instead.
                        ClassesDAO.CopyLibrary.DialogMess(true, szMessDialog, "Sage Gestion Cabinet Experts");
                        break;
                    case "PRIBEREL_GLOBAL":
                        // Lancer valorisation budgets des temps global
                        ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

                        // Procedure parameters: user id, mission record number, then the call
                        // type. The same procedure runs at the end of activity valuation with
                        // PRIBEREL_DETAILLE as its third parameter, so that value tells it which
                        // budget type called.
                        szCommandSql = "EXECUTE procGIValoriserEnregMbgPriberelGlobalOneMission ";
                        // Numéro collaborateur
                        szCommandSql += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strArg.GetUserIdCoalaFrm(), true);
                        // No enreg mission
                        szCommandSql += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, true);
                        // Type d'appel depuis la même procédure stockée
                        szCommandSql += ClassesDAO.Library.szRenvChaineSQL("PRIBEREL_GLOBAL", false);
                        // Lancer procédure stockée en exécute direct
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szCommandSql, strMissionBudgetArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                        
                        // Closes the connection opened for this branch. The other two branches
                        // never open one.
                        ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
                        break;
                    case "PRIBEREL_SANS":
                        AffMsgErrOnValorisationTypeBudgetSans();
                        break;
                }
            }
        }

        /// <summary>
        /// Three steps in order: a confirmation with Yes as the default button, the all-locked
        /// test, then the date pass. Declining or failing the test leaves the database untouched.
        /// The method returns nothing, so the caller cannot tell which of these happened.
        /// </summary>
        public void ImprimerLettresMissions(ref StruMissionBudget strMissionBudgetArg, ref StruRecondPriberel strRecondPriberelArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            string szMessDialog;
            // Demander confirmation du traitement
            szMessDialog = "Ce traitement renseigne la date de proposition des\r\n";
            szMessDialog += "lettres de mission à la date du jour.\r\n";
            szMessDialog += "Les lettres de mission ne sont pas imprimées.\r\n";
            szMessDialog += "Confirmez-vous le traitement ?";

            if (ClassesDAO.Library.bDialogMess(true, szMessDialog, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes) == true)
            {
                // Tester si toutes les lettres de mission sont verrouillées
                if (bTesterToutesLettresMissionsVerrouillees(ref strMissionBudgetArg, ref strRecondPriberelArg, ref strGestionMissDossPriberelArg) == true)
                {
                    // Renseigner la date de proposition des lettres
                    ImprimerLettresMissionsBoucle(ref strMissionBudgetArg, ref strRecondPriberelArg, ref strGestionMissDossPriberelArg);
                }
            }
        }
        /// <summary>
        /// Sets vlNoEnregEntiteForCreateLMVpd, which RechGroupeForCreeOneMission reads next, so
        /// this must run first. When the selected record is itself an entity, its own record number
        /// is used. Otherwise the entity is taken from the billing groups used by the dossier's
        /// missions.
        /// </summary>
        private void RechEntiteForCreeOneMission(ref StruMissionBudget strMissionBudgetArg, ref StruRecondPriberel strRecondPriberelArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            ADODB.Recordset rcdMissGrpEnt = new ADODB.RecordsetClass();
            string szCommandSql;
            
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            if (strGestionMissDossPriberelArg.bEstEntite == true)
            {
                strMissionBudgetArg.vlNoEnregEntiteForCreateLMVpd = strGestionMissDossPriberelArg.strTablesMission.strDosEntite.vlDosNoEnreg;
            }
            else
            {
                // Rechercher l'entité du groupe de facturation ***********************************************************
                szCommandSql = "Select Distinct Grp01.grpNoEnregDos";
                // Lists the distinct owning dossiers (grpNoEnregDos) of the groups used by the
                // dossier's missions. Example: missions in two groups of the same entity give one
                // row and that entity. Groups belonging to two different entities give two rows
                // and a null result.
                szCommandSql += " From Groupes As Grp01";
                szCommandSql += " Inner Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Grp01.grpNoEnregDos)";
                szCommandSql += " Where Grp01.grpNoEnreg In (Select misNoEnregGrp From Missions Where";
                szCommandSql += " misNoEnregDos = ";
                szCommandSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strTablesMission.strDosDossier.vlDosNoEnreg, false);
                szCommandSql += ")";
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdMissGrpEnt, szCommandSql, strMissionBudgetArg.strArg);
                // Only a single distinct entity is accepted. Zero rows or several rows leave the
                // value null, and null is what the choice form receives as its preset.
                if (((Recordset)rcdMissGrpEnt).RecordCount == 1)
                {
                    strMissionBudgetArg.vlNoEnregEntiteForCreateLMVpd = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdMissGrpEnt, "grpNoEnregDos");
                }
                else
                {
                    strMissionBudgetArg.vlNoEnregEntiteForCreateLMVpd = null;
                }
                // The local recordset is released inside this branch. The entity branch above
                // never opened it.
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdMissGrpEnt);
            }
            
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
        }
        /// <summary>
        /// Depends on the entity found by RechEntiteForCreeOneMission. A null or zero entity gives
        /// a null group without any query. Otherwise the method looks for the single group of that
        /// entity used by the dossier's missions.
        /// </summary>
        private void RechGroupeForCreeOneMission(ref StruMissionBudget strMissionBudgetArg, ref StruRecondPriberel strRecondPriberelArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            ADODB.Recordset rcdMissGrpEnt = new ADODB.RecordsetClass();
            string szCommandSql;
            
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

            if (ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.vlNoEnregEntiteForCreateLMVpd) == 0)
            {
                strMissionBudgetArg.vlNoEnregGroupeForCreateLMVpd = null;
            }
            else
            {
                // Rechercher le groupe de facturation ***********************************************************
                szCommandSql = "Select Distinct Grp01.grpNoEnreg";
                szCommandSql += " From Groupes As Grp01";
                szCommandSql += " Inner Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Grp01.grpNoEnregDos)";
                szCommandSql += " Where Grp01.grpNoEnreg In (Select misNoEnregGrp From Missions Where";
                szCommandSql += " misNoEnregDos = ";
                szCommandSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strTablesMission.strDosDossier.vlDosNoEnreg, false);
                // The extra And clause keeps only the groups owned by the chosen entity. Example:
                // if the dossier's missions use two groups of that entity, the query returns two
                // rows and the group stays null.
                szCommandSql = szCommandSql + ")" + Strings.Space(1) + "And" + Strings.Space(1);
                szCommandSql += "grpNoEnregDos = ";
                szCommandSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.vlNoEnregEntiteForCreateLMVpd, false);
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdMissGrpEnt, szCommandSql, strMissionBudgetArg.strArg);
                if (((Recordset)rcdMissGrpEnt).RecordCount == 1)
                {
                    strMissionBudgetArg.vlNoEnregGroupeForCreateLMVpd = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdMissGrpEnt, "grpNoEnreg");
                }
                else
                {
                    strMissionBudgetArg.vlNoEnregGroupeForCreateLMVpd = null;
                }
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdMissGrpEnt);
            }
            
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
        }
        /// <summary>
        /// Runs the entity and group lookups, passes their results as presets to the billing group
        /// form, and shows that form modally. The entity and group codes in strMissionBudgetArg are
        /// replaced only when the user confirms; after a cancel they keep whatever they held
        /// before. Returns the form's confirmation flag.
        /// </summary>
        private bool bChoixGroupeFacturationForCreateLM(ref StruMissionBudget strMissionBudgetArg, ref StruRecondPriberel strRecondPriberelArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            BillingDAO.Forms.FrmChoixGroupeFacturation01 frmChoixGroupeFacturation01 = new BillingDAO.Forms.FrmChoixGroupeFacturation01(ArgumentsDAO, ClassesDAO);
            
            // Rechercher groupe de facturation du dossier
            RechEntiteForCreeOneMission(ref strMissionBudgetArg, ref strRecondPriberelArg, ref strGestionMissDossPriberelArg);
            RechGroupeForCreeOneMission(ref strMissionBudgetArg, ref strRecondPriberelArg, ref strGestionMissDossPriberelArg);
            // Ramener les enregistrements
            frmChoixGroupeFacturation01.RazElementsForResultat();
            frmChoixGroupeFacturation01.gvlNoEnregEntVpdFrm = strMissionBudgetArg.vlNoEnregEntiteForCreateLMVpd;
            frmChoixGroupeFacturation01.gvlNoEnregGrpVpdFrm = strMissionBudgetArg.vlNoEnregGroupeForCreateLMVpd;
            frmChoixGroupeFacturation01.gbCloseDatabaseOnCloseForm = true;
            frmChoixGroupeFacturation01.gbEnableDbcEntiteForm = true;
            frmChoixGroupeFacturation01.ShowDialog();
            
            if (frmChoixGroupeFacturation01.gbOkChoixGrpResFrm == true)
            {
                strMissionBudgetArg.szCodeEntiteForCreateLM = ClassesDAO.CopyLibrary.szNullVide(frmChoixGroupeFacturation01.gszCodeEntiteResFrm);
                strMissionBudgetArg.szCodeGroupeForCreateLM = ClassesDAO.CopyLibrary.szNullVide(frmChoixGroupeFacturation01.gszCodeGroupeFacturationResFrm);
            }

            return frmChoixGroupeFacturation01.gbOkChoixGrpResFrm;
        }
        /// <summary>
        /// Creation chain: a confirmation when the dossier is in production, the billing group
        /// choice, an optional model choice, then the mission creation form. Any step can make the
        /// result false. The final result is the creation form's own flag.
        /// </summary>
        public bool bLancerCreerOneLettreMission(ref StruMissionBudget strMissionBudgetArg, ref StruRecondPriberel strRecondPriberelArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, bool bAvecChoixModeleMissionArg)
        {
            BillingDAO.Forms.FrmChoixModeleMission01 frmChoixModeleMission01 = new BillingDAO.Forms.FrmChoixModeleMission01(ArgumentsDAO, ClassesDAO);
            BillingDAO.Forms.FrmAjoutMission01 frmAjoutMission01 = new BillingDAO.Forms.FrmAjoutMission01(ArgumentsDAO, ClassesDAO);
            string szMsgDial;
            bool bResult = true;

            // Regarder si dossier de type : Production
            if (ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strTablesMission.strDosDossier.vszDosType) == "Production")
            {   
                // A refusal here sets the result to false but does not return. The billing group
                // dialog below is still shown; only the model and creation forms are skipped.
                szMsgDial = "Attention, le dossier est passé en production, \r\n";
                szMsgDial += "êtes-vous sûr de vouloir créer une nouvelle mission ?";
                if (ClassesDAO.Library.bDialogMess(true, szMsgDial, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes) == false)
                {
                    bResult = false;
                }
            }
            
            // Regarder le choix du groupe de facturation pour la création de la mission ***************************************************************
            if (bChoixGroupeFacturationForCreateLM(ref strMissionBudgetArg, ref strRecondPriberelArg, ref strGestionMissDossPriberelArg) == false)
            {
                bResult = false;
            }

            // Demander modèle de mission
            if (bResult == true)
            {
                // When bAvecChoixModeleMissionArg is false the model form is not shown, yet its
                // result field is still passed to the creation form below as it stands.
                if (bAvecChoixModeleMissionArg == true)
                {   
                    frmChoixModeleMission01.ShowDialog();

                    // Code modèle renseigné
                    if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(frmChoixModeleMission01.gszCodeModeleResFrm)) == 0)
                    {
                        // An empty model code stops creation before the creation form opens.
                        bResult = false;
                    }
                }
            }
            
            if (bResult == true)
            {
                // The creation form receives the model, dossier, billing group and entity codes
                // gathered above. The fixed flags set gbMisProductionFacturation to false and
                // gbMisLettreDeMission to true, and vDateFinMonthOfDbComboFrm is passed through
                // unchanged.
                frmAjoutMission01.gszCodeModele = frmChoixModeleMission01.gszCodeModeleResFrm;
                frmAjoutMission01.gvszCodeDossier = strMissionBudgetArg.strTablesMission.strDosDossier.vszDosCodeDossier;
                frmAjoutMission01.gszCodeGroupeFacturation = strMissionBudgetArg.szCodeGroupeForCreateLM;
                frmAjoutMission01.gszCodeEntite = strMissionBudgetArg.szCodeEntiteForCreateLM;
                frmAjoutMission01.gbAvecChoixModeleMission = bAvecChoixModeleMissionArg;
                frmAjoutMission01.gbDialogMessWithTypeGlobal = true;
                frmAjoutMission01.gbMisProductionFacturation = false;
                frmAjoutMission01.gbMisLettreDeMission = true;
                frmAjoutMission01.gvDateCurrentMonthVpdFrm = strMissionBudgetArg.vDateFinMonthOfDbComboFrm;
                
                frmAjoutMission01.ShowDialog();
                
                // Renseigner mission créée
                bResult = frmAjoutMission01.gbMissionCreeResFrm;
            }
            return bResult;
        }

        /// <summary>
        /// Values each activity line of a detailed-budget mission and then regenerates the global
        /// budget. The optional product choice first sets the valuation product on the lines. When
        /// bOpenCloseDatabaseArg is false, every query and command uses the connection the caller
        /// already opened through strArgArg.
        /// </summary>
        private void ValoriserActivitesLettreMissionBoucle(ref StruArg strArgArg, ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, bool bChoixModeValorisationLignesArg, bool bOpenCloseDatabaseArg)
        {
            BillingDAO.ProduitsCategorie.ClsFrmChoixProduit03 ClsFrmChoixProduit03 = new BillingDAO.ProduitsCategorie.ClsFrmChoixProduit03(ArgumentsDAO, ClassesDAO);
            string szMsgDial, szCommandSql, szRequete;
            double dblOneHourOrValue;
            bool bQuitterRech;
            // Cleared by a refused confirmation or a cancelled product choice. Once it is false,
            // nothing is written.
            bool bContinuer = true;

            // Lancer le choix du mode de valorisation ********************************************************
            if (bChoixModeValorisationLignesArg == true)
            {
                // The confirmation and the product form run only in interactive mode.
                // bReprendreActivitesLettreMissionPcdte calls with false, so its lines are valued
                // with the valuation product they already carry.
                szMsgDial = "Vous allez lancer la valorisation des activités de la mission.\r\n";
                szMsgDial += "Vous choisirez d'abord le mode de valorisation des lignes.\r\n";
                szMsgDial += "Voulez vous lancer le traitement ?";
                if (ClassesDAO.Library.bDialogMess(true, szMsgDial, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes) == false)
                {
                    bContinuer = false;
                }
            }
            if (bContinuer == true)
            {
                // Lancer le choix du mode de valorisation
                if (bChoixModeValorisationLignesArg == true)
                {   
                    // Presets for the product form: database handling follows the caller's flag,
                    // no product is preselected, a product is mandatory, and the valuation-mode
                    // selection is switched on. The argument structure is handed over so the form
                    // works on the same base.
                    ClsFrmChoixProduit03.gbOpenCloseDatabaseVpdFrm = bOpenCloseDatabaseArg;
                    ClsFrmChoixProduit03.gStrArg = strArgArg;
                    ClsFrmChoixProduit03.gEnumSaisieColumnCodeActiviteVpdFrm = EnumSaisieCodeActivite.Other;
                    ClsFrmChoixProduit03.gvlNoEnregPrdVpdFrm = null;
                    ClsFrmChoixProduit03.gbWithProduitNullVpdFrm = false;
                    ClsFrmChoixProduit03.gbChoixProduitObligatoireVpdFrm = true;
                    ClsFrmChoixProduit03.gviChoixLettreMissionVpdFrm = 3;
                    ClsFrmChoixProduit03.gviChoixVerrouProduitVpdFrm = 1;
                    ClsFrmChoixProduit03.gClsSelProd01VpdFrm.gbSelProdMODEVALORISATION = true;
                    // Resets the category structure of the form's product before the dialog opens.
                    RazStructTables.RazStruTableCategorieFamille(ClsFrmChoixProduit03.clsChoixProduit01Frm.strCafPrd);

                    ClsFrmChoixProduit03.ShowDialog();
                    // Cancelling the form, or confirming without a product record number, stops
                    // the whole valuation before the database is opened or touched.
                    if (ClsFrmChoixProduit03.gbValiderResFrm == false || ClassesDAO.CopyLibrary.lNullZero(ClsFrmChoixProduit03.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg) == 0)
                    {
                        bContinuer = false;
                    }
                };
            }
            
            if (bContinuer == true)
            {
                //Ouvrir la base SQl serveur GI
                if (bOpenCloseDatabaseArg == true)
                {
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
                };
                
                //Renseigner le produit en mode valorisation
                if (bChoixModeValorisationLignesArg == true)
                {
                    // Writes the valuation product's record number and GUID on every line of the
                    // mission whose own budget type is PRIBEREL_DETAILLE. IsNull turns a null line
                    // type into an empty string, so those lines are left out of the update.
                    szCommandSql = "Update MissionsActivitesPrevues Set mpiNoEnregPrdModeValorisation = ";
                    szCommandSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClsFrmChoixProduit03.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg, true);
                    szCommandSql += "mpiRefGuidPrdModeValorisation = ";
                    szCommandSql += ClassesDAO.Library.szRenvChaineSQL(ClsFrmChoixProduit03.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vszPrdGuid, false);
                    szCommandSql += " Where mpiNoEnregMis = ";
                    szCommandSql += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, false);
                    // Type de gestion du budget de la mission
                    szCommandSql += " And IsNull(mpiTypeGestionBudgetMission, '') = ";
                    szCommandSql += ClassesDAO.Library.szRenvChaineSQL("PRIBEREL_DETAILLE", false);
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szCommandSql, strArgArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                };

                //Rechercher pour valorisation
                szRequete = ClassesDAO.LettMiss04.szRenvQryForTableauGeneriqueForDossLettMissActDet(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
                // Rows come from the detailed activity query of LettMiss04. strMpi and strMbu are
                // refilled at every step, and strMpi is written back at the end of the step, so
                // each update targets the row just read.
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(strMissionBudgetArg.rcdMiss, szRequete, strArgArg);
                if (((Recordset)strMissionBudgetArg.rcdMiss).RecordCount > 0)
                {
                    ((Recordset)strMissionBudgetArg.rcdMiss).MoveFirst();
                    bQuitterRech = false;
                    while (bQuitterRech == false)
                    {
                        if (!((Recordset)strMissionBudgetArg.rcdMiss).EOF)
                        {
                            ClassesDAO.RensStructTables.RensStruTableMissionsActivitesPrevues(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strMpi);
                            ClassesDAO.RensStructTables.RensStruTablePeriodicite(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.strMbu);

                            // Fills strOneLineLettMissActDet from the structures just refilled.
                            // The cumulated minutes and the collaborator, valuation and activity
                            // product codes used below all come from that line.
                            ClassesDAO.LettMiss04.TransfertOneEnregRcdOnStruOneLineDossLettMissActDet(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);

                            // Valoriser le budget de la ligne d'activité
                            dblOneHourOrValue = ClassesDAO.CopyLibrary.lfNullZero((double?)strMissionBudgetArg.strOneLineLettMissActDet.vlNbreMinutesCumulNew) / 60;

                            // Rechercher les paramètres de valorisation du travail à partir du collaborateur et/ou du produit
                            strMissionBudgetArg.strValoLettMiss.szCodeCollaboNew = strMissionBudgetArg.strOneLineLettMissActDet.szCodeCollaboNew;
                            // The three codes copied into strValoLettMiss are the lookup keys.
                            // They must be set before
                            // RechDatasForValorisationLigneActiviteLettMiss, which fills the unit
                            // sale and cost prices used next.
                            strMissionBudgetArg.strValoLettMiss.szDbcCodeValorisationNew = strMissionBudgetArg.strOneLineLettMissActDet.szDbcCodeProduitValorisationNew;
                            strMissionBudgetArg.strValoLettMiss.szCodeProduitActiviteNew = strMissionBudgetArg.strOneLineLettMissActDet.szCodeProduitActiviteNew;
                            ClassesDAO.LettMiss04.RechDatasForValorisationLigneActiviteLettMiss(ref strArgArg, ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, false);
                            
                            // Valorisation et réécriture ... vente et  revient
                            strMissionBudgetArg.strMpi.vlfMpiPrixVenteTotal = ClassesDAO.Library.vlfMoneyRounded(dblOneHourOrValue * ClassesDAO.CopyLibrary.lfNullZero(strMissionBudgetArg.strValoLettMiss.vlfPrixUnitaireVente), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());
                            // Hours are the cumulated minutes divided by 60. Example: 90 minutes
                            // give 1.5 hours. With unit prices of 80 for sale and 50 for cost, the
                            // line gets 120 and 75, each rounded to the currency's decimal count
                            // from lRenvNbreDecimalesForMonnaie.
                            strMissionBudgetArg.strMpi.vlfMpiPrixRevientTotal = ClassesDAO.Library.vlfMoneyRounded(dblOneHourOrValue * ClassesDAO.CopyLibrary.lfNullZero(strMissionBudgetArg.strValoLettMiss.vlfPrixUnitaireRevient), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());

                            // The update's return value is not checked; the loop moves to the next
                            // row whatever it returns.
                            ReecritAjoutEnreg01.bUpdateEnregTableMissionsActivitesPrevues(ref strArgArg, ref strMissionBudgetArg.strMpi);

                            ((Recordset)strMissionBudgetArg.rcdMiss).MoveNext();
                        }
                        else
                        {
                            bQuitterRech = true;
                        };
                    }
                }
                ((Recordset)strMissionBudgetArg.rcdMiss).Close();
                
                
                // Valoriser le budget de la mission si le type de gestion du budget est par activité
                if (ClassesDAO.CopyLibrary.szNullVide(strGestionMissDossPriberelArg.strTablesMission.strMis.vszMisTypeGestionBudgetMission) == "PRIBEREL_DETAILLE")
                {
                    // After every line is valued, the global budget is rebuilt by the same
                    // procedure used for PRIBEREL_GLOBAL, here with PRIBEREL_DETAILLE as the call
                    // type. The type test goes through szNullVide, unlike the raw comparison in
                    // bReprendreActivitesLettreMissionPcdte.
                    szCommandSql = "EXECUTE procGIValoriserEnregMbgPriberelGlobalOneMission ";
                    // Numéro collaborateur
                    szCommandSql += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strArg.GetUserIdCoalaFrm(), true);
                    // No enreg mission
                    szCommandSql += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, true);
                    // Type d'appel depuis la même procédure stockée
                    szCommandSql += ClassesDAO.Library.szRenvChaineSQL("PRIBEREL_DETAILLE", false);
                    // Lancer procédure stockée en exécute direct
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szCommandSql, strArgArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                };

                //Fermer la base SQl serveur GI
                if (bOpenCloseDatabaseArg == true)
                {
                    // Closed only if it was opened here. With false, the caller's connection stays
                    // open after this method returns.
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
                };
            }
        }
        /// <summary>
        /// Shared by both valuation entry points for the PRIBEREL_SANS type. It always displays its
        /// message, whatever display flag the caller received.
        /// </summary>
        private void AffMsgErrOnValorisationTypeBudgetSans()
        {
            string szMessDialog;
            szMessDialog = "Le type de gestion du budget est '";
            szMessDialog += "Sans'.\r\n";
            szMessDialog += "Vous ne pouvez pas lancer de valorisation.";
            ClassesDAO.CopyLibrary.DialogMess(true, szMessDialog, "Sage Gestion Cabinet Experts");
        }
        /// <summary>
        /// Entry point for valuing activity lines. After the guard, only PRIBEREL_DETAILLE reaches
        /// the loop. PRIBEREL_GLOBAL points the user to the mission budget menu, using the caller's
        /// display flag. PRIBEREL_SANS always shows its message. Other values do nothing.
        /// </summary>
        public void ValoriserActivitesLettreMission(ref StruArg strArgArg, ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, bool bChoixModeValorisationLignesArg, bool bTesterSomeDatasAndAffErrArg, bool bOpenCloseDatabaseArg)
        {
            string szMessDialog;

            // Tester si valorisation possible
            if (bTesterValorisationMissionPossible(ref strGestionMissDossPriberelArg, bTesterSomeDatasAndAffErrArg) == true)
            {
                // Regarder le type de gestion des activités ***
                switch (ClassesDAO.CopyLibrary.szNullVide(strGestionMissDossPriberelArg.strTablesMission.strMis.vszMisTypeGestionBudgetMission))
                {
                    case "PRIBEREL_DETAILLE":

                        // Lancer valorisation budgets des temps au niveau des activités puis regénérer le budget global ***
                        ValoriserActivitesLettreMissionBoucle(ref strArgArg, ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, bChoixModeValorisationLignesArg, bOpenCloseDatabaseArg);
                        break;
                    case "PRIBEREL_GLOBAL":
                        // Avertir que c'est par mission qu'il faut valoriser
                        szMessDialog = "Le type de gestion du budget est '";
                        szMessDialog += "Global'.\r\n";
                        szMessDialog += "Si vous voulez lancer une valorisation, il faut lancer\r\n";
                        szMessDialog += "le menu contextuel 'Valoriser le budget de la mission";
                        szMessDialog += "'.";
                        ClassesDAO.CopyLibrary.DialogMess(bTesterSomeDatasAndAffErrArg, szMessDialog, "Sage Gestion Cabinet Experts");
                        break;
                    case "PRIBEREL_SANS":
                        AffMsgErrOnValorisationTypeBudgetSans();
                        break;
                }
            }
        }
        
        /// <summary>
        /// Unlocks the single letter of strGestionMissDossPriberelArg. The three checks
        /// (transferred, signed by the client, not locked) each run whatever the others gave, so
        /// more than one message can appear, and any one of them blocks the update. The variable
        /// stays true while unlocking is allowed, and that is also the return value.
        /// </summary>
        public bool bDeverrouillerLettreMission(ref StruMissionBudget strMissionBudgetArg, ref StruRecondPriberel strRecondPriberelArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            bool bImpossibleDeverrou = true;
            
            string szMessDialog, szMessFin;
            string szCommandSql;
            
            szMessFin = "Déverrouillage de la lettre de mission impossible.";
            
            // Ouvrir les données GI
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

            // The checks read the structure in memory, not the database. The connection opened
            // above is only used by the UPDATE.
            bImpossibleDeverrou = bTesterMissionTransferee(ref strGestionMissDossPriberelArg, szMessFin, true);
            // Tester la décision client
            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaLettreMissionSigneeParClient) == true)
            {
                szMessDialog = "La lettre de mission a été signée par le client.\r\n";
                szMessDialog += szMessFin;
                ClassesDAO.CopyLibrary.DialogMess(true, szMessDialog, "Sage Gestion Cabinet Experts");
                bImpossibleDeverrou = false;
            };
            // A letter that is already unlocked is refused here, so a second unlock shows this
            // message and returns false.
            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaVerrouLettreDeMission) == false)
            {
                szMessDialog = "La lettre de mission n'est pas verrouillée.\r\n";
                szMessDialog += szMessFin;
                ClassesDAO.CopyLibrary.DialogMess(true, szMessDialog, "Sage Gestion Cabinet Experts");
                bImpossibleDeverrou = false;
            };
            
            // Déverrouiller
            if (bImpossibleDeverrou == true)
            {
                // Déverrouiller la lettre de mission sélectionnée
                szCommandSql = @"UPDATE MissionAutre SET miaVerrouLettreDeMission = ";
                // Sets the lock flag to its false value and clears the proposal date in the same
                // statement, as the bulk unlock does.
                szCommandSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), true);
                szCommandSql += "miaDatePropositionLettreMission = Null ";
                szCommandSql += " Where miaNoEnregMis = ";
                szCommandSql += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szCommandSql, strMissionBudgetArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            };

            // Fermer les données GI
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
            
            return bImpossibleDeverrou;
        }

        /// <summary>
        /// Locks the single letter of strGestionMissDossPriberelArg. Unlike the single unlock, each
        /// check runs only while the earlier ones passed, so at most one message appears. A
        /// successful lock also locks the dossier's legal-obligations period for the budget year,
        /// on the connection that is still open.
        /// </summary>
        public bool bVerrouillerLettreMission(ref StruMissionBudget strMissionBudgetArg, ref StruRecondPriberel strRecondPriberelArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            bool bImpossibleVerrou = true;
            string szMessDialog, szMessFin;
            string szCommandSql;
            
            szMessFin = "Verrouillage de la lettre de mission impossible.";
            
            // Ouvrir les données GI
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            // Tester si mission n'est pas transférée
            bImpossibleVerrou = bTesterMissionTransferee(ref strGestionMissDossPriberelArg, szMessFin, true);

            // Pour les honoraires, il y a besoin d'un montant
            if (bImpossibleVerrou == true)
            {
                // A letter whose budget type is "PRIBEREL_SANS" cannot be locked without a fee amount.
                // A null amount counts as 0.
                if (ClassesDAO.CopyLibrary.szNullVide(strGestionMissDossPriberelArg.strTablesMission.strMis.vszMisTypeGestionBudgetMission) == "PRIBEREL_SANS")
                {
                    if (ClassesDAO.CopyLibrary.lfNullZero(strGestionMissDossPriberelArg.strTablesMission.strMia.vlfMiaMontantHonorairesLettreMission) == 0)
                    {
                        szMessDialog = "Attention, vous n'avez pas renseigné le montant \r\n";
                        szMessDialog += "des honoraires de la lettre de mission.\r\n";
                        szMessDialog += "Veuillez renseigner le montant des honoraires de la mission.\r\n";
                        szMessDialog += szMessFin;
                        ClassesDAO.CopyLibrary.DialogMess(true, szMessDialog, "Sage Gestion Cabinet Experts");
                        bImpossibleVerrou = false;
                    }
                }
            }
            
            // Regarder si déjà verrouillée
            if (bImpossibleVerrou == true)
            {
                // A letter that is already locked is refused with a message, so a second lock
                // returns false.
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaVerrouLettreDeMission) == true)
                {
                    szMessDialog = "La lettre de mission est verrouillée.\r\n";
                    szMessDialog += szMessFin;
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessDialog, "Sage Gestion Cabinet Experts");
                    bImpossibleVerrou = false;
                }
            }
            
            // Verrouiller
            if (bImpossibleVerrou == true)
            {
                // Vérouiller la lettre de mission sélectionnée
                szCommandSql = "UPDATE MissionAutre SET miaVerrouLettreDeMission = ";
                // Only the lock flag changes; the proposal date is left as it is.
                szCommandSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                szCommandSql += " Where miaNoEnregMis = ";
                szCommandSql += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szCommandSql, strMissionBudgetArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                
                // Pour verrouiller la période obligations légales du dossier par rapport à l'année du budget
                VerrouillerObligationsLegalesOneDossier(ref strMissionBudgetArg);
            };

            // Fermer les données GI
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);

            return bImpossibleVerrou;
        }

        /// <summary>
        /// Deletion is refused only for a locked letter; no transfer test is made here. Otherwise a
        /// StruRecondMission is set up, the deletion is delegated to Missions09, and its result is
        /// returned.
        /// </summary>
        public bool bSupprimerOneLettreMission(ref StruMissionBudget strMissionBudgetArg, ref StruRecondPriberel strRecondPriberelArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            string szMessDialog;
            bool bAllSuppressLM = true;

            // Regarder si déjà verrouillée
            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaVerrouLettreDeMission) == true)
            {
                szMessDialog = "La lettre de mission est verrouillée.\r\n";
                szMessDialog += "Suppression impossible.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMessDialog, "Sage Gestion Cabinet Experts");
                bAllSuppressLM = false;
            };

            // Tester si Ok pour supprimer
            if (bAllSuppressLM == true)
            {
                // Supprimer la mission
                StruRecondMission clsRecondMissionSuppr = new StruRecondMission(ArgumentsDAO, ClassesDAO);
                // Set-up order: Initialize, copy the argument structure, fill the main filter from
                // that copy, then set the country code and currency decimals. Only after that is
                // the mission number set and the deletion run.
                clsRecondMissionSuppr.Initialize();
                clsRecondMissionSuppr.strArg = strMissionBudgetArg.strArg;
                clsRecondMissionSuppr.RensStruFiltrePrcp01(ref clsRecondMissionSuppr.strArg);
                clsRecondMissionSuppr.SetCodePaysAndDecimalesForMonnaie();

                clsRecondMissionSuppr.vlNoEnregMisSuppr = strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg;
                bAllSuppressLM = ClassesDAO.Missions09.bSupprimerOneMissionWithStruRecondMission(ref clsRecondMissionSuppr);
            }
            return bAllSuppressLM;
        }

        /// <summary>
        /// Imports a mission model into the current mission. After the transfer test, the lock
        /// blocks the import only when the mission is not in production, so a production mission
        /// can receive a model even if its letter is locked. The result is the flag the model class
        /// leaves in strRecondPriberelArg.
        /// </summary>
        public bool bImporterModeleOneLettreMission(ref StruMissionBudget strMissionBudgetArg, ref StruRecondPriberel strRecondPriberelArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            string szMessDialog, szMessMissTransf, szMessVerrou;
            bool bResult;

            // Avertir en cas de mission transférée
            szMessMissTransf = "Import du modèle de mission impossible.";
            bResult = bTesterMissionTransferee(ref strGestionMissDossPriberelArg, szMessMissTransf, true);

            // Avertir si verrouillage
            if (bResult == true)
            {
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.viMisProductionFacturation) == false)
                {
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaVerrouLettreDeMission) == true)
                    {
                        szMessVerrou = "La lettre de mission est verrouillée.\r\n";
                        szMessDialog = szMessVerrou;
                        szMessDialog += szMessMissTransf;
                        ClassesDAO.CopyLibrary.DialogMess(true, szMessDialog, "Sage Gestion Cabinet Experts");
                        bResult = false;
                    }
                };
            }

            // Lancer import le modèle
            if (bResult == true)
            {
                // The model is applied through strRecondPriberelArg only; strMissionBudgetArg is
                // not passed on.
                ClassesDAO.ModelesBudgets01.LancerAppliquerModeleOnMissionBudgetFacturationWithStruRecondPriberel(ref strRecondPriberelArg);
                bResult = strRecondPriberelArg.strEnregMisInMod.bAppliquerModeleOnMissionResult;
            }
            return bResult;
        }

        /// <summary>
        /// Saves the current mission as a model after the transfer test only; no lock test is made.
        /// The result is the flag left in strRecondPriberelArg by the model class.
        /// </summary>
        public bool bEnregistrerMissionCommeModeleOneLettreMission(ref StruMissionBudget strMissionBudgetArg, ref StruRecondPriberel strRecondPriberelArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            bool bResult;
            string szMessMissTransf;

            // Avertir en cas de mission transférée
            szMessMissTransf = "Enregistrement d'un modèle de mission impossible.";
            bResult = bTesterMissionTransferee(ref strGestionMissDossPriberelArg, szMessMissTransf, true);

            // Lancer l'enregistrement comme modèle
            if (bResult == true)
            {
                ClassesDAO.ModelesBudgets01.LancerEnregistrerMissionCommeModeleBudgetFacturationWithStruRecondPriberel(ref strRecondPriberelArg);
                bResult = strRecondPriberelArg.strEnregMisInMod.bEnregistrerCommeModeleFromMissionResult;
            }
            return bResult;
        }
        
        /// <summary>
        /// Reloads the mission, requires it to be untransferred and locked, stamps the proposal
        /// date if it is empty, and opens the print form. The return value does not say whether
        /// printing happened: it is true only when the proposal date was empty and has just been
        /// set.
        /// </summary>
        public bool bImprimerLettreMissionWithWordDocx(ref StruMissionBudget strMissionBudgetArg, ref StruRecondPriberel strRecondPriberelArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            BillingDAO.Forms.FrmImprLettMissOld01 frmImprLettMissOld01 = new BillingDAO.Forms.FrmImprLettMissOld01(ArgumentsDAO, ClassesDAO);
            StruDatasDevisWord strDatasDevisWord = new StruDatasDevisWord(ArgumentsDAO, ClassesDAO);
            bool bOkSeeState, bVerifAffDateHeurePropos;
            string szMessDialog, szRequete;
            string szMessMissTransf;

            // Initialiser les données des devis Word
            strDatasDevisWord.Initialize();
            strDatasDevisWord.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
            bOkSeeState = true;
            bVerifAffDateHeurePropos = false;

            // Recherche des propriétés de la mission
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            // A false return from the reload stops every later step. The connection is closed just
            // after, on both outcomes.
            if (ClassesDAO.BudgetsDossier01.bRechMissionInBddSqlWithStruMissionBudget(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, true) == false)
            {
                bOkSeeState = false;
            };
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
            
            // Avertir en cas de mission transférée
            szMessMissTransf = "Il n'est pas possible d'imprimer cette lettre de mission.";
            if (bOkSeeState == true)
            {
                bOkSeeState = bTesterMissionTransferee(ref strGestionMissDossPriberelArg, szMessMissTransf, true);
            }
            if (bOkSeeState == true)
            {
                // The lock test reads strGestionMissDossPriberelArg, while the date test below
                // reads the strMissionBudgetArg tables that the reload has just filled.
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaVerrouLettreDeMission) == false)
                {
                    szMessDialog = "La lettre de mission n'est pas verrouillée.\r\n";
                    szMessDialog += szMessMissTransf;
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessDialog, "Sage Gestion Cabinet Experts");
                    bOkSeeState = false;
                };
            }
            if (bOkSeeState == true)
            {
                // The date is stamped with GetDate(), the database server's clock, whereas the
                // bulk date pass uses vDateJour. A date that is already present is kept.
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strMissionBudgetArg.strTablesMission.strMia.vMiaDatePropositionLettreMission))
                {
                    bVerifAffDateHeurePropos = true;
                    
                    // Renseigner la date de proposition à partir de la date du jour
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
                    szRequete = "UPDATE MissionAutre SET miaDatePropositionLettreMission = ";
                    szRequete = szRequete + "GetDate() " + " Where miaNoEnregMis = ";
                    szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, false);
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, strMissionBudgetArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
                }
            }

            // Imprimer la lettre de mission
            if (bOkSeeState == true)
            {
                frmImprLettMissOld01.gvlMisNoEnreg = strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg;
                // The print form receives only the mission record number and the application code
                // EDITER_DEVISLM.
                frmImprLettMissOld01.gszCodeApplicationForEditionDevisPresentation = "EDITER_DEVISLM";
                frmImprLettMissOld01.ShowDialog();
            };

            return bVerifAffDateHeurePropos;
        }

        /// <summary>
        /// A pure test on values already in the structure, with no database access. Example: a
        /// filter dossier code of A1 and a budget dossier code of A1 return
        /// bLettMissDossierEstModifiableFrm. B2 against A1, or an empty filter code, returns false.
        /// </summary>
        public bool bDossierPeutPasserEnProductionFrm(ref StruMissionBudget strMissionBudgetArg)
        {
            bool bResult;
            if (ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strFiltrePrcp01.strRemplirTba.szCodeDossierForBudgetsTempsMissionsDossierFrm) != "")
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strFiltrePrcp01.strRemplirTba.szCodeDossierForBudgetsTempsMissionsDossierFrm) == ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.szCodeDossierPriberel))
                {
                    bResult = strMissionBudgetArg.strFiltrePrcp01.strRemplirTba.bLettMissDossierEstModifiableFrm;
                }
                else
                {
                    bResult = false;
                }
            }
            else
            {
                bResult = false;
            }
            return bResult;
        }
        /// <summary>
        /// Pre-transfer checks for one mission, run in order and stopping at the first failure: not
        /// transferred, signed by the client, signature date filled, then a confirmation when the
        /// dossier is not yet in production. A dossier already in production skips the
        /// confirmation.
        /// </summary>
        private bool bTesterOneMissionSigneeForTransfInProduction(ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            bool bContinuer;
            string szMessMissTransf, szMessMissInfo;
            szMessMissTransf = "Le dossier et/ou la lettre de mission ne peuvent être transférés en production.";
            bContinuer = bTesterMissionTransferee(ref strGestionMissDossPriberelArg, szMessMissTransf, true);

            if (bContinuer == true)
            {
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaLettreMissionSigneeParClient) == false)
                {
                    szMessMissInfo = "La lettre de mission n'a pas été signée par le client.\r\n";
                    szMessMissInfo += szMessMissTransf;
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessMissInfo, "Sage Gestion Cabinet Experts");
                    bContinuer = false;
                }
            }

            if (bContinuer == true)
            {
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strGestionMissDossPriberelArg.strTablesMission.strMia.vMiaDateSignatureLettreMissionParClient))
                {
                    szMessMissInfo = "La date de signature n'est pas renseignée.\r\n";
                    szMessMissInfo += szMessMissTransf;
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessMissInfo, "Sage Gestion Cabinet Experts");
                    bContinuer = false;
                }
            }

            // Tester si mission en production
            if (bContinuer == true)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosType) != "Production")
                {
                    szMessMissInfo = "La lettre de mission va être transférée en production.\r\n";
                    szMessMissInfo += "Le budget des temps de la mission sera créé.\r\n";
                    szMessMissInfo += "Confirmez-vous le transfert ?";
                    if (ClassesDAO.Library.bDialogMess(true, szMessMissInfo, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes) == false)
                    {
                        bContinuer = false;
                    }
                }
            }

            return bContinuer;
        }
        /// <summary>
        /// Moves the mission, and if needed its dossier, into production. The GI connection is
        /// opened first and stays open across the dialogs. The time-budget transfer and the
        /// input-file generation run only after it is closed, and TransfererMpiVersBua opens its
        /// own connection for that step.
        /// </summary>
        public bool bTransfererDossierProductionLettreMission(ref StruMissionBudget strMissionBudgetArg, ref StruRecondPriberel strRecondPriberelArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            bool bResult = true;
            bool bDossierProduction;
            string szMessMissInfo;
            string szCommandSql;

            // Ouvrir les données GI
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

            // Si dossier déjà en production
            if (ClassesDAO.CopyLibrary.szNullVide(strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosType) == "Production")
            {
                // Recorded before any update, so that for a dossier already in production the
                // dossier type update and the second confirmation below are both skipped.
                bDossierProduction = true;
            }
            else
            {
                bDossierProduction = false;

                // Regarder si le dossier peut passer en production
                if (strMissionBudgetArg.bLettMissDossierEstModifiable == false)
                {
                    // The explanation depends on bLancerExeVBNetSynchroneFrm. False gives the
                    // asynchronous-window text that points to the permanent dossier menu; true
                    // lists the two possible causes.
                    szMessMissInfo = "Vous ne pouvez pas passer ce dossier en production :\r\n";

                    if (strMissionBudgetArg.strFiltrePrcp01.strFlagsCommonAppli.bLancerExeVBNetSynchroneFrm == false)
                    {
                        szMessMissInfo += "la fenêtre 'Lettre de mission' est lancée en processus asynchrone / libre. ";
                        szMessMissInfo += "Via le menu 'traitement' du dossier permanent, il est possible de ";
                        szMessMissInfo += "passer ce dernier en production.";
                    }
                    else
                    {
                        szMessMissInfo += "+ La fenêtre 'Lettre de mission' n'a pas été ouverte avec ce dossier\r\n";
                        szMessMissInfo += "+ ou le dossier est extrait ou utilisé par un autre collaborateur.";
                    }
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessMissInfo, "Sage Gestion Cabinet Experts");
                    bResult = false;
                }
            }

            // Tester si la mission signée peut être transférée
            if (bResult == true)
            {
                bResult = bTesterOneMissionSigneeForTransfInProduction(ref strGestionMissDossPriberelArg);
            }

            // Tester si mission en production
            if (bResult == true)
            {
                // For a dossier not yet in production the user is asked twice: once inside
                // bTesterOneMissionSigneeForTransfInProduction, and again here with the dossier
                // wording. Refusing either question stops the transfer before any update.
                if (bDossierProduction == false)
                {
                    if (ClassesDAO.CopyLibrary.szNullVide(strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosType) != "Production")
                    {
                        szMessMissInfo = "Le dossier va être transféré en production.\r\n";
                        szMessMissInfo += "La lettre de mission sera également transférée en production.\r\n";
                        szMessMissInfo += "Le budget des temps de la mission sera créé.\r\n";
                        szMessMissInfo += "Confirmez-vous le transfert ?";
                        if (ClassesDAO.Library.bDialogMess(true, szMessMissInfo, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes) == false)
                        {
                            bResult = false;
                        }
                    }
                }
            }

            if (bResult == true)
            {
                // Passer la mission en production
                szCommandSql = "UPDATE Missions SET misProductionFacturation = ";
                // The mission's production flag is set first. The dossier type update follows only
                // when the dossier was not in production at the start of this method.
                szCommandSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                szCommandSql += " Where misNoEnreg = ";
                szCommandSql += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szCommandSql, strMissionBudgetArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

                if (bDossierProduction == false)
                {
                    // Mettre à jour dossier production
                    szCommandSql = "UPDATE Dossiers SET dosType = ";
                    // The dossier is matched by the code held in strMissionBudgetArg, whereas its
                    // type was read from strGestionMissDossPriberelArg.
                    szCommandSql += ClassesDAO.Library.szRenvChaineSQL("Production", false);
                    szCommandSql += " Where dosCodeDossier = ";
                    szCommandSql += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strTablesMission.strDosDossier.vszDosCodeDossier, false);
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szCommandSql, strMissionBudgetArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                }
            }
            // Fermer les données GI
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);

            // Transférer en production si nécessaire
            if (bResult == true)
            {
                // Runs the activity-to-time-budget procedure on its own connection, then launches
                // the time-entry file generation with the argument structure and the value 10000
                // as given.
                TransfererMpiVersBua(ref strMissionBudgetArg, ref strRecondPriberelArg, ref strGestionMissDossPriberelArg, true);
                ClassesDAO.FichierSaisieTP01.LancerGenererFichierSaisieTPWithStruArg(strMissionBudgetArg.strArg, 10000);
            }

            return bResult;
        }

        /// <summary>
        /// The flag decides whether this method opens and closes the GI connection itself. The
        /// production transfer passes true because it has already closed its own connection.
        /// BasculerBudgetsTempsLettreMissionWithCount passes false because it still holds one open.
        /// </summary>
        private void TransfererMpiVersBua(ref StruMissionBudget strMissionBudgetArg, ref StruRecondPriberel strRecondPriberelArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, bool bOpenCloseDatabaseArg)
        {
            string szCommandSql;

            // Ouvrir les données
            if (bOpenCloseDatabaseArg == true)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            };

            //Executer la procédure stockée de mise à jour de la table des budgets activités => ctl BUDGETSACTIVITES
            szCommandSql = "EXECUTE procGITransfererMpiVersBua ";
            // Numéro collaborateur
            szCommandSql += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strArg.GetUserIdCoalaFrm(), true);
            // Code dossier
            szCommandSql += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strTablesMission.strDosDossier.vszDosCodeDossier, true);
            // Type appel
            szCommandSql += ClassesDAO.Library.szRenvChaineSQL("LETT_MISS", true);
            // No Enreg mission
            szCommandSql += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, false);
            // Parameters in order: user id, dossier code, the call type LETT_MISS and the mission
            // record number. The last one is formatted with a false flag, the others with true.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szCommandSql, strMissionBudgetArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);


            // Fermer les données
            if (bOpenCloseDatabaseArg == true)
            {
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
            }
        }
        /// <summary>
        /// Fills the time budget from the letter's activity lines. When the count lookup returns
        /// false, the transfer runs directly. When it returns true, the user is told the budget is
        /// already filled and asked whether to complete it. The connection opened here is the one
        /// TransfererMpiVersBua uses, hence its false flag.
        /// </summary>
        private void BasculerBudgetsTempsLettreMissionWithCount(ref StruMissionBudget strMissionBudgetArg, ref StruRecondPriberel strRecondPriberelArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            string szCommandSql, szChampCount, szMessDialog;
            Int32 iResult = 0;
            bool bTransferer = false;

            // Ouvrir les données GI
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

            // Regarder si le budget des temps de la mission est déjà renseigné
            szChampCount = "Nbre001";
            szCommandSql = "SELECT count(*) As " + szChampCount + " FROM BudgetsActivites Where buaNoEnregMis = ";
            szCommandSql += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, false);

            if (ClassesDAO.RechEnregTables.bRechCountEnregInTable(strMissionBudgetArg.strArg, szCommandSql, szChampCount, ref iResult) == false)
            {
                bTransferer = true;
            }
            else
            {
                szMessDialog = "Attention, le budget des temps de cette mission est déjà renseigné.\r\n";
                szMessDialog += "Voulez-vous compléter le budget des temps depuis les données de ";
                szMessDialog += "la lettre de mission ?";
                if (ClassesDAO.Library.bDialogMess(true, szMessDialog, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes) == true)
                {
                    bTransferer = true;
                }
            }

            if (bTransferer == true)
            {
                TransfererMpiVersBua(ref strMissionBudgetArg, ref strRecondPriberelArg, ref strGestionMissDossPriberelArg, false);
            }
            // Fermer les données GI
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
        }
        /// <summary>
        /// The rights flag bDroitsBudgets2Frm is checked again here even when the caller has
        /// already checked it. With rights, the dossier's time-budget form opens modally on the
        /// dossier code.
        /// </summary>
        public void OuvrirFenetreBudgetsTemps(ref StruMissionBudget strMissionBudgetArg, ref StruRecondPriberel strRecondPriberelArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            // Tester si utilisateur a les droits pour ouvrir la fenêtre ***
            if (strMissionBudgetArg.strFiltrePrcp01.strFlagsDroitsAppli.bDroitsBudgets2Frm == true)
            {
                BillingDAO.Forms.FrmPriberelDossier01 frmBudgetsTempsDossier01 = new BillingDAO.Forms.FrmPriberelDossier01(ArgumentsDAO, ClassesDAO);
                frmBudgetsTempsDossier01.gszCodeDossierPriberelFrm = strMissionBudgetArg.strTablesMission.strDosDossier.vszDosCodeDossier;
                frmBudgetsTempsDossier01.ShowDialog();
            }
            else
            {
                ClassesDAO.CopyLibrary.DialogMess(true, "Vous n'avez pas les droits pour ouvrir le budget des temps.", "Sage Gestion Cabinet Experts");
            };
        }

        /// <summary>
        /// Opens the invoice form on production lines for the dossier and its entity, limited to
        /// the budget year when one is set. Example: year Y gives bounds of 1 January Y to 31
        /// December Y. A year that lNullZero returns as 0 passes no bounds at all.
        /// </summary>
        public void AfficherLignesProductionDossierLettMiss(ref StruMissionBudget strMissionBudgetArg, ref StruRecondPriberel strRecondPriberelArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            BillingDAO.Forms.FrmFactureModif02 frmFactureModif02 = new BillingDAO.Forms.FrmFactureModif02(ArgumentsDAO, ClassesDAO);
            // Période de l'année du budget
            if (ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.vlYearPriberel) != 0)
            {
                frmFactureModif02.gvDateDebutVpdFrm = Microsoft.VisualBasic.DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.vlYearPriberel), 1, 1);
                frmFactureModif02.gvDateFinVpdFrm = Microsoft.VisualBasic.DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.vlYearPriberel), 12, 31);
            }
            else
            {
                frmFactureModif02.gvDateDebutVpdFrm = null;
                frmFactureModif02.gvDateFinVpdFrm = null;
            }
            // No invoice and no invoice line is preselected; the form starts from the entity and
            // dossier filters only.
            frmFactureModif02.gvlNoEnregFacVpdFrm = null;
            frmFactureModif02.gvlNoEnregLfaVpdFrm = null;
            frmFactureModif02.gvlNoEnregDosEntiteVpdFrm = strGestionMissDossPriberelArg.strTablesMission.strDosEntite.vlDosNoEnreg;
            frmFactureModif02.gvlNoEnregDosDossierVpdFrm = strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vlDosNoEnreg;
            frmFactureModif02.gEnumOpenFrmFactureModif02VpdFrm = EnumOpenFrmFactureModif02.ProductionLignes;

            frmFactureModif02.ShowDialog();
        }

        /// <summary>
        /// Checks run in order, each only if the previous one passed: not transferred, time-budget
        /// rights, mission in production, budget not locked. The letter's lines are then moved into
        /// the time budget and the window opens. The window opens even if the user declined the
        /// 'already filled' question.
        /// </summary>
        public void RenseignerOuvrirBudgetsTempsFromLettreMission(ref StruMissionBudget strMissionBudgetArg, ref StruRecondPriberel strRecondPriberelArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            string szMessDialog;
            string szMessMissTransf = "Il n'est pas possible de renseigner et ouvrir le budget des temps depuis cette mission.";
            // Avertir en cas de mission transférée
            bool bResult = bTesterMissionTransferee(ref strGestionMissDossPriberelArg, szMessMissTransf, true);
            if (bResult == true)
            {   
                // Rights are tested before the production state, so a user without rights never
                // sees the production message.
                if (strMissionBudgetArg.strFiltrePrcp01.strFlagsDroitsAppli.bDroitsBudgets2Frm == false)
                {
                    szMessDialog = "Vous n'avez pas les droits pour renseigner et ouvrir le budget des temps.\r\n";
                    szMessDialog += szMessMissTransf;
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessDialog, "Sage Gestion Cabinet Experts");
                    bResult = false;
                }
            }

            if (bResult == true)
            {
                // Avertir en cas de mission non transférée en production
                bResult = bTesterMissionProductionFacturation(ref strGestionMissDossPriberelArg, szMessMissTransf);
            }

            if (bResult == true)
            {
                // Avertir si budget verrouillé
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaBudgetVerrouille) == true)
                {
                    szMessDialog = "Le budget de la mission est verrouillé.\r\n";
                    szMessDialog += szMessMissTransf;
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessDialog, "Sage Gestion Cabinet Experts");
                    bResult = false;
                }
            }
            
            // Lancer l'ouverture de la fenêtre des budgets des temps
            if (bResult == true)
            {
                // Bascule et regarder s'il y a des enregistrements dans le budget des activités
                BasculerBudgetsTempsLettreMissionWithCount(ref strMissionBudgetArg, ref strRecondPriberelArg, ref strGestionMissDossPriberelArg);
                // Ouvrir fenetre des budgets
                OuvrirFenetreBudgetsTemps(ref strMissionBudgetArg, ref strRecondPriberelArg, ref strGestionMissDossPriberelArg);
            }
        }
        /// <summary>
        /// Same checks as RenseignerOuvrirBudgetsTempsFromLettreMission, with messages that leave
        /// out the window. The time budget is filled, but no window is opened.
        /// </summary>
        public void RenseignerBudgetsTempsFromLettreMission(ref StruMissionBudget strMissionBudgetArg, ref StruRecondPriberel strRecondPriberelArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            string szMessDialog;
            string szMessMissTransf = "Il n'est pas possible de renseigner le budget des temps de cette mission.";
            // Avertir en cas de mission transférée
            bool bResult = bTesterMissionTransferee(ref strGestionMissDossPriberelArg, szMessMissTransf, true);
            if (bResult == true)
            {   
                if (strMissionBudgetArg.strFiltrePrcp01.strFlagsDroitsAppli.bDroitsBudgets2Frm == false)
                {
                    szMessDialog = "Vous n'avez pas les droits pour renseigner le budget des temps.\r\n";
                    szMessDialog += szMessMissTransf;
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessDialog, "Sage Gestion Cabinet Experts");
                    bResult = false;
                }
            }

            if (bResult == true)
            {
                // Avertir en cas de mission non transférée en production
                bResult = bTesterMissionProductionFacturation(ref strGestionMissDossPriberelArg, szMessMissTransf);
            }

            if (bResult == true)
            {
                // Avertir si budget verrouillé
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaBudgetVerrouille) == true)
                {
                    szMessDialog = "Le budget de la mission est verrouillé.\r\n";
                    szMessDialog += szMessMissTransf;
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessDialog, "Sage Gestion Cabinet Experts");
                    bResult = false;
                }
            }
            
            // Renseigner le budget des temps
            if (bResult == true)
            {
                // Bascule et regarder s'il y a des enregistrements dans le budget des activités
                BasculerBudgetsTempsLettreMissionWithCount(ref strMissionBudgetArg, ref strRecondPriberelArg, ref strGestionMissDossPriberelArg);
            }
        }

        /// <summary>
        /// This leaves null for "PRIBEREL_SANS" and for any other type. For a global budget, the sum
        /// comes from the global-budget rows that are linked to the mission's activity lines.
        /// </summary>
        private void RechMontantActivitesOrBudgetLettMiss(ref StruMissionBudget strMissionBudgetArg, ref StruRecondPriberel strRecondPriberelArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            ADODB.Recordset rcdMissGrpEnt = new ADODB.RecordsetClass();
            string szCommandSql, szChampSqlType;
            bool bQueryForRechBudgetProd = false;

            szChampSqlType = "SumPxVte001";

            szCommandSql = "";
            // Cleared first so that a value from an earlier mission never survives.
            // bCreerPlanFacturationLettreMission reads this field right after the call.
            strMissionBudgetArg.vlfSumPrixVenteActPriberel = null;

            // Ouvrir les données
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

            switch (ClassesDAO.CopyLibrary.szNullVide(strGestionMissDossPriberelArg.strTablesMission.strMis.vszMisTypeGestionBudgetMission))
            {
                case "PRIBEREL_DETAILLE":
                    // For a detailed budget, the sum is taken over the sale totals of the
                    // mission's activity lines, the same field that the activity valuation loop
                    // writes.
                    szCommandSql = "Select Sum(mpiPrixVenteTotal) As " + szChampSqlType + " From MissionsActivitesPrevues";
                    // Numéro d'enregistrement de la mission
                    szCommandSql += " Where mpiNoEnregMis = ";
                    szCommandSql += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, false);
                    bQueryForRechBudgetProd = true;
                    break;
                case "PRIBEREL_GLOBAL":
                    szCommandSql = "Select Sum(mbgPrixVenteTotal) As " + szChampSqlType + " From MissionBudgetGlobal";
                    // Renvoyer budget de la table des budgets globaux
                    szCommandSql += " Where mbgNoEnregMpi In (Select mpiNoEnreg From MissionsActivitesPrevues";
                    // Numéro d'enregistrement de la mission
                    szCommandSql += " Where mpiNoEnregMis = ";
                    szCommandSql += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, false) + ")";
                    bQueryForRechBudgetProd = true;
                    break;
                case "PRIBEREL_SANS":
                    break;
            }

            if (bQueryForRechBudgetProd == true)
            {
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdMissGrpEnt, szCommandSql, strMissionBudgetArg.strArg);
                // A SUM without GROUP BY returns one row even when no line matches, with NULL as
                // its value. In that case the field stays empty, and the caller's lfNullZero test
                // then sees that empty value.
                if (((Recordset)rcdMissGrpEnt).RecordCount > 0)
                {
                    strMissionBudgetArg.vlfSumPrixVenteActPriberel = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdMissGrpEnt, szChampSqlType);
                }
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdMissGrpEnt);
            }

            // Fermer les données
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Creates the billing plan of a mission that is in production. Refusals come in order: not
        /// in production, a plan already present in Regles, no rule type, no periodicity, and no
        /// fee amount with no budget total to fall back on. Each refusal shows its own message.
        /// </summary>
        public bool bCreerPlanFacturationLettreMission(ref StruMissionBudget strMissionBudgetArg, ref StruRecondPriberel strRecondPriberelArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            string szMessDialog, szRequete, szMessMissTransf, szChampSqlType;
            Int32 iResult = 0;
            
            bool bResult = true;
            szMessMissTransf = "Il n'est pas possible de créer le plan de facturation.";

            // Avertir en cas de mission non transférée en production
            if (bResult == true)
            {
                bResult = bTesterMissionProductionFacturation(ref strGestionMissDossPriberelArg, szMessMissTransf);
            }
            
            // Rechercher si déjà des lignes de créées dans le plan de facturation
            if (bResult == true)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

                szChampSqlType = "Nbre001";
                szRequete = "SELECT count(*) As " + szChampSqlType + " FROM Regles Where regNoEnregMis = ";
                szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, false);
                // A true return from the count lookup is taken to mean the plan already exists.
                // This check opens and closes its own connection.
                if (ClassesDAO.RechEnregTables.bRechCountEnregInTable(strMissionBudgetArg.strArg, szRequete, szChampSqlType, ref iResult) == true)
                {
                    szMessDialog = "Le plan de facturation de cette mission a déjà été créé.\r\n";
                    szMessDialog += szMessMissTransf;
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessDialog, "Sage Gestion Cabinet Experts");
                    bResult = false;
                }
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
            }

            // Tester présence du type de règle
            if (bResult == true)
            {
                // The rule type and the periodicity are record numbers in MissionAutre. A value
                // that lNullZero returns as 0 counts as not filled.
                if (ClassesDAO.CopyLibrary.lNullZero(strGestionMissDossPriberelArg.strTablesMission.strMia.vlMiaNoEnregCaf) == 0)
                {
                    szMessDialog = "Le type de règle du plan de facturation n'a pas été renseigné.\r\n";
                    szMessDialog += szMessMissTransf;
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessDialog, "Sage Gestion Cabinet Experts");
                    bResult = false;
                }
            }

            if (bResult == true)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strGestionMissDossPriberelArg.strTablesMission.strMia.vlMiaNoEnregMbu) == 0)
                {
                    szMessDialog = "La périodicité du plan de facturation n'a pas été renseignée.\r\n";
                    szMessDialog += szMessMissTransf;
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessDialog, "Sage Gestion Cabinet Experts");
                    bResult = false;
                }
            }

            // Tester présence montant des honoraires / Dans le cas contraire récupérer montant budget
            if (bResult == true)
            {
                // The budget sum is fetched only when the fee amount is zero. Example: a fee of 0
                // on a detailed mission whose lines sum to 1200 passes; a fee of 0 with no valued
                // line is refused.
                if (ClassesDAO.CopyLibrary.lfNullZero(strGestionMissDossPriberelArg.strTablesMission.strMia.vlfMiaMontantHonorairesLettreMission) == 0)
                {
                    // Récupérer montant budget
                    RechMontantActivitesOrBudgetLettMiss(ref strMissionBudgetArg, ref strRecondPriberelArg, ref strGestionMissDossPriberelArg);

                    // Tester toujours pas le montant
                    if (ClassesDAO.CopyLibrary.lfNullZero(strMissionBudgetArg.vlfSumPrixVenteActPriberel) == 0)
                    {
                        szMessDialog = "Le montant des honoraires n'est pas renseigné, et\r\n";
                        szMessDialog += "un prix total de vente ne peut être obtenu\r\n";
                        szMessDialog += "à partir du budget ou des activités de la lettre de mission.\r\n";
                        szMessDialog += szMessMissTransf;
                        ClassesDAO.CopyLibrary.DialogMess(true, szMessDialog, "Sage Gestion Cabinet Experts");
                        bResult = false;
                    }
                }
            }

            if (bResult == true)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
                // Lancer procédure stockée de création plan de facturation
                szRequete = "EXECUTE procGICreerPlanFacturationLettreMission ";
                // Numéro collaborateur
                szRequete += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strArg.GetUserIdCoalaFrm(), true);
                // Type appel
                szRequete += ClassesDAO.Library.szRenvChaineSQL("CREER_PLAN_FACT", true);
                // Nbre de décimales pour le montant
                szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true);
                // No enreg mission
                szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, false);
                // The procedure receives the user id, the call type CREER_PLAN_FACT, the currency
                // decimal count and the mission record number. The fallback sum found above is not
                // one of its arguments.
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, strMissionBudgetArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
            }
            return bResult;
        }
        /// <summary>
        /// Looks for the same mission under another vintage code. The lookup starts from the
        /// current mission's tables, with only the vintage code replaced by szCodeMillPcdtSvt,
        /// which the caller sets first. It leaves the found record number and budget type in
        /// strMissionBudgetArg.
        /// </summary>
        private void RechMillesimePrecedentSuivant(ref StruArg strArgArg, ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, bool bOpenCloseDatabaseArg)
        {
            if (bOpenCloseDatabaseArg == true)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            }
            
            // Recopier les tables de la mission courante
            strMissionBudgetArg.strTablesMissionPcdtSvt.strMis = strGestionMissDossPriberelArg.strTablesMission.strMis.Clone();
            strMissionBudgetArg.strTablesMissionPcdtSvt.strMia = strGestionMissDossPriberelArg.strTablesMission.strMia.Clone();
            strMissionBudgetArg.strTablesMissionPcdtSvt.strGrp = strGestionMissDossPriberelArg.strTablesMission.strGrp.Clone();
            strMissionBudgetArg.strTablesMissionPcdtSvt.strMic = strGestionMissDossPriberelArg.strTablesMission.strMic.Clone();
            strMissionBudgetArg.strTablesMissionPcdtSvt.strMim = strGestionMissDossPriberelArg.strTablesMission.strMim.Clone();
            strMissionBudgetArg.strTablesMissionPcdtSvt.strDosEntite = strGestionMissDossPriberelArg.strTablesMission.strDosEntite.Clone();
            strMissionBudgetArg.strTablesMissionPcdtSvt.strDosDossier = strGestionMissDossPriberelArg.strTablesMission.strDosDossier.Clone();

            // Rechercher la mission du millésime précédent ou suivant
            strMissionBudgetArg.strTablesMissionPcdtSvt.strMim.vszMimCodeMillesime = strMissionBudgetArg.szCodeMillPcdtSvt;
            // The lookup's boolean result is not read. The caller judges success by
            // vlNoEnregMisPcdtSvt alone.
            ClassesDAO.RechEnregTables.bRechEnregTableMissionsWithCodeAndLibelle(strArgArg, strMissionBudgetArg.strTablesMissionPcdtSvt.strMis, strMissionBudgetArg.strTablesMissionPcdtSvt.strMia, strMissionBudgetArg.strTablesMissionPcdtSvt.strGrp, strMissionBudgetArg.strTablesMissionPcdtSvt.strMic, strMissionBudgetArg.strTablesMissionPcdtSvt.strMim, strMissionBudgetArg.strTablesMissionPcdtSvt.strDosEntite, strMissionBudgetArg.strTablesMissionPcdtSvt.strDosDossier);

            strMissionBudgetArg.vlNoEnregMisPcdtSvt = strMissionBudgetArg.strTablesMissionPcdtSvt.strMis.vlMisNoEnreg;
            strMissionBudgetArg.szTypeGestionBudgetMissionPcdtSvt = strMissionBudgetArg.strTablesMissionPcdtSvt.strMis.vszMisTypeGestionBudgetMission;
            if (bOpenCloseDatabaseArg == true)
            {
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
            }
        }
        /// <summary>
        /// Resolves the neighbouring vintage selected by strRecPriberelMiss.iTraitCreerRecondMiss.
        /// The current code must pass bTesteMilNumYYYY before it is converted to a number. True
        /// means a mission was found under the target code.
        /// </summary>
        public bool bRechMillesimeSuivantPrecedentWithStruMissionBudget(ref StruArg strArgArg, ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, bool bTesterSomeDatasAndAffErrArg, bool bOpenCloseDatabaseArg, string szMessFinArg)
        {
            string szLibMsg, szMessErrEssentielFormulaire, szMessErrEssentielForm2;
            bool bResult = true;
            
            // Vérifications
            szMessErrEssentielFormulaire = "";
            szMessErrEssentielForm2 = "";
            if (bResult == true)
            {
                // Tester validité au niveau du codage du millésime
                if (ClassesDAO.Library.bTesteMilNumYYYY(strGestionMissDossPriberelArg.strTablesMission.strMim.vszMimCodeMillesime) == false)
                {
                    szLibMsg = "Le format du millésime est incorrect (";
                    szLibMsg += ClassesDAO.CopyLibrary.szNullVide(strGestionMissDossPriberelArg.strTablesMission.strMim.vszMimCodeMillesime);
                    szLibMsg += ").\r\n";
                    szLibMsg += szMessFinArg;
                    ClassesDAO.CopyLibrary.DialogMess(bTesterSomeDatasAndAffErrArg, szLibMsg, "Sage Gestion Cabinet Experts");
                    bResult = false;
                }
            }
            
            // Tester la présence d'un millésime précédent ou suivant
            if (bResult == true)
            {
                // Regarder si le millésime suivant ou précédent existe et renseigner le No d'enregistrement mission
                strMissionBudgetArg.lNoMillCourant = System.Convert.ToInt32(strGestionMissDossPriberelArg.strTablesMission.strMim.vszMimCodeMillesime);

                // Example with current vintage N: cases 1 and 4 look at N−1, and cases 2 and 5 at
                // N+1. Cases 1 and 2 word a missing vintage as 'courant … plus', case 5 as
                // 'suivant … pas' and case 4 as 'précédent … pas'. Any other value leaves
                // lNoMillPcdtSvt and both words as they were.
                switch (strMissionBudgetArg.strRecPriberelMiss.iTraitCreerRecondMiss)
                {
                    case 1:
                        szMessErrEssentielFormulaire = "courant";
                        szMessErrEssentielForm2 = "plus";
                        strMissionBudgetArg.lNoMillPcdtSvt = strMissionBudgetArg.lNoMillCourant - 1;
                        break;
                    case 2:
                        szMessErrEssentielFormulaire = "courant";
                        szMessErrEssentielForm2 = "plus";
                        strMissionBudgetArg.lNoMillPcdtSvt = strMissionBudgetArg.lNoMillCourant + 1;
                        break;
                    case 5:
                        szMessErrEssentielFormulaire = "suivant";
                        szMessErrEssentielForm2 = "pas";
                        strMissionBudgetArg.lNoMillPcdtSvt = strMissionBudgetArg.lNoMillCourant + 1;
                        break;
                    case 4:
                        szMessErrEssentielFormulaire = "précédent";
                        szMessErrEssentielForm2 = "pas";
                        strMissionBudgetArg.lNoMillPcdtSvt = strMissionBudgetArg.lNoMillCourant - 1;
                        break;
                }

                // The target code is the plain number as text. RechMillesimePrecedentSuivant puts
                // this text in place of the vintage code.
                strMissionBudgetArg.szCodeMillPcdtSvt = System.Convert.ToString(strMissionBudgetArg.lNoMillPcdtSvt);

                // Rechercher la mission du millésime précédent ou suivant
                RechMillesimePrecedentSuivant(ref strArgArg, ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, bOpenCloseDatabaseArg);

                // A zero or null record number counts as not found. Example: case 4 with no
                // mission at N−1 yields 'Le millésime précédent n'existe pas (N−1).' followed by
                // the caller's sentence.
                if (ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.vlNoEnregMisPcdtSvt) == 0)
                {
                    szLibMsg = "Le millésime " + szMessErrEssentielFormulaire + " n'existe " + szMessErrEssentielForm2;
                    szLibMsg = szLibMsg + Strings.Space(1) + "(";
                    szLibMsg += ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.szCodeMillPcdtSvt);
                    szLibMsg += ").\r\n";
                    szLibMsg += szMessFinArg;
                    ClassesDAO.CopyLibrary.DialogMess(bTesterSomeDatasAndAffErrArg, szLibMsg, "Sage Gestion Cabinet Experts");
                    bResult = false;
                }
            }
            return bResult;
        }

        /// <summary>
        /// Carries the previous vintage's activity lines into the current mission, then values
        /// them. Order: lock test (interactive mode only), vintage lookup, same budget type on both
        /// sides, line count, carry-over procedure, second line count.
        /// </summary>
        public bool bReprendreActivitesLettreMissionPcdte(ref StruArg strArgArg, ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, bool bTesterSomeDatasAndAffErrArg, bool bOpenCloseDatabaseArg)
        {
            string szLibMsg, szCommandSql, szMessErreurTypeGestionBudgetMission;
            bool bResult;
            Int32 iNbreActPcdte = 0;
            Int32 iNbreActCourant = 0;
            
            bResult = true;
            szMessErreurTypeGestionBudgetMission = "Il n'est pas possible de reprendre les activités de la lettre de mission précédente.";
            
            // Avertir en cas de mission verrouillée
            if (bTesterSomeDatasAndAffErrArg == true)
            {
                // Without the display flag this lock test is skipped.
                // ValoriserActivitesLettreMission still refuses a locked letter later, but only
                // after the carry-over procedure has already run.
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaVerrouLettreDeMission) == true)
                {
                    szLibMsg = "La lettre de mission est verrouillée.\r\n";
                    szLibMsg += szMessErreurTypeGestionBudgetMission;
                    ClassesDAO.CopyLibrary.DialogMess(bTesterSomeDatasAndAffErrArg, szLibMsg, "Sage Gestion Cabinet Experts");
                    bResult = false;
                }
            }
            
            // Regarder si le millésime suivant ou précédent existe et renseigner les données de la mission
            if (bResult == true)
            {
                // The lookup fills vlNoEnregMisPcdtSvt and szTypeGestionBudgetMissionPcdtSvt,
                // which the type check and the carry-over procedure use next.
                bResult = bRechMillesimeSuivantPrecedentWithStruMissionBudget(ref strArgArg, ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, bTesterSomeDatasAndAffErrArg, bOpenCloseDatabaseArg, szMessErreurTypeGestionBudgetMission);
            }
            
            // Avertir en cas de différence de type de gestion du budget pour la mission ***
            if (bResult == true)
            {
                // Both budget types pass through szNullVide before they are compared.
                if (ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.szTypeGestionBudgetMissionPcdtSvt) != ClassesDAO.CopyLibrary.szNullVide(strGestionMissDossPriberelArg.strTablesMission.strMis.vszMisTypeGestionBudgetMission))
                {
                    szLibMsg = "Le type de gestion du budget du millésime précédent ";
                    szLibMsg += "n'est pas le même que celui du millésime courant.\r\n";
                    szLibMsg += szMessErreurTypeGestionBudgetMission;
                    ClassesDAO.CopyLibrary.DialogMess(bTesterSomeDatasAndAffErrArg, szLibMsg, "Sage Gestion Cabinet Experts");
                    bResult = false;
                }
            }
            
            if (bResult == true)
            {   
                // Ouvrir les données
                if (bOpenCloseDatabaseArg == true)
                {
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
                }

                //Rechercher le nombre enregistrement dans la table des lignes d'activités ***********************
                ClassesDAO.LettMiss04.RechEnregInMpiWithStruMissionBudget(ref strArgArg, ref strGestionMissDossPriberelArg, ref iNbreActCourant);

                // Executer la procédure stockée de reprise des activités
                szCommandSql = "EXECUTE procGITransfererMpiAndMbgVersMpiAndMbg ";
                // Numéro collaborateur
                szCommandSql += ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strArg.GetUserIdCoalaFrm(), true);
                // Type appel
                szCommandSql += ClassesDAO.Library.szRenvChaineSQL("REPR_ACT_LM_PCDTE", true);
                // No enregistrement dans table missions
                szCommandSql += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, true);
                // No enregistrement de la mission du millésime précédent
                szCommandSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.vlNoEnregMisPcdtSvt, true);
                // Indicateur booléen (vrai)
                szCommandSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                // Parameters: user id, call type REPR_ACT_LM_PCDTE, the current mission, the
                // previous-vintage mission, and an indicator formatted from true as the last
                // value.
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szCommandSql, strArgArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

                //Rechercher le nombre enregistrement dans la table des lignes d'activités ***********************
                ClassesDAO.LettMiss04.RechEnregInMpiWithStruMissionBudget(ref strArgArg, ref strGestionMissDossPriberelArg, ref iNbreActPcdte);

                // Fermer les données
                if (bOpenCloseDatabaseArg == true)
                {
                    // The connection is closed before valuation, which reopens its own when
                    // bOpenCloseDatabaseArg is true. With false, the caller's connection serves
                    // both the carry-over and the valuation.
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
                }

                // The activity lines are counted before and after the carry-over procedure. When
                // both counts are equal, nothing was copied from the previous vintage, and the
                // method returns false without valuing anything. When they differ, only missions
                // with the "PRIBEREL_DETAILLE" budget type are revalued, and the result stays true for
                // the other types.
                if (iNbreActCourant != iNbreActPcdte)
                {
                    // This compares the raw field with no szNullVide call, unlike the other type
                    // tests in this class. A null type is therefore never equal to "PRIBEREL_DETAILLE",
                    // and valuation is skipped for it.
                    if (strGestionMissDossPriberelArg.strTablesMission.strMis.vszMisTypeGestionBudgetMission == "PRIBEREL_DETAILLE")
                    {
                        // Lancer valorisation budgets des temps au niveau des activités puis regénérer le budget global ***
                        ValoriserActivitesLettreMission(ref strArgArg, ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, false, bTesterSomeDatasAndAffErrArg, bOpenCloseDatabaseArg);
                    }
                }
                else
                {
                    bResult = false;
                }
            }
            return bResult;
        }
    }
}
