/*
 * Prepares and opens the monthly collaborator planning reports. Two helpers build SQL filter text
 * that limits a temporary table to the poste value from strArg.GetUserIdCoalaFrm() and to an
 * application code. Both public entry points share one setup: a StruEtatBudget is initialized and
 * filled from the arguments, then TransfStruTbaTbqToStruPlannCollPriberel copies the filter's
 * collaborator and date range into a StruPlannCollPriberel and reads that collaborator's lock
 * record from the GI database. The detailed variant then runs a print dialog and only fills tables
 * and opens the viewer if the user validates it, while the other fills and opens directly. Results
 * reach the caller through the ref StruTbaTbq argument.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;

namespace BillingDAO.EtatsGI2Priberel
{
    /// <summary>
    /// Classe qui permet de gérer les états de planning mensuel des collaborateurs
    /// </summary>
    public class EtatPriberelPlannCollMois01
    {
        /// <summary>
        /// Shared context objects, handed on to every structure and form this class creates.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        public EtatPriberelPlannCollMois01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            // Built from the same pair of arguments, so it shares this instance's context.
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO , myClassesDAO);
        }

        /// <summary>
        /// On renvoi le szWhereTbcNoPosteCodeApplication pour ne pas avoir les données des autres postes
        /// on rajoute tbcCodeApplication pour ne pas prendre les autres applications.
        /// cette clause peut être avec ou sans le where
        /// cette clause peut être avec ou sans le nom de la table
        /// </summary>
        /// <returns></returns>
        public string szRenvWhereTbcNoPosteCodeApplication(ref StruArg strArgArg, string vszCodeApplicationArg, bool bWithWhereArg, bool bWithAliasTableNameArg)
        {
            string szTableNameCtrl; 
            // With the alias flag, every column is prefixed, e.g. "TempBudgAct02.tbcNoPoste", so
            // the fragment stays unambiguous in a join.
            if ( bWithAliasTableNameArg )
            {
                szTableNameCtrl = "TempBudgAct02."; 
            }
            else
            {
                szTableNameCtrl = ""; 
            }

            string returnFunction = "";
            if (bWithWhereArg)
            {
                // The leading space lets the fragment be appended directly to existing query text;
                // with both flags true the result reads " Where TempBudgAct02.tbcNoPoste = <poste>
                // And TempBudgAct02.tbcCodeApplication = <code>", each value formatted by
                // szRenvChaineSQL.
                returnFunction = returnFunction + Strings.Space(1) + "Where" + Strings.Space(1);
            }
            // Without the Where flag the text starts directly with the column name and no
            // separator, so the caller must add one (for example " And ") before appending it.
            returnFunction = returnFunction + szTableNameCtrl + "tbcNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false); 
            returnFunction = returnFunction + Strings.Space(1) + "And" + Strings.Space(1);
            returnFunction = returnFunction + szTableNameCtrl + "tbcCodeApplication = "; 
            returnFunction += ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
            return returnFunction;
        }
        /// <summary>
        /// On renvoi le szWhereTncNoPosteCodeApplication pour ne pas avoir les données des autres postes
        /// on rajoute tncCodeApplication pour ne pas prendre les autres applications.
        /// cette clause peut être avec ou sans le where
        /// cette clause peut être avec ou sans le nom de la table
        /// </summary>
        /// <returns></returns>
        public string szRenvWhereTncNoPosteCodeApplication(ref StruTbaTbq strTbaTbqArg, bool bWithWhereArg, bool bWithAliasTableNameArg)
        {
            string szTableNameCtrl;
            if (bWithAliasTableNameArg) 
            {
                // Same construction as the tbc variant, but with the TempPlannColl01 alias and tnc
                // columns.
                szTableNameCtrl = "TempPlannColl01.";
            }
            else
            {
                szTableNameCtrl = ""; 
            }

            string returnFunction = "";
            if (bWithWhereArg)
            {
                returnFunction = returnFunction + Strings.Space(1) + "Where" + Strings.Space(1);
            }
            returnFunction = returnFunction + szTableNameCtrl + "tncNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.strArg.GetUserIdCoalaFrm(), false); 
            returnFunction = returnFunction + Strings.Space(1) + "And" + Strings.Space(1);
            returnFunction = returnFunction + szTableNameCtrl + "tncCodeApplication = ";
            // The application code comes from the structure's vszCodeApplicationTbaTbqFrm field,
            // not from a separate parameter.
            returnFunction += ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.vszCodeApplicationTbaTbqFrm, false);
            return returnFunction;
        }

        /// <summary>
        /// Copie les données de StruTbaTbq dans StruPlannCollPriberel
        /// </summary>
        /// <returns></returns>
        private void TransfStruTbaTbqToStruPlannCollPriberel(ref StruPlannCollPriberel strPlannCollPriberelArg, ref StruTbaTbq strTbaTbqArg)
        {
            // Empty table buffers: the collaborator code is set on the second one, and the lock
            // lookup fills the first.
            TableCollaborateurVerrou Table_tblA_CollaborateurVerrou = new TableCollaborateurVerrou();
            TableCollaborateurs Table_tblA_Collaborateurs = new TableCollaborateurs();

            // The caller's structure is replaced by a fresh, initialized instance, so any earlier
            // contents are discarded; the parameter is ref so the caller receives the new object.
            strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberelArg.Initialize();

            strPlannCollPriberelArg.strArg = strTbaTbqArg.strArg;

            // The application code for the Tba tables is read from strArg, independently of the
            // code passed to the where-clause helpers.
            strPlannCollPriberelArg.vszCodeApplicationForTba = strTbaTbqArg.strArg.GetCodeApplicationTbaFrm();

            // les données nécessaires au collaborateur pour que ce soit le collaborateur original des taches
            strPlannCollPriberelArg.strPlannForAffecter.szCodeCollaboForAffecter = strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur;
            strPlannCollPriberelArg.strPlannForAffecter.vDateDebutMonthForAffecter = strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut;
            // The combo's month start is set equal to the filter start date.
            strPlannCollPriberelArg.strPlannForAffecter.vDateDebutMonthOfDbCombo = strPlannCollPriberelArg.strPlannForAffecter.vDateDebutMonthForAffecter;
            strPlannCollPriberelArg.strPlannForAffecter.vDateFinMonthForAffecter = strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin;
            strPlannCollPriberelArg.strPlannForAffecter.bAffColonneDateForAffecter = true;

            // appliquer une recherche dans la table A_collab_cvr pour renseigner la variable strPlannCollPriberelArg.strPlannForAffecter.bAfficheCollaboPlanningGlobalForAffecter
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            Table_tblA_Collaborateurs.vszColCodeCollabo = strPlannCollPriberelArg.strPlannForAffecter.szCodeCollaboForAffecter;
            // The lookup uses the collaborator code and the end date of the period, and writes its
            // result into Table_tblA_CollaborateurVerrou.
            ClassesDAO.BudgetsActivites01.RechOrAddInCollaborateurVerrou(ref strPlannCollPriberelArg.strArg, ref Table_tblA_CollaborateurVerrou, ref Table_tblA_Collaborateurs, ref strPlannCollPriberelArg.strPlannForAffecter.vDateFinMonthForAffecter);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);

            // The integer flag from the lock record is turned into the boolean that decides
            // whether the global planning is shown.
            strPlannCollPriberelArg.strPlannForAffecter.bAfficheCollaboPlanningGlobalForAffecter = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(Table_tblA_CollaborateurVerrou.viCvrAffichePlanningMissionBudgetGlobal);
        }

        /// <summary>
        /// Fonction appellée par BudgetGestionAffecterJours01
        /// </summary>
        public void LancerRemplitTempPlannColl01ForPlannCollMoisDetaille(ref StruTbaTbq strTbaTbqArg)
        {

            // Both local structures live only for this call; the caller sees only what is written
            // back into strTbaTbqArg.
            StruPlannCollPriberel strPlannCollPriberelLoc = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            StruEtatBudget strEtatBudgetLoc = new StruEtatBudget(ArgumentsDAO, ClassesDAO);

            strEtatBudgetLoc.Initialize();
            strEtatBudgetLoc.RensStruFiltrePrcp01(ref strTbaTbqArg.strArg, true, false);
            TransfStruTbaTbqToStruPlannCollPriberel(ref strPlannCollPriberelLoc, ref strTbaTbqArg);

            // The global-planning flag is exposed to the caller through the argument.
            strTbaTbqArg.bPlanningGlobal = strPlannCollPriberelLoc.strPlannForAffecter.bAfficheCollaboPlanningGlobalForAffecter;

            FrmImprPlanningMoisColl01 frmImprPlanningMoisColl01Loc = new FrmImprPlanningMoisColl01(ArgumentsDAO, ClassesDAO);
            // The dialog's weekly/monthly mode is preset from the current report name; a name
            // outside these four cases leaves gbPlanningSemaine at the form's own default.
            switch (strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL)
            {

                case "PlanningCollSemaine":
                    frmImprPlanningMoisColl01Loc.gbPlanningSemaine = true;
                    break;
                case "PlanningCollSemaineComm":
                    frmImprPlanningMoisColl01Loc.gbPlanningSemaine = true;
                    break;
                case "PlanningDuMois":
                    frmImprPlanningMoisColl01Loc.gbPlanningSemaine = false;
                    break;
                case "PlanningDuMoisComm":
                    frmImprPlanningMoisColl01Loc.gbPlanningSemaine = false;
                    break;
            }

            // The dialog is modal, so its result fields are read only after it closes.
            frmImprPlanningMoisColl01Loc.ShowDialog();
            strTbaTbqArg.bLancerImpression = frmImprPlanningMoisColl01Loc.gbValiderResFrm;
            // The output choice is written to both the current filter and its Sau copy so the two
            // stay the same.
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szChoixSortieForEtatPRIBEREL = frmImprPlanningMoisColl01Loc.gszChoixSortieResFrm;
            strTbaTbqArg.strFiltrePrcp01Sau.strRemplirTba.szChoixSortieForEtatPRIBEREL = frmImprPlanningMoisColl01Loc.gszChoixSortieResFrm;

            // The report name is rebuilt from the two dialog choices. For example, comments plus
            // weekly mode gives "PlanningCollSemaineComm", and no comments with monthly mode gives
            // "PlanningDuMois". Both filter copies are updated each time.
            if (frmImprPlanningMoisColl01Loc.gbAvecCommentaireResFrm == true)
            {
                if (frmImprPlanningMoisColl01Loc.gbPlanningSemaine == false)
                {
                    strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL = "PlanningDuMoisComm";
                    strTbaTbqArg.strFiltrePrcp01Sau.strRemplirTba.szNameForFilePdfEtatPRIBEREL = "PlanningDuMoisComm";

                }
                else
                {
                    strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL = "PlanningCollSemaineComm";
                    strTbaTbqArg.strFiltrePrcp01Sau.strRemplirTba.szNameForFilePdfEtatPRIBEREL = "PlanningCollSemaineComm";

                }
            }
            else
            {
                if (frmImprPlanningMoisColl01Loc.gbPlanningSemaine == false)
                {
                    strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL = "PlanningDuMois";
                    strTbaTbqArg.strFiltrePrcp01Sau.strRemplirTba.szNameForFilePdfEtatPRIBEREL = "PlanningDuMois";
                }
                else
                {
                    strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL = "PlanningCollSemaine";
                    strTbaTbqArg.strFiltrePrcp01Sau.strRemplirTba.szNameForFilePdfEtatPRIBEREL = "PlanningCollSemaine";
                }
            }

            // If the dialog is not validated, nothing is filled or opened; only the report name
            // and output choice in the argument have changed.
            if (strTbaTbqArg.bLancerImpression == true)
            {

                // remplir a partir d'un TAG et des temps réalisés la table temporaire des budgets
                ClassesDAO.BudgetsActivites04.LancerRemplirTableTbaWithBuaAndTagWithStruPlannCollPriberel(ref strPlannCollPriberelLoc, ref strEtatBudgetLoc, "TAC_TAG", false, true);

                // remplissage des tables pour les rapports de planning du mois
                ClassesDAO.BudgetsActivites04.LancerRemplirEtatsTablesTucTncWithStruEtatBudget(ref strEtatBudgetLoc, 2);

                // Opens the viewer for the report named in the argument, which was set from the
                // dialog choices above.
                ClassesDAO.EtatPriberel01.OpenReportViewerForTbqEtatsPriberelOpenCloseDatabase(ref strTbaTbqArg);
            }

        }

        /// <summary>
        /// Remplit les tables temporaires du planning mensuel (temps réalisés, restants et planifiés) puis ouvre l'état
        /// </summary>
        public void LancerRemplirTempBudAct02ForPlannCollMoisActRestPlan(ref StruTbaTbq strTbaTbqArg)
        {
            StruPlannCollPriberel strPlannCollPriberelLoc = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            StruEtatBudget strEtatBudgetLoc = new StruEtatBudget(ArgumentsDAO, ClassesDAO);

            strEtatBudgetLoc.Initialize();
            strEtatBudgetLoc.RensStruFiltrePrcp01(ref strTbaTbqArg.strArg, true, false);
            TransfStruTbaTbqToStruPlannCollPriberel(ref strPlannCollPriberelLoc, ref strTbaTbqArg);

            strTbaTbqArg.bPlanningGlobal = strPlannCollPriberelLoc.strPlannForAffecter.bAfficheCollaboPlanningGlobalForAffecter;

            // One call fills the actual, remaining and planned time tables from the TAC_TAG
            // source; no dialog runs, so the report name and output choice stay as the caller set
            // them.
            ClassesDAO.BudgetsActivites04.LancerEditerEtatsForActRestPlanTempsPriberel01ForForm(ref strPlannCollPriberelLoc, "TAC_TAG", false, false, false);

            // The report opens straight away, using the report name already present in the
            // argument.
            ClassesDAO.EtatPriberel01.OpenReportViewerForTbqEtatsPriberelOpenCloseDatabase(ref strTbaTbqArg);
        }
    }


}
