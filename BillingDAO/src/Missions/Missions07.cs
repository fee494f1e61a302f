/*
 * Deletes, adds and lists "mission code" records (a code plus a label) in the SQL Server database.
 * LancerSuppressionOneMissionCodeWithStruChgtMis runs the private steps in a fixed chain: look up
 * the record by number, ask a first confirmation, check five other tables for references, ask a
 * last confirmation, run the delete procedure, then look the record up again. The caller's
 * StruChgtMis, passed by ref, carries the record number in and the bOkSupprPrd outcome flag out.
 * bLancerAddProduitGestionCodeProduitWithStruAjoutMissionCode validates a label and code, then
 * inserts. LancerOuvrirGestionMissionCode opens the grid form for this data.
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
    public class Missions07
    {

        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Shared helper set used here for dialogs, record lookups, SQL string building and
        /// connection handling.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        /// <summary>
        /// The two helper objects are built from the same ArgumentsDAO and ClassesDAO as this
        /// class, so they work on the same context.
        /// </summary>
        public Missions07(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO; ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Returns true to go on. When bDialogBoxForSuppr is false, no question is asked and the
        /// answer is always true. When the user answers no, it also sets bOkSupprPrd to false so
        /// the caller sees the deletion was refused.
        /// </summary>
        private bool bConfirmationSuppressionMissionCode(ref StruChgtMis strChgtMisArg, bool bDerniereConfirmationArg)
        {
            bool functionReturnValue = false;
            if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr)
            {
                string szMessage = "";
                if (bDerniereConfirmationArg)
                {
                    // On the second call (bDerniereConfirmationArg true) the text starts with an
                    // extra warning line, then the question, the label, and the code in brackets,
                    // for example "...mission ? \r\nAudit (audit)".
                    szMessage += "Dernier message de confirmation." + "\r\n";
                }
                szMessage += "Confirmez-vous la suppression du libellé de mission ?" + " " + "\r\n";
                szMessage += ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.strMicSuppr.vszMicLibelleMission);
                szMessage = szMessage + " " + "(" + strChgtMisArg.strMaintSql.strMicSuppr.vszMicCodeMission + ")";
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
        /// Checks that the record to delete exists by loading it by number into strMicSuppr. This
        /// also fills the label and code that the later confirmation and reference-check messages
        /// use.
        /// </summary>
        private bool bTesterMissionCodeExisteSupprDossier(ref StruChgtMis strChgtMisArg)
        {
            string szMessageErreur = "";
            bool functionReturnValue = true;
            // The lookup reads the number from strMicSuppr, so the number to delete is copied into
            // it first.
            strChgtMisArg.strMaintSql.strMicSuppr.vlMicNoEnreg = strChgtMisArg.strMaintSql.vlMicNoEnregSuppr;
            bool bOkTrouve = ClassesDAO.RechEnregTables.bRechEnregTableMissionCodeWithNoEnreg(strChgtMisArg.strArg, strChgtMisArg.strMaintSql.strMicSuppr);
            if (!bOkTrouve)
            {
                szMessageErreur = "Ce libellé de mission n'existe pas.";
                // In no-dialog mode the error is written through AjoutEnregErreurADOWithRecordSet
                // under szCodeAppliForErreur instead of being shown, so a run without user
                // interaction is not stopped by a message box.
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
        /// Runs after the delete procedure. It finds the record by the same number again, and
        /// reports an error if the row is still there. Unlike the other checks, it leaves
        /// bOkSupprPrd unchanged.
        /// </summary>
        private bool bTesterMissionCodeExisteAfterSuppression(ref StruChgtMis strChgtMisArg)
        {
            string szMessageErreur = "";
            bool functionReturnValue = true;
            strChgtMisArg.strMaintSql.strMicSuppr.vlMicNoEnreg = strChgtMisArg.strMaintSql.vlMicNoEnregSuppr;
            bool bOkTrouve = ClassesDAO.RechEnregTables.bRechEnregTableMissionCodeWithNoEnreg(strChgtMisArg.strArg, strChgtMisArg.strMaintSql.strMicSuppr);
            if (bOkTrouve)
            {
                szMessageErreur = "Erreur SQL" + "\r\n";
                szMessageErreur += "Ce libellé de mission existe toujours." + "\r\n";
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
        /// Prepares strSupprOneData once, then asks bRechCodeInTableForSupprCode to search each
        /// dependent table in turn: Missions, DevisLMMission, CategComptableMission,
        /// PackLMTempsDetail, ProduitTer. Only szTableRechSuppr changes between calls. The first
        /// false stops the chain.
        /// </summary>
        private bool bTesterSiMissionCodeSupprimable(ref StruChgtMis strChgtMisArg)
        {
            bool functionReturnValue = true;
            // functionReturnValue is still true here, so this block always runs.
            if (functionReturnValue)
            {
                // The search goes by record number in the "micNoEnreg" field, not by a code, so
                // the code is set to null.
                strChgtMisArg.strMaintSql.strSupprOneData.vszCodeSuppression = null;
                strChgtMisArg.strMaintSql.strSupprOneData.vlNoEnregSuppression = strChgtMisArg.strMaintSql.vlMicNoEnregSuppr;
                strChgtMisArg.strMaintSql.strSupprOneData.szNameFieldCodeSuppr = "micNoEnreg";
                strChgtMisArg.strMaintSql.strRef.vszRefTableReference = "MissionCode";
                // These labels are passed on for the message the search helper can show when it
                // finds the record in use.
                strChgtMisArg.strMaintSql.strSupprOneData.szLibelleCategorieForMsgBox = "Libellé de mission";
                strChgtMisArg.strMaintSql.strSupprOneData.szLibelleDataSupprForMsgBox = strChgtMisArg.strMaintSql.strMicSuppr.vszMicLibelleMission;
                strChgtMisArg.strMaintSql.strSupprOneData.szCodeDataSupprForMsgBox = strChgtMisArg.strMaintSql.strMicSuppr.vszMicCodeMission;
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "Missions";
                functionReturnValue = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }
            if (functionReturnValue)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "DevisLMMission";
                functionReturnValue = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }
            if (functionReturnValue)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "CategComptableMission";
                functionReturnValue = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }
            if (functionReturnValue)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "PackLMTempsDetail";
                functionReturnValue = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }
            if (functionReturnValue)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "ProduitTer";
                functionReturnValue = ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }
            // If any table search fails, bOkSupprPrd is set to false so the caller knows the
            // record was kept.
            if (!functionReturnValue)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = false;
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Builds an EXECUTE of procGISupprOneEnregMic from the current user id, as a SQL string,
        /// and the record number, as a SQL integer. It then runs it on the open connection, with
        /// exception dialog and end-of-program options set to Yes.
        /// </summary>
        private void SupprimerOneMissionCode(ref StruChgtMis strChgtMisArg)
        {
            string szRequeteSql = "EXECUTE procGISupprOneEnregMic ";
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strArg.GetUserIdCoalaFrm(), true);
            szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strChgtMisArg.strMaintSql.vlMicNoEnregSuppr, false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strChgtMisArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
        }

        /// <summary>
        /// Deletion entry point. bContinuer goes false at the first failing step, and every later
        /// step is skipped. The database is opened only if bOpenDataBaseArg is true and closed only
        /// if bCloseDataBaseArg is true. A caller passing false for opening must already hold an
        /// open connection in strArg.strTbaSql.
        /// </summary>
        public void LancerSuppressionOneMissionCodeWithStruChgtMis(ref StruChgtMis strChgtMisArg, bool bOpenDataBaseArg, bool bCloseDataBaseArg)
        {
            bool bContinuer = true;
            // Assumes success up front. Each failing step before the delete resets this flag to
            // false.
            strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = true;
            if (bOpenDataBaseArg)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strChgtMisArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
            }
            if (bContinuer)
            {
                // Must run before the confirmations, because it loads the label and code that the
                // confirmation text shows.
                bContinuer = bTesterMissionCodeExisteSupprDossier(ref strChgtMisArg);
            }
            if (bContinuer)
            {
                bContinuer = bConfirmationSuppressionMissionCode(ref strChgtMisArg, false);
            }
            if (bContinuer)
            {
                bContinuer = bTesterSiMissionCodeSupprimable(ref strChgtMisArg);
            }
            if (bContinuer)
            {
                bContinuer = bConfirmationSuppressionMissionCode(ref strChgtMisArg, true);
            }
            if (bContinuer)
            {
                SupprimerOneMissionCode(ref strChgtMisArg);
                // The result of this post-delete check is not used for control flow. The close
                // step below still runs.
                bTesterMissionCodeExisteAfterSuppression(ref strChgtMisArg);
            }
            // The close step runs whether or not the deletion went ahead.
            if (bCloseDataBaseArg)
            {
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChgtMisArg.strArg.strTbaSql);
            }
        }

        /// <summary>
        /// Opens the database and validates the input, showing a dialog and returning false on each
        /// failure. It then inserts the new mission code and closes the database on every path. The
        /// steps are: the label is required; a supplied code must pass the code-format check; a
        /// missing code is derived from the label; and the label/code pair must not already exist.
        /// </summary>
        public bool bLancerAddProduitGestionCodeProduitWithStruAjoutMissionCode(ref StruAjoutMissionCode strAjoutMissionCodeArg)
        {
            bool bFunctionReturnValue = true;
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strAjoutMissionCodeArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
            if (bFunctionReturnValue && Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strAjoutMissionCodeArg.szLibelleProduit)) == 0)
            {
                ClassesDAO.CopyLibrary.DialogMess(true, "Libellé non précisé.", "Sage Gestion Cabinet Experts");
                bFunctionReturnValue = false;
            }
            // A supplied code is accepted only if szCoderCodeWithLibelle returns it unchanged. Any
            // change means the code holds characters that function rewrites.
            if (bFunctionReturnValue && Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strAjoutMissionCodeArg.szCodeProduit)) > 0)
            {
                if (ClassesDAO.Library.szCoderCodeWithLibelle(strAjoutMissionCodeArg.szCodeProduit) != strAjoutMissionCodeArg.szCodeProduit)
                {
                    string szMessage = "Le code mission ne peut avoir que des caractères alphanumériques.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Sage Gestion Cabinet Experts");
                    bFunctionReturnValue = false;
                }
            }
            if (bFunctionReturnValue)
            {
                // With no code given, the code becomes the lower-case result of
                // szCoderCodeWithLibelle applied to the label. The duplicate check and the insert
                // both use this derived code.
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strAjoutMissionCodeArg.szCodeProduit)) == 0)
                {
                    strAjoutMissionCodeArg.szCodeProduit = Strings.LCase(ClassesDAO.Library.szCoderCodeWithLibelle(strAjoutMissionCodeArg.szLibelleProduit));
                }
                strAjoutMissionCodeArg.strMicNew.vszMicCodeMission = strAjoutMissionCodeArg.szCodeProduit;
                strAjoutMissionCodeArg.strMicNew.vszMicLibelleMission = strAjoutMissionCodeArg.szLibelleProduit;
                // The duplicate lookup matches on the code and label pair now held in strMicNew.
                bool bOkTrouve = ClassesDAO.RechEnregTables.bRechEnregTableMissionCodeWithCodeLibelle(strAjoutMissionCodeArg.strArg, strAjoutMissionCodeArg.strMicNew);
                if (bOkTrouve)
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, "La combinaison libellé/code mission existe déjà.", "Sage Gestion Cabinet Experts");
                    bFunctionReturnValue = false;
                }
            }
            if (bFunctionReturnValue)
            {
                strAjoutMissionCodeArg.strMicNew.vszMicCodeMission = strAjoutMissionCodeArg.szCodeProduit;
                strAjoutMissionCodeArg.strMicNew.vszMicLibelleMission = strAjoutMissionCodeArg.szLibelleProduit;
                // New mission codes are stored with both flags set to the integer form of false.
                strAjoutMissionCodeArg.strMicNew.viMicLettreDeMission = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                strAjoutMissionCodeArg.strMicNew.viMicToutesPrestationsEligibles = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                // On success, bFunctionReturnValue stays true. On failure, an insertion error
                // dialog is shown.
                bFunctionReturnValue = ReecritAjoutEnreg01.bAddRechEnregInTableMissionCode(ref strAjoutMissionCodeArg.strArg, ref strAjoutMissionCodeArg.strMicNew);
                if (!bFunctionReturnValue)
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, "Erreur insertion SQL.", "Sage Gestion Cabinet Experts");
                }
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strAjoutMissionCodeArg.strArg.strTbaSql);
            return bFunctionReturnValue;
        }

        /// <summary>
        /// Shows the generic grid form in "GESTION_MISSION_CODE" mode as a modal dialog, so this
        /// call returns only after the form is closed.
        /// </summary>
        public void LancerOuvrirGestionMissionCode(StruArg strArgArg)
        {
            FrmGridGener05 FrmGridGener05 = new FrmGridGener05(ArgumentsDAO, ClassesDAO);
            FrmGridGener05.gszTypeTraitement = "GESTION_MISSION_CODE";
            FrmGridGener05.ShowDialog();
        }

    }

}
