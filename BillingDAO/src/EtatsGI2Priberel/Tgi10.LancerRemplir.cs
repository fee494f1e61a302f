/*
 * Fills the TempBudgAct03 temporary table for a budget report. It can start from a prepared
 * StruEtatBudget, or from a StruMouli whose filter is copied into a new StruEtatBudget. The main
 * path runs only when both header dates are set. It builds the month-name table, opens the GI
 * database and empties this application's rows. It then writes records month by month, filters
 * team collaborators and adds grouped records. Finally it deletes ungrouped rows and fills the
 * label and duration-total text fields before closing the base.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices.ComTypes;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using Microsoft.Win32.SafeHandles;
using CalneLia.BillingCore;
using CalneLia.BillingCore.Database;

namespace BillingDAO.EtatsGI2Priberel
{
    public partial class Tgi10
    {
        public void LancerRemplirEtatsTempBudgAct03WithStruEtatBudget(ref StruEtatBudget strEtatBudgetArg)
        {
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();

            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");

            // Reset the run counters and month index on the shared structure before any rows are
            // written.
            strEtatBudgetArg.lCpteurBis = -100000;

            strEtatBudgetArg.lNoEnregTbt = 0;
            strEtatBudgetArg.vlMois = 0;
            // If either start or end date is null, nothing is done: the table is not cleared and
            // no database is opened.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut) == false && ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin) == false)
            {
                ClassesDAO.EtatPriberelMois01.RensStruNameMois(ref strEtatBudgetArg.strNameMois, ref strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, ref strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);//renseigne le tableau des mois pour afficher en colonne les données en fonction des mois
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strEtatBudgetArg.strArg, (int)EnumOrigineUtilisateur.Billing, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
                ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
                ClassesDAO.SupprTablesTemp01.SupprTempBudgAct03(strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTbt);
                // The destination recordset opened here stays open through the month loop, the
                // collaborator filter and the grouped-record step, and is closed only after them.
                ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strEtatBudgetArg.strRcdDestTbt, strEtatBudgetArg.strArg);
                RemplirEtatsTempBudgAct03BoucleMois(ref strEtatBudgetArg);
                FiltrerCollabosEquipeTbt(ref strEtatBudgetArg);
                AjoutEnregistrementRegroupesInTbt(ref strEtatBudgetArg);//Ajout des enregistrements regroupés dans table TempBudgAct03
                ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strEtatBudgetArg.strRcdDestTbt, strEtatBudgetArg.strArg);

                // Removes rows whose tbtRegroupe equals the integer for false, so only grouped
                // records remain for the label and total steps below.
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO("Delete From TempBudgAct03" + Microsoft.VisualBasic.Strings.Space(1) + szRenvWhereTbtNoPosteCodeApplication(ref strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTbt, true, true) + Microsoft.VisualBasic.Strings.Space(1) + "And" + Microsoft.VisualBasic.Strings.Space(1) + "tbtRegroupe" + Microsoft.VisualBasic.Strings.Space(1) + "=" + Microsoft.VisualBasic.Strings.Space(1) + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false), strEtatBudgetArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                RensLibelleTempBudgAct03(ref strEtatBudgetArg.strArg);
                RensFieldTbtDureeTotCollaboChaine(ref strEtatBudgetArg);
                RensFieldTbtDureeTotDossierChaine(ref strEtatBudgetArg);
                RensFieldTbtDureeTotMisActChaine(ref strEtatBudgetArg);
                RensFieldTbtDureeTotTypeDataChaine(ref strEtatBudgetArg);
                RensFieldTbtDureeTotTotGenChaine(ref strEtatBudgetArg);
                RensFieldTbtDureeTotCalendCollChaine(ref strEtatBudgetArg);
                RensFieldTbtDureeTotABFChaine(ref strEtatBudgetArg);

                // Closes the connection opened before the table was emptied.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strEtatBudgetArg.strArg.strTbaSql);
            }
        }

        public void LancerRemplirEtatsTempBudgAct03WithStruMouli(ref StruMouli strMouliArg)
        {
            // A fresh structure is built for each call, so no state carries over between runs.
            StruEtatBudget strEtatBudget = new StruEtatBudget(ArgumentsDAO, ClassesDAO);
            strEtatBudget.Initialize();
            // Copies the filter from the StruMouli arguments into the new structure before the
            // shared fill routine runs.
            strEtatBudget.RensStruFiltrePrcp01(ref strMouliArg.strArg, true, true);
            LancerRemplirEtatsTempBudgAct03WithStruEtatBudget(ref strEtatBudget);
        }
    }
}
