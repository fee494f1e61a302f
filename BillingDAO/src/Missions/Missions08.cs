/*
 * Deletes, adds and lists mission millésime records in the SQL Server database, keyed by record
 * number and identified by a millésime code. LancerSuppressionOneMissionMillesimeWithStruChgtMis
 * chains the private steps: find the record by number, ask a first confirmation, check the
 * Missions and DevisDateLM tables for references, ask a last confirmation, run the delete
 * procedure, then look the record up again. The caller's StruChgtMis, passed by ref, supplies
 * vlMimNoEnregSuppr and receives the bOkSupprPrd outcome.
 * bLancerAddProduitGestionCodeProduitWithStruAjoutMissionMillesime validates a millésime code,
 * then inserts it. LancerOuvrirGestionMissionMillesime opens the grid form for this data.
 */
using System.Windows.Forms;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Forms;

namespace BillingDAO.Missions
{
    public class Missions08
    {

        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Shared helper set used for dialogs, record lookups, SQL string building and connection
        /// handling.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        public Missions08(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO; ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Returns true to go on. Without dialog mode, it returns true without asking. A "no"
        /// answer also sets bOkSupprPrd to false. For example, millésime 2023 on the last call
        /// gives "Dernier message de confirmation.\r\nConfirmez-vous la suppression du millésime
        /// 2023 ?".
        /// </summary>
        private bool bConfirmationSuppressionMissionMillesime(ref StruChgtMis strChgtMisArg, bool bDerniereConfirmationArg)
        {
            bool functionReturnValue = false;
            if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr)
            {
                string szMessage = "";
                if (bDerniereConfirmationArg)
                {
                    szMessage += "Dernier message de confirmation." + "\r\n";
                }
                szMessage += "Confirmez-vous la suppression du millésime ";
                szMessage += ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.strMimSuppr.vszMimCodeMillesime);
                szMessage = szMessage + Strings.Space(1) + "?";
                // The dialog defaults to No, so pressing Enter does not confirm the deletion.
                bool bRetourMsgbox = ClassesDAO.Library.bDialogMess(true, szMessage, "Suppression produit", EnumDefaultButtonMsgBoxYesNo.No);
                if (bRetourMsgbox)
                {
                    functionReturnValue = true;
                }
                else
                {
                    functionReturnValue = false;
                    strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = false;
                }
            }
            else
            {
                functionReturnValue = true;
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Loads the record to delete by number into strMimSuppr. This fails the chain if it is not
        /// found, and provides the millésime code shown in the later messages.
        /// </summary>
        private bool bTesterMissionMillesimeExisteSupprDossier(ref StruChgtMis strChgtMisArg)
        {
            string szMessageErreur = "";
            bool functionReturnValue = true;
            // The lookup reads the number from strMimSuppr, so the number to delete is copied in
            // first.
            strChgtMisArg.strMaintSql.strMimSuppr.vlMimNoEnreg = strChgtMisArg.strMaintSql.vlMimNoEnregSuppr;
            bool bOkTrouve = ClassesDAO.RechEnregTables.bRechEnregTableMissionMillesimeWithNoEnreg(strChgtMisArg.strArg, strChgtMisArg.strMaintSql.strMimSuppr);
            if (!bOkTrouve)
            {
                szMessageErreur = "Ce millésime n'existe pas.";
                // Without dialog mode, the error is recorded through
                // AjoutEnregErreurADOWithRecordSet under szCodeAppliForErreur instead of being
                // shown.
                if (!strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr)
                {
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliForErreur, szMessageErreur);
                }
                else
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessageErreur, "Sage Gestion Cabinet Experts");
                }
                functionReturnValue = false;
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = false;
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Run after the delete. If the same record number is still found, it reports "existe
        /// toujours". It leaves bOkSupprPrd unchanged.
        /// </summary>
        private bool bTesterMissionMillesimeExisteAfterSuppression(ref StruChgtMis strChgtMisArg)
        {
            string szMessageErreur = "";
            bool functionReturnValue = true;
            strChgtMisArg.strMaintSql.strMimSuppr.vlMimNoEnreg = strChgtMisArg.strMaintSql.vlMimNoEnregSuppr;
            bool bOkTrouve = ClassesDAO.RechEnregTables.bRechEnregTableMissionMillesimeWithNoEnreg(strChgtMisArg.strArg, strChgtMisArg.strMaintSql.strMimSuppr);
            if (bOkTrouve)
            {
                szMessageErreur = "Erreur SQL" + "\r\n";
                szMessageErreur += "Ce millésime existe toujours." + "\r\n";
                szMessageErreur += "Suppression non réalisée.";
                if (!strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr)
                {
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliForErreur, szMessageErreur);
                }
                else
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessageErreur, "Sage Gestion Cabinet Experts");
                }
                functionReturnValue = false;
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Fills strSupprOneData for a search by record number in the "mimNoEnreg" field. It then
        /// asks bRechCodeInTableForSupprCode to check Missions, then DevisDateLM, and stops at the
        /// first false.
        /// </summary>
        private bool bTesterSiMissionMillesimeSupprimable(ref StruChgtMis strChgtMisArg)
        {
            bool functionReturnValue = true;
            // functionReturnValue is still true here, so this block always runs.
            if (functionReturnValue)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.vszCodeSuppression = null;
                strChgtMisArg.strMaintSql.strSupprOneData.vlNoEnregSuppression = strChgtMisArg.strMaintSql.vlMimNoEnregSuppr;
                strChgtMisArg.strMaintSql.strSupprOneData.szNameFieldCodeSuppr = "mimNoEnreg";
                strChgtMisArg.strMaintSql.strRef.vszRefTableReference = "MissionMillesime";
                strChgtMisArg.strMaintSql.strSupprOneData.szLibelleCategorieForMsgBox = "Millésime de mission";
                strChgtMisArg.strMaintSql.strSupprOneData.szLibelleDataSupprForMsgBox = strChgtMisArg.strMaintSql.strMimSuppr.vszMimCodeMillesime;
                // A millésime has only its code, shown as the label, so the separate code part of
                // the message is set to null.
                strChgtMisArg.strMaintSql.strSupprOneData.szCodeDataSupprForMsgBox = null;
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "Missions";
                functionReturnValue = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }
            if (functionReturnValue)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "DevisDateLM";
                functionReturnValue = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }
            // Any reference found or failed search marks the deletion as refused for the caller.
            if (!functionReturnValue)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = false;
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Runs procGISupprOneEnregMim with the current user id as a SQL string and the record
        /// number as a SQL integer, on the connection held in strArg.strTbaSql.
        /// </summary>
        private void SupprimerOneMissionMillesime(ref StruChgtMis strChgtMisArg)
        {
            string szRequeteSql = "EXECUTE procGISupprOneEnregMim ";
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strArg.GetUserIdCoalaFrm(), true);
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strChgtMisArg.strMaintSql.vlMimNoEnregSuppr, false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strChgtMisArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
        }

        /// <summary>
        /// Deletion entry point. The chain stops at the first step that returns false. Opening and
        /// closing the database depend on the two flags, so a caller can run several deletions on
        /// one connection. A caller that does not open must already have an open connection.
        /// </summary>
        public void LancerSuppressionOneMissionMillesimeWithStruChgtMis(ref StruChgtMis strChgtMisArg, bool bOpenDataBaseArg, bool bCloseDataBaseArg)
        {
            bool bContinuer = true;
            // Assumes success. Steps before the delete set this flag to false when they stop the
            // chain.
            strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = true;
            if (bOpenDataBaseArg)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strChgtMisArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
            }
            if (bContinuer)
            {
                // Runs first because it loads the millésime code used in both confirmation texts.
                bContinuer = bTesterMissionMillesimeExisteSupprDossier(ref strChgtMisArg);
            }
            if (bContinuer)
            {
                bContinuer = bConfirmationSuppressionMissionMillesime(ref strChgtMisArg, false);
            }
            if (bContinuer)
            {
                bContinuer = bTesterSiMissionMillesimeSupprimable(ref strChgtMisArg);
            }
            if (bContinuer)
            {
                bContinuer = bConfirmationSuppressionMissionMillesime(ref strChgtMisArg, true);
            }
            if (bContinuer)
            {
                SupprimerOneMissionMillesime(ref strChgtMisArg);
                // The post-delete check reports problems, but its return value is not used.
                bTesterMissionMillesimeExisteAfterSuppression(ref strChgtMisArg);
            }
            // The close step runs whether or not the deletion went ahead.
            if (bCloseDataBaseArg)
            {
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChgtMisArg.strArg.strTbaSql);
            }
        }

        /// <summary>
        /// Opens the database, validates the millésime code, inserts it, and closes the database on
        /// every path. It returns false after showing a dialog for each failed rule.
        /// </summary>
        public bool bLancerAddProduitGestionCodeProduitWithStruAjoutMissionMillesime(ref StruAjoutMissionMillesime strAjoutMissionMillesimeArg)
        {
            bool bFunctionReturnValue = true;
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strAjoutMissionMillesimeArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
            if (bFunctionReturnValue && Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strAjoutMissionMillesimeArg.szCodeMillesime)) == 0)
            {
                ClassesDAO.CopyLibrary.DialogMess(true, "Millésime non précisé.", "Sage Gestion Cabinet Experts");
                bFunctionReturnValue = false;
            }
            if (bFunctionReturnValue)
            {
                strAjoutMissionMillesimeArg.strMimNew.vszMimCodeMillesime = strAjoutMissionMillesimeArg.szCodeMillesime;
                // The duplicate lookup matches on the millésime code alone.
                bool bOkTrouve = ClassesDAO.RechEnregTables.bRechEnregTableMissionMillesimeWithCode(strAjoutMissionMillesimeArg.strArg, strAjoutMissionMillesimeArg.strMimNew);
                if (bOkTrouve)
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, "Le millésime existe déjà.", "Sage Gestion Cabinet Experts");
                    bFunctionReturnValue = false;
                }
            }
            // This format check runs even when an earlier check has already failed, so one call
            // can show two error dialogs, for example for an empty code.
            if (!ClassesDAO.Library.bTesteMilNumYYYY(ClassesDAO.CopyLibrary.szNullVide(strAjoutMissionMillesimeArg.szCodeMillesime)))
            {
                ClassesDAO.CopyLibrary.DialogMess(true, "Le format du millésime est incorrect.", "Sage Gestion Cabinet Experts");
                bFunctionReturnValue = false;
            }
            if (bFunctionReturnValue)
            {
                strAjoutMissionMillesimeArg.strMimNew.vszMimCodeMillesime = strAjoutMissionMillesimeArg.szCodeMillesime;
                // The insert runs only if all three checks passed. A false result from it shows an
                // insertion error dialog.
                bFunctionReturnValue = ReecritAjoutEnreg01.bAddRechEnregInTableMissionMillesime(ref strAjoutMissionMillesimeArg.strArg, ref strAjoutMissionMillesimeArg.strMimNew);
                if (!bFunctionReturnValue)
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, "Erreur insertion SQL.", "Sage Gestion Cabinet Experts");
                }
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strAjoutMissionMillesimeArg.strArg.strTbaSql);
            return bFunctionReturnValue;
        }

        /// <summary>
        /// Shows the generic grid form in "GESTION_MISSION_MILLESIME" mode as a modal dialog, so
        /// this call returns only after the form is closed.
        /// </summary>
        public void LancerOuvrirGestionMissionMillesime(StruArg strArgArg)
        {
            FrmGridGener06 FrmGridGener06 = new FrmGridGener06(ArgumentsDAO, ClassesDAO);
            FrmGridGener06.gszTypeTraitement = "GESTION_MISSION_MILLESIME";
            FrmGridGener06.ShowDialog();
        }

    }

}
