/*
 * Deletes one mission from the SQL database after the user confirms it and after checks that no
 * dependent table still points to it. LancerSupprimerOneMission builds a StruRecondMission from
 * the caller's arguments, takes the mission number from its filter, and passes the structure by
 * reference to bSupprimerOneMissionWithStruRecondMission. That method opens the SQL connection,
 * makes sure the mission exists, then asks for confirmation, runs the usage checks and finally
 * calls a stored procedure. It closes the connection before returning. The caller's result is then
 * written out through ContenuRepertoire01, and every step reports problems to the user through a
 * dialog message.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using Microsoft.VisualBasic;
using System;

namespace BillingDAO.Missions
{
    public class Missions09
    {
        // Fonctions pour la suppression d'UNE mission

        // Fonction à appeler : LancerSupprimerOneMission

        // Fonctions locales :
        // bSupprimerOneMissionWithStruRecondMission()

        // bConfirmationSuppressionOneMission()
        // bTesterMissionSupprimable()
        // SousFonctions : bTesterMissionOneOneTableSupprimable
        // bSupprimerOneMissionWithOutData()

        // vlNoEnregMisSuppr = struRecondMissionArg.strFiltrePrcp01.strFiltreMissions.vlNoEnregMissionFrm
        // bSupprimerOneMissionWithStruRecondMission
        // - bTesterMissionSupprimable : En sous fonctions : bTesterMissionOneOneTableSupprimable
        // - bConfirmationSuppressionOneMission
        // - bSupprimerOneMissionWithOutData

        ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Shared helper container; the database, dialog and record-lookup calls below all go
        /// through it.
        /// </summary>
        ClassesDAO ClassesDAO { get; set; }

        // Déclarer les classes utilisées
        RazStructTables RazStructTables { get; set; }

        /// <summary>
        /// Created in the constructor but not called by the methods shown here.
        /// </summary>
        RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Created in the constructor but not called by the methods shown here.
        /// </summary>
        ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }








        /// <summary>
        /// Keeps the two shared objects and passes the same instances to the helper classes it
        /// creates, so they all work on the same arguments and libraries.
        /// </summary>
        public Missions09(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            // Déclarer les classes utilisées
            RazStructTables = new RazStructTables();

            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);

            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Checks one dependent table for rows whose szFieldNameArg equals the mission number being
        /// deleted, and returns false, after showing szMessArg in the refusal message, when that
        /// table blocks the deletion.
        /// </summary>
        private bool bTesterMissionOneOneTableSupprimable(ref StruRecondMission strRecondMissionArg, string szMessArg, string szTableNameArg, string szFieldNameArg)
        {
            // Fonction appelée à partir de bTesterMissionSupprimable

            // Cette fonction permet de tester si la mission que l'on souhaite supprimer peut l'être
            // Il faut pour cela vérifier qu'elle n'est pas utilisée dans la table szTableNameArg (champ szFieldNameArg)
            // Si c'est le cas elle ne sera pas supprimable et le message szMessArg est affiché

            // Appels de fonctions
            // - bRechCountEnregInTable
            // - CopyLibrary.DialogMess

            bool bTesterMissionOneOneTableSupprimableRet = true;
            string szMess;
            int viNbreEnreg = 0;

            bTesterMissionOneOneTableSupprimableRet = true;

            // Alias given to the Count(*) column, so the count helper can read the value back by
            // this name.
            string szMissionNameCount01 = "NbreMis01";

            // Table and field names are concatenated directly, so they must be valid SQL
            // identifiers supplied by the caller; the mission number is formatted by
            // szRenvNbreSQLInteger.
            string szSelect = "Select Count(*) As " + szMissionNameCount01 + " From " + szTableNameArg;
            szSelect = szSelect + " Where " + szFieldNameArg + " = ";
            szSelect = szSelect + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.vlNoEnregMisSuppr, false);

            // When the count lookup reports true, the mission counts as in use and viNbreEnreg
            // holds the number of matching rows. A false result leaves the method returning true.
            if (ClassesDAO.RechEnregTables.bRechCountEnregInTable(strRecondMissionArg.strArg, szSelect, szMissionNameCount01, ref viNbreEnreg))
            {
                szMess = "Vous ne pouvez pas supprimer cette mission car" + "\r\n";
                szMess += "elle est " + szMessArg + "\r\n";
                // For example, 3 referencing invoice lines give a last message line of "(3
                // enregistrement(s))".
                szMess = szMess + "(" + System.Convert.ToString(viNbreEnreg) + " enregistrement(s))";
                ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                bTesterMissionOneOneTableSupprimableRet = false;
            }
            return bTesterMissionOneOneTableSupprimableRet;
        }

        /// <summary>
        /// Runs the per-table checks in a fixed order and stops at the first table that blocks the
        /// deletion, so the user sees at most one refusal message.
        /// </summary>
        private bool bTesterMissionSupprimable(ref StruRecondMission strRecondMissionArg)
        {
            // Fonction appelée à partir de bSupprimerOneMissionWithStruRecondMission

            // Cette fonction permet de tester si la mission que l'on souhaite supprimer peut l'être
            // Il faut pour cela vérifier qu'elle n'est pas utilisée dans les lignes des factures,
            // la production, les budgets et plannings, les activités prévues,
            // les journaux de retraitement et les alertes non planifiées

            // Appels de fonctions
            // - bTesterMissionOneOneTableSupprimable

            bool bTesterMissionSupprimableRet = true;
            string szTableNameArg;
            string szFieldNameArg;
            string szMessArg;

            // Each block runs only while every earlier check has passed. Once a check returns
            // false, the later tables are not queried.
            if(bTesterMissionSupprimableRet)
            {
                szTableNameArg = "LignesFactures";
                szFieldNameArg = "lfaNoEnregMis";
                szMessArg = "affectée à des lignes de facture.";
                bTesterMissionSupprimableRet = bTesterMissionOneOneTableSupprimable(ref strRecondMissionArg, szMessArg, szTableNameArg, szFieldNameArg);
            }
            if (bTesterMissionSupprimableRet)
            {
                szTableNameArg = "Production";
                szFieldNameArg = "proNoEnregMis";
                szMessArg = "affectée à des lignes de production.";
                bTesterMissionSupprimableRet = bTesterMissionOneOneTableSupprimable(ref strRecondMissionArg, szMessArg, szTableNameArg, szFieldNameArg);
            }
            if (bTesterMissionSupprimableRet)
            {
                szTableNameArg = "BudgetsActivites";
                szFieldNameArg = "buaNoEnregMis";
                szMessArg = "utilisée pour les budgets et plannings.";
                bTesterMissionSupprimableRet = bTesterMissionOneOneTableSupprimable(ref strRecondMissionArg, szMessArg, szTableNameArg, szFieldNameArg);
            }
            if (bTesterMissionSupprimableRet)
            {
                // Uses the same message text as the BudgetsActivites check, so both tables give
                // the same refusal to the user.
                szTableNameArg = "TachesCollaborateurs ";
                szFieldNameArg = "tacNoEnregMis";
                szMessArg = "utilisée pour les budgets et plannings.";
                bTesterMissionSupprimableRet = bTesterMissionOneOneTableSupprimable(ref strRecondMissionArg, szMessArg, szTableNameArg, szFieldNameArg);
            }
            // The planned-activities table is checked only when the caller's filter sets
            // bRechInMpiForSupprOneMissionFrm. Otherwise, rows there never block the deletion.
            if (bTesterMissionSupprimableRet && strRecondMissionArg.strFiltrePrcp01.strFiltreMissions.bRechInMpiForSupprOneMissionFrm)
            {
                szTableNameArg = "MissionsActivitesPrevues";
                szFieldNameArg = "mpiNoEnregMis";
                szMessArg = "utilisée pour la lettre de mission (activités prévues).";
                bTesterMissionSupprimableRet = bTesterMissionOneOneTableSupprimable(ref strRecondMissionArg, szMessArg, szTableNameArg, szFieldNameArg);
            }
            if (bTesterMissionSupprimableRet)
            {
                szTableNameArg = "JournalRetrait";
                szFieldNameArg = "jrtNoEnregMis";
                szMessArg = "utilisée dans les journaux de retraitement.";
                bTesterMissionSupprimableRet = bTesterMissionOneOneTableSupprimable(ref strRecondMissionArg, szMessArg, szTableNameArg, szFieldNameArg);
            }
            if (bTesterMissionSupprimableRet)
            {
                szTableNameArg = "AlertesNonPlanifiees";
                szFieldNameArg = "anpNoEnregMis";
                szMessArg = "utilisée pour les alertes non planifiées ";
                szMessArg += "(budgets des temps et espace expert).";
                bTesterMissionSupprimableRet = bTesterMissionOneOneTableSupprimable(ref strRecondMissionArg, szMessArg, szTableNameArg, szFieldNameArg);
            }
            return bTesterMissionSupprimableRet;
        }

        /// <summary>
        /// Builds a yes/no question from the mission data already loaded by the existence lookup,
        /// so it must run after bRechEnregTableMissionsWithMisNoEnreg has filled strMis, strMic and
        /// strMim.
        /// </summary>
        private bool bConfirmationSuppressionOneMission(ref StruRecondMission strRecondMissionArg)
        {
            // Fonction appelée à partir de bSupprimerOneMissionWithStruRecondMission

            // Appels de fonctions
            // - CopyLibrary.bRenvBooleanWithInteger
            // - CopyLibrary.szNullVide
            // - Library.bDialogMess

            // Fonction Strings.Space

            bool bConfirmationSuppressionOneMissionRet = false;
            string szMess;

            szMess = "Confirmez-vous la suppression de la ";

            // A production/billing flag that converts to false gives the wording "lettre de
            // mission"; any other value gives "mission".
            if(!ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strTablesMission.strMis.viMisProductionFacturation))
            {
                szMess += "lettre de mission ";
            }
            else
            {
                szMess += "mission ";
            }

            // szNullVide is applied to the label and the vintage code before they are appended to
            // the question.
            szMess += ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strTablesMission.strMic.vszMicLibelleMission);
            szMess = szMess + Strings.Space(1) + ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strTablesMission.strMim.vszMimCodeMillesime);
            szMess = szMess + Strings.Space(1) + "?";

            // The dialog's default button is No, so simply accepting the dialog leaves the mission
            // in place. Only an explicit Yes returns true.
            if (ClassesDAO.Library.bDialogMess(true, szMess, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No))
            {
                bConfirmationSuppressionOneMissionRet = true;
            }
            return bConfirmationSuppressionOneMissionRet;
        }

        /// <summary>
        /// Deletes the mission by executing procGISupprimerOneMission, then reads the mission
        /// again. The deletion counts as successful only if that read no longer finds it.
        /// </summary>
        private bool bSupprimerOneMissionWithOutData(ref StruRecondMission strRecondMissionArg)
        {
            // Fonction appelée à partir de bSupprimerOneMissionWithStruRecondMission

            // La suppression est faite par la procédure stockée procGISupprimerOneMission
            // puis on vérifie que la mission n'existe plus en base

            // Appels de fonctions
            // - szRenvChaineSQL
            // - szRenvNbreSQLInteger
            // - LibraryBdd.ExecuteRequeteSqlSvrADO
            // - bRechEnregTableMissionsWithMisNoEnreg
            // - CopyLibrary.DialogMess

            bool bSupprimerOneMissionWithOutDataRet = true;
            string szMess;
            string szRequeteSql;

            // The procedure receives the user identifier, the mission number and an integer made
            // from true, in that order.
            szRequeteSql = "EXECUTE procGISupprimerOneMission ";
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.strArg.GetUserIdCoalaFrm(), true);
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.vlNoEnregMisSuppr, true);
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);

            // Exceptions are neither shown nor made fatal here. A failed execution is detected
            // only by the existence check that follows.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strRecondMissionArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            // Sets the lookup key again so that the check targets exactly the mission number that
            // was just deleted.
            strRecondMissionArg.strTablesMission.strMis.vlMisNoEnreg = strRecondMissionArg.vlNoEnregMisSuppr;
            // Finding the record means the procedure did not remove it, so the method reports an
            // error and returns false.
            if (ClassesDAO.RechEnregTables.bRechEnregTableMissionsWithMisNoEnreg(strRecondMissionArg.strArg, strRecondMissionArg.strTablesMission.strMis, strRecondMissionArg.strTablesMission.strMia, strRecondMissionArg.strTablesMission.strMic, strRecondMissionArg.strTablesMission.strMim))
            {
                szMess = "Erreur : la mission n'a pu être supprimée dans la base SQL. ";
                ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                bSupprimerOneMissionWithOutDataRet = false;
            }

            return bSupprimerOneMissionWithOutDataRet;
        }


        /// <summary>
        /// Returns true only when the mission existed, the user confirmed, no dependent table
        /// blocked it and the post-delete check no longer finds it. On every other path the result
        /// stays false.
        /// </summary>
        public bool bSupprimerOneMissionWithStruRecondMission(ref StruRecondMission strRecondMissionArg)
        {
            // Fonction appelée à partir de LancerSupprimerOneMission

            // Appels de fonctions
            // - OuvrirBaseSqlServerADO
            // - CloseBaseSqlServerADO
            // - bRechEnregTableMissionsWithMisNoEnreg
            // - CopyLibrary.DialogMess
            // * bConfirmationSuppressionOneMission
            // * bTesterMissionSupprimable
            // * bSupprimerOneMissionWithOutData

            bool bSupprimerOneMissionWithStruRecondMissionRet = false;
            string szMessErr;

            // Ouvrir Bases SQL 29/01/2021
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            // The lookup reads vlMisNoEnreg, so the number to delete is copied into it first.
            strRecondMissionArg.strTablesMission.strMis.vlMisNoEnreg = strRecondMissionArg.vlNoEnregMisSuppr;
            // A missing mission stops the process with an error message. No confirmation is asked
            // and nothing is deleted.
            if (!ClassesDAO.RechEnregTables.bRechEnregTableMissionsWithMisNoEnreg(strRecondMissionArg.strArg, strRecondMissionArg.strTablesMission.strMis, strRecondMissionArg.strTablesMission.strMia, strRecondMissionArg.strTablesMission.strMic, strRecondMissionArg.strTablesMission.strMim))
            {
                szMessErr = "Erreur : la mission à supprimer n'existe pas en base SQL. ";
                ClassesDAO.CopyLibrary.DialogMess(true, szMessErr, "Sage Gestion Cabinet Experts");
            }
            else if (bConfirmationSuppressionOneMission(ref strRecondMissionArg) && bTesterMissionSupprimable(ref strRecondMissionArg) && bSupprimerOneMissionWithOutData(ref strRecondMissionArg))
            {
                bSupprimerOneMissionWithStruRecondMissionRet = true;
            }

            // Fermer Bases SQL 29/01/2021
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);
            return bSupprimerOneMissionWithStruRecondMissionRet;
        }


        /// <summary>
        /// Entry point. It fills a fresh StruRecondMission from the caller's arguments, runs the
        /// deletion and reports the true/false outcome.
        /// </summary>
        public void LancerSupprimerOneMission(StruArg strArgArg)
        {

            // 20/01/2021
            // Fonction appelée à partir de Billing

            StruRecondMission strRecondMissionArg = new StruRecondMission(ArgumentsDAO, ClassesDAO);
            // Initialize runs before strArg is assigned, so the caller's arguments are not
            // overwritten by the reset.
            strRecondMissionArg.Initialize();
            strRecondMissionArg.strArg = strArgArg;

            // The filter must be filled from the arguments before the next line reads
            // vlNoEnregMissionFrm from it.
            strRecondMissionArg.RensStruFiltrePrcp01(ref strRecondMissionArg.strArg);
            strRecondMissionArg.vlNoEnregMisSuppr = strRecondMissionArg.strFiltrePrcp01.strFiltreMissions.vlNoEnregMissionFrm;

            bool bSupprimerOneMissionWithStruRecondMissionRet = false;
            bSupprimerOneMissionWithStruRecondMissionRet = bSupprimerOneMissionWithStruRecondMission(ref strRecondMissionArg);

            // The boolean result is passed with the arguments to ContenuRepertoire01 rather than
            // returned, since this method is void.
            ClassesDAO.ContenuRepertoire01.LanceEcrireResultTrueFalseInFileNameResultTest(strRecondMissionArg.strArg, bSupprimerOneMissionWithStruRecondMissionRet);

        }

    }
}
