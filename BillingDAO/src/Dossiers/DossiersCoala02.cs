/*
 * Deletes dossiers from the GI SQL Server base, or clears selected data of an entity and group,
 * and runs the dialogs around that work. A single deletion goes through
 * LancerSuppressionOneDossierWithStruChgtMis: existence check, confirmations, an optional
 * reference check over dependent tables, then one of two stored procedures and a check of the
 * outcome. A batch deletion first loads dossier codes from an Excel sheet into the tdo temporary
 * table. It then loops over that table, calling the single-deletion path with the connection
 * already open, and errors collect in an error table shown as a report at the end. State travels
 * in the ref struct StruChgtMis: strMaintSql holds the current code, the loaded dossier row, the
 * Raz flags and the choice between dialogs and error records.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.LibrariesBdd;
using ADODB;
using Microsoft.VisualBasic;
using System;
using System.Data.SqlClient;
using CalneLia.BillingCore.Database;
using BillingDAO.Libraries;
using BillingDAO.Tables;

namespace BillingDAO.Dossiers
{
    public class DossiersCoala02
    {
        /// <summary>
        /// Shared context handed in by the constructor; the methods reach settings, dialogs, file
        /// helpers and data access through ClassesDAO rather than holding their own state.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        /// <summary>
        /// Stores the two shared context objects; nothing is opened here, so a new instance holds
        /// no database connection until a method opens one.
        /// </summary>
        public DossiersCoala02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }
        /// <summary>
        /// Returns true when the local GI dossier update folder holds no file, or when it does and
        /// the user answers Yes to go on anyway; default button is No.
        /// </summary>
        public bool bLancerTesteDialogBoxExistenceFichiersMajGiDossiers(ref StruArg strArgArg)
        {
            bool bverdict;
            string szDialog;
            bool bFileExists = false;
            string szPathLocalBasesMajGIDossiers = null;
            // The stamp file is deleted before the folder test because it sits in the same folder
            // and would match "*.*", which would raise the warning even with no pending update
            // files.
            string szFileNameStamp = "_estamp_";
            szPathLocalBasesMajGIDossiers = ClassesDAO.CoalaIni.szPathLocalBasesMajGIDossiers();
            string szPathAndNameFileForStampFileMaj = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathLocalBasesMajGIDossiers) + szFileNameStamp;

            if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(szPathAndNameFileForStampFileMaj, EnumAffDialogException.Yes))
            {
                ClassesDAO.CopyLibraries.DetruireFichierFileDeleteAndTest(szPathAndNameFileForStampFileMaj, EnumAffDialogException.Yes);
            }

            // The folder path read from the ini is tested with the "*.*" pattern, so any remaining
            // file of any kind counts as pending update data.
            if (ClassesDAO.Library.bTesterExistenceFichiersInDirectory(szPathLocalBasesMajGIDossiers, "*.*"))
            {
                bFileExists = true;
            }
            if (bFileExists)
            {
                szDialog = "Attention, des fichiers existent dans " + szPathLocalBasesMajGIDossiers + "\r\n";
                szDialog = szDialog + "Cela indique que des dossiers ne sont pas à jour dans la base de données.\r\n";
                szDialog = szDialog + "Pour mettre à jour ces données, aller dans la fenêtre facturation, puis \r\n";
                szDialog = szDialog + "exécuter le menu 'Outils / Mise à jour / Mise à jour des dossiers'\r\n";
                szDialog = szDialog + "Voulez vous continuer ?";
                // With files present, the answer starts as false, so closing the dialog or
                // answering No stops the caller.
                bverdict = false;
                if (ClassesDAO.Library.bDialogMess(true, szDialog, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No))
                {
                    bverdict = true;
                }
            }
            else
            {
                bverdict = true;
            }
            return bverdict;
        }
        /// <summary>
        /// Same check as the dossier variant, applied to the collaborator update folder and its
        /// stamp file; true means the folder is empty or the user chose to continue.
        /// </summary>
        public bool bLancerTesteDialogBoxExistenceFichiersMajGiCollabos(ref StruArg strArgArg)
        {
            bool bverdict;
            string szDialog;
            bool bFileExists = false;

            string szPathLocalBasesMajGICollabos = null;
            string szFileNameStamp = "_estamp_";
            szPathLocalBasesMajGICollabos = ClassesDAO.CoalaIni.szPathLocalBasesMajGICollabos();

            string szPathAndNameFileForStampFileMaj = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathLocalBasesMajGICollabos) + szFileNameStamp;

            if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(szPathAndNameFileForStampFileMaj, EnumAffDialogException.Yes))
            {
                ClassesDAO.CopyLibraries.DetruireFichierFileDeleteAndTest(szPathAndNameFileForStampFileMaj, EnumAffDialogException.Yes);
            }

            if (ClassesDAO.Library.bTesterExistenceFichiersInDirectory(szPathLocalBasesMajGICollabos, "*.*"))
            {
                bFileExists = true;
            }
            if (bFileExists)
            {
                szDialog = "Attention, des fichiers existent dans " + szPathLocalBasesMajGICollabos + "\r\n";
                szDialog = szDialog + "Cela indique que des collaborateurs ne sont pas à jour dans la base de données.\r\n";
                szDialog = szDialog + "Pour mettre à jour ces données, aller dans la fenêtre facturation, puis \r\n";
                szDialog = szDialog + "exécuter le menu 'Outils / Mise à jour / Mise à jour des collaborateurs'\r\n";
                szDialog = szDialog + "Voulez vous continuer ?";
                bverdict = false;
                if (ClassesDAO.Library.bDialogMess(true, szDialog, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No))
                {
                    bverdict = true;
                }
            }
            else
            {
                bverdict = true;
            }
            return bverdict;
        }
        /// <summary>
        /// Builds the "Dossier name (code)." prefix used in error and status messages, e.g. code
        /// "D001" with name "Alpha" gives "Dossier Alpha (D001)." plus a line break when addCrLf is
        /// set. When the code is null or empty it returns "", so messages then start with the error
        /// text alone.
        /// </summary>
        private string szDebMessErrOneDossierSuppr(ref StruChgtMis strChgtMisArg, bool addCrLf)
        {
            string szRenvMessErrorDebut;
            if ((Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.vszCodeDossierSuppr)) > 0))
            {
                szRenvMessErrorDebut = "Dossier ";
                szRenvMessErrorDebut = szRenvMessErrorDebut + ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.strDos.vszDosNomDossier);
                szRenvMessErrorDebut = szRenvMessErrorDebut + " " + "(" + strChgtMisArg.strMaintSql.vszCodeDossierSuppr + ").";
                if (addCrLf)
                {
                    szRenvMessErrorDebut = szRenvMessErrorDebut + "\r\n";
                }
            }
            else
            {
                szRenvMessErrorDebut = "";
            }
            return szRenvMessErrorDebut;
        }
        /// <summary>
        /// Prepares a batch deletion of dossiers that don't exist as DP, returning true only when
        /// every check passes and, if asked, the user confirms. The GI update-file check runs first
        /// and the temps XML check only after it succeeds, so a No on the first dialog skips the
        /// second.
        /// </summary>
        public bool bRechDossiersInexistantsForSuppressionDossiers(ref StruDossiersCoala strDossiersCoalaArg, bool bMessConfirmationArg, bool bDossiersSansMissionArg)
        {
            bool verdict;
            string szMess;
            int lNbreDossier = 0;
            verdict = bLancerTesteDialogBoxExistenceFichiersMajGiDossiers(ref strDossiersCoalaArg.strArg);
            if (verdict)
            {
                verdict = ClassesDAO.RecupXmlTP01.bLancerTesteDialogBoxExistenceFichiersTempsXML();
            }
            if (verdict)
            {
                // This call fills lNbreDossiersInexistantDP in the struct; a count of 0 ends the
                // method with an information message and false.
                ClassesDAO.DossiersCoala01.LancerRechercherDossiersInexistantsCommeDP(ref strDossiersCoalaArg);
                if (strDossiersCoalaArg.lNbreDossiersInexistantDP == 0)
                {
                    szMess = "Tous les dossiers existent comme DP dans ";
                    szMess = szMess + "Sage Production Experts.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                    verdict = false;
                }
                else
                {

                    // With bDossiersSansMissionArg, the DB is opened only for this block: entities
                    // and then dossiers are removed from the temporary selection by the Tgi01
                    // calls, then the rest of the temporary dossiers is looked for.
                    if (bDossiersSansMissionArg)
                    {
                        ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDossiersCoalaArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                        ClassesDAO.Tgi01.SupprInTdoEntitesWithOrWithoutMissions(ref strDossiersCoalaArg.strArg, ref strDossiersCoalaArg.strFiltrePrcp01, false);
                        ClassesDAO.Tgi01.SupprInTdoDossiersWithOrWithoutMissions(ref strDossiersCoalaArg.strArg, ref strDossiersCoalaArg.strFiltrePrcp01, false);
                        // lNbreDossier is filled through ref; e.g. 12 dossiers found missing as
                        // DP, 5 of them removed for having missions, leaves 7 to show in the
                        // confirmation. A false result means nothing is left to delete.
                        if (!(ClassesDAO.RechEnregTablesTemp01.bRechEnregTempDossiers(strDossiersCoalaArg.strArg, strDossiersCoalaArg.strFiltrePrcp01.strFiltreDossiers.szCodeApplicationForTdoFrm, ref lNbreDossier)))
                        {
                            szMess = "Tous les dossiers qui n'existent pas comme DP dans ";
                            szMess = szMess + "Sage Production Experts,";
                            szMess = szMess + " ont des missions, ou ont des groupes de facturation (pour les entités). ";
                            szMess = szMess + "Pas de suppression possible.";
                            ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                            verdict = false;
                        }
                        // The connection opened above is closed here whatever the search found, so
                        // the confirmation dialog below runs with no connection open.
                        ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDossiersCoalaArg.strArg.strTbaSql);
                    }
                    else
                    {
                        // Without the mission filter, the count shown to the user is the raw
                        // number of dossiers missing as DP.
                        lNbreDossier = strDossiersCoalaArg.lNbreDossiersInexistantDP;
                    }
                    if (bMessConfirmationArg)
                    {
                        // The confirmation is asked only if earlier steps passed, so an empty
                        // selection doesn't produce a second dialog.
                        if (verdict)
                        {
                            verdict = false;
                            szMess = "Confirmez-vous le lancement du traitement ?\r\n";
                            szMess = szMess + "Cela concernera " + System.Convert.ToString(lNbreDossier) + " dossiers.";
                            if (ClassesDAO.Library.bDialogMess(true, szMess, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No))
                            {
                                verdict = true;
                            }
                        }
                    }
                }
            }
            return verdict;
        }
        /// <summary>
        /// When bDialogBoxForSuppr is set, asks the user to confirm deleting the dossier named from
        /// strDos, default No; in batch mode (flag false) it returns true without any dialog.
        /// </summary>
        private bool bConfirmationSuppressionDossier(ref StruChgtMis strChgtMisArg)
        {
            bool verdict;
            if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr)
            {
                string szDialog = "Confirmez-vous la suppression du dossier ? \r\n";
                // The name comes from strDos, which the existence check has just been given, so
                // this must run after bTesterDossierExisteSupprDossier.
                szDialog = szDialog + ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.strDos.vszDosNomDossier);
                szDialog = szDialog + " " + "(" + strChgtMisArg.strMaintSql.vszCodeDossierSuppr + ")";
                if (ClassesDAO.Library.bDialogMess(true, szDialog, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No))
                {
                    verdict = true;
                }
                else
                {
                    verdict = false;
                }
            }
            else
            {
                verdict = true;
            }
            return verdict;
        }
        /// <summary>
        /// Final Yes/No prompt shared by single deletion, batch deletion and data clearing;
        /// szDebMessArg is put in front, e.g. the missing-entity warning. bSupprDossierArg only
        /// changes the wording between dossiers and data.
        /// </summary>
        private bool bDerniereConfirmationSuppressionDossier(ref StruChgtMis strChgtMisArg, string szDebMessArg, bool bSupprDossierArg)
        {
            bool verdict = false;
            string szDialog = szDebMessArg + "Dernier message de confirmation.\r\n";
            szDialog = szDialog + "Etes-vous sûr d'effacer ";
            if (bSupprDossierArg)
            {
                szDialog = szDialog + "le ou les dossiers";
            }
            else
            {
                szDialog = szDialog + "les données";
            }
            szDialog = szDialog + " " + "?";
            if (ClassesDAO.Library.bDialogMess(true, szDialog, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No))
            {
                verdict = true;
            }
            return verdict;
        }
        /// <summary>
        /// Adds a second warning only when the loaded dossier is flagged as an entity
        /// (viDosCabinetEntite, null read as 0, turned into a boolean); non-entities and batch mode
        /// pass straight through with true.
        /// </summary>
        private bool bConfirmationSuppressionEntite(ref StruChgtMis strChgtMisArg)
        {
            bool verdict;

            if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr)
            {
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.CopyLibrary.lNullZero(strChgtMisArg.strMaintSql.strDos.viDosCabinetEntite)))
                {
                    string szDialog;
                    szDialog = "Attention ! Le dossier sélectionné est une entité.\r\n";
                    szDialog = szDialog + "Confirmez-vous la suppression ?";
                    if (ClassesDAO.Library.bDialogMess(true, szDialog, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No))
                    {
                        verdict = true;
                    }
                    else
                    {
                        verdict = false;
                    }
                }
                else
                {
                    verdict = true;
                }
            }
            else
            {
                verdict = true;
            }
            return verdict;
        }
        /// <summary>
        /// Copies the code to delete into strDos and looks the dossier up by code; strDos is the
        /// record that the later messages and the entity check read.
        /// </summary>
        private bool bTesterDossierExisteSupprDossier(ref StruChgtMis strChgtMisArg)
        {
            bool verdict = true;
            string szMessage;
            strChgtMisArg.strMaintSql.strDos.vszDosCodeDossier = strChgtMisArg.strMaintSql.vszCodeDossierSuppr;
            if (!(ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strChgtMisArg.strArg, strChgtMisArg.strMaintSql.strDos)))
            {
                szMessage = "Ce dossier n'existe pas. Code dossier : ";
                szMessage = szMessage + ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.vszCodeDossierSuppr);
                szMessage = szMessage + ".";
                // Batch mode writes the message as an error record under szCodeAppliForErreur so
                // it appears in the final report; dialog mode shows it at once.
                if (!(strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr))
                {
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliForErreur, szMessage);
                }
                else
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Sage Gestion Cabinet Experts");
                }
                verdict = false;
            }
            return verdict;
        }
        /// <summary>
        /// Builds the SQL-error text; with addCrLf the two sentences are split by a line break for
        /// dialogs and error records, without it they form one line for the log file.
        /// </summary>
        private string szRenvMessErrorTestApresSupprDossier(bool addCrLf)
        {
            string szRenvMessErrorTestApresSupprDossier = "Erreur SQL lors de la suppression des données. ";
            if (addCrLf)
            {
                szRenvMessErrorTestApresSupprDossier = szRenvMessErrorTestApresSupprDossier + "\r\n";
            }
            szRenvMessErrorTestApresSupprDossier = szRenvMessErrorTestApresSupprDossier + "Certaines données n'ont pas été supprimées.";
            return szRenvMessErrorTestApresSupprDossier;
        }
        /// <summary>
        /// Checks through NumAutoUser01 the result flag kept for szCodeAppliSupprEntGrpDosCol,
        /// which the stored procedures called below are run with. On failure it reports in the same
        /// dialog-or-error-record way as the other checks and also writes a single-line copy to the
        /// local error log.
        /// </summary>
        private bool bGetFlagNauResultatOKSupprDossier(ref StruChgtMis strChgtMisArg, string qryArg)
        {
            string szMessage;
            bool verdict = true;
            NumAutoUser01 objNumAutoUser01 = new NumAutoUser01(ArgumentsDAO, ClassesDAO);
            if (!(objNumAutoUser01.bGetFlagNauResultatOK(strChgtMisArg.strArg, strChgtMisArg.strMaintSql.szCodeAppliSupprEntGrpDosCol, 1)))
            {
                verdict = false;
                szMessage = szDebMessErrOneDossierSuppr(ref strChgtMisArg, true) + szRenvMessErrorTestApresSupprDossier(true);
                if (!(strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr))
                {
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliForErreur, szMessage);
                }
                else
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Sage Gestion Cabinet Experts");
                }
                // The log copy is rebuilt without line breaks so each entry stays on one log line.
                szMessage = szDebMessErrOneDossierSuppr(ref strChgtMisArg, false) + szRenvMessErrorTestApresSupprDossier(false);

                ClassesDAO.CopyLibraries.logErreur("DossiersCoala02.bGetFlagNauResultatOKSupprDossier()", szMessage, null, null, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog, CalneLia.BillingCore.Database.EnumLevelFileNameLog.Error);

            }
            return verdict;
        }
        /// <summary>
        /// Clears the selected kinds of data for one entity and billing group through a stored
        /// procedure. The arguments are positional: user id, application code, entity code, group
        /// code, a null, the fourteen Raz/Effacer flags in a fixed order, then two constant true
        /// values.
        /// </summary>
        private void EffacerRazDatasEntiteGroupe(ref StruChgtMis strChgtMisArg, string szCodeEntiteArg, string szCodeGroupeArg)
        {
            string szQryExcActionStockee = "EXECUTE procGIDelDatasGrpesFacturationAll ";
            szQryExcActionStockee = szQryExcActionStockee + ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strArg.GetUserIdCoalaFrm(), true);
            szQryExcActionStockee = szQryExcActionStockee + ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strMaintSql.szCodeAppliSupprEntGrpDosCol, true);
            szQryExcActionStockee = szQryExcActionStockee + ClassesDAO.Library.szRenvChaineSQL(szCodeEntiteArg, true);
            szQryExcActionStockee = szQryExcActionStockee + ClassesDAO.Library.szRenvChaineSQL(szCodeGroupeArg, true);
            // Every value except the last is built with the second argument true; the last one
            // passes false, so a new parameter must be added before it or the old last call
            // changed.
            szQryExcActionStockee = szQryExcActionStockee + ClassesDAO.Library.szRenvChaineSQL(null, true);
            szQryExcActionStockee = szQryExcActionStockee + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strChgtMisArg.strMaintSql.bRazGestionCabinet), true);
            szQryExcActionStockee = szQryExcActionStockee + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strChgtMisArg.strMaintSql.bRazLettreMissionSimplifiee), true);
            szQryExcActionStockee = szQryExcActionStockee + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strChgtMisArg.strMaintSql.bRazLettreMissionDevisPMDossiers), true);
            szQryExcActionStockee = szQryExcActionStockee + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strChgtMisArg.strMaintSql.bRazModelesDevisPM), true);
            szQryExcActionStockee = szQryExcActionStockee + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strChgtMisArg.strMaintSql.bRazBudgetsPlannings), true);
            szQryExcActionStockee = szQryExcActionStockee + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strChgtMisArg.strMaintSql.bRazMissions), true);
            szQryExcActionStockee = szQryExcActionStockee + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strChgtMisArg.strMaintSql.bRazGroupesFacturation), true);
            szQryExcActionStockee = szQryExcActionStockee + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strChgtMisArg.strMaintSql.bRazLibellesCommentaires), true);
            szQryExcActionStockee = szQryExcActionStockee + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strChgtMisArg.strMaintSql.bRazExercicesComptables), true);
            szQryExcActionStockee = szQryExcActionStockee + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strChgtMisArg.strMaintSql.bEffacerLibellesMissionNonUtilises), true);
            szQryExcActionStockee = szQryExcActionStockee + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strChgtMisArg.strMaintSql.bEffacerMillesimesMissionNonUtilises), true);
            szQryExcActionStockee = szQryExcActionStockee + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strChgtMisArg.strMaintSql.bEffacerARChgtMission), true);
            szQryExcActionStockee = szQryExcActionStockee + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strChgtMisArg.strMaintSql.bRazSemCldTypeCldColl), true);
            szQryExcActionStockee = szQryExcActionStockee + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), true);
            szQryExcActionStockee = szQryExcActionStockee + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
            // Errors are neither shown nor fatal here (No/No), so the only failure check is the
            // flag read right after the call.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryExcActionStockee, strChgtMisArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            // The boolean result is not used; the call's purpose is its own error reporting when
            // the flag says the procedure failed.
            bGetFlagNauResultatOKSupprDossier(ref strChgtMisArg, szQryExcActionStockee);
        }
        /// <summary>
        /// Text for the case where the dossier is still found after deletion; addCrLf works as in
        /// the SQL-error text.
        /// </summary>
        private string szRenvMessErrorTestApresEffacerDatasOneDossier(bool addCrLf)
        {
            string szRenvMessErrorTestApresEffacerDatasOneDossier = "Erreur lors de la suppression. ";
            if (addCrLf)
            {
                szRenvMessErrorTestApresEffacerDatasOneDossier = szRenvMessErrorTestApresEffacerDatasOneDossier + "\r\n";
            }
            szRenvMessErrorTestApresEffacerDatasOneDossier = szRenvMessErrorTestApresEffacerDatasOneDossier + "Ce dossier existe toujours dans la base de données. ";
            return szRenvMessErrorTestApresEffacerDatasOneDossier;
        }
        /// <summary>
        /// Looks the dossier up again by code into a fresh TableDossiers, so strDos keeps the data
        /// read before deletion for the message prefix. Found means failure, not found means
        /// success.
        /// </summary>
        private void TestApresEffacerDatasOneDossier(ref StruChgtMis strChgtMisArg, string szQryArg)
        {
            TableDossiers objRcdTestDossiers01 = new TableDossiers();
            objRcdTestDossiers01.vszDosCodeDossier = strChgtMisArg.strMaintSql.vszCodeDossierSuppr;
            string szMessage;
            bool bVerdict;
            if (ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strChgtMisArg.strArg, objRcdTestDossiers01))

            {
                szMessage = szRenvMessErrorTestApresEffacerDatasOneDossier(true);
                bVerdict = false;
            }
            else
            {
                szMessage = "Ce dossier a été supprimé dans la base de données.";
                bVerdict = true;
            }
            // Both outcomes are reported, the success message too, so a batch report lists every
            // dossier processed along with its result.
            szMessage = szDebMessErrOneDossierSuppr(ref strChgtMisArg, true) + szMessage;
            if (!(strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr))
            {
                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliForErreur, szMessage);
            }
            else
            {
                ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Sage Gestion Cabinet Experts");
            }

            // Only the failure goes to the local error log; success is recorded only in the dialog
            // or error table.
            if (!(bVerdict))
            {
                //Message Log
                szMessage = szDebMessErrOneDossierSuppr(ref strChgtMisArg, false) + szRenvMessErrorTestApresEffacerDatasOneDossier(false);
                ClassesDAO.CopyLibraries.logErreur("DossiersCoala02.TestApresEffacerDatasOneDossier()", szMessage, null, null, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog, CalneLia.BillingCore.Database.EnumLevelFileNameLog.Error);

            }
        }

        /// <summary>
        /// Deletes the dossier together with its related data through
        /// procGIDelAllDatasForOneDossier. The arguments are user id, application code, dossier
        /// code, a null, the dossier code again and the fourteen Raz/Effacer flags, in the order
        /// the procedure takes them.
        /// </summary>
        private void SupprimerOneDossierWithDatas(ref StruChgtMis strChgtMisArg)
        {
            string szQryExcActionStockee = "EXECUTE procGIDelAllDatasForOneDossier ";
            szQryExcActionStockee = szQryExcActionStockee + ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strArg.GetUserIdCoalaFrm(), true);
            szQryExcActionStockee = szQryExcActionStockee + ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strMaintSql.szCodeAppliSupprEntGrpDosCol, true);
            szQryExcActionStockee = szQryExcActionStockee + ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strMaintSql.vszCodeDossierSuppr, true);
            szQryExcActionStockee = szQryExcActionStockee + ClassesDAO.Library.szRenvChaineSQL(null, true);
            szQryExcActionStockee = szQryExcActionStockee + ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strMaintSql.vszCodeDossierSuppr, true);
            szQryExcActionStockee = szQryExcActionStockee + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strChgtMisArg.strMaintSql.bRazGestionCabinet), true);
            szQryExcActionStockee = szQryExcActionStockee + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strChgtMisArg.strMaintSql.bRazLettreMissionSimplifiee), true);
            szQryExcActionStockee = szQryExcActionStockee + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strChgtMisArg.strMaintSql.bRazLettreMissionDevisPMDossiers), true);
            szQryExcActionStockee = szQryExcActionStockee + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strChgtMisArg.strMaintSql.bRazModelesDevisPM), true);
            szQryExcActionStockee = szQryExcActionStockee + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strChgtMisArg.strMaintSql.bRazBudgetsPlannings), true);
            szQryExcActionStockee = szQryExcActionStockee + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strChgtMisArg.strMaintSql.bRazMissions), true);
            szQryExcActionStockee = szQryExcActionStockee + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strChgtMisArg.strMaintSql.bRazGroupesFacturation), true);
            szQryExcActionStockee = szQryExcActionStockee + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strChgtMisArg.strMaintSql.bRazLibellesCommentaires), true);
            szQryExcActionStockee = szQryExcActionStockee + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strChgtMisArg.strMaintSql.bRazExercicesComptables), true);
            szQryExcActionStockee = szQryExcActionStockee + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strChgtMisArg.strMaintSql.bEffacerLibellesMissionNonUtilises), true);
            szQryExcActionStockee = szQryExcActionStockee + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strChgtMisArg.strMaintSql.bEffacerMillesimesMissionNonUtilises), true);
            szQryExcActionStockee = szQryExcActionStockee + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strChgtMisArg.strMaintSql.bEffacerARChgtMission), true);
            // This last flag is built with false as its second argument; any parameter added after
            // it needs the same care as in EffacerRazDatasEntiteGroupe.
            szQryExcActionStockee = szQryExcActionStockee + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strChgtMisArg.strMaintSql.bRazSemCldTypeCldColl), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryExcActionStockee, strChgtMisArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            // The existence test runs only when the result flag is good, so a failed procedure
            // gives one SQL-error message and not a second "still exists" message as well.
            if (bGetFlagNauResultatOKSupprDossier(ref strChgtMisArg, szQryExcActionStockee))
            {
                TestApresEffacerDatasOneDossier(ref strChgtMisArg, szQryExcActionStockee);
            }
        }
        /// <summary>
        /// Deletes only the dossier row through procGISupprimerOneDossier with user id, code and a
        /// constant true. No result flag is read here; success is judged only by whether the
        /// dossier can still be found.
        /// </summary>
        private void SupprimerOneDossierWithoutDatas(ref StruChgtMis strChgtMisArg)
        {
            string szQry = "EXECUTE procGISupprimerOneDossier ";
            szQry = szQry + ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strArg.GetUserIdCoalaFrm(), true);
            szQry = szQry + ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strMaintSql.vszCodeDossierSuppr, true);
            szQry = szQry + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strChgtMisArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            TestApresEffacerDatasOneDossier(ref strChgtMisArg, szQry);

        }
        /// <summary>
        /// Used only for deletion without data: runs a chain of reference checks and returns false
        /// at the first table for which bRechCodeInTableForSupprCode returns false, leaving later
        /// tables unchecked.
        /// </summary>
        private bool bTesterSiDossierSupprimable(ref StruChgtMis strChgtMisArg)
        {
            bool verdict = true;

            if (verdict)
            {
                // These fields describe the item being deleted for the shared check routine and
                // its messages; they are set here and again for the second table, and later steps
                // change only szTableRechSuppr, so the same code, field name and labels serve
                // every table.
                strChgtMisArg.strMaintSql.strSupprOneData.vszCodeSuppression = strChgtMisArg.strMaintSql.vszCodeDossierSuppr;
                strChgtMisArg.strMaintSql.strSupprOneData.vlNoEnregSuppression = null;
                strChgtMisArg.strMaintSql.strSupprOneData.szNameFieldCodeSuppr = "dosCodeDossier";
                strChgtMisArg.strMaintSql.strRef.vszRefTableReference = "Dossiers";
                strChgtMisArg.strMaintSql.strSupprOneData.szLibelleCategorieForMsgBox = "dossier";
                strChgtMisArg.strMaintSql.strSupprOneData.szLibelleDataSupprForMsgBox = strChgtMisArg.strMaintSql.strDos.vszDosNomDossier;
                strChgtMisArg.strMaintSql.strSupprOneData.szCodeDataSupprForMsgBox = strChgtMisArg.strMaintSql.strDos.vszDosCodeDossier;
                // The first two checks cover collaborators and establishments; the remaining
                // tables follow, one per block, each guarded by the verdict so far.
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "Collaborateurs";
                verdict = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (verdict)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.vszCodeSuppression = strChgtMisArg.strMaintSql.vszCodeDossierSuppr;
                strChgtMisArg.strMaintSql.strSupprOneData.vlNoEnregSuppression = null;
                strChgtMisArg.strMaintSql.strSupprOneData.szNameFieldCodeSuppr = "dosCodeDossier";
                strChgtMisArg.strMaintSql.strRef.vszRefTableReference = "Dossiers";
                strChgtMisArg.strMaintSql.strSupprOneData.szLibelleCategorieForMsgBox = "dossier";
                strChgtMisArg.strMaintSql.strSupprOneData.szLibelleDataSupprForMsgBox = strChgtMisArg.strMaintSql.strDos.vszDosNomDossier;
                strChgtMisArg.strMaintSql.strSupprOneData.szCodeDataSupprForMsgBox = strChgtMisArg.strMaintSql.strDos.vszDosCodeDossier;
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "DossierEtablissement";
                verdict = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            //DistanceKilometrique
            if (verdict)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "SiteGeoDossier";
                strChgtMisArg.strMaintSql.strSupprOneData.szDetailForTableRechSuppr = "Distance kilométrique pour chaque site";
                // Unlike the other steps, the SiteGeoDossier result goes to bOkSupprPrd and not to
                // verdict, so this table does not end the chain; the detail text is set only for
                // this check and cleared right after.
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
                ClassesDAO.Produits01.SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
            }

            //PaBulletinSalarie
            if (verdict)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "PaBulletinSalarie";
                verdict = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            //PaContratSalarie
            if (verdict)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "PaContratSalarie";
                verdict = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            //PaLigneBulletin
            if (verdict)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "PaLigneBulletin";
                verdict = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            //PaSalarie
            if (verdict)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "PaSalarie";
                verdict = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            //PaServiceDossier
            if (verdict)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "PaServiceDossier";
                verdict = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            //Commentaire
            if (verdict)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "Commentaire";
                verdict = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            //Factures
            if (verdict)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "Factures";
                verdict = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            //Groupes
            if (verdict)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "Groupes";
                verdict = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            //ImportDataAppliCoala
            if (verdict)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "ImportDataAppliCoala";
                verdict = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }


            //Missions
            if (verdict)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "Missions";
                verdict = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            //ObligationRealisee
            if (verdict)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "ObligationRealisee";
                verdict = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            //SupprDataAppliCoala
            if (verdict)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "SupprDataAppliCoala";
                verdict = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            //DevisDateLM
            if (verdict)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "DevisDateLM";
                verdict = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            //CategorieComptable
            if (verdict)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "CategorieComptable";
                verdict = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            //C_PE_Activity
            if (verdict)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "C_PE_Activity";
                verdict = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            //PrlvtSepaSupraEntete
            if (verdict)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "PrlvtSepaSupraEntete";
                verdict = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            //PrlvtSepaLigne
            if (verdict)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "PrlvtSepaLigne";
                verdict = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            //ReleveRelanceMail
            if (verdict)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "ReleveRelanceMail";
                verdict = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            //FluxEdiEntete
            if (verdict)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "FluxEdiEntete";
                verdict = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            // True here means every table check in the chain returned true.
            return verdict;

        }
        /// <summary>
        /// Deletes one dossier whose code is in strMaintSql.vszCodeDossierSuppr. The open and close
        /// flags let one caller run it alone (true, true) while the batch loop passes false, false
        /// and keeps one connection for all dossiers. The steps must stay in this order because the
        /// existence check loads strDos, which the confirmations read.
        /// </summary>
        public void LancerSuppressionOneDossierWithStruChgtMis(ref StruChgtMis strChgtMisArg, bool bOpenDataBaseArg, bool bCloseDataBaseArg)
        {
            bool verdict = true;
            if (bOpenDataBaseArg)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strChgtMisArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            }

            if (verdict)
            {
                verdict = bTesterDossierExisteSupprDossier(ref strChgtMisArg);
            }
            if (verdict)
            {
                verdict = bConfirmationSuppressionDossier(ref strChgtMisArg);
            }
            if (verdict)
            {
                verdict = bConfirmationSuppressionEntite(ref strChgtMisArg);
            }
            // The reference check applies only to deletion without data, since the other procedure
            // removes the related data itself.
            if (verdict && strChgtMisArg.strMaintSql.bSupprDossierWithoutData)
            {
                verdict = bTesterSiDossierSupprimable(ref strChgtMisArg);
            }
            // The last confirmation appears only in dialog mode; batch mode asked once before the
            // loop.
            if (verdict && strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr)

            {
                verdict = bDerniereConfirmationSuppressionDossier(ref strChgtMisArg, "", true);
            }

            // bSupprDossierWithoutData picks the procedure: true removes only the dossier row
            // after the reference checks, false removes the dossier with its data.
            if (verdict)
            {
                if (strChgtMisArg.strMaintSql.bSupprDossierWithoutData)
                {
                    SupprimerOneDossierWithoutDatas(ref strChgtMisArg);
                }
                else
                {
                    SupprimerOneDossierWithDatas(ref strChgtMisArg);
                }
            }
            // The close runs whether or not the deletion went ahead, so a refused confirmation
            // still releases a connection opened here.
            if (bCloseDataBaseArg)
            {
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChgtMisArg.strArg.strTbaSql);
            }
        }


        /// <summary>
        /// Walks the temporary dossier table for the current application code and runs the
        /// single-deletion path for each code, with the connection the caller already opened.
        /// Per-dossier errors don't stop the loop; they land in the error table.
        /// </summary>
        private void SupprimerDossiersWithTdoBoucle(ref StruChgtMis strChgtMisArg)
        {
            string szSqlString;
            bool bQuit;
            Recordset raSql = new RecordsetClass();
            StruQryForDtg objSqlAndDtg01 = new StruQryForDtg(ArgumentsDAO, ClassesDAO);
            ArgumentsDAO.CacherControlesFrmMain01();
            ArgumentsDAO.SetTitleInFrmMain01("Suppression des dossiers");
            // The query is built by RenvQryTempDossiers into objSqlAndDtg01 and then read back as
            // a SELECT string for the recordset.
            ClassesDAO.RenvQryTablesTempo01.RenvQryTempDossiers(strChgtMisArg.strArg, objSqlAndDtg01, strChgtMisArg.strFiltrePrcp01.strFiltreDossiers.szCodeApplicationForTdoFrm);
            szSqlString = objSqlAndDtg01.szRenvQrySelect();
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(raSql, szSqlString, strChgtMisArg.strArg);
            // With no row the loop is skipped and the recordset is just closed.
            if (raSql.RecordCount > 0)
            {
                raSql.MoveFirst();
                bQuit = false;
                while (!bQuit)
                {
                    if (!(raSql.EOF))
                    {
                        // Only the code is set per row; the other StruChgtMis fields, such as
                        // bDialogBoxForSuppr and the Raz flags, stay as the caller set them for
                        // every dossier.
                        strChgtMisArg.strMaintSql.vszCodeDossierSuppr = ClassesDAO.LibraryBdd.vszNullValueDbADODB(raSql, "tdoCodeDossier");
                        // Shows which dossier is being processed in the main window counter, which
                        // is the only progress feedback during the loop.
                        ArgumentsDAO.AffCompteurInFrmMain01("Supprimer le dossier " + ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.vszCodeDossierSuppr));
                        LancerSuppressionOneDossierWithStruChgtMis(ref strChgtMisArg, false, false);
                        raSql.MoveNext();
                    }
                    else
                    {
                        bQuit = true;
                    }
                }

            }
            raSql.Close();
        }
        /// <summary>
        /// Asks one final confirmation, then runs the whole batch: opens the GI base, clears the
        /// temporary journal and the error records of szCodeAppliForErreur, deletes every listed
        /// dossier and finally moves the errors into the journal and shows the report.
        /// </summary>
        public void LancerSupprimerDossiersWithTdo(ref StruChgtMis strChgtMisArg)
        {
            if (bDerniereConfirmationSuppressionDossier(ref strChgtMisArg, "", true))
            {

                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strChgtMisArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

                ClassesDAO.SupprTablesTemp01.SupprTempJournal(strChgtMisArg.strArg);
                // Clearing old error records first means the report at the end lists only messages
                // from this run.
                ClassesDAO.SupprTablesTemp01.SupprTableErreur(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliForErreur);

                SupprimerDossiersWithTdoBoucle(ref strChgtMisArg);

                // This transfer runs after the loop, so the report covers every dossier at once
                // rather than one dialog per failure.
                TempJournal01 objTempJournal01 = new TempJournal01(ArgumentsDAO, ClassesDAO);
                objTempJournal01.TransfertErrVersTjoAndAfficheReport(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliForErreur, true, true);
            }
        }

        /// <summary>
        /// Reads one cell of the loaded Excel data: row lNoLigneExcelDossierSuppr01, column
        /// lIndiceColArg. The row index is kept by the transfer loop, so this gives the right row
        /// only while that counter matches the combo position.
        /// </summary>
        private string szRenvOneCelluleExcelDossierSupprimesInTdo(ref StruChgtMis strChgtMisArg, int lIndiceColArg)
        {
            return ClassesDAO.Library.vszRenvoieVariantChaineWithNull(strChgtMisArg.strMaintSql.clsForDataComboXlsDossierSuppr01.ObjetDataTableDbCombo.Rows[strChgtMisArg.strMaintSql.lNoLigneExcelDossierSuppr01][lIndiceColArg].ToString(), true);

        }
        /// <summary>
        /// Copies the dossier codes from the loaded Excel data into the tdo temporary table for the
        /// current application code, after removing its old rows. The base is opened and closed
        /// inside, so the caller gets no open connection back.
        /// </summary>
        private void TransfererAllDossiersSupprimesInTdo(ref StruChgtMis strChgtMisArg)
        {
            //Ouvrette Base
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strChgtMisArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            ClassesDAO.SupprTablesTemp01.SupprTempDossiers(strChgtMisArg.strArg, strChgtMisArg.strFiltrePrcp01.strFiltreDossiers.szCodeApplicationForTdoFrm);
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strChgtMisArg.strMaintSql.strRcdDestTdo, strChgtMisArg.strArg);

            // lNoEnregTdo numbers only the rows written, from 1 upward, while
            // lNoLigneExcelDossierSuppr01 counts every sheet row from 0 as the DataTable index.
            strChgtMisArg.strMaintSql.lNoEnregTdo = 0;
            strChgtMisArg.strMaintSql.lNoLigneExcelDossierSuppr01 = 0;
            if (strChgtMisArg.strMaintSql.clsForDataComboXlsDossierSuppr01.lRecordCount() > 0)
            {
                strChgtMisArg.strMaintSql.clsForDataComboXlsDossierSuppr01.MoveFirst();
                bool bQuit = false;
                while (!bQuit)
                {
                    if (!(strChgtMisArg.strMaintSql.clsForDataComboXlsDossierSuppr01.EOF()))
                    {
                        string szCodeDossierInTdo = szRenvOneCelluleExcelDossierSupprimesInTdo(ref strChgtMisArg, 0);

                        // Blank cells are skipped without a temporary row; e.g. codes "A", "", "B"
                        // give tdoNoEnreg 1 and 2 while the line counter ends at 3.
                        if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szCodeDossierInTdo)) > 0)
                        {
                            strChgtMisArg.strMaintSql.lNoEnregTdo = strChgtMisArg.strMaintSql.lNoEnregTdo + 1;
                            ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strChgtMisArg.strMaintSql.strRcdDestTdo, strChgtMisArg.strArg);
                            // Each temporary row is tagged with the user id and application code,
                            // the same keys the later loop query filters on.
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strChgtMisArg.strMaintSql.strRcdDestTdo.rcdDest, "tdoNoPoste", strChgtMisArg.strArg.GetUserIdCoalaFrm());
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strChgtMisArg.strMaintSql.strRcdDestTdo.rcdDest, "tdoCodeApplication", strChgtMisArg.strFiltrePrcp01.strFiltreDossiers.szCodeApplicationForTdoFrm);
                            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strChgtMisArg.strMaintSql.strRcdDestTdo.rcdDest, "tdoNoEnreg", strChgtMisArg.strMaintSql.lNoEnregTdo);
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strChgtMisArg.strMaintSql.strRcdDestTdo.rcdDest, "tdoCodeDossier", szCodeDossierInTdo);
                            ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strChgtMisArg.strMaintSql.strRcdDestTdo, strChgtMisArg.strArg);

                        }
                        // The line counter moves with MoveNext for every row, blank or not, so the
                        // cell read stays on the current row.
                        strChgtMisArg.strMaintSql.lNoLigneExcelDossierSuppr01 = strChgtMisArg.strMaintSql.lNoLigneExcelDossierSuppr01 + 1;
                        strChgtMisArg.strMaintSql.clsForDataComboXlsDossierSuppr01.MoveNext();

                    }
                    else
                    {
                        bQuit = true;
                    }
                }

            }
            // The destination recordset is closed before the base so the added rows are finished
            // first.
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strChgtMisArg.strMaintSql.strRcdDestTdo, strChgtMisArg.strArg);

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChgtMisArg.strArg.strTbaSql);
        }
        /// <summary>
        /// Runs the Excel-driven batch deletion: asks to confirm, loads the named sheet through
        /// ClsOpenXlsWithAdo01 into clsForDataComboXlsDossierSuppr01, copies the codes to the
        /// temporary table, then starts the batch deletion, which asks its own final confirmation.
        /// </summary>
        public void LancerSupprimerDossiersWithFileExcel(ref StruChgtMis strChgtMisArg)
        {
            bool bQuit;
            string szDialog;
            ClsOpenXlsWithAdo01 objleClsOpenXlsWithAdo01 = new ClsOpenXlsWithAdo01(ArgumentsDAO, ClassesDAO);

            try
            {
                szDialog = "Confirmez-vous le lancement du traitement ?\r\n";
                if (ClassesDAO.Library.bDialogMess(true, szDialog, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No))
                {
                    // bQuit is true when the user said Yes, and then the work goes on; No skips
                    // everything.
                    bQuit = true;
                }
                else
                {
                    bQuit = false;
                }
                if (bQuit)
                {
                    objleClsOpenXlsWithAdo01.gvszNameFeuilleExcelVpdFrm = strChgtMisArg.strMaintSql.vszNameFeuilleExcelDossierSuppr01;
                    objleClsOpenXlsWithAdo01.gvszPathFileNameExcelVpdFrm = strChgtMisArg.strMaintSql.vszPathFileNameExcelDossierSuppr01;
                    objleClsOpenXlsWithAdo01.PrepareConnAndCommand();

                    System.Data.SqlClient.SqlConnection conn = null;
                    ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref conn, 3);

                    // The sheet name is passed with "$" appended, together with the command
                    // prepared from the file path and sheet name.
                    strChgtMisArg.strMaintSql.clsForDataComboXlsDossierSuppr01.LoadDatas(conn, objleClsOpenXlsWithAdo01.gszCommand, strChgtMisArg.strMaintSql.vszNameFeuilleExcelDossierSuppr01 + "$");

                    TransfererAllDossiersSupprimesInTdo(ref strChgtMisArg);
                    // The SqlConnection used to load the sheet is closed before the batch deletion
                    // opens its own ADO connection.
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(conn);

                    LancerSupprimerDossiersWithTdo(ref strChgtMisArg);
                }
            }
            catch (Exception ex)
            {
                // Any exception in the block ends up here with the last Excel line counter in the
                // message, which shows how far the transfer got; the error is not fatal to the
                // program.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "LancerSupprimerDossiersWithFileExcel", "No ligne Excel " + System.Convert.ToString(strChgtMisArg.strMaintSql.lNoLigneExcelDossierSuppr01), EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);

            }
        }

        /// <summary>
        /// Clears the selected kinds of data for one entity (vlNoEnregEnt) and one billing group
        /// (vlNoEnregGrp). A series of checks and confirmations runs first and any refusal ends the
        /// method before the base is opened. Here bQuit means "go on", so each step runs only while
        /// it is still true.
        /// </summary>
        public void LancerEffacerRazDatasEntiteGroupe(ref StruChgtMis strChgtMisArg)
        {
            string szMessage;
            bool bQuit;
            TableGroupes objGroupeTable01 = new TableGroupes();
            TableGroupeAutre objGroupeAutreTable = new TableGroupeAutre();
            bQuit = true;
            // Deleting missions needs budgets/plannings, simplified mission letters and cabinet
            // data cleared too; e.g. bRazMissions set with bRazBudgetsPlannings unset shows the
            // message and nothing is deleted.
            if (strChgtMisArg.strMaintSql.bRazMissions)
            {
                if (!(strChgtMisArg.strMaintSql.bRazBudgetsPlannings) || !(strChgtMisArg.strMaintSql.bRazLettreMissionSimplifiee) || !(strChgtMisArg.strMaintSql.bRazGestionCabinet))
                {
                    szMessage = "Si vous voulez supprimer les missions, il faut \r\n";
                    szMessage = szMessage + "aussi supprimer les données gestion cabinet, \r\n";
                    szMessage = szMessage + "budgets des temps / plannings, lettre de mission.";

                    ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Sage Gestion Cabinet Experts");
                    bQuit = false;
                }
            }
            if (bQuit)
            {
                // Deleting billing groups needs missions plus the same three kinds; this check
                // runs only if the missions rule passed, so at most one rule message is shown.
                if (strChgtMisArg.strMaintSql.bRazGroupesFacturation)
                {
                    if (!(strChgtMisArg.strMaintSql.bRazMissions) || !(strChgtMisArg.strMaintSql.bRazLettreMissionSimplifiee) || !(strChgtMisArg.strMaintSql.bRazBudgetsPlannings) || !(strChgtMisArg.strMaintSql.bRazGestionCabinet))
                    {
                        szMessage = "Si vous voulez supprimer les groupes de facturation, il faut \r\n";
                        szMessage = szMessage + "aussi supprimer les missions, les données gestion cabinet,\r\n";
                        szMessage = szMessage + "budgets des temps / plannings, lettre de mission.";

                        ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Sage Gestion Cabinet Experts");
                        bQuit = false;
                    }
                }
            }
            if (bQuit)
            {

                szMessage = "Voulez-vous effacer les données ?";
                if (ClassesDAO.Library.bDialogMess(true, szMessage, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No))
                {
                    bQuit = true;
                }
                else
                {
                    bQuit = false;
                }
            }
            if (bQuit)
            {
                // Clearing mission letter / quote data of dossiers applies to every dossier in the
                // base, not just the selected entity, hence this extra warning.
                if (strChgtMisArg.strMaintSql.bRazLettreMissionDevisPMDossiers)
                {
                    szMessage = "Attention, vous avez coché la case '";
                    szMessage = szMessage + "Effacer les données lettre de mission / devis des dossiers'.\r\n";
                    szMessage = szMessage + "Cette suppression sera effectuée sur tous les dossiers présents dans\r\n";
                    szMessage = szMessage + "la base de données. Confirmez-vous la suppression des données ?";
                    if (ClassesDAO.Library.bDialogMess(true, szMessage, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No))
                    {
                        bQuit = true;
                    }
                    else
                    {
                        bQuit = false;
                    }
                }
            }
            if (bQuit)
            {
                // Clearing quote models removes every model not assigned to a quote or dossier,
                // hence its own confirmation.
                if (strChgtMisArg.strMaintSql.bRazModelesDevisPM)
                {
                    szMessage = "Attention, vous avez coché la case '";
                    szMessage = szMessage + "Effacer les modèles de devis (lettre de mission)'.\r\n";
                    szMessage = szMessage + "Le traitement supprimera tous les modèles de devis\r\n";
                    szMessage = szMessage + "non affectés à devis ou un dossier.\r\n";
                    szMessage = szMessage + "Confirmez-vous la suppression des données ?";
                    if (ClassesDAO.Library.bDialogMess(true, szMessage, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No))
                    {
                        bQuit = true;
                    }
                    else
                    {
                        bQuit = false;
                    }
                }
            }
            if (bQuit)
            {
                szMessage = "";
                // When one of these five entity-bound kinds is selected and no entity is chosen
                // (null or 0), the warning goes in front of the final confirmation, which still
                // lets the user go on.
                if (strChgtMisArg.strMaintSql.bRazGestionCabinet || strChgtMisArg.strMaintSql.bRazBudgetsPlannings || strChgtMisArg.strMaintSql.bRazLettreMissionSimplifiee || strChgtMisArg.strMaintSql.bRazMissions || strChgtMisArg.strMaintSql.bRazGroupesFacturation)
                {
                    if (ClassesDAO.CopyLibrary.lNullZero(strChgtMisArg.strMaintSql.vlNoEnregEnt) == 0)
                    {
                        szMessage = szMessage + "Attention ! Vous n'avez pas précisé d'entité.\r\n";
                    }
                }
                if (bDerniereConfirmationSuppressionDossier(ref strChgtMisArg, szMessage, false))
                {
                    bQuit = true;
                }
                else
                {
                    bQuit = false;
                }
            }
            if (bQuit)
            {

                // The entity's dossier row is loaded by its record number into strDos, and its
                // code goes to vszCodeDossierSuppr so error messages from the procedure check name
                // that dossier.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strChgtMisArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                strChgtMisArg.strMaintSql.strDos.vlDosNoEnreg = strChgtMisArg.strMaintSql.vlNoEnregEnt;
                ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(strChgtMisArg.strArg, strChgtMisArg.strMaintSql.strDos);

                strChgtMisArg.strMaintSql.vszCodeDossierSuppr = strChgtMisArg.strMaintSql.strDos.vszDosCodeDossier;
                // The group is loaded by record number to get its code; both codes are then passed
                // to the clearing procedure, and the base is closed once it returns.
                objGroupeTable01.vlGrpNoEnreg = strChgtMisArg.strMaintSql.vlNoEnregGrp;
                ClassesDAO.RechEnregTables.bRechEnregTableGroupesWithNoEnreg(strChgtMisArg.strArg, objGroupeTable01, objGroupeAutreTable);
                EffacerRazDatasEntiteGroupe(ref strChgtMisArg, strChgtMisArg.strMaintSql.strDos.vszDosCodeDossier, objGroupeTable01.vszGrpCodeGroupe);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChgtMisArg.strArg.strTbaSql);
            }
        }
    }
}
