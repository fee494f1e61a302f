/*
 * Builds the temporary budget report tables on SQL Server, each row tagged with the workstation
 * and an application code. The Lancer entry points open the report database and fill TempBudgAct12
 * with one row per budget from viewEtatsBudgets02. Set-based UPDATEs then add labels and
 * addresses, and the per-employee, per-file and overall durations are written on each row. For the
 * two monthly planning reports the rows are then grouped into TempBudgAct02 by a sorted break
 * loop, unbudgeted task rows are added, planned minutes and variances are computed, out-of-scope
 * rows are deleted and variance rates are written. The break loops share the accumulator
 * strRuptTba01 inside the StruEtatBudget passed by reference, so the reset, init, test, cumulate
 * and write helpers must run in the order the loops call them.
 */
using System;
using ADODB;

using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.ConstantsTypes;
using CalneLia.BillingCore.Database;
using CalneLia.BillingCore.ConstantsTypes;

using static Microsoft.VisualBasic.Strings;
using static Microsoft.VisualBasic.FileSystem;
using static Microsoft.VisualBasic.VBMath;
using static Microsoft.VisualBasic.DateAndTime;
using static Microsoft.VisualBasic.Interaction;
using static Microsoft.VisualBasic.Constants;
using static BillingDAO.Libraries.ArgumentsDAO;
using static BillingDAO.Libraries.ClassesDAO;

using CalneLia.BillingCore.FileCopier;
using static CalneLia.BillingCore.FileCopier.CopyLibrary;
using Microsoft.VisualBasic.CompilerServices;

namespace BillingDAO.EtatsGI2Priberel
{
    /// <summary>
    /// Fills the temporary tables for budget reports. TempBudgAct12 holds one row per budget and
    /// TempBudgAct02 holds grouped rows with actuals and variances. All rows are scoped to the
    /// user's workstation and the application code.
    /// </summary>
    public class Tgi03
    {
        // Gestion des données liées aux budgets

        private ArgumentsDAO ArgumentsDAO { get; set; }

        /// <summary>
        /// Every query, value conversion and sibling helper call in this class goes through this
        /// object. The constructor also hands this same instance to RenvQrySelectCtrl01.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Built once in the constructor from the same two arguments the class keeps.
        /// </summary>
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Stores the two shared objects and builds the RenvQrySelectCtrl01 helper from them. No
        /// database work happens here: the report database is opened by the Lancer methods and
        /// closed at their end, and the other public methods expect it to be open already.
        /// </summary>
        public Tgi03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Runs after the generic label fill and changes only rows whose
        /// tucTypeGestionBudgetMission is PRIBEREL_GLOBAL. The counter comes in by reference so the
        /// progress messages continue the caller's numbering. Each of the three steps bumps it
        /// once, so a caller at 7 ends at 10.
        /// </summary>
        private void RensLibelleTempBudgAct12ForPriberelGlobal(ref StruArg strArgArg, ref int iCpteurArg)
        {
            // The clause is spliced in after an And, so it carries only its conditions. It limits
            // each of the three UPDATEs below to the rows of this workstation and of the
            // application code held in strArgArg.
            string szWhere =  ClassesDAO.Tgi07.szRenvWhereTucNoPosteCodeApplication(ref strArgArg, strArgArg.GetCodeApplicationTbtFrm(), false, true);

            // Iniitialiser la valeur du compteur :
            ++iCpteurArg;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iCpteurArg));

            // Sélectionner des données :
            string strSql = "UPDATE TempBudgAct12 ";
            // Only global budgets with no product label get the fixed "Activité courante" label.
            // Other rows keep the product code fallback from the caller.
            strSql = strSql + "Set TempBudgAct12.tucLibelleProduit = ";
            // The caller has already copied tucCodeProduit into empty product labels, so this
            // fixed label only lands on global rows whose product code was null too. A global row
            // with product code X keeps X as its label, and one with no code gets the fixed text.
            strSql = strSql + ClassesDAO.Library.szRenvChaineSQL(("Activité courante"), false);
            strSql = strSql + Space(1) + "Where" + Space(1);
            strSql = strSql + "TempBudgAct12.tucLibelleProduit Is Null And ";
            strSql = strSql + szWhere;
            strSql = strSql + " And TempBudgAct12.tucTypeGestionBudgetMission = ";
            strSql = strSql + ClassesDAO.Library.szRenvChaineSQL(("PRIBEREL_GLOBAL"), false);

            // The statement runs on the connection held in strTbaSql, which the Lancer methods
            // open before the run and close after it. The Yes flags select the dialog and
            // end-of-program handling that ExecuteRequeteSqlSvrADO applies on failure.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strSql, strArgArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
            
            // Iniitialiser la valeur du compteur :
            ++iCpteurArg;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iCpteurArg));
            
            // Sélectionner des données :
            strSql = "UPDATE TempBudgAct12 ";
            // Global budget rows get their start and end from the earliest and latest activity
            // dates of that budget, and only where they are still null.
            strSql = strSql + "Set TempBudgAct12.tucDateDeb = (Select Min(bagDateActivite) From BudgetsActivitesGlobal";
            // The correlated subquery looks up the earliest bagDateActivite for the row's own
            // budget number. A budget with no rows in BudgetsActivitesGlobal gets Min over
            // nothing, which SQL returns as Null, so its start date stays null.
            strSql = strSql + " Where bagNoEnregBua = TempBudgAct12.tucNoEnregBua) ";
            strSql = strSql + "Where" + Space(1);
            strSql = strSql + "TempBudgAct12.tucDateDeb Is Null And ";
            strSql = strSql + szWhere;
            strSql = strSql + " And TempBudgAct12.tucTypeGestionBudgetMission = ";
            strSql = strSql + ClassesDAO.Library.szRenvChaineSQL(("PRIBEREL_GLOBAL"), false);

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strSql, strArgArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);

            // Iniitialiser la valeur du compteur :
            ++iCpteurArg;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iCpteurArg));

            // Sélectionner des données :
            strSql = "UPDATE TempBudgAct12 ";
            // This uses the same pattern as the start date, with Max. Activity dates of 3 March,
            // 10 April and 2 May on one global budget give a start of 3 March and an end of 2 May,
            // written only when the row's own dates were empty.
            strSql = strSql + "Set TempBudgAct12.tucDateFin = (Select Max(bagDateActivite) From BudgetsActivitesGlobal";
            strSql = strSql + " Where bagNoEnregBua = TempBudgAct12.tucNoEnregBua) ";
            strSql = strSql + "Where" + Space(1);
            strSql = strSql + "TempBudgAct12.tucDateFin Is Null And ";
            strSql = strSql + szWhere;
            strSql = strSql + " And TempBudgAct12.tucTypeGestionBudgetMission = ";
            strSql = strSql + ClassesDAO.Library.szRenvChaineSQL(("PRIBEREL_GLOBAL"), false);

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strSql, strArgArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
        }

        /// <summary>
        /// Fills the labels, addresses and file details of TempBudgAct12 with set-based UPDATEs,
        /// each touching every matching row of this workstation and application at once. The budget
        /// rows must already be inserted. The order matters: joined labels come before the code
        /// fallbacks, and the global-budget fixes come last. Each step bumps a local counter shown
        /// in the progress message.
        /// </summary>
        public void RensLibelleTempBudgAct12(ref StruArg strArgArg)
        {
            // Built once and appended to each statement, so all seven UPDATEs below share the same
            // workstation and application scope.
            string szWhere = ClassesDAO.Tgi07.szRenvWhereTucNoPosteCodeApplication(ref strArgArg, strArgArg.GetCodeApplicationTbtFrm(), false, true);
            string strSql;
            
            // Iniitialiser la valeur du compteur :
            int iCpteur = 0;
            ++iCpteur;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iCpteur));
            
            // Sélectionner des données :
            strSql = "UPDATE TempBudgAct12 ";
            // The entity label is read from Dossiers through the entity code, so an entity code is
            // treated as a file code.
            strSql = strSql + "Set TempBudgAct12.tucLibelleEntite = Dossiers.dosNomDossier ";
            // This is SQL Server's UPDATE ... FROM form with the join condition in the Where. Rows
            // whose entity code matches no file keep tucLibelleEntite as it was, and a matching
            // file overwrites it even when it already held a value.
            strSql = strSql + "From TempBudgAct12, Dossiers ";
            strSql = strSql + "Where" + Space(1);
            strSql = strSql + "TempBudgAct12.tucCodeEntite = Dossiers.dosCodeDossier And ";
            strSql = strSql + szWhere;

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strSql, strArgArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
            
            // Iniitialiser la valeur du compteur :
            ++iCpteur;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iCpteur));
            
            // Sélectionner des données :
            strSql = "UPDATE TempBudgAct12 ";
            // Rows with no mission label fall back to the raw mission code, so a mission heading
            // is empty only when both the label and the code are null.
            strSql = strSql + "Set TempBudgAct12.tucLibelleMission = TempBudgAct12.tucCodeMission ";
            strSql = strSql + "Where" + Space(1);
            strSql = strSql + "TempBudgAct12.tucLibelleMission Is Null And ";
            strSql = strSql + szWhere;

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strSql, strArgArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
            
            // Iniitialiser la valeur du compteur :
            ++iCpteur;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iCpteur));
            
            // Sélectionner des données :
            strSql = "UPDATE TempBudgAct12 ";
            // This is the same fallback for the group label, which the insert copied from
            // grpLibelle and which may be null.
            strSql = strSql + "Set TempBudgAct12.tucLibelleGroupe = TempBudgAct12.tucCodeGroupe ";
            strSql = strSql + "Where" + Space(1);
            strSql = strSql + "TempBudgAct12.tucLibelleGroupe Is Null And ";
            strSql = strSql + szWhere;

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strSql, strArgArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);

            // Iniitialiser la valeur du compteur :
            ++iCpteur;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iCpteur));
            
            // Sélectionner des données :
            strSql = "UPDATE TempBudgAct12 ";
            // The match uses the address record copied from miaNoEnregAdr when the row was
            // inserted. The street name goes into the first address line, and the other four
            // columns map one to one.
            strSql = strSql + "Set TempBudgAct12.tucAdrAdresse1 = Adresses.adrNomVoie, ";
            strSql = strSql + "TempBudgAct12.tucAdrAdresse2 = Adresses.adrAdresse2, ";
            strSql = strSql + "TempBudgAct12.tucAdrAdresse3 = Adresses.adrAdresse3, ";
            strSql = strSql + "TempBudgAct12.tucAdrCodePostal = Adresses.adrCodePostal, ";
            strSql = strSql + "TempBudgAct12.tucAdrCommune = Adresses.adrVille ";
            strSql = strSql + "From TempBudgAct12, Adresses ";
            strSql = strSql + "Where" + Space(1);
            strSql = strSql + "(TempBudgAct12.tucNoEnregAdresses = Adresses.adrNoEnreg) And ";
            // Rows with address record 0 are left unchanged, and rows with a null address do not
            // match the join either.
            strSql = strSql + "TempBudgAct12.tucNoEnregAdresses <> 0 And ";
            strSql = strSql + szWhere;

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strSql, strArgArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);

            // Iniitialiser la valeur du compteur :
            ++iCpteur;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iCpteur));
            
            // Sélectionner des données :
            strSql = "UPDATE TempBudgAct12 ";
            // The product label comes from Produits first, and the next step fills the gaps with
            // the product code. This order must be kept.
            strSql = strSql + "Set TempBudgAct12.tucLibelleProduit = Produits.prdLibelleProduit ";
            strSql = strSql + "From TempBudgAct12, Produits ";
            strSql = strSql + Space(1) +"Where" + Space(1);
            strSql = strSql + "(TempBudgAct12.tucNoEnregPrd = Produits.prdNoEnreg) And ";
            strSql = strSql + szWhere;

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strSql, strArgArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
            
            // Iniitialiser la valeur du compteur :
            ++iCpteur;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iCpteur));
            
            // Sélectionner des données :
            strSql = "UPDATE TempBudgAct12 ";
            // This runs after the Produits join, so it only sees rows where tucNoEnregPrd matched
            // no product or the product's own label is null. Rows already labelled by the join are
            // not touched.
            strSql = strSql + "Set TempBudgAct12.tucLibelleProduit = TempBudgAct12.tucCodeProduit ";
            strSql = strSql + "Where" + Space(1);
            strSql = strSql + "TempBudgAct12.tucLibelleProduit Is Null And ";
            strSql = strSql + szWhere;

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strSql, strArgArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);

            // Iniitialiser la valeur du compteur :
            ++iCpteur;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iCpteur));
            
            // Sélectionner des données :
            strSql = "UPDATE TempBudgAct12 ";
            // Overwrites all file details on every row whose tucCodeDossier matches a file,
            // whatever those columns held before. The file's responsible person is written to two
            // columns, tucDosResponsableEntreprise and tucDosResponsableEntrepriseDossier.
            strSql = strSql + "Set TempBudgAct12.tucLibelleDossier = Dossiers.dosNomDossier, ";
            strSql = strSql + "TempBudgAct12.tucDosResponsableEntreprise = Dossiers.dosResponsableEntrepriseDossier, ";
            strSql = strSql + "TempBudgAct12.tucDosRaisonSociale = Dossiers.dosRaisonSociale, ";
            strSql = strSql + "TempBudgAct12.tucDosAdresse1 = Dossiers.dosAdresse1, ";
            strSql = strSql + "TempBudgAct12.tucDosAdresse2 = Dossiers.dosAdresse2, ";
            strSql = strSql + "TempBudgAct12.tucDosAdresse3 = Dossiers.dosAdresse3, ";
            strSql = strSql + "TempBudgAct12.tucDosAdresses = ";
            // Three address lines are joined with spaces, nulls counted as empty, and cut to 150
            // characters. The legal form is cut to 50.
            strSql = strSql + "SubString(IsNull(Dossiers.dosAdresse1, '') + ' ' + IsNull(Dossiers.dosAdresse2, '')";
            // For example, lines Bat A, null and Rue X give Bat A, two spaces, Rue X. The null
            // counts as empty but both separators stay, so empty middle lines leave doubled spaces
            // before the 150-character cut.
            strSql = strSql + " + ' ' + IsNull(Dossiers.dosAdresse3, ''), 1, 150), ";
            strSql = strSql + "TempBudgAct12.tucDosCodePostal = Dossiers.dosCodePostal, ";
            strSql = strSql + "TempBudgAct12.tucDosCommune = Dossiers.dosVille, ";
            strSql = strSql + "TempBudgAct12.tucDosFormeJuridique = SubString(IsNull(Dossiers.dosFormeJuridique, ''), 1, 50), ";
            strSql = strSql + "TempBudgAct12.tucDosResponsableEntrepriseDossier = Dossiers.dosResponsableEntrepriseDossier, ";
            strSql = strSql + "TempBudgAct12.tucDosEmail = Dossiers.dosEmail, ";
            strSql = strSql + "TempBudgAct12.tucDosTelephone = Dossiers.dosTelephone ";
            strSql = strSql + "From TempBudgAct12, Dossiers ";
            strSql = strSql + "Where" + Space(1);
            strSql = strSql + "(TempBudgAct12.tucCodeDossier = Dossiers.dosCodeDossier) And ";
            strSql = strSql + szWhere;

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strSql, strArgArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);

            // The PRIBEREL_GLOBAL updates share the same progress counter, so the numbering carries on
            // from the steps above.
            RensLibelleTempBudgAct12ForPriberelGlobal(ref strArgArg, ref iCpteur);
        }

        /// <summary>
        /// Sums the budget minutes for the line held in strPortefClientArg.JeuCmaOrig by rebuilding
        /// TempBudgAct01 with a filter made from that line. The filter takes mission, vintage,
        /// file, entity, group and employee codes from the recordset and the dates from the
        /// struct's own filter. After ElementsFacturation03 fills the table, the rows of this
        /// workstation are read back. The method keeps those of the line's budget number that fall
        /// inside the dates and adds their tbaDureeMinutesTotal. The frequency label goes back
        /// through szLibelleFrequenceArg.
        /// </summary>
        public double lfCalcNombreMinutesBudgetsTpi(ref StruPortefClient strPortefClientArg, ref string szLibelleFrequenceArg)
        {
            // Renvoyer le nombre de minutes calculé avec les budgets en fonction des filtres

            StruFiltrePrcp01 strFiltrePrcp01;
            bool bNumCmdTbt, bTestAfficher;
            double lRetour = 0;
            string strSql;
            Recordset rcdRecherche = new Recordset();

            strFiltrePrcp01 = new StruFiltrePrcp01();
            strFiltrePrcp01.Initialize();
            // A fresh filter is built and reset, so nothing set on the main form leaks into this
            // count. Only the fields assigned below differ from the reset state.
            new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR).RazStruFiltreFrmPrincip01(ref strFiltrePrcp01);
            // Informations diverses
            strFiltrePrcp01.strRemplirTba.bRechInBudgetsActivitesGlobauxFrm = true;
            strFiltrePrcp01.strRemplirTba.bRechInBudgetsActivitesDetaillesFrm = true;
            strFiltrePrcp01.strRemplirTba.bCalcValorisationFrm = true;
            strFiltrePrcp01.strRemplirTba.bSupprTbaFrm = true;
            strFiltrePrcp01.strRemplirTba.bSupprTcoFrm = true;
            strFiltrePrcp01.strRemplirTba.bWithoutMissionsBudgetGlobalFrm = false;
            strFiltrePrcp01.strRemplirTba.bWithoutMissionsBudgetDetailleFrm = false;
            strFiltrePrcp01.strRemplirTba.bWithoutMissionsBudgetSansFrm = true;
            strFiltrePrcp01.strRemplirTba.bRemplirTcoFrm = true;
            strFiltrePrcp01.strRemplirTba.bRemplirMteFrm = true;
            strFiltrePrcp01.strRemplirTba.bRemplirTbaFrm = true;
            // These switches are read by ElementsFacturation03 when it fills TempBudgAct01. This
            // method only sets them and never reads them back.
            strFiltrePrcp01.strRemplirTba.iTypeRuptureTbaFrm = (int)EnumRuptureTbaChoix.RuptTypeProductivite;
            // Somme générale
            lRetour = 0;
            // Remplir les filtres.
            strFiltrePrcp01.strFiltreMissions.viGrpCodeMission = (int)EnumGrpCodeMission.GrpCodeMissionChoisi;
            // Each code is read from the current row of JeuCmaOrig, so that recordset must be
            // positioned on the wanted line before the call. The chosen-value enums make each
            // filter take the single value given.
            strFiltrePrcp01.strFiltreMissions.vszCodeMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "micCodeMission");
            strFiltrePrcp01.strFiltreMissions.viGrpMillesime = (int)EnumGrpMillesime.GrpMillesimeChoisi;
            strFiltrePrcp01.strFiltreMissions.vszMillesime001Frm = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "misCodeMillesime");
            strFiltrePrcp01.strFiltreDossiers.viGrpDossier = (int)EnumGrpCodeDossier.GrpCodeDossierChoisi;
            strFiltrePrcp01.strFiltreDossiers.vszCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "misCodeDossier");
            strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "grpCodeEntite");
            strFiltrePrcp01.strFiltreMissions.viGrpGroupeFact = (int)EnumGrpGroupeFacturation.GrpGroupeFacturationChoisi;
            strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "grpCodeGroupe");
            strFiltrePrcp01.strFiltreCollabos.viGrpCollaborateurChoisi = (int)EnumGrpCodeCollaborateur.GrpCodeCollaborateurChoisi;
            strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "colCodeCollabo");
            // Garder Budgets mixtes
            strFiltrePrcp01.strRemplirTba.viGrpPeriodiciteBuaTac = (int)EnumGrpPeriodiciteBuaTac.GrpPeriodiciteBuaTacTous;
            strFiltrePrcp01.strRemplirTba.viGrpQuantieme = (int)EnumGrpQuantieme.GrpQuantiemeTous;
            // Dates
            strFiltrePrcp01.strFiltreDatasEntete.vDateDebut = strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut;
            strFiltrePrcp01.strFiltreDatasEntete.vDateFin = strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin;
            // Cleared on purpose so the product filter of the form does not apply to this count.
            strFiltrePrcp01.strFiltreDatasEntete.viGrpProduit = null;          // IMPORTANT
            // Both date bounds come from the struct's own filter, not from JeuCmaOrig, and the
            // loop below checks the same dates again on each row read back. Only the minutes
            // column is read back, whatever valuation mode the fill uses.
            strFiltrePrcp01.strRemplirTba.viGrpModeValorisation = (int)EnumGrpModeValorisation.GrpModeValorisationPrixRevient;
            // Remplir table Tba
            ClassesDAO.ElementsFacturation03.RemplirTempBudgAct01OnSqlServerWithFiltre01(ref strPortefClientArg.strArg, ref strFiltrePrcp01, strPortefClientArg.vszCodeApplicationForTba, false);
            // Rechercher les données du poste et de l'application
            strSql = "Select * From TempBudgAct01 ";
            strSql = strSql + Space(1) + "Where" + Space(1);
            // TempBudgAct01 was just filled for this workstation and for vszCodeApplicationForTba.
            // The read-back uses the same pair, so it sees the rows that fill produced.
            strSql = strSql + "tbaNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.CopyLibrary.szNullVide(strPortefClientArg.strArg.GetUserIdCoalaFrm()), false);
            strSql = strSql + Space(1) + "And" + Space(1);
            strSql = strSql + "tbaCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strPortefClientArg.vszCodeApplicationForTba, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdRecherche, strSql, strPortefClientArg.strArg);
            // This guards MoveFirst, which ADO rejects on an empty recordset. With no rows the
            // loop is skipped and the sum stays 0.
            if (rcdRecherche.RecordCount > 0)
            {
                rcdRecherche.MoveFirst();
                bTestAfficher = false;
                while (!bTestAfficher)
                {
                    // Each row starts as kept, and any failing test clears bNumCmdTbt. For budget
                    // 42, rows of budget 42 with 120 minutes, budget 42 with 60 minutes and budget
                    // 43 with 30 minutes, all inside the dates, give 180, because the budget 43
                    // row fails the budget test.
                    if (!rcdRecherche.EOF)
                    {
                        // Tester l'enregistrement
                        bNumCmdTbt = true;
                        // Test sur n° de budget
                        if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdRecherche, "tbaNoEnregBua")) != ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "buaNoEnreg")))
                        {
                            bNumCmdTbt = false;
                        }
                        // Test sur date début
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut) && (ClassesDAO.CopyLibrary.iCompDate(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdRecherche, "tbaDatePourCumul")) < 0))
                        {
                            bNumCmdTbt = false;
                        }
                        // Test sur date fin
                        if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin) && (ClassesDAO.CopyLibrary.iCompDate(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdRecherche, "tbaDatePourCumul"), strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin) < 0))
                        {
                            bNumCmdTbt = false;
                        }
                        // Prendre en compte ou non
                        if (bNumCmdTbt)
                        {
                            // Only rows that passed the budget test and both date tests reach
                            // here. A null bound skips its date test. The start test drops a row
                            // when iCompDate of the start bound and tbaDatePourCumul is negative,
                            // and the end test drops it when iCompDate of tbaDatePourCumul and the
                            // end bound is negative.
                            lRetour = lRetour + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdRecherche, "tbaDureeMinutesTotal"));
                        }
                        rcdRecherche.MoveNext();
                    }
                    else
                    {
                        bTestAfficher = true;
                    }
                }
            }
            // Fermer le recordset
            rcdRecherche.Close();
            // The frequency label goes back to the caller through the ref argument.
            szLibelleFrequenceArg = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strPortefClientArg.JeuCmaOrig, "mbuLibellePeriodicite"));
            // Returns minutes as a double. The result is 0 when TempBudgAct01 holds no kept row
            // for this workstation, application and budget.
            return lRetour;
        }

        /// <summary>
        /// Converts the global-budget hours of one budget into minutes. vlfDureeTotalHeuresInBag
        /// gives hours, the value passes through lfNullZero, and the product by 60 gives minutes,
        /// so 7.5 hours give 450. Only vlNoEnregBua_ of the struct is read here.
        /// </summary>
        public double lfCalcNombreMinutesBudgetsTba(ref StruCalcMinTba strCalcMinTbaArg, ref StruArg strArgArg)
        {
            double lRetour;
            
            // vlNoEnregBua_ is passed by reference, so Tgi06 works on the struct's own field and
            // not on a copy.
            lRetour = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.Tgi06.vlfDureeTotalHeuresInBag(ref strCalcMinTbaArg.vlNoEnregBua_, ref strArgArg));
            // Convertir en minutes
            lRetour = lRetour * 60;
            
            return lRetour;
        }

        
        /// <summary>
        /// Fills lNbreMinutesCloturees and lNbreMinutesReportees of the struct with the summed
        /// pamNombreMinutes of one budget, for state C and state R. Both are zeroed first, so a
        /// budget with no PlanningActiviteModif rows ends at 0 and 0 instead of keeping the
        /// previous budget's values. The caller reads them right after each call.
        /// </summary>
        public void RechDureeReporteeCloturee(ref StruEtatBudget strEtatBudgetArg, int? vlNoEnregBuaArg)
        {
            // Rechercher les durées reportées et clôturées du budget vlNoEnregBuaArg.

            string strSql;
            Recordset rcdRechHeureMinuteReportProd = new Recordset();

            // Initialiser les valeurs des champs des tables :
            strEtatBudgetArg.lNbreMinutesCloturees = 0;
            strEtatBudgetArg.lNbreMinutesReportees = 0;

            // Rechercher la durée reportée hors budget :
            strSql = "Select Sum(pamNombreMinutes) as SomMin ";
            strSql = strSql + "From PlanningActiviteModif";
            strSql = strSql + Space(1) + "Where" + Space(1);
            // 'R' rows are carried over and 'C' rows are closed. A null sum, with no rows, gives
            // 0.
            strSql = strSql + "pamNoEnregBua = " + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregBuaArg, false);
            strSql = strSql + Space(1) + "And" + Space(1);
            strSql = strSql + "pamEtat = 'R'";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdRechHeureMinuteReportProd, strSql, strEtatBudgetArg.strArg);

            // An aggregate without Group By returns one row even when nothing matches, so this
            // branch normally runs and SomMin is Null in the empty case.
            if (rcdRechHeureMinuteReportProd.RecordCount > 0)
            {
                rcdRechHeureMinuteReportProd.MoveFirst();
                strEtatBudgetArg.lNbreMinutesReportees = ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdRechHeureMinuteReportProd, "SomMin")));
            }
            // Closed here so the same Recordset object can be reopened for the second query.
            rcdRechHeureMinuteReportProd.Close();

            // Rechercher la durée clôturée hors budget :
            strSql = "Select Sum(pamNombreMinutes) as SomMin ";
            strSql = strSql + "From PlanningActiviteModif";
            strSql = strSql + Space(1) + "Where" + Space(1);
            strSql = strSql + "pamNoEnregBua = " + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregBuaArg, false);
            strSql = strSql + Space(1) + "And" + Space(1);
            strSql = strSql + "pamEtat = 'C'";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdRechHeureMinuteReportProd, strSql, strEtatBudgetArg.strArg);

            if (rcdRechHeureMinuteReportProd.RecordCount > 0)
            {
                rcdRechHeureMinuteReportProd.MoveFirst();
                strEtatBudgetArg.lNbreMinutesCloturees = ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdRechHeureMinuteReportProd, "SomMin")));
            }
            // Fermer le recordset
            rcdRechHeureMinuteReportProd.Close();
        }

        /// <summary>
        /// Rebuilds the TempBudgAct12 rows of this workstation. It deletes them, reads
        /// viewEtatsBudgets02 under the where clause from Tgi06, and inserts one row per budget
        /// with codes, durations, frequency and form dates. For each row it also calls
        /// lfCalcNombreMinutesBudgetsTba and RechDureeReporteeCloturee, so each budget adds two
        /// SELECTs plus the Tgi06 call to the run. Labels are filled at the end by
        /// RensLibelleTempBudgAct12.
        /// </summary>
        private void RemplirTableTempBudgAct12WithBua(ref StruEtatBudget strEtatBudgetArg, bool bWithPriberelGlobalArg)
        {
            bool bShowRecord;
            string strWhere, strSql;
            int lCpteurCmp;
            int lCpteur = 0;

            // Construire la clause where :
            strWhere = ClassesDAO.Tgi06.szRenvClauseWhereTempBudgAct12(ref strEtatBudgetArg, false, bWithPriberelGlobalArg);
            
            // Supprimer les éléments temporaires :
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
            // The temporary rows for this workstation and application are deleted first, so each
            // run starts from an empty table.
            ClassesDAO.SupprTablesTemp01.SupprTempBudgAct12(strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTbt);

            // Afficher un compteur :
            ArgumentsDAO.AffCompteurInFrmMain01("Recherche des données");

            // Sélectionner des données :
            strSql = "Select * From viewEtatsBudgets02";

            // The clause comes from Tgi06 and depends on bWithPriberelGlobalArg. The caller passes
            // true only for the two monthly planning reports. An empty clause reads the whole
            // view.
            if (Len(strWhere) > 0)
            {
                strSql = strSql + Space(1) + "Where" + Space(1);
                strSql = strSql + strWhere;
            }
            // The source recordset is held in the struct as rcdTbaTbtOrg and is closed at the end
            // of this method.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strEtatBudgetArg.rcdTbaTbtOrg, strSql, strEtatBudgetArg.strArg);
            
            // Fermer le recordset destination
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strEtatBudgetArg.strRcdDestTuc, strEtatBudgetArg.strArg);
            
            // Initialiser le compteur :
            lCpteurCmp = -100000;
            // The destination was prepared by CloseOpenRecordSetRcdDest just above and is released
            // by CloseRecordSetRcdDest after the loop. The start value of -100000 makes the first
            // row pass the progress test, and after that the message shows every 56 rows, at rows
            // 1, 57, 113 and so on.
            if (strEtatBudgetArg.rcdTbaTbtOrg.RecordCount > 0)
            {
                strEtatBudgetArg.rcdTbaTbtOrg.MoveFirst();
                bShowRecord = false;
                while (!bShowRecord)
                {
                    if (!strEtatBudgetArg.rcdTbaTbtOrg.EOF)
                    {
                        // Mettre à jour le nbre d'enregistrement enregistrés
                        strEtatBudgetArg.lNoEnregTba = strEtatBudgetArg.lNoEnregTba + 1;
                        // Ajouter les données dans la table destination TempActRegroup
                        ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strEtatBudgetArg.strRcdDestTuc, strEtatBudgetArg.strArg);
                        // Renvoyer les champs :
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucNoPoste", strEtatBudgetArg.strArg.GetUserIdCoalaFrm());
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCodeApplication", strEtatBudgetArg.vszCodeApplicationForTbt);
                        // lNoEnregTba is zeroed by the Lancer method and only grows, so tucNoEnreg
                        // numbers these rows 1, 2, 3 in read order. The unbudgeted rows of
                        // TempBudgAct02 draw on the same counter later.
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucNoEnreg", strEtatBudgetArg.lNoEnregTba);
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCodeMillesime", strEtatBudgetArg.rcdTbaTbtOrg, "misCodeMillesime");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCodeMission", strEtatBudgetArg.rcdTbaTbtOrg, "micCodeMission");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCodeGroupe", strEtatBudgetArg.rcdTbaTbtOrg, "grpCodeGroupe");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucNoEnregGrp", strEtatBudgetArg.rcdTbaTbtOrg, "grpNoEnreg");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucNoEnregMic", strEtatBudgetArg.rcdTbaTbtOrg, "micNoEnreg");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucNoEnregMis", strEtatBudgetArg.rcdTbaTbtOrg, "misNoEnreg");
                        // The mission record number is written twice, into tucNoEnregMis and into
                        // tucNoEnregMissions.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucNoEnregMissions", strEtatBudgetArg.rcdTbaTbtOrg, "misNoEnreg");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucLibelleGroupe", strEtatBudgetArg.rcdTbaTbtOrg, "grpLibelle");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCodeEntite", strEtatBudgetArg.rcdTbaTbtOrg, "grpCodeEntite");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCodeDossier", strEtatBudgetArg.rcdTbaTbtOrg, "misCodeDossier");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCodeProduit", strEtatBudgetArg.rcdTbaTbtOrg, "prdCodeProduit");
                        // The product record number comes from the budget itself, buaNoEnregPrd.
                        // It is the key the Produits join in RensLibelleTempBudgAct12 uses.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucNoEnregPrd", strEtatBudgetArg.rcdTbaTbtOrg, "buaNoEnregPrd");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCodeCollabo1", strEtatBudgetArg.rcdTbaTbtOrg, "colCodeCollabo");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucLibelleMission", strEtatBudgetArg.rcdTbaTbtOrg, "micLibelleMission");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucLibelleCollabo1", strEtatBudgetArg.rcdTbaTbtOrg, "colNom1");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucLibelleProduit", strEtatBudgetArg.rcdTbaTbtOrg, "prdLibelleProduit");
                        // This is the address key that the Adresses join in
                        // RensLibelleTempBudgAct12 reads. A value of 0 or null leaves the address
                        // columns empty.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucNoEnregAdresses", strEtatBudgetArg.rcdTbaTbtOrg, "miaNoEnregAdr");
                        // Budget dates are copied as they are. For PRIBEREL_GLOBAL rows left null
                        // here, RensLibelleTempBudgAct12ForPriberelGlobal later fills them from
                        // the activity dates.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucDateDeb", strEtatBudgetArg.rcdTbaTbtOrg, "buaDateDebut");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucDateFin", strEtatBudgetArg.rcdTbaTbtOrg, "buaDateFin");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucQuantieme", strEtatBudgetArg.rcdTbaTbtOrg, "buaQuantieme");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucTypeGestionBudgetMission", strEtatBudgetArg.rcdTbaTbtOrg, "buaTypeGestionBudgetMission");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucNoEnregBua", strEtatBudgetArg.rcdTbaTbtOrg, "buaNoEnreg");
                        
                        // Stoker le nbre de minutes :
                        lCpteur = ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "buaNombreMinutes"));
                        // lCpteur holds buaNombreMinutes as an int. The same value feeds
                        // tucDureeMinutesTotal and the duration fields built below.
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucDureeMinutesTotal", lCpteur);
                        
                        // Stoker la durée :
                        var tTest = ClassesDAO.Library.vHourAddWithHourZero(lCpteur * 60, 0);
                        // tTest is built by vHourAddWithHourZero from lCpteur times 60 and is then
                        // split into hour and minute parts for the tucCalc fields.
                        ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCalc1DureeHeure", tTest);
                        
                        // Stoker une durée totale en jours :
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCalc1DureeJours", 0);
                        
                        // tucCalc1DureeJours is written as 0 for every row here. The hour and
                        // minute parts are read from tTest by lHeureDate and lMinuteDate.
                        int lMinute, lHeure;					// Données sous forme numérique
						lMinute = ClassesDAO.CopyLibrary.lMinuteDate(tTest);	// Minutes principales sur 60
						lHeure = ClassesDAO.CopyLibrary.lHeureDate(tTest) + (0 * 24);		// Heures principales
						ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCalc2DureeMinutes", lMinute);
						ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCalc2DureeHeures", lHeure);
						// The string joins the hour, a colon and the minute, with the minute
						// passed through szCompleteJMASMH with length 2.
						ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCalc2HourMinChaine", Convert.ToString(lHeure) + ":" + ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(lMinute), 2));

						{
							// The braces only group these assignments. They copy the budget's
							// minutes, dates and number, and the form's dates, into strCalcMinTba,
							// which lfCalcNombreMinutesBudgetsTba then receives by reference.
							strEtatBudgetArg.strCalcMinTba.vlfNbreMinutes = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "buaNombreMinutes");
							strEtatBudgetArg.strCalcMinTba.vDateDebutBua = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "buaDateDebut");
							strEtatBudgetArg.strCalcMinTba.vDateFinBua = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "buaDateFin");
							strEtatBudgetArg.strCalcMinTba.vlNoEnregBua_ = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "buaNoEnreg");
							strEtatBudgetArg.strCalcMinTba.vDateDebFrm = strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut;
							strEtatBudgetArg.strCalcMinTba.vDateFinFrm = strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin;
							strEtatBudgetArg.strCalcMinTba.szLibelleFrequence = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "mbuLibellePeriodicite");
							// The frequency label is kept both in strCalcMinTba and at the top of
							// the struct, and tucLibelleFrequence below is taken from the latter.
							strEtatBudgetArg.szLibelleFrequence = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "mbuLibellePeriodicite");
						}
						double? lTest;
						// The value comes from the global budget hours of this budget, times 60.
						// It does not come from buaNombreMinutes.
						lTest = lfCalcNombreMinutesBudgetsTba(ref strEtatBudgetArg.strCalcMinTba, ref strEtatBudgetArg.strArg);
						ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucLibelleFrequence", strEtatBudgetArg.szLibelleFrequence);
						// A budget with 8 global hours stores 480 here, whatever buaNombreMinutes
						// holds. The per-employee, per-file and overall totals later sum this
						// column, not tucDureeMinutesTotal.
						ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucDureeMinutesTotFreq", lTest);
						// The same value is turned into an int and formatted as hours and minutes
						// by szCalcTotMinuteInStringHeureMin.
						ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCalc3HourMinChaine", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(lTest)), false, null));
						ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucCodeFrequence", ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "mbuCodePeriodicite"));
						ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucDateDebFrm", strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut);
						ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucDateFinFrm", strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);

						// Rechercher les durées cloturées et reportées
						RechDureeReporteeCloturee(ref strEtatBudgetArg, ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTbaTbtOrg, "buaNoEnreg"));
						// These are read right after RechDureeReporteeCloturee filled them for
						// this budget. That method zeroes both first, so a budget with no changes
						// stores 0 rather than a neighbour's values.
						ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucDureeMinutesClotTotal", strEtatBudgetArg.lNbreMinutesCloturees);
						ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTuc.rcdDest, "tucDureeMinutesReportTotal", strEtatBudgetArg.lNbreMinutesReportees);

						// Mettre à jour les données
						ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strEtatBudgetArg.strRcdDestTuc, strEtatBudgetArg.strArg);

						// Compteur de chaine
						if (strEtatBudgetArg.lNoEnregTba > (lCpteurCmp + 55))
						{
							ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données budget " + Convert.ToString(strEtatBudgetArg.lNoEnregTba));
							lCpteurCmp = strEtatBudgetArg.lNoEnregTba;
						}

                        // MoveNext comes after the insert, and the EOF test at the top of the next
                        // pass ends the loop.
                        strEtatBudgetArg.rcdTbaTbtOrg.MoveNext();
                    }
                    else
                    {
                        bShowRecord = true;
                    }
                }
            }
            // Fermer le recordset
            strEtatBudgetArg.rcdTbaTbtOrg.Close();
            // Fermeture du recordset Destination BDD Temporaire
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strEtatBudgetArg.strRcdDestTuc, strEtatBudgetArg.strArg);

            // Renvoyer les libellés
            RensLibelleTempBudgAct12(ref strEtatBudgetArg.strArg);
        }

        /// <summary>
        /// Writes, on every TempBudgAct12 row, the total of tucDureeMinutesTotFreq for its main
        /// employee as an hours-and-minutes string. One grouped SELECT gives the sums, then one
        /// UPDATE per employee copies the string onto that employee's rows. The number of
        /// statements therefore equals the number of distinct employees. Rows of 480 and 120
        /// minutes for one employee both get the string for 600 minutes.
        /// </summary>
        public void RensFieldTucDureeTotCollabo1Chaine(ref StruEtatBudget strEtatBudgetArg)
        {
            // Calculer la durée totale par collaborateur principal.

            bool bShowRecord;
            string strSql;
            int lCpteur, iCpteur;
            Recordset rcdRecherche = new Recordset();

            // Calculer la durée totale par collaborateur principal :
            strSql = "Select tucCodeCollabo1, Sum(tucDureeMinutesTotFreq) as SomMin ";
            strSql = strSql + "From TempBudgAct12";
            // Appended straight after the table name, so the text returned in this form must open
            // the Where clause itself.
            strSql = strSql + ClassesDAO.Tgi07.szRenvWhereTucNoPosteCodeApplication(ref strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTbt, true, true);
            strSql = strSql + " Group By tucCodeCollabo1";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdRecherche, strSql, strEtatBudgetArg.strArg);
            
            // Initialiser le compteur :
            lCpteur = -100000;
            iCpteur = 0;
            if (rcdRecherche.RecordCount > 0)
            {
                rcdRecherche.MoveFirst();
                bShowRecord = false;
                while (!bShowRecord)
                {
                    if (!rcdRecherche.EOF)
                    {
                        // Traiter les données :
                        ++iCpteur;
                        // Mettre à jour les données :
                        strSql = "UPDATE TempBudgAct12 SET ";
                        // The sum goes through lfNullZero, then lNombreDoubleToInt, then
                        // szCalcTotMinuteInStringHeureMin, and the result is quoted as a SQL
                        // string literal.
                        strSql = strSql + "tucDureeTotCollabo1Chaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdRecherche, "SomMin"))), false, null), false);
                        strSql = strSql + Space(1) + "Where" + Space(1);
                        strSql = strSql + "tucCodeCollabo1 = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdRecherche, "tucCodeCollabo1"), false);
                        strSql = strSql + Space(1) + "And" + Space(1);
                        // This call passes false because the And is already written just before
                        // it.
                        strSql = strSql + ClassesDAO.Tgi07.szRenvWhereTucNoPosteCodeApplication(ref strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTbt, false, true);

                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strSql, strEtatBudgetArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
                        
                        // Compteur de chaine :
                        if (iCpteur > (lCpteur + 88))
                        {
                            // The message shows at groups 1, 90, 179 and so on, since the start of
                            // -100000 lets the first group through.
                            ArgumentsDAO.AffCompteurInFrmMain01("Mise à jour données " + Convert.ToString(iCpteur));
                            lCpteur = iCpteur;
                        }

                        rcdRecherche.MoveNext();
                    }
                    else
                    {
                        // Fin du parcours du recordset :
                        bShowRecord = true;
                    }
                }
            }
            // Fermer le recordset :
            rcdRecherche.Close();
        }

        /// <summary>
        /// Follows the same two-step pattern as the employee total, grouped by tucCodeDossier and
        /// written to tucDureeTotDossierChaine. Three rows of one file with 60, 90 and 30 minutes
        /// each get the string for 180 minutes.
        /// </summary>
        public void RensFieldTucDureeTotDossierChaine(ref StruEtatBudget strEtatBudgetArg)
        {
            // Calculer la durée totale par dossier.

            bool bShowRecord;
            string strSql;
            int lCpteur, iCpteur;
            Recordset rcdRecherche = new Recordset();

            // Calculer la durée totale par dossier :
            strSql = "Select tucCodeDossier, Sum(tucDureeMinutesTotFreq) as SomMin ";
            strSql = strSql + "From TempBudgAct12";
            strSql = strSql + ClassesDAO.Tgi07.szRenvWhereTucNoPosteCodeApplication(ref strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTbt, true, true);
            strSql = strSql + " Group By tucCodeDossier";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdRecherche, strSql, strEtatBudgetArg.strArg);
            // Initialiser le compteur :
            lCpteur = -100000;
            iCpteur = 0;
            if (rcdRecherche.RecordCount > 0)
            {
                rcdRecherche.MoveFirst();
                bShowRecord = false;
                while (!bShowRecord)
                {
                    if (!rcdRecherche.EOF)
                    {
                        // Traiter les données :
                        ++iCpteur;
                        // Mettre à jour les données
                        strSql = "UPDATE TempBudgAct12 SET ";
                        strSql = strSql + "tucDureeTotDossierChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdRecherche, "SomMin"))), false, null), false);
                        strSql = strSql + Space(1) + "Where" + Space(1);
                        strSql = strSql + "tucCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdRecherche, "tucCodeDossier"), false);
                        strSql = strSql + Space(1) + "And" + Space(1);
                        strSql = strSql + ClassesDAO.Tgi07.szRenvWhereTucNoPosteCodeApplication(ref strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTbt, false, true);

                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strSql, strEtatBudgetArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);

                        // Compteur de chaine :
                        if (iCpteur > (lCpteur + 88))
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Mise à jour données " + Convert.ToString(iCpteur));
                            lCpteur = iCpteur;
                        }

                        rcdRecherche.MoveNext();
                    }
                    else
                    {
                        // Fin du parcours du recordset :
                        bShowRecord = true;
                    }
                }
            }
            // Fermer le recordset :
            rcdRecherche.Close();
        }

        /// <summary>
        /// Writes the grand total of tucDureeMinutesTotFreq onto every row of this workstation and
        /// application. The aggregate has no Group By, so it returns one row even for an empty
        /// table, and the Null sum then goes through lfNullZero like the other totals.
        /// </summary>
        public void RensFieldTucDureeTotGeneralChaine(ref StruEtatBudget strEtatBudgetArg)
        {
            // Calculer la durée totale du général du tableau.

            string strSql;
            Recordset rcdRecherche = new Recordset();

            // Calculer la durée totale générale :
            strSql = "Select Sum(tucDureeMinutesTotFreq) as SomMin ";
            strSql = strSql + "From TempBudgAct12";
            strSql = strSql + ClassesDAO.Tgi07.szRenvWhereTucNoPosteCodeApplication(ref strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTbt, true, true);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdRecherche, strSql, strEtatBudgetArg.strArg);
            
            // Renvoyer les données :
            if (rcdRecherche.RecordCount > 0)
            {
                rcdRecherche.MoveFirst();
                strSql = "UPDATE TempBudgAct12 SET ";
                strSql = strSql + "tucDureeTotGeneralChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdRecherche, "SomMin"))), false, null), false);
                // No per-row filter is used, so one overall total is written to every row of this
                // workstation and application.
                strSql = strSql + ClassesDAO.Tgi07.szRenvWhereTucNoPosteCodeApplication(ref strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTbt, true, true);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strSql, strEtatBudgetArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
            }
            // Fermer le recordset :
            rcdRecherche.Close();
        }

        /// <summary>
        /// Loads the break accumulator strRuptTba01 from the current row of rcdTncOrig, which opens
        /// a new group. Codes, labels, dates, budget and mission numbers and the three minute
        /// totals are taken straight from the row, and later rows of the same group add to them
        /// through CumulNbrHeuresFromTba. The budget and mission numbers stay those of this first
        /// row for the whole group.
        /// </summary>
        private void InitCpteursFromTba(ref StruEtatBudget strEtatBudgetArg)
        {
            strEtatBudgetArg.strRuptTba01.vszCodeEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucCodeEntite");
            strEtatBudgetArg.strRuptTba01.vszCodeGroupe = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucCodeGroupe");
            strEtatBudgetArg.strRuptTba01.vszCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucCodeDossier");
            strEtatBudgetArg.strRuptTba01.vszCodeMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucCodeMission");
            strEtatBudgetArg.strRuptTba01.vszCodeMillesime = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucCodeMillesime");
            strEtatBudgetArg.strRuptTba01.vszCodeProduitTba01 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucCodeProduit");
            strEtatBudgetArg.strRuptTba01.vlNoEnregPrdTba01 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucNoEnregPrd");
            strEtatBudgetArg.strRuptTba01.vszCodeCollabo1 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucCodeCollabo1");
            strEtatBudgetArg.strRuptTba01.vszCodePeriodicite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucCodeFrequence");
            strEtatBudgetArg.strRuptTba01.vszLibellePeriodicite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucLibelleFrequence");
            strEtatBudgetArg.strRuptTba01.vDateDeb = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucDateDeb");
            strEtatBudgetArg.strRuptTba01.vDateFin = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucDateFin");
            // These three become the forecast, carried-over and closed totals that
            // AjoutUnEnregTbc02With01 writes as tbcDureeMinutesTotalPrevNb,
            // tbcDureeMinutesTotalReportNb and tbcDureeMinutesTotalClotNb.
            strEtatBudgetArg.strRuptTba01.vlNbMinTotPrev = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucDureeMinutesTotFreq"));
            strEtatBudgetArg.strRuptTba01.vlNbMinTotReport = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucDureeMinutesReportTotal"));
            strEtatBudgetArg.strRuptTba01.vlNbMinTotClot = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucDureeMinutesClotTotal"));
            // The per-budget prices start at this row's values and are summed across the group by
            // CumulNbrHeuresFromTba. The unit prices are taken from the first row only.
            strEtatBudgetArg.strRuptTba01.vlfPrixVenteTotalProBua = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucPrixVenteTotalProBua");
            strEtatBudgetArg.strRuptTba01.vlfPrixRevientTotalProBua = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucPrixRevientTotalProBua");
            strEtatBudgetArg.strRuptTba01.vlfPrixVenteUnitaireProBua = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucPrixVenteUnitaireProBua");
            strEtatBudgetArg.strRuptTba01.vlfPrixRevientUnitaireProBua = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucPrixRevientUnitaireProBua");
            
            // SQL Server source rows carry one kind each in tucOrigData. PRO, FAC and BUA amounts
            // go into their own totals, and any other kind adds nothing.
            if (strEtatBudgetArg.bDatasTbaSqlServerFrm) 
            {
                switch (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucOrigData")))
                {
                    case "PRO":
                        strEtatBudgetArg.strRuptTba01.vlfPrixVenteTotalPro = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucPrixVenteTotalProBua");
                        strEtatBudgetArg.strRuptTba01.vlfPrixRevientTotalPro = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucPrixRevientTotalProBua");
                        strEtatBudgetArg.strRuptTba01.vlfNbreHeuresTotalPro = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucHeureDecimaleTotal");
                        strEtatBudgetArg.strRuptTba01.vlfNbreMinutesTotalPro = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucDureeMinutesTotal");
                        break;
                    case "FAC":
                        strEtatBudgetArg.strRuptTba01.vlfMontantTotalFacture = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucMontantFacture");
                        break;
                    case "BUA":
                        strEtatBudgetArg.strRuptTba01.vlfPrixVenteTotalBua = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucPrixVenteTotalProBua");
                        strEtatBudgetArg.strRuptTba01.vlfPrixRevientTotalBua = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucPrixRevientTotalProBua");
                        strEtatBudgetArg.strRuptTba01.vlfNbreHeuresTotalBua = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucHeureDecimaleTotal");
                        strEtatBudgetArg.strRuptTba01.vlfNbreMinutesTotalBua = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucDureeMinutesTotal");
                        break;
                }
                
				// These three fields are set only in the SQL Server branch. vlNoEnregMission is
				// set again in the common block below for both branches.
				strEtatBudgetArg.strRuptTba01.vszLibelleResponsableDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucLibelleRespDossier");
				strEtatBudgetArg.strRuptTba01.vszLibelleExpertComptSign = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucLibelleExpComptSign");
				strEtatBudgetArg.strRuptTba01.vlNoEnregMission = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucNoEnregMis");
            }
            else
            {
				// In this branch all nine totals are assigned from their own columns, so a new
				// group does not inherit any of them from the previous group.
				strEtatBudgetArg.strRuptTba01.vlfPrixVenteTotalPro = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucPrixVenteTotalPro");
				strEtatBudgetArg.strRuptTba01.vlfPrixRevientTotalPro = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucPrixRevientTotalPro");
				strEtatBudgetArg.strRuptTba01.vlfMontantTotalFacture = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucMontantTotalFacture");
				strEtatBudgetArg.strRuptTba01.vlfPrixVenteTotalBua = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucPrixVenteTotalBua");
				strEtatBudgetArg.strRuptTba01.vlfPrixRevientTotalBua = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucPrixRevientTotalBua");
				strEtatBudgetArg.strRuptTba01.vlfNbreHeuresTotalPro = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucNombreHeuresTotalPro");
				strEtatBudgetArg.strRuptTba01.vlfNbreHeuresTotalBua = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucNombreHeuresTotalBua");
				strEtatBudgetArg.strRuptTba01.vlfNbreMinutesTotalPro = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucNombreMinutesTotalPro");
				strEtatBudgetArg.strRuptTba01.vlfNbreMinutesTotalBua = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucNombreMinutesTotalBua");
            }

            // Labels and address fields are read as RensLibelleTempBudgAct12 left them on the row,
            // and these are what the grouped row will show.
            strEtatBudgetArg.strRuptTba01.vszLibelleEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucLibelleEntite");
			strEtatBudgetArg.strRuptTba01.vszLibelleCollabo1 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucLibelleCollabo1");
			strEtatBudgetArg.strRuptTba01.vszLibelleDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucLibelleDossier");
			strEtatBudgetArg.strRuptTba01.vszLibelleGroupe = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucLibelleGroupe");
			strEtatBudgetArg.strRuptTba01.vszLibelleProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucLibelleProduit");
			strEtatBudgetArg.strRuptTba01.vszLibelleMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucLibelleMission");
			strEtatBudgetArg.strRuptTba01.vszDosResponsableEntreprise = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucDosResponsableEntreprise");
			strEtatBudgetArg.strRuptTba01.vszDosRaisonSociale = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucDosRaisonSociale");
			strEtatBudgetArg.strRuptTba01.vszDosAdresse1 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucDosAdresse1");
			strEtatBudgetArg.strRuptTba01.vszDosAdresse2 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucDosAdresse2");
			strEtatBudgetArg.strRuptTba01.vszDosAdresse3 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucDosAdresse3");
			strEtatBudgetArg.strRuptTba01.vszDosCodePostal = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucDosCodePostal");
			strEtatBudgetArg.strRuptTba01.vszDosCommune = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucDosCommune");
			strEtatBudgetArg.strRuptTba01.vszDosTelephone = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucDosTelephone");
			strEtatBudgetArg.strRuptTba01.vszAdrAdresse1 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucAdrAdresse1");
			strEtatBudgetArg.strRuptTba01.vszAdrAdresse2 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucAdrAdresse2");
			strEtatBudgetArg.strRuptTba01.vszAdrAdresse3 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucAdrAdresse3");
			strEtatBudgetArg.strRuptTba01.vszAdrCodePostal = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucAdrCodePostal");
			strEtatBudgetArg.strRuptTba01.vszAdrCommune = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucAdrCommune");
			strEtatBudgetArg.strRuptTba01.vlNoEnregMission = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucNoEnregMis");
			strEtatBudgetArg.strRuptTba01.vlNoEnregBua = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucNoEnregBua");
        }

        /// <summary>
        /// Returns true when the row just reached belongs to another group than the one in
        /// strRuptTba01. Entity, file and vintage are always compared. Group, mission and product
        /// are compared only when bEntDosMilFrm is false. Employee, frequency and dates are not
        /// compared, so rows that differ only in those merge, and CumulNbrHeuresFromTba clears the
        /// employee and frequency of a mixed group.
        /// </summary>
        private bool bTestAjoutHeureDebFinFromTba(ref StruEtatBudget strEtatBudgetArg)
        {
            bool bRetour = false;
            // Dossier et mission :
            if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTba01.vszCodeEntite) != 
                ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucCodeEntite")))
            {
                bRetour = true;
            }
            if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTba01.vszCodeDossier) != 
                ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucCodeDossier")))
            {
                bRetour = true;
            }
            if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTba01.vszCodeMillesime) != 
                ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucCodeMillesime")))
            {
                bRetour = true;
            }
            // In file/vintage mode only entity, file and vintage start a new group, so groups,
            // missions and products inside one file are merged.
            if (!strEtatBudgetArg.bEntDosMilFrm)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTba01.vszCodeGroupe) != 
                    ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucCodeGroupe")))
                {
                    bRetour = true;
                }
                if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTba01.vszCodeMission) != 
                    ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucCodeMission")))
                {
                    bRetour = true;
                }
                if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTba01.vszCodeProduitTba01) != 
                    ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucCodeProduit")))
                {
                    bRetour = true;
                }
            }
            // Renvoyer la réponse :
            return bRetour;
        }

        /// <summary>
        /// Appends the finished group from strRuptTba01 as one TempBudgAct02 row, numbered by
        /// lNoEnregTbc. It writes codes, labels, the group's dates, the three minute totals as
        /// numbers and as hours-and-minutes strings, then the prices, billed amount and hour
        /// totals, and marks the row as budgeted. It reads only the accumulator and the form
        /// filter, so it can run either on a break or at the end of the source.
        /// </summary>
        private void AjoutUnEnregTbc02With01(ref StruEtatBudget strEtatBudgetArg)
        {
            // Mettre à jour le nbre d'enregistrement enregistrés
            strEtatBudgetArg.lNoEnregTbc = strEtatBudgetArg.lNoEnregTbc + 1;
            // Ajouter les données dans la table destination TempBudgAct02
            ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strEtatBudgetArg.strRcdDestTbc, strEtatBudgetArg.strArg);
            // Renvoyer les champs
            // Posts
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcNoPoste", strEtatBudgetArg.strArg.GetUserIdCoalaFrm());
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcCodeApplication", strEtatBudgetArg.vszCodeApplicationForTbt);
            // Numéro d'enregistrement
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcNoEnreg", strEtatBudgetArg.lNoEnregTbc);
            // Renvoyer les paramètres de recherche :
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcCodeMillesime", strEtatBudgetArg.strRuptTba01.vszCodeMillesime);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcCodeMission", strEtatBudgetArg.strRuptTba01.vszCodeMission);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcCodeGroupe", strEtatBudgetArg.strRuptTba01.vszCodeGroupe);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcCodeEntite", strEtatBudgetArg.strRuptTba01.vszCodeEntite);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcCodeDossier", strEtatBudgetArg.strRuptTba01.vszCodeDossier);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcCodeProduit", strEtatBudgetArg.strRuptTba01.vszCodeProduitTba01);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcNoEnregPrd", strEtatBudgetArg.strRuptTba01.vlNoEnregPrdTba01);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcCodeCollabo1", strEtatBudgetArg.strRuptTba01.vszCodeCollabo1);
            // The group's dates are the widest range seen over its rows, as CumulNbrHeuresFromTba
            // widened them.
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcDateDeb", strEtatBudgetArg.strRuptTba01.vDateDeb);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcDateFin", strEtatBudgetArg.strRuptTba01.vDateFin);
            // Allers retours
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcDureeMinutesTotalPrevNb", strEtatBudgetArg.strRuptTba01.vlNbMinTotPrev);
            // The forecast, closed and carried-over minutes are stored as numbers here. The
            // out-of-scope delete and the rate methods sum these columns.
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcDureeMinutesTotalClotNb", strEtatBudgetArg.strRuptTba01.vlNbMinTotClot);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcDureeMinutesTotalReportNb", strEtatBudgetArg.strRuptTba01.vlNbMinTotReport);
            // Titres :
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcLibelleEntite", strEtatBudgetArg.strRuptTba01.vszLibelleEntite);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcLibelleCollabo1", strEtatBudgetArg.strRuptTba01.vszLibelleCollabo1);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcLibelleDossier", strEtatBudgetArg.strRuptTba01.vszLibelleDossier);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcLibelleGroupe", strEtatBudgetArg.strRuptTba01.vszLibelleGroupe);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcLibelleProduit", strEtatBudgetArg.strRuptTba01.vszLibelleProduit);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcLibelleMission", strEtatBudgetArg.strRuptTba01.vszLibelleMission);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcDosResponsableEntreprise", strEtatBudgetArg.strRuptTba01.vszDosResponsableEntreprise);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcDosRaisonSociale", strEtatBudgetArg.strRuptTba01.vszDosRaisonSociale);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcDosAdresse1", strEtatBudgetArg.strRuptTba01.vszDosAdresse1);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcDosAdresse2", strEtatBudgetArg.strRuptTba01.vszDosAdresse2);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcDosAdresse3", strEtatBudgetArg.strRuptTba01.vszDosAdresse3);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcDosCodePostal", strEtatBudgetArg.strRuptTba01.vszDosCodePostal);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcDosCommune", strEtatBudgetArg.strRuptTba01.vszDosCommune);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcDosTelephone", strEtatBudgetArg.strRuptTba01.vszDosTelephone);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcAdrAdresse1", strEtatBudgetArg.strRuptTba01.vszAdrAdresse1);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcAdrAdresse2", strEtatBudgetArg.strRuptTba01.vszAdrAdresse2);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcAdrAdresse3", strEtatBudgetArg.strRuptTba01.vszAdrAdresse3);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcAdrCodePostal", strEtatBudgetArg.strRuptTba01.vszAdrCodePostal);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcAdrCommune", strEtatBudgetArg.strRuptTba01.vszAdrCommune);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcCodeFrequence", strEtatBudgetArg.strRuptTba01.vszCodePeriodicite);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcLibelleFrequence", strEtatBudgetArg.strRuptTba01.vszLibellePeriodicite);
            // Diverses
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcNoEnregMission", strEtatBudgetArg.strRuptTba01.vlNoEnregMission);
            // tbcRefIdBudgAct holds the budget of the group's first row.
            // RensFieldTbcDureeMinutesTotalPlanNb sums task minutes for this one budget only, so
            // other budgets merged into the group add no planned minutes.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcRefIdBudgAct", strEtatBudgetArg.strRuptTba01.vlNoEnregBua);
            // Titres sous forme chaine :
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcDureeMinutesTotalPrevCh", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strEtatBudgetArg.strRuptTba01.vlNbMinTotPrev), false, null));
            // The string forms come from the same totals as the numeric ones above, but pass
            // through lNullZero before formatting.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcDureeMinutesTotalClotCh", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strEtatBudgetArg.strRuptTba01.vlNbMinTotClot), false, null));
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcDureeMinutesTotalReportCh", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strEtatBudgetArg.strRuptTba01.vlNbMinTotReport), false, null));
            // The form's requested dates are stored on every row next to the group's own dates.
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcDateDebFrm", strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcDateFinFrm", strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);
            // Grouped rows are always marked budgeted. Within this class only
            // AjoutUnEnregTbc01PlanNonPrev writes true here, and
            // RensFieldTbcDureeMinutesTotalPlanNb selects rows on this flag.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcNonPrevue", ClassesDAO.Library.iRenvIntegerWithBoolean(false));
            // Prix
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcPrixVenteTotalProBua", strEtatBudgetArg.strRuptTba01.vlfPrixVenteTotalProBua);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcPrixRevientTotalProBua", strEtatBudgetArg.strRuptTba01.vlfPrixRevientTotalProBua);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcPrixVenteUnitaireProBua", strEtatBudgetArg.strRuptTba01.vlfPrixVenteUnitaireProBua);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcPrixRevientUnitaireProBua", strEtatBudgetArg.strRuptTba01.vlfPrixRevientUnitaireProBua);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcPrixVenteTotalBua", strEtatBudgetArg.strRuptTba01.vlfPrixVenteTotalBua);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcPrixRevientTotalBua", strEtatBudgetArg.strRuptTba01.vlfPrixRevientTotalBua);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcPrixVenteTotalPro", strEtatBudgetArg.strRuptTba01.vlfPrixVenteTotalPro);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcPrixRevientTotalPro", strEtatBudgetArg.strRuptTba01.vlfPrixRevientTotalPro);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcMontantTotalFacture", strEtatBudgetArg.strRuptTba01.vlfMontantTotalFacture);
            // Données :
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcNombreHeuresTotalBua", strEtatBudgetArg.strRuptTba01.vlfNbreHeuresTotalBua);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcNombreHeuresTotalPro", strEtatBudgetArg.strRuptTba01.vlfNbreHeuresTotalPro);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcNombreMinutesTotalBua", strEtatBudgetArg.strRuptTba01.vlfNbreMinutesTotalBua);
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcNombreMinutesTotalPro", strEtatBudgetArg.strRuptTba01.vlfNbreMinutesTotalPro);
            // Durée principales :
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcTotProdHourMinChaine", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfNbreMinutesTotalPro)), false, null));
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcTotBuaHourMinChaine", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfNbreMinutesTotalBua)), false, null));
            // Mettre à jour les données
            ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strEtatBudgetArg.strRcdDestTbc, strEtatBudgetArg.strArg);
        }

        /// <summary>
        /// Adds the current row of rcdTncOrig into the open group. Minute totals and prices are
        /// summed, dates widen the group's range, and the frequency and employee are dropped once
        /// rows disagree. Rows with 300 and 180 forecast minutes in one group give 480.
        /// </summary>
        private void CumulNbrHeuresFromTba(ref StruEtatBudget strEtatBudgetArg)
        {
            // Libellés :
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strRuptTba01.vszCodePeriodicite))
            {
                // For example, a group with frequency A that meets a row with frequency B loses
                // both code and label. Once the code is null the outer test skips this check, so
                // the group stays without a frequency.
                if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTba01.vszCodePeriodicite) != 
                    ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucCodeFrequence")))
                {
                    strEtatBudgetArg.strRuptTba01.vszCodePeriodicite = null;
                    strEtatBudgetArg.strRuptTba01.vszLibellePeriodicite = null;
                }
            }
            
            // Allers retours :
            strEtatBudgetArg.strRuptTba01.vlNbMinTotPrev = strEtatBudgetArg.strRuptTba01.vlNbMinTotPrev +
                    ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucDureeMinutesTotFreq")));
            strEtatBudgetArg.strRuptTba01.vlNbMinTotReport = strEtatBudgetArg.strRuptTba01.vlNbMinTotReport +
                    ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucDureeMinutesReportTotal")));
            strEtatBudgetArg.strRuptTba01.vlNbMinTotClot = strEtatBudgetArg.strRuptTba01.vlNbMinTotClot +
                    ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucDureeMinutesClotTotal")));
            
            // Calculer les prix de vente et de revient de Bua
            strEtatBudgetArg.strRuptTba01.vlfPrixVenteTotalProBua = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfPrixVenteTotalProBua) +
                    ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucPrixVenteTotalProBua"));
            strEtatBudgetArg.strRuptTba01.vlfPrixRevientTotalProBua = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfPrixRevientTotalProBua) +
                    ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucPrixRevientTotalProBua"));
            
            // The kind split mirrors InitCpteursFromTba. With SQL Server data only the row's own
            // kind adds to its totals, and otherwise each of the nine columns adds to its matching
            // total. The ProBua prices above are summed for every row whatever its kind.
            if (strEtatBudgetArg.bDatasTbaSqlServerFrm) 
            {
                switch (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucOrigData")))
                {
                    case "PRO":
                        strEtatBudgetArg.strRuptTba01.vlfPrixVenteTotalPro = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfPrixVenteTotalPro) +
                            ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucPrixVenteTotalProBua"));
                        strEtatBudgetArg.strRuptTba01.vlfPrixRevientTotalPro = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfPrixRevientTotalPro) +
                            ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucPrixRevientTotalProBua"));
                        strEtatBudgetArg.strRuptTba01.vlfNbreHeuresTotalPro = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfNbreHeuresTotalPro) +
                            ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucHeureDecimaleTotal"));
                        strEtatBudgetArg.strRuptTba01.vlfNbreMinutesTotalPro = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfNbreMinutesTotalPro) +
                            ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucDureeMinutesTotal"));
                        break;
                    case "FAC":
                        strEtatBudgetArg.strRuptTba01.vlfMontantTotalFacture = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfMontantTotalFacture) +
                            ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucMontantFacture"));
                        break;
                    case "BUA":
                        strEtatBudgetArg.strRuptTba01.vlfPrixVenteTotalBua = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfPrixVenteTotalBua) +
                            ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucPrixVenteTotalProBua"));
                        strEtatBudgetArg.strRuptTba01.vlfPrixRevientTotalBua = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfPrixRevientTotalBua) +
                            ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucPrixRevientTotalProBua"));
                        strEtatBudgetArg.strRuptTba01.vlfNbreHeuresTotalBua = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfNbreHeuresTotalBua) +
                            ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucHeureDecimaleTotal"));
                        strEtatBudgetArg.strRuptTba01.vlfNbreMinutesTotalBua = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfNbreMinutesTotalBua)+
                            ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucDureeMinutesTotal"));
                        break;
                }
            }
            else
            {
				strEtatBudgetArg.strRuptTba01.vlfPrixVenteTotalPro = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfPrixVenteTotalPro) +
                        ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucPrixVenteTotalPro"));
				strEtatBudgetArg.strRuptTba01.vlfPrixRevientTotalPro = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfPrixRevientTotalPro) +
                        ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucPrixRevientTotalPro"));
				strEtatBudgetArg.strRuptTba01.vlfMontantTotalFacture = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfMontantTotalFacture) +
                        ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucMontantTotalFacture"));
				strEtatBudgetArg.strRuptTba01.vlfPrixVenteTotalBua = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfPrixVenteTotalBua) +
                        ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucPrixVenteTotalBua"));
				strEtatBudgetArg.strRuptTba01.vlfPrixRevientTotalBua = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfPrixRevientTotalBua) +
                        ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucPrixRevientTotalBua"));
				strEtatBudgetArg.strRuptTba01.vlfNbreHeuresTotalPro = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfNbreHeuresTotalPro) +
                        ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucNombreHeuresTotalPro"));
				strEtatBudgetArg.strRuptTba01.vlfNbreHeuresTotalBua = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfNbreHeuresTotalBua) +
                        ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucNombreHeuresTotalBua"));
				strEtatBudgetArg.strRuptTba01.vlfNbreMinutesTotalPro = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfNbreMinutesTotalPro) +
                        ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucNombreMinutesTotalPro"));
				strEtatBudgetArg.strRuptTba01.vlfNbreMinutesTotalBua = ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlfNbreMinutesTotalBua) +
                        ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucNombreMinutesTotalBua"));
            }
            
            // Renvoyer les dates début et fin :
            if (!ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(strEtatBudgetArg.rcdTncOrig, "tucDateDeb"))
            {
                // The group start keeps the earliest date and the end keeps the latest. Null dates
                // on the row are ignored.
                if (ClassesDAO.CopyLibrary.iCompDateNull(strEtatBudgetArg.strRuptTba01.vDateDeb, ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucDateDeb")) < 0)
                {
                    strEtatBudgetArg.strRuptTba01.vDateDeb = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucDateDeb");
                }
            }
            // This applies the same rule to the end date. A row with no end date leaves the
            // group's end as it was.
            if (!ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(strEtatBudgetArg.rcdTncOrig, "tucDateFin"))
            {
                if (ClassesDAO.CopyLibrary.iCompDateNull(strEtatBudgetArg.strRuptTba01.vDateFin, ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucDateFin")) > 0)
                {
                    strEtatBudgetArg.strRuptTba01.vDateFin = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucDateFin");
                }
            }

            // A group with more than one main employee loses its employee code and label.
            if (!ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(strEtatBudgetArg.rcdTncOrig, "tucCodeCollabo1"))
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTba01.vszCodeCollabo1) != 
                    ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tucCodeCollabo1")))
                {
                    strEtatBudgetArg.strRuptTba01.vszCodeCollabo1 = null;
                    strEtatBudgetArg.strRuptTba01.vszLibelleCollabo1 = null;
                }
            }
        }

        /// <summary>
        /// Clears every field of the break accumulator to null. Both break loops call it once
        /// before their first row, so the first InitCpteurs call starts from a blank group, and
        /// fields that the Init helpers do not set stay null for the whole loop.
        /// </summary>
        public void RazElementsRuptTba01(ref StruEtatBudget strEtatBudgetArg)
        {
            // Champs principaux
            strEtatBudgetArg.strRuptTba01.vszCodeEntite = null;
            strEtatBudgetArg.strRuptTba01.vszCodeGroupe = null;
            strEtatBudgetArg.strRuptTba01.vszCodeDossier = null;
            strEtatBudgetArg.strRuptTba01.vszCodeMission = null;
            strEtatBudgetArg.strRuptTba01.vszCodeMillesime = null;
            strEtatBudgetArg.strRuptTba01.vszLibelleMissionMillesime = null;
            strEtatBudgetArg.strRuptTba01.vszCodeProduitTba01 = null;
            strEtatBudgetArg.strRuptTba01.vlNoEnregPrdTba01 = null;
            strEtatBudgetArg.strRuptTba01.vszCodeCollabo1 = null;
            strEtatBudgetArg.strRuptTba01.vszCodePeriodicite = null;
            strEtatBudgetArg.strRuptTba01.vlNoEnregAdresse = null;
            strEtatBudgetArg.strRuptTba01.vlNoEnregMission = null;
            strEtatBudgetArg.strRuptTba01.vlNoEnregBua = null;
            strEtatBudgetArg.strRuptTba01.vlNoEnregMbu = null;
            strEtatBudgetArg.strRuptTba01.vlNoEnregAdresses = null;
            // Champs libellés
            strEtatBudgetArg.strRuptTba01.vszLibelleEntite = null;
            strEtatBudgetArg.strRuptTba01.vszLibelleCollabo1 = null;
            strEtatBudgetArg.strRuptTba01.vszLibelleDossier = null;
            strEtatBudgetArg.strRuptTba01.vszLibelleGroupe = null;
            strEtatBudgetArg.strRuptTba01.vszLibelleProduit = null;
            strEtatBudgetArg.strRuptTba01.vszLibelleMission = null;
            strEtatBudgetArg.strRuptTba01.vszLibellePeriodicite = null;
            strEtatBudgetArg.strRuptTba01.vszLibelleResponsableDossier = null;
            strEtatBudgetArg.strRuptTba01.vszLibelleExpertComptSign = null;
            strEtatBudgetArg.strRuptTba01.vszCategorie = null;
            // Champs allers retours
            strEtatBudgetArg.strRuptTba01.vDateDeb = null;
            strEtatBudgetArg.strRuptTba01.vDateFin = null;
            strEtatBudgetArg.strRuptTba01.vlNbMinTotPrev = null;
            strEtatBudgetArg.strRuptTba01.vlNbMinTotClot = null;
            strEtatBudgetArg.strRuptTba01.vlNbMinTotReport = null;
            // Champs au niveau du BUA
            strEtatBudgetArg.strRuptTba01.vlQuantiemeBua = null;
            strEtatBudgetArg.strRuptTba01.vlfNbreMinutesBua = null;
            strEtatBudgetArg.strRuptTba01.vlfPrixVenteTotalProBua = null;
            strEtatBudgetArg.strRuptTba01.vlfPrixRevientTotalProBua = null;
            strEtatBudgetArg.strRuptTba01.vlfPrixVenteUnitaireProBua = null;
            strEtatBudgetArg.strRuptTba01.vlfPrixRevientUnitaireProBua = null;
            // Champs prix
            strEtatBudgetArg.strRuptTba01.vlfPrixVenteTotalPro = null;
            strEtatBudgetArg.strRuptTba01.vlfPrixRevientTotalPro = null;
            strEtatBudgetArg.strRuptTba01.vlfMontantTotalFacture = null;
            strEtatBudgetArg.strRuptTba01.vlfPrixVenteTotalBua = null;
            strEtatBudgetArg.strRuptTba01.vlfPrixRevientTotalBua = null;
            strEtatBudgetArg.strRuptTba01.vlfNbreHeuresTotalBua = null;
            strEtatBudgetArg.strRuptTba01.vlfNbreHeuresTotalPro = null;
            strEtatBudgetArg.strRuptTba01.vlfNbreMinutesTotalBua = null;
            strEtatBudgetArg.strRuptTba01.vlfNbreMinutesTotalPro = null;
        }

        /// <summary>
        /// Groups the TempBudgAct12 rows of this workstation into TempBudgAct02 rows. It reads them
        /// sorted by the break keys and walks them once with a look-ahead: the first row opens a
        /// group, rows with equal keys are summed into it, and a key change or the end of data
        /// writes it. In file/vintage mode only entity, file and vintage are keys, which gives one
        /// row per file and vintage.
        /// </summary>
        public void RemplirTableTempBudgAct02With12(ref StruEtatBudget strEtatBudgetArg)
        {
			// Forced to false so InitCpteursFromTba and CumulNbrHeuresFromTba read the per-kind
			// total columns and skip the tucOrigData switch.
			strEtatBudgetArg.bDatasTbaSqlServerFrm = false;

            bool bShowRecord;
			string strSql;
            string strWhere;
			int lCpteurCmp;
            int iCpteur;

            // Only the sort list depends on the mode, and the query and loop are the same for
            // both.
            if (!strEtatBudgetArg.bEntDosMilFrm)
            {
                // This list sets the sort order of the source rows. Grouping only works on sorted
                // rows, so it must hold the same keys that bTestAjoutHeureDebFinFromTba compares
                // for each bEntDosMilFrm mode.
                strWhere = "tucCodeEntite, tucCodeGroupe, tucCodeDossier, tucCodeMission, ";
                strWhere = strWhere + "tucCodeMillesime, tucCodeProduit, tucCodeCollabo1";
            }
            else
            {
                strWhere = "tucCodeEntite, tucCodeDossier, tucCodeMillesime";
            }
			// strWhere holds the sort list, not a condition. It is passed to
			// szRenvQryTempBudgAct12, which returns the SQL text opened next.
			strSql = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct12(strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTbt, strWhere);
            // rcdTncOrig is shared with the planned-minutes and unbudgeted-task methods, which
            // reopen it. Each of them closes it at its end, so they must not overlap.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strEtatBudgetArg.rcdTncOrig, strSql, strEtatBudgetArg.strArg);
            
            // Fermer le recordset destination
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strEtatBudgetArg.strRcdDestTbc, strEtatBudgetArg.strArg);
            
            // Initialiser le compteur :
            lCpteurCmp = -100000;
            iCpteur = 0;
            // Rechercher les données :
            if (strEtatBudgetArg.rcdTncOrig.RecordCount > 0)
            {
                strEtatBudgetArg.rcdTncOrig.MoveFirst();
                bShowRecord = false;
				// bTestInitChamps makes InitCpteursFromTba run on the first row only. Later groups
				// are opened by the break branch below.
				var bTestInitChamps = true;
				// The break totals must start at null because the first row loads them through
				// InitCpteursFromTba and not through a cumulate. Totals left over from an earlier
				// pass would leak into the first group.
				RazElementsRuptTba01(ref strEtatBudgetArg);
                while (!bShowRecord)
                {
                    if (!strEtatBudgetArg.rcdTncOrig.EOF)
                    {
                        // iCpteur counts source rows for progress only, and the message shows at
                        // rows 1, 101, 201 and so on.
                        ++iCpteur;
						// Récupérer les éléments de RuptTba01
						if (bTestInitChamps) 
                        {
							bTestInitChamps = false;
                            InitCpteursFromTba(ref strEtatBudgetArg);
                        }

						// The reader moves ahead before the break test, so
						// bTestAjoutHeureDebFinFromTba compares the totals gathered so far with
						// the next row. A break writes the finished group and starts a new one
						// from the row just reached. The last group is written when the move hits
						// EOF.
						strEtatBudgetArg.rcdTncOrig.MoveNext();
                        if (!strEtatBudgetArg.rcdTncOrig.EOF)
                        {
                            // Trace for keys A, A, B. Row 1 opens A. Stepping to row 2, which is
                            // A, finds no break and adds it. Stepping to row 3, which is B,
                            // breaks: A is written with rows 1 and 2, and B opens from row 3.
                            // Stepping past row 3 hits EOF and writes B. Each source row is loaded
                            // or added once.
                            if (bTestAjoutHeureDebFinFromTba(ref strEtatBudgetArg))
                            {
                                AjoutUnEnregTbc02With01(ref strEtatBudgetArg);
                                InitCpteursFromTba(ref strEtatBudgetArg);
                            }
                            else
                            {
                                CumulNbrHeuresFromTba(ref strEtatBudgetArg);
                            }
                        }
                        else
                        {
                            // At the end of data the group still open is written here. Without
                            // this call the last group would never reach TempBudgAct02.
                            AjoutUnEnregTbc02With01(ref strEtatBudgetArg);
                        }
                        
                        // Compteur de chaine :
                        if (iCpteur > (lCpteurCmp + 99)) 
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Recherche autres données " + Convert.ToString(iCpteur));
                            lCpteurCmp = iCpteur;
                        }
                    }
                    else
                    {
                        bShowRecord = true;
                    }
                }
            }
            // Fermer le recordset
            strEtatBudgetArg.rcdTncOrig.Close();
            // Fermeture du recordset Destination BDD Temporaire
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strEtatBudgetArg.strRcdDestTbc, strEtatBudgetArg.strArg);
        }

        /// <summary>
        /// For each budgeted TempBudgAct02 row, sums the minutes of entered tasks and of global
        /// plan lines of its budget inside the form dates. It stores the planned minutes and the
        /// variance against the forecast, as numbers and as strings. It edits rcdTncOrig in place
        /// and commits each row with Update, so the recordset opened here must allow edits. Two
        /// queries run per row, so 200 rows send 400.
        /// </summary>
        public void RensFieldTbcDureeMinutesTotalPlanNb(ref StruEtatBudget strEtatBudgetArg)
        {
            bool bShowRecord;
            string strSql;
            int lCpteurCmp, iCpteur;
            double lMinutePlan, lMinuteSaisie, lMinutePrev;
            Recordset rcdRecherche = new Recordset();

            // Rechercher les lignes prévues :
            strSql = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct02(strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTbt);
            // The base query already ends in its Where conditions, so this filter is joined with
            // And. Rows with tbcNonPrevue true keep the planned minutes written when they were
            // created.
            strSql = strSql + Space(1) + "And" + Space(1);
            strSql = strSql + "tbcNonPrevue = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strEtatBudgetArg.rcdTncOrig, strSql, strEtatBudgetArg.strArg);

            // Initialiser le compteur :
            lCpteurCmp = -100000;
            iCpteur = 0;
            if (strEtatBudgetArg.rcdTncOrig.RecordCount > 0)
            {
                strEtatBudgetArg.rcdTncOrig.MoveFirst();
                bShowRecord = false;
                while (!bShowRecord)
                {
                    if (!strEtatBudgetArg.rcdTncOrig.EOF)
                    {
                        // Traiter les données :
                        strSql = "Select Sum(dbo.lGIRenvMinutesEntreDeuxDateTime(tacDateHeureDebut, tacDateHeureFin)) As SomMinTac ";
                        strSql = strSql + "From TachesCollaborateurs Where ";
                        strSql = strSql + "tacNoEnregBua = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbcRefIdBudgAct"), false);
                        // Each bound is added only when it is set, so with no dates every task of
                        // the budget counts. Tasks are filtered on their start time, and global
                        // lines on tagDate.
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strSql);
                            strSql = strSql + "tacDateHeureDebut >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, false);
                        }
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strSql);
                            strSql = strSql + "tacDateHeureDebut <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, false);
                        }
                        ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdRecherche, strSql, strEtatBudgetArg.strArg);
                        // iCpteur grows by two per row, one per query, so the progress message
                        // shows at rows 1, 7, 13 and so on.
                        ++iCpteur;
                        lMinuteSaisie = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdRecherche, "SomMinTac"));
                        // Fermer le recordset
                        rcdRecherche.Close();
                        // Rechercher les plannings globaux :
                        strSql = "Select Sum(tagNombreMinutesAffectees) As SomMinTag ";
                        strSql = strSql + "From TachesCollaborateursGlobal Where ";
                        strSql = strSql + "tagNoEnregBua = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbcRefIdBudgAct"), false);
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strSql);
                            strSql = strSql + "tagDate >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, false);
                        }
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin) == false)
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strSql);
                            strSql = strSql + "tagDate <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, false);
                        }
                        ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdRecherche, strSql, strEtatBudgetArg.strArg);
                        ++iCpteur;
                        lMinutePlan = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdRecherche, "SomMinTag"));
                        // Fermer le recordset
                        rcdRecherche.Close();

                        // Stocker les valeurs :
                        lMinutePrev = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbcDureeMinutesTotalPrevNb"));
                        // Planned = global + entered. Variance = forecast − planned. For example
                        // forecast 480, global 120 and entered 300 give 420 planned and 60
                        // variance.
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.rcdTncOrig, "tbcDureeMinutesTotalPlanNb", lMinutePlan + lMinuteSaisie);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.rcdTncOrig, "tbcDureeMinutesTotalPlanCh", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(lMinutePlan + lMinuteSaisie), false, null));
                        // The variance is negative when planned minutes exceed the forecast. A
                        // forecast of 300 against 420 planned stores -120, and the string is built
                        // from that signed value.
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.rcdTncOrig, "tbcDureeMinutesTotalEcartNb", lMinutePrev - (lMinutePlan + lMinuteSaisie));
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.rcdTncOrig, "tbcDureeMinutesTotalEcartCh", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(lMinutePrev - (lMinutePlan + lMinuteSaisie)), false, null));

                        // Mettre à jour les données :
                        strEtatBudgetArg.rcdTncOrig.Update(Type.Missing, Type.Missing);
                        
                        // Compteur de chaine :
                        if (iCpteur > (lCpteurCmp + 10))
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Mise à jour données " + Convert.ToString(iCpteur));
                            lCpteurCmp = iCpteur;
                        }

                        strEtatBudgetArg.rcdTncOrig.MoveNext();
                    }
                    else
                    {
                        bShowRecord = true;
                    }
                }
            }
            // Fermer le recordset :
            strEtatBudgetArg.rcdTncOrig.Close();
        }

        /// <summary>
        /// Writes per-mission totals and the variance rate on every TempBudgAct02 row of this
        /// workstation. One grouped SELECT sums forecast, planned, closed and carried-over minutes
        /// by file and mission label. One UPDATE per group then writes the five strings and the
        /// rate onto every row of that group. The Lancer method runs it after the out-of-scope
        /// delete, so the totals cover only the rows the report keeps.
        /// </summary>
        public void RensFieldTbcTauxEcartTotMission(ref StruEtatBudget strEtatBudgetArg)
        {
            // Calculer les taux d'écart par mission.
            bool bShowRecord;
            string strSql;
            int lCpteurCmp, iCpteur;
            int lMinutePrev, lMinutePlan, lMinuteClot, lMinuteReport;
            Recordset rcdRecherche = new Recordset();

            // Calculer les durées totales par dossier et mission :
            strSql = "Select tbcCodeDossier, tbcLibelleMission, ";
            strSql = strSql + "Sum(tbcDureeMinutesTotalPrevNb) as SomPrev, ";
            strSql = strSql + "Sum(tbcDureeMinutesTotalPlanNb) as SomPlan, ";
            strSql = strSql + "Sum(tbcDureeMinutesTotalClotNb) as SomClot, ";
            strSql = strSql + "Sum(tbcDureeMinutesTotalReportNb) as SomReport ";
            strSql = strSql + "From TempBudgAct02";
            strSql = strSql + Space(1) + "Where" + Space(1);
            // The workstation and application conditions are written inline, and the UPDATE below
            // repeats them so only this run's rows change.
            strSql = strSql + "TempBudgAct02.tbcNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strArg.GetUserIdCoalaFrm()), false);
            strSql = strSql + " And TempBudgAct02.tbcCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.vszCodeApplicationForTbt, false);
            strSql = strSql + " Group By tbcCodeDossier, tbcLibelleMission";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdRecherche, strSql, strEtatBudgetArg.strArg);
            // Initialiser le compteur :
            lCpteurCmp = -100000;
            iCpteur = 0;
            if (rcdRecherche.RecordCount > 0)
            {
                rcdRecherche.MoveFirst();
                bShowRecord = false;
                while (!bShowRecord)
                {
                    if (!rcdRecherche.EOF)
                    {
                        // Traiter les données :
                        ++iCpteur;
                        // Récupérer la durée des minutes
                        lMinutePrev = ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdRecherche, "SomPrev")));
                        lMinutePlan = ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdRecherche, "SomPlan")));
                        lMinuteClot = ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdRecherche, "SomClot")));
                        lMinuteReport = ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdRecherche, "SomReport")));
                        // Écrire les données dans la table temporaire :
                        strSql = "UPDATE TempBudgAct02 SET ";
                        // The true argument puts a trailing comma after each SET item. The rate
                        // item that follows has none, so it must stay last before the WHERE.
                        strSql = strSql + "tbcDureeTotMissionPlanCh = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(lMinutePlan, false, null), true);
                        strSql = strSql + "tbcDureeTotMissionPrevCh = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(lMinutePrev, false, null), true);
                        strSql = strSql + "tbcDureeTotMissionClotCh = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(lMinuteClot, false, null), true);
                        strSql = strSql + "tbcDureeTotMissionReportCh = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(lMinuteReport, false, null), true);
                        // The variance string uses forecast minus planned only. Closed and
                        // carried-over minutes have their own strings and are not subtracted, so
                        // 600 forecast and 450 planned give the string for 150 minutes.
                        strSql = strSql + "tbcDureeTotMissionEcartCh = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(lMinutePrev - lMinutePlan, false, null), true);
                        if (lMinutePrev != 0)
                        {
                            // Variance rate = 100 × (forecast − actual) / forecast, stored to 2
                            // decimals. For example 600 forecast and 450 actual give 25.00, and
                            // 750 actual gives −25.00. A zero forecast stores Null to avoid
                            // dividing by zero.
                            strSql = strSql + "tbcTauxEcartTotMissionNb = " + ClassesDAO.Library.szRenvNbreSQLDouble(100 * (lMinutePrev - lMinutePlan) / (double)lMinutePrev, 2, false, true);
                        }
                        else
                        {
                            strSql = strSql + "tbcTauxEcartTotMissionNb = Null";
                        }
                        strSql = strSql + Space(1) + "Where" + Space(1);
                        // A mission is matched by its label within a file, not by its code. Two
                        // missions with the same label in one file share one total.
                        strSql = strSql + "tbcCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdRecherche, "tbcCodeDossier"), false);
                        strSql = strSql + Space(1) + "And" + Space(1);
                        strSql = strSql + "tbcLibelleMission = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdRecherche, "tbcLibelleMission"), false);
                        strSql = strSql + Space(1) + "And" + Space(1);
                        strSql = strSql + "TempBudgAct02.tbcNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strArg.GetUserIdCoalaFrm()), false);
                        strSql = strSql + " And TempBudgAct02.tbcCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.vszCodeApplicationForTbt, false);
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strSql, strEtatBudgetArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);

                        // Compteur de chaine :
                        if (iCpteur > (lCpteurCmp + 88))
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Mise à jour données " + Convert.ToString(iCpteur));
                            lCpteurCmp = iCpteur;
                        }

                        rcdRecherche.MoveNext();
                    }
                    else
                    {
                        bShowRecord = true;
                    }
                }
            }
            // Fermer le recordset
            rcdRecherche.Close();
        }

        /// <summary>
        /// Follows the same pattern as the mission rates but is grouped by tbcCodeDossier alone, so
        /// every row of a file gets the file's totals and rate. The scope comes from the where
        /// builder of EtatPriberelPlannCollMois01 instead of inline conditions.
        /// </summary>
        public void RensFieldTbcTauxEcartTotDossier(ref StruEtatBudget strEtatBudgetArg)
        {
            // Calculer les taux d'Ecart par dossier.

            bool bShowRecord;
            string strSql;
            int lCpteurCmp;
            int iCpteur;
            int lMinutePrev, lMinutePlan, lMinuteClot, lMinuteReport;
            Recordset rcdRecherche = new Recordset();

            // Calculer les durées totales par dossier :
            strSql = "Select tbcCodeDossier, Sum(tbcDureeMinutesTotalPrevNb) as SomPrev, ";
            strSql = strSql + "Sum(tbcDureeMinutesTotalPlanNb) as SomPlan, ";
            strSql = strSql + "Sum(tbcDureeMinutesTotalClotNb) as SomClot, ";
            strSql = strSql + "Sum(tbcDureeMinutesTotalReportNb) as SomReport ";
            strSql = strSql + "From TempBudgAct02";
            // Appended straight after the table name, so the text returned with these arguments
            // must open the Where clause itself.
            strSql = strSql + ClassesDAO.EtatPriberelPlannCollMois01.szRenvWhereTbcNoPosteCodeApplication(ref strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTbt, true, true);
            strSql = strSql + " Group By tbcCodeDossier";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdRecherche, strSql, strEtatBudgetArg.strArg);
            // Initialiser le compteur :
            lCpteurCmp = -100000;
            iCpteur = 0;
            if (rcdRecherche.RecordCount > 0)
            {
                rcdRecherche.MoveFirst();
                bShowRecord = false;
                while (!bShowRecord)
                {
                    if (!rcdRecherche.EOF)
                    {
                        // Traiter les données :
                        ++iCpteur;
                        // Récupérer la durée des minutes :
                        lMinutePrev = ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdRecherche, "SomPrev")));
                        lMinutePlan = ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdRecherche, "SomPlan")));
                        lMinuteClot = ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdRecherche, "SomClot")));
                        lMinuteReport = ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdRecherche, "SomReport")));
                        // Écrire les données dans la table temporaire :
                        strSql = "UPDATE TempBudgAct02 SET ";
                        strSql = strSql + "tbcDureeTotDossierPlanCh = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(lMinutePlan, false, null), true);
                        strSql = strSql + "tbcDureeTotDossierPrevCh = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(lMinutePrev, false, null), true);
                        strSql = strSql + "tbcDureeTotDossierClotCh = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(lMinuteClot, false, null), true);
                        strSql = strSql + "tbcDureeTotDossierReportCh = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(lMinuteReport, false, null), true);
                        strSql = strSql + "tbcDureeTotDossierEcartCh = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(lMinutePrev - lMinutePlan, false, null), true);
                        if (lMinutePrev != 0)
                        {
                            // This uses the same formula as the mission rate, summed per file. A
                            // zero forecast stores Null.
                            strSql = strSql + "tbcTauxEcartTotDossierNb = " + ClassesDAO.Library.szRenvNbreSQLDouble(100 * (lMinutePrev - lMinutePlan) / (double)lMinutePrev, 2, false, true);
                        }
                        else
                        {
                            strSql = strSql + "tbcTauxEcartTotDossierNb = Null";
                        }
                        strSql = strSql + Space(1) + "Where" + Space(1);
                        strSql = strSql + "tbcCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdRecherche, "tbcCodeDossier"), false);
                        strSql = strSql + Space(1) + "And" + Space(1);
                        strSql = strSql + "TempBudgAct02.tbcNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strArg.GetUserIdCoalaFrm()), false);
                        strSql = strSql + " And TempBudgAct02.tbcCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.vszCodeApplicationForTbt, false);
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strSql, strEtatBudgetArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);

                        // Compteur de chaine :
                        if (iCpteur > (lCpteurCmp + 88))
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Mise à jour données " + Convert.ToString(iCpteur));
                            lCpteurCmp = iCpteur;
                        }

                        rcdRecherche.MoveNext();
                    }
                    else
                    {
                        bShowRecord = true;
                    }
                }
            }
            // Fermer le recordset :
            rcdRecherche.Close();
        }

        /// <summary>
        /// Computes the overall totals and rate over all TempBudgAct02 rows of this workstation and
        /// application and writes them onto each of those rows. A forecast of 2,400 and 1,800
        /// planned minutes give a variance string for 600 minutes and a rate of 25.00.
        /// </summary>
        public void RensFieldTbcTauxEcartTotGeneral(ref StruEtatBudget strEtatBudgetArg)
        {
            // Calculer les durées totales et taux d'Ecart général.

            string strSql;
            int lMinutePrev, lMinutePlan, lMinuteClot, lMinuteReport;
            Recordset rcdRecherche = new Recordset();

            // Calculer les durées totales générales :
            strSql = "Select Sum(tbcDureeMinutesTotalPrevNb) as SomPrev, ";
            strSql = strSql + "Sum(tbcDureeMinutesTotalPlanNb) as SomPlan, ";
            strSql = strSql + "Sum(tbcDureeMinutesTotalClotNb) as SomClot, ";
            strSql = strSql + "Sum(tbcDureeMinutesTotalReportNb) as SomReport ";
            strSql = strSql + "From TempBudgAct02";
            strSql = strSql + Space(1) + "Where" + Space(1);
            strSql = strSql + "TempBudgAct02.tbcNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strArg.GetUserIdCoalaFrm()), false);
            strSql = strSql + " And TempBudgAct02.tbcCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.vszCodeApplicationForTbt, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdRecherche, strSql, strEtatBudgetArg.strArg);
            // Renvoyer les données
            if (rcdRecherche.RecordCount > 0)
            {
                rcdRecherche.MoveFirst();
                // Récupérer la durée des minutes :
                lMinutePrev = ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdRecherche, "SomPrev")));
                lMinutePlan = ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdRecherche, "SomPlan")));
                lMinuteClot = ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdRecherche, "SomClot")));
                lMinuteReport = ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdRecherche, "SomReport")));
                // Écrire les données dans la table temporaire :
                strSql = "UPDATE TempBudgAct02 SET ";
                strSql = strSql + "tbcDureeTotGeneralPlanCh = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(lMinutePlan, false, null), true);
                strSql = strSql + "tbcDureeTotGeneralPrevCh = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(lMinutePrev, false, null), true);
                strSql = strSql + "tbcDureeTotGeneralClotCh = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(lMinuteClot, false, null), true);
                strSql = strSql + "tbcDureeTotGeneralReportCh = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(lMinuteReport, false, null), true);
                strSql = strSql + "tbcDureeTotGeneralEcartCh = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(lMinutePrev - lMinutePlan, false, null), true);
                if (lMinutePrev != 0)
                {
                    // One overall rate is written to every row of this workstation and
                    // application. A zero forecast stores Null.
                    strSql = strSql + "tbcTauxEcartTotGeneralNb = " + ClassesDAO.Library.szRenvNbreSQLDouble(100 * (lMinutePrev - lMinutePlan) / (double)lMinutePrev, 2, false, true);
                }
                else
                {
                    strSql = strSql + "tbcTauxEcartTotGeneralNb = Null";
                }
                strSql = strSql + Space(1) + "Where" + Space(1);
                strSql = strSql + "TempBudgAct02.tbcNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strArg.GetUserIdCoalaFrm()), false);
                strSql = strSql + " And TempBudgAct02.tbcCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.vszCodeApplicationForTbt, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strSql, strEtatBudgetArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
            }
            // Fermer le recordset :
            rcdRecherche.Close();
        }

        /// <summary>
        /// Fills labels, addresses and file details on TempBudgAct02 the same way
        /// RensLibelleTempBudgAct12 does for TempBudgAct12, with the scope written inline. It is
        /// called at the end of RechActivitesPlanifieesNonPrevues, before
        /// RemplirTableTempBudgAct02With12 adds the grouped rows. Only unbudgeted rows exist when
        /// it runs, and grouped rows take their labels from TempBudgAct12.
        /// </summary>
        private void RensLibelleTempBudgAct02(ref StruArg strArgArg)
        {
            string strSql;
            
            // Iniitialiser la valeur du compteur :
            int iCpteur = 0;
            ++iCpteur;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iCpteur));
            
            // Sélectionner des données :
            strSql = "UPDATE TempBudgAct02 ";
            strSql = strSql + "Set TempBudgAct02.tbcLibelleEntite = Dossiers.dosNomDossier ";
            strSql = strSql + "From TempBudgAct02, Dossiers ";
            strSql = strSql + "Where" + Space(1);
            strSql = strSql + "TempBudgAct02.tbcCodeEntite = Dossiers.dosCodeDossier And ";
            strSql = strSql + "TempBudgAct02.tbcNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.CopyLibrary.szNullVide(strArgArg.GetUserIdCoalaFrm()), false);
            // The application code here comes from strArgArg.GetCodeApplicationTbtFrm, while the
            // inserts use vszCodeApplicationForTbt. These UPDATEs reach only rows whose
            // tbcCodeApplication equals the former.
            strSql = strSql + " And TempBudgAct02.tbcCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetCodeApplicationTbtFrm(), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strSql, strArgArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);

            // Iniitialiser la valeur du compteur :
            ++iCpteur;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iCpteur));
            
            // Sélectionner des données :
            strSql = "UPDATE TempBudgAct02 ";
            strSql = strSql + "Set TempBudgAct02.tbcLibelleMission = TempBudgAct02.tbcCodeMission ";
            strSql = strSql + "Where" + Space(1);
            strSql = strSql + "TempBudgAct02.tbcLibelleMission Is Null And ";
            strSql = strSql + "TempBudgAct02.tbcNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.CopyLibrary.szNullVide(strArgArg.GetUserIdCoalaFrm()), false);
            strSql = strSql + " And TempBudgAct02.tbcCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetCodeApplicationTbtFrm(), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strSql, strArgArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
            
            // Iniitialiser la valeur du compteur :
            ++iCpteur;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iCpteur));
            
            // Sélectionner des données :
            strSql = "UPDATE TempBudgAct02 ";
            strSql = strSql + "Set TempBudgAct02.tbcLibelleGroupe = TempBudgAct02.tbcCodeGroupe ";
            strSql = strSql + "Where" + Space(1);
            strSql = strSql + "TempBudgAct02.tbcLibelleGroupe Is Null And ";
            strSql = strSql + "TempBudgAct02.tbcNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.CopyLibrary.szNullVide(strArgArg.GetUserIdCoalaFrm()), false);
            strSql = strSql + " And TempBudgAct02.tbcCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetCodeApplicationTbtFrm(), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strSql, strArgArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);

            // Iniitialiser la valeur du compteur :
            ++iCpteur;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iCpteur));
            
            // Sélectionner des données :
            strSql = "UPDATE TempBudgAct02 ";
            strSql = strSql + "Set TempBudgAct02.tbcAdrAdresse1 = Adresses.adrNomVoie, ";
            strSql = strSql + "TempBudgAct02.tbcAdrAdresse2 = Adresses.adrAdresse2, ";
            strSql = strSql + "TempBudgAct02.tbcAdrAdresse3 = Adresses.adrAdresse3, ";
            strSql = strSql + "TempBudgAct02.tbcAdrCodePostal = Adresses.adrCodePostal, ";
            strSql = strSql + "TempBudgAct02.tbcAdrCommune = Adresses.adrVille ";
            strSql = strSql + "From TempBudgAct02, Adresses ";
            strSql = strSql + "Where" + Space(1);
            strSql = strSql + "(TempBudgAct02.tbcNoEnregAdresses = Adresses.adrNoEnreg) And ";
            // As in TempBudgAct12, address record 0 is left out by this test and a null record
            // matches no address.
            strSql = strSql + "TempBudgAct02.tbcNoEnregAdresses <> 0 And ";
            strSql = strSql + "TempBudgAct02.tbcNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.CopyLibrary.szNullVide(strArgArg.GetUserIdCoalaFrm()), false);
            strSql = strSql + " And TempBudgAct02.tbcCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetCodeApplicationTbtFrm(), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strSql, strArgArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
            
            // Iniitialiser la valeur du compteur :
            ++iCpteur;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iCpteur));
            
            // Sélectionner des données :
            strSql = "UPDATE TempBudgAct02 ";
            strSql = strSql + "Set TempBudgAct02.tbcLibelleProduit = Produits.prdLibelleProduit ";
            strSql = strSql + "From TempBudgAct02, Produits ";
            strSql = strSql + Space(1) + "Where" + Space(1);
            strSql = strSql + "(TempBudgAct02.tbcNoEnregPrd = Produits.prdNoEnreg) And ";
            strSql = strSql + "TempBudgAct02.tbcNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.CopyLibrary.szNullVide(strArgArg.GetUserIdCoalaFrm()), false);
            strSql = strSql + " And TempBudgAct02.tbcCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetCodeApplicationTbtFrm(), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strSql, strArgArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
            
            // Iniitialiser la valeur du compteur :
            ++iCpteur;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iCpteur));
            
            // Sélectionner des données :
            strSql = "UPDATE TempBudgAct02 ";
            // This runs after the Produits join, so only labels still null fall back to the
            // product code.
            strSql = strSql + "Set TempBudgAct02.tbcLibelleProduit = TempBudgAct02.tbcCodeProduit ";
            strSql = strSql + "Where" + Space(1);
            strSql = strSql + "TempBudgAct02.tbcLibelleProduit Is Null And ";
            strSql = strSql + "TempBudgAct02.tbcNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.CopyLibrary.szNullVide(strArgArg.GetUserIdCoalaFrm()), false);
            strSql = strSql + " And TempBudgAct02.tbcCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetCodeApplicationTbtFrm(), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strSql, strArgArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);

            // Iniitialiser la valeur du compteur :
            ++iCpteur;
            ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iCpteur));
            
            // Sélectionner des données :
            strSql = "UPDATE TempBudgAct02 ";
            // Unlike the TempBudgAct12 version, this one writes no combined address, legal form or
            // email.
            strSql = strSql + "Set TempBudgAct02.tbcLibelleDossier = Dossiers.dosNomDossier, ";
            strSql = strSql + "TempBudgAct02.tbcDosResponsableEntreprise = Dossiers.dosResponsableEntrepriseDossier, ";
            strSql = strSql + "TempBudgAct02.tbcDosRaisonSociale = Dossiers.dosRaisonSociale, ";
            strSql = strSql + "TempBudgAct02.tbcDosAdresse1 = Dossiers.dosAdresse1, ";
            strSql = strSql + "TempBudgAct02.tbcDosAdresse2 = Dossiers.dosAdresse2, ";
            strSql = strSql + "TempBudgAct02.tbcDosAdresse3 = Dossiers.dosAdresse3, ";
            strSql = strSql + "TempBudgAct02.tbcDosCodePostal = Dossiers.dosCodePostal, ";
            strSql = strSql + "TempBudgAct02.tbcDosCommune = Dossiers.dosVille, ";
            strSql = strSql + "TempBudgAct02.tbcDosTelephone = Dossiers.dosTelephone ";
            strSql = strSql + "From TempBudgAct02, Dossiers ";
            strSql = strSql + "Where" + Space(1);
            strSql = strSql + "(TempBudgAct02.tbcCodeDossier = Dossiers.dosCodeDossier) And ";
            strSql = strSql + "TempBudgAct02.tbcNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.CopyLibrary.szNullVide(strArgArg.GetUserIdCoalaFrm()), false);
            strSql = strSql + " And TempBudgAct02.tbcCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetCodeApplicationTbtFrm(), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strSql, strArgArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
        }

        /// <summary>
        /// Appends one unbudgeted row to TempBudgAct02 from the task group in strRuptTba01,
        /// numbered from lNoEnregTba, the counter that also numbered TempBudgAct12. The task
        /// minutes gathered in vlNbMinTotPrev go into the planned and variance columns, not the
        /// forecast column. tbcNonPrevue is set true, so RensFieldTbcDureeMinutesTotalPlanNb leaves
        /// the row alone. The dates are the form's dates, and the frequency label is the fixed text
        /// Inconnue.
        /// </summary>
        private void AjoutUnEnregTbc01PlanNonPrev(ref StruEtatBudget strEtatBudgetArg)
        {
            // Mettre à jour le nbre d'enregistrement enregistrés
            strEtatBudgetArg.lNoEnregTba = strEtatBudgetArg.lNoEnregTba + 1;
            // Ajouter les données dans la table destination TempBudgAct02
            ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strEtatBudgetArg.strRcdDestTbc, strEtatBudgetArg.strArg);
            
            // Renvoyer les champs :
            // Posts
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcNoPoste", strEtatBudgetArg.strArg.GetUserIdCoalaFrm());
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcCodeApplication", strEtatBudgetArg.vszCodeApplicationForTbt);
            // Numéro d'enregistrement
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcNoEnreg", strEtatBudgetArg.lNoEnregTba);
            // Renvoyer les paramètres de recherche :
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcCodeMillesime", strEtatBudgetArg.strRuptTba01.vszCodeMillesime);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcCodeMission", strEtatBudgetArg.strRuptTba01.vszCodeMission);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcCodeGroupe", strEtatBudgetArg.strRuptTba01.vszCodeGroupe);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcCodeEntite", strEtatBudgetArg.strRuptTba01.vszCodeEntite);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcCodeDossier", strEtatBudgetArg.strRuptTba01.vszCodeDossier);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcCodeProduit", strEtatBudgetArg.strRuptTba01.vszCodeProduitTba01);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcNoEnregPrd", strEtatBudgetArg.strRuptTba01.vlNoEnregPrdTba01);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcCodeCollabo1", strEtatBudgetArg.strRuptTba01.vszCodeCollabo1);

            // Les titres :
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcLibelleMission", strEtatBudgetArg.strRuptTba01.vszLibelleMission);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcLibelleCollabo1", strEtatBudgetArg.strRuptTba01.vszLibelleCollabo1);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcLibelleProduit", strEtatBudgetArg.strRuptTba01.vszLibelleProduit);
            // The address record number is written here so RensLibelleTempBudgAct02 can join
            // Adresses. The grouped rows from AjoutUnEnregTbc02With01 do not set it.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcNoEnregAdresses", strEtatBudgetArg.strRuptTba01.vlNoEnregAdresses);
            // Diverses
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcNoEnregMission", strEtatBudgetArg.strRuptTba01.vlNoEnregMission);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcRefIdBudgAct", strEtatBudgetArg.strRuptTba01.vlNoEnregBua);
            // Durées :
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcDureeMinutesTotalPlanNb", strEtatBudgetArg.strRuptTba01.vlNbMinTotPrev);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcDureeMinutesTotalPlanCh", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strEtatBudgetArg.strRuptTba01.vlNbMinTotPrev), false, null));
            // Tasks of 90 and 60 minutes give 150 in both the planned and the variance columns.
            // The product/client delete in the Lancer method keeps such a row, because its null
            // forecast counts as 0 and 0 is not above 150.
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcDureeMinutesTotalEcartNb", ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strRuptTba01.vlNbMinTotPrev));
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcDureeMinutesTotalEcartCh", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strEtatBudgetArg.strRuptTba01.vlNbMinTotPrev), false, null));
            // Allers retours
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcDateDeb", strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcDateFin", strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcLibelleFrequence", "Inconnue");
            // Tbc
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcNonPrevue", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcDateDebFrm", strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTbc.rcdDest, "tbcDateFinFrm", strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);

            // Mettre à jour les données :
            ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strEtatBudgetArg.strRcdDestTbc, strEtatBudgetArg.strArg);
        }

        /// <summary>
        /// Opens a task group from the current row of viewEtatsBudgets05. It takes the vintage,
        /// mission, group, entity, file, product and employee codes and labels, the address and
        /// mission records, and the task's own minutes as the first total.
        /// </summary>
        private void InitCpteursFromTbc01(ref StruEtatBudget strEtatBudgetArg)
        {
            strEtatBudgetArg.strRuptTba01.vszCodeMillesime = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "misCodeMillesime");
            strEtatBudgetArg.strRuptTba01.vszCodeMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "micCodeMission");
            strEtatBudgetArg.strRuptTba01.vszCodeGroupe = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "grpCodeGroupe");
            strEtatBudgetArg.strRuptTba01.vszCodeEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "grpCodeEntite");
            strEtatBudgetArg.strRuptTba01.vszCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "misCodeDossier");
            strEtatBudgetArg.strRuptTba01.vszCodeProduitTba01 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "prdCodeProduit");
            strEtatBudgetArg.strRuptTba01.vlNoEnregPrdTba01 = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "buaNoEnregPrd");
            strEtatBudgetArg.strRuptTba01.vszCodeCollabo1 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "colCodeCollabo");
            strEtatBudgetArg.strRuptTba01.vszLibelleMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "micLibelleMission");
            strEtatBudgetArg.strRuptTba01.vszLibelleCollabo1 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "colNom1");
            strEtatBudgetArg.strRuptTba01.vszLibelleProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "prdLibelleProduit");
            // miaNoEnregAdr and misNoEnreg are break keys, so two tasks of one mission at
            // different addresses stay in separate rows.
            strEtatBudgetArg.strRuptTba01.vlNoEnregAdresses = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "miaNoEnregAdr");
            strEtatBudgetArg.strRuptTba01.vlNoEnregMission = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "misNoEnreg");
            // The source view is a task list, so the budget link comes from the task and the
            // minutes come from start and end times.
            strEtatBudgetArg.strRuptTba01.vlNoEnregBua = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tacNoEnregBua");

            // Sommes
			strEtatBudgetArg.strRuptTba01.vlNbMinTotPrev = ClassesDAO.Library.lRenvMinutesEntreDeuxDateTime(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tacDateHeureDebut"), ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tacDateHeureFin"));
        }

        /// <summary>
        /// Returns true when any of ten keys differs between the open task group and the current
        /// row. Six codes and the employee code are compared as strings after szNullVide, and three
        /// record numbers after lNullZero.
        /// </summary>
        private bool bTestAjoutHeureDebFinFromTbc01(ref StruEtatBudget strEtatBudgetArg)
        {
            bool bRetour = false;
            // Titres
            if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTba01.vszCodeMillesime) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "misCodeMillesime")))
            {
                bRetour = true;
            }
            if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTba01.vszCodeMission) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "micCodeMission")))
            {
                bRetour = true;
            }
            if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTba01.vszCodeGroupe) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "grpCodeGroupe")))
            {
                bRetour = true;
            }
            if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTba01.vszCodeEntite) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "grpCodeEntite")))
            {
                bRetour = true;
            }
            if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTba01.vszCodeDossier) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "misCodeDossier")))
            {
                bRetour = true;
            }
            if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTba01.vszCodeProduitTba01) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "prdCodeProduit")))
            {
                bRetour = true;
            }
            // Any change of employee, address, mission record or budget starts a new unbudgeted
            // row.
            if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTba01.vszCodeCollabo1) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "colCodeCollabo")))
            {
                bRetour = true;
            }
            // Autres
            if (ClassesDAO.CopyLibrary.lNullZero(strEtatBudgetArg.strRuptTba01.vlNoEnregAdresses) != ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "miaNoEnregAdr")))
            {
                bRetour = true;
            }
            if (ClassesDAO.CopyLibrary.lNullZero(strEtatBudgetArg.strRuptTba01.vlNoEnregMission) != ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "misNoEnreg")))
            {
                bRetour = true;
            }
            if (ClassesDAO.CopyLibrary.lNullZero(strEtatBudgetArg.strRuptTba01.vlNoEnregBua) != ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tacNoEnregBua")))
            {
                bRetour = true;
            }
            return bRetour;
        }

        /// <summary>
        /// Adds the current task's minutes to the open group, with lNullZero applied to the running
        /// total first. A group at 90 minutes and a task of 45 minutes reach 135.
        /// </summary>
        private void CumulNbrHeuresFromTbc01(ref StruEtatBudget strEtatBudgetArg)
        {
            // Allers retours
            strEtatBudgetArg.strRuptTba01.vlNbMinTotPrev = ClassesDAO.CopyLibrary.lNullZero(strEtatBudgetArg.strRuptTba01.vlNbMinTotPrev) +
                    ClassesDAO.Library.lRenvMinutesEntreDeuxDateTime(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tacDateHeureDebut"), ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tacDateHeureFin"));
        }

        /// <summary>
        /// Adds the unbudgeted planned activities to TempBudgAct02. It reads viewEtatsBudgets05
        /// under the where clause from Tgi11 and merges consecutive rows that share all ten keys of
        /// bTestAjoutHeureDebFinFromTbc01, using the same look-ahead loop as
        /// RemplirTableTempBudgAct02With12. It writes one row per group and then fills the labels.
        /// The query adds no Order By, so the grouping follows the order in which the view returns
        /// rows.
        /// </summary>
        public void RechActivitesPlanifieesNonPrevues(ref StruEtatBudget strEtatBudgetArg)
        {
            // Rechercher les activités planifiées non prévues
            bool bShowRecord;
            string strSql, strWhere;
            int lCpteurCmp;

            // Construire la clause where :
            strWhere = ClassesDAO.Tgi11.szRenvClauseWhereTempPlannColl01(ref strEtatBudgetArg, true);

            // Afficher un compteur :
            ArgumentsDAO.AffCompteurInFrmMain01("Recherche des données");

            // Sélectionner des données :
            strSql = "Select * From viewEtatsBudgets05";
            // An empty clause reads the whole view.
            if (Len(strWhere) > 0)
            {
                strSql = strSql + Space(1) + "Where" + Space(1);
                strSql = strSql + strWhere;
            }
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strEtatBudgetArg.rcdTncOrig, strSql, strEtatBudgetArg.strArg);
            
            // Fermer le recordset destination
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strEtatBudgetArg.strRcdDestTbc, strEtatBudgetArg.strArg);
            
            // Initialiser le compteur :
            lCpteurCmp = -100000;
            if (strEtatBudgetArg.rcdTncOrig.RecordCount > 0)
            {
                strEtatBudgetArg.rcdTncOrig.MoveFirst();
                bShowRecord = false;
                var bTestInitChamps = true;
				RazElementsRuptTba01(ref strEtatBudgetArg);
                while (!bShowRecord)
                {
                    if (!strEtatBudgetArg.rcdTncOrig.EOF)
                    {
                        // Récupérer les éléments de RuptTba01
						if (bTestInitChamps) 
                        {
							bTestInitChamps = false;
                            InitCpteursFromTbc01(ref strEtatBudgetArg);
						}

						// This uses the same look-ahead as RemplirTableTempBudgAct02With12. The
						// break test compares the current totals with the next row, and reaching
						// EOF writes the last pending group.
						strEtatBudgetArg.rcdTncOrig.MoveNext();
                        if (!strEtatBudgetArg.rcdTncOrig.EOF)
                        {
                            if (bTestAjoutHeureDebFinFromTbc01(ref strEtatBudgetArg))
                            {
                                AjoutUnEnregTbc01PlanNonPrev(ref strEtatBudgetArg);
                                InitCpteursFromTbc01(ref strEtatBudgetArg);
                            }
                            else
                            {
                                CumulNbrHeuresFromTbc01(ref strEtatBudgetArg);
                            }
                        }
                        else
                        {
                            // At the end of data the pending task group is written, just as in the
                            // TempBudgAct12 loop.
                            AjoutUnEnregTbc01PlanNonPrev(ref strEtatBudgetArg);
                        }
                        
                        // Compteur de chaine :
                        if (strEtatBudgetArg.lNoEnregTba > (lCpteurCmp + 55)) 
                        {
                            // Progress follows lNoEnregTba, which grows by one per written row, so
                            // the message counts output groups, not source rows.
                            ArgumentsDAO.AffCompteurInFrmMain01("Rechercher les données budget " + Convert.ToString(strEtatBudgetArg.lNoEnregTba));
                            lCpteurCmp = strEtatBudgetArg.lNoEnregTba;
                        }
                    }
                    else
                    {
                        bShowRecord = true;
                    }
                }
            }
            // Fermer le recordset
            strEtatBudgetArg.rcdTncOrig.Close();
            // Fermeture du recordset Destination BDD Temporaire
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strEtatBudgetArg.strRcdDestTbc, strEtatBudgetArg.strArg);

            // Renvoyer les libellés
            RensLibelleTempBudgAct02(ref strEtatBudgetArg.strArg);
        }

        /// <summary>
        /// Removes from TempBudgAct12 every main employee who is not in the team chosen on the
        /// form. It lists the distinct employees of this workstation and, for each one, looks in
        /// EquipeCollabo for a link between that employee and the team. When none is found, all of
        /// that employee's rows are deleted. With no team selected nothing happens. Employees A, B
        /// and C with only A and C in the team leave only A's and C's rows.
        /// </summary>
        private void FiltrerCollabosEquipeTuc(ref StruEtatBudget strEtatBudgetArg)
        {
            // Filtrer les données TempBudgAct12 selon l'équipe Collaborateur sélectionnée

            bool bShowRecord;
            string strSql;
            Recordset rcdRecherche = new Recordset();
            Recordset rcdRecherche2 = new Recordset();

            // Une équipe de collabo à été sélectionnée
            if (strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.bExisteUneEquipeSelectionnee())
			{
                // Rechercher les collaborateurs :
                strSql = "Select Distinct tucCodeCollabo1 ";
                strSql = strSql + "From TempBudgAct12";
                strSql = strSql + ClassesDAO.Tgi07.szRenvWhereTucNoPosteCodeApplication(ref strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTbt, true, true);
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdRecherche, strSql, strEtatBudgetArg.strArg);
                
                if (rcdRecherche.RecordCount > 0)
                {
                    rcdRecherche.MoveFirst();
                    bShowRecord = false;
                    while (!bShowRecord)
                    {
                        if (!rcdRecherche.EOF)
                        {
                            // Rechercher les collab :
                            strSql = "Select * From EquipeCollabo As Eqc01 ";
                            strSql = strSql + "Inner Join Collaborateurs As Col01 ON (Col01.colNoEnreg = Eqc01.eqcNoEnregCol) ";
                            strSql = strSql + "Where Col01.colCodeCollabo = ";
                            strSql = strSql + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdRecherche, "tucCodeCollabo1"), false);
                            strSql = strSql + " And Eqc01.eqcNoEnregEqu = ";
                            strSql = strSql + ClassesDAO.Library.szRenvNbreSQLInteger(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vlNoEnreqEquipe, false);
                            // rcdRecherche2 is reopened and closed for each employee.
                            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdRecherche2, strSql, strEtatBudgetArg.strArg);
                            // An empty result means the employee is not in the team.
                            if (rcdRecherche2.RecordCount == 0)
                            {
                                // Supprimer les données
                                strSql = "Delete From TempBudgAct12";
                                // The delete uses the employee code from rcdRecherche, which is
                                // still on the same row, so only that employee's rows of this
                                // workstation and application go.
                                strSql = strSql + ClassesDAO.Tgi07.szRenvWhereTucNoPosteCodeApplication(ref strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTbt, true, true);
                                strSql = strSql + Space(1) + "And" + Space(1);
                                strSql = strSql + "TempBudgAct12.tucCodeCollabo1 = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdRecherche, "tucCodeCollabo1"), false);
                                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strSql, strEtatBudgetArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
                            }
                            // Fermer le recordset :
                            rcdRecherche2.Close();
                            // MoveNext
                            rcdRecherche.MoveNext();
                        }
                        else
                        {
                            bShowRecord = true;
                        }
                    }
                }                
                // Fermer le recordset :
                rcdRecherche.Close();
            }
        }

		// Gestion des valeurs de budgets TempBudgAct12 au départ du BUA uniquement
		public void LancerRemplirEtatsTempBudgAct12WithStruEtatBudget(ref StruEtatBudget strEtatBudgetArg)
        {
            // Runs the whole budget report fill. It opens the report database, zeroes both row
            // counters, fills TempBudgAct12 from the budgets and adds global budgets except for
            // the two monthly planning reports. It then filters by team and writes the three
            // duration totals. For the planning reports it also rebuilds TempBudgAct02, computes
            // planned minutes, deletes rows outside the report and writes the variance rates, and
            // at the end it closes the database.
            string strSql, strWhere;
			bool bBydefault = false;

            // Afficher l'affichage statut :
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();

			// Supprimer les éléments temporaires :
			ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");

            // Ouvrir la base SqlServer :
			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strEtatBudgetArg.strArg, (int)EnumStockRequeteSvr.Cves_Etats, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);

            // Récupérer le compteur :
            strEtatBudgetArg.lNoEnregTba = 0;
			// Both counters start at 0 here. The fill methods and the row writers only increment
			// them, so numbering restarts with each run.
			strEtatBudgetArg.lNoEnregTbc = 0;

            // Faire le traitement par défaut :
            switch (strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm)
			{
				// These two cases leave bBydefault false, and any other report value sets it true.
				case (int)EnumGrpEtatSortie.GrpEtatSortiePriberelPlanningCollaborateurMois:
				case (int)EnumGrpEtatSortie.GrpEtatSortiePriberelPlanningProduitClientMois:
					break;
                default:
                    bBydefault = true;
                    break;
            }

			// The flag passed in is true only for the two monthly planning reports. Every other
			// report also adds global budgets from Tgi06 below.
			RemplirTableTempBudgAct12WithBua(ref strEtatBudgetArg, !bBydefault);
            // Global budgets from Tgi06 are added after the budget rows and only for reports other
            // than the two planning ones.
            if (bBydefault) 
            {
                // Ajouter les budgets globaux :
                ClassesDAO.Tgi06.RemplirTableTempBudgAct12WithBag(ref strEtatBudgetArg);
            }

            // Filtrer les collabos sélectionnés via l'équipe :
            FiltrerCollabosEquipeTuc(ref strEtatBudgetArg);
			// These three run after the team filter, so the totals count only the employees kept.
			// Each one sums tucDureeMinutesTotFreq over the remaining rows.
			RensFieldTucDureeTotCollabo1Chaine(ref strEtatBudgetArg);
			RensFieldTucDureeTotDossierChaine(ref strEtatBudgetArg);
			RensFieldTucDureeTotGeneralChaine(ref strEtatBudgetArg);

            // Traiter les états de planning :
            if (!bBydefault)
            {
                // Supprimer les éléments temporaires :
                ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
                // TempBudgAct02 is emptied for this workstation and application before any
                // planning row is added, since both RechActivitesPlanifieesNonPrevues and
                // RemplirTableTempBudgAct02With12 only append.
                ClassesDAO.SupprTablesTemp01.SupprTempBudgAct02(strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTbt);
                // Retraiter la table Tac pour les activités non prévues :
                if (strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm == (int)EnumGrpEtatSortie.GrpEtatSortiePriberelPlanningProduitClientMois)
                {
                    // Only the product/client report adds unbudgeted task rows, and the employee
                    // report works from budgeted rows alone.
                    RechActivitesPlanifieesNonPrevues(ref strEtatBudgetArg);
                }
                // Refiltrer les collabos sélectionnés via l'équipe :
                FiltrerCollabosEquipeTuc(ref strEtatBudgetArg);

                // Remplir la table Tbc02 :
                strEtatBudgetArg.bEntDosMilFrm = false;
                // bEntDosMilFrm is forced to false, so the grouping sorts on seven keys and breaks
                // on the six that include group, mission and product.
                RemplirTableTempBudgAct02With12(ref strEtatBudgetArg);

                // Calculer les champs spécifiques au TempBudgAct02 :
                // ¤1 Durée et planning saisi avant la date du jour :
                RensFieldTbcDureeMinutesTotalPlanNb(ref strEtatBudgetArg);

                // Supprimer les lignes hors du périmètre de l'état :
                strWhere = "Delete From TempBudgAct02 ";
                strWhere = strWhere + "Where tbcNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strArg.GetUserIdCoalaFrm()), false);
                strWhere = strWhere + " And tbcCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.vszCodeApplicationForTbt, false);
                strWhere = strWhere + Space(1) + "And" + Space(1);
                // Actual total = planned + closed + carried over, with nulls counted as 0. The
                // employee report deletes rows whose forecast is at or below this total and keeps
                // the overruns. The product/client report deletes rows whose forecast is above it.
                strSql = "(IsNull(tbcDureeMinutesTotalPlanNb, 0) + ";
                strSql = strSql + "IsNull(tbcDureeMinutesTotalClotNb, 0) +";
                strSql = strSql + "IsNull(tbcDureeMinutesTotalReportNb, 0))";
                // For any other report value no condition is appended and the DELETE text ends
                // with "And", so this code is reached only for the two planning reports.
                switch (strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm)
                {
                    // For example, a forecast of 480 against 420 planned, 0 closed and 30 carried
                    // over gives a total of 450. The employee report keeps the row because 480 is
                    // above 450, and the product/client report deletes it.
                    case (int)EnumGrpEtatSortie.GrpEtatSortiePriberelPlanningCollaborateurMois:
                        strWhere = strWhere + "IsNull(tbcDureeMinutesTotalPrevNb, 0) <= " + strSql;
                        break;
                    case (int)EnumGrpEtatSortie.GrpEtatSortiePriberelPlanningProduitClientMois:
                        strWhere = strWhere + "IsNull(tbcDureeMinutesTotalPrevNb, 0) > " + strSql;
                        break;
                }
                // The delete runs before the rate methods, so the mission, file and general totals
                // below are computed only over the rows that remain.
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strWhere, strEtatBudgetArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
                
                // Calculer les taux d'écart total mission :
                RensFieldTbcTauxEcartTotMission(ref strEtatBudgetArg);
                // Calculer les taux d'écart total dossier :
                RensFieldTbcTauxEcartTotDossier(ref strEtatBudgetArg);
                // Calculer les taux d'écart total général du tableau :
                RensFieldTbcTauxEcartTotGeneral(ref strEtatBudgetArg);
            }

			// Fermer la base SqlServer :
			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strEtatBudgetArg.strArg.strTbaSql);
        }

        public void LancerRemplirEtatsTempBudgAct12WithStruMouli(ref StruMouli strMouliArg)
        {
            // The settings are built from the batch arguments, and then the same flow runs as from
            // the form.
            StruEtatBudget strEtatBudgetArg = new StruEtatBudget(this.ArgumentsDAO, this.ClassesDAO);
            // The struct is created and filled locally and is not returned, so the only result of
            // this call is the content of the temporary tables.
            strEtatBudgetArg.Initialize();
            strEtatBudgetArg.RensStruFiltrePrcp01(ref strMouliArg.strArg, true, true);
            // Lancer l'opération globale pour les infos relatives aux Budgets
            LancerRemplirEtatsTempBudgAct12WithStruEtatBudget(ref strEtatBudgetArg);
        }

        // Gestion des valeurs d'ajout en TempBudgAct01 du BUA et du TAG uniquement
        public string szRenvQryWhereRemplirTag(ref StruEtatBudget strEtatBudgetArg)
        {
            // Builds the extra conditions for the employee query of
            // LancerRemplirTableTbaWithBuaAndTagWithStruEtatBudget, without the Where keyword,
            // each added through AjoutAndSqlWhereFrm. An unset archive choice or employee choice
            // adds nothing, and an empty string means all employees.
            string strRetour = "";
            // Collaborateurs actifs ou inactifs :
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.viGrpColArchive))
			{
				// Only the active and inactive choices add a condition. Any other value of
				// viGrpColArchive leaves the archive state open.
				switch (strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.viGrpColArchive)
				{
					case (int)EnumGrpCodeCollabo.GrpCodeCollaboActif:
						ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strRetour);
						// Active means colEstBloque null or 0. Inactive means any non-zero value.
						strRetour = strRetour + "IsNull(colEstBloque, 0)" + Microsoft.VisualBasic.Strings.Space(1) + "=" + Microsoft.VisualBasic.Strings.Space(1) + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
						break;
					case (int)EnumGrpCodeCollabo.GrpCodeCollaboInActif:
						ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strRetour);
						strRetour = strRetour + "IsNull(colEstBloque, 0)" + Microsoft.VisualBasic.Strings.Space(1) + "<>" + Microsoft.VisualBasic.Strings.Space(1) + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
						break;
				}
            }

			// Collaborateurs :
			switch (strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.viGrpCollaborateurChoisi)
			{
				// A chosen employee with a null code adds no condition, so every employee passes.
				case (int)EnumGrpCodeCollaborateur.GrpCodeCollaborateurChoisi:
					if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur))
					{
						ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strRetour);
						strRetour = strRetour + "colCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur, false);
					}
					break;
				// For a range, either bound may be missing, and each bound includes its own value.
				case (int)EnumGrpCodeCollaborateur.GrpCodeCollaborateurEntre:
					if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboDeb))
					{
						ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strRetour);
						strRetour = strRetour + "colCodeCollabo >=" + Microsoft.VisualBasic.Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboDeb, false);
					}
					if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboFin))
					{
						ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strRetour);
						strRetour = strRetour + "colCodeCollabo <=" + Microsoft.VisualBasic.Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboFin, false);
					}
					break;
			}
			// For example, active employees between codes A and M give three conditions:
			// colEstBloque, read as 0 when null, equal to 0; a code of at least A; and a code of
			// at most M.
			return strRetour;
        }

		// Gestion des valeurs de budgets TempBudgAct12 au départ du BUA et TAG :
        public void LancerRemplirTableTbaWithBuaAndTagWithStruEtatBudget(ref StruEtatBudget strEtatBudgetArg)
        {
            // Toutes dates ayant été saisies
            string strSql, strWhere;
            // Fills TempBudgAct01 through the stored procedure
            // procGILancerRemplirTempBudgAct01WithBuaAndTag, once per employee and per whole month
            // of the form's date range. Employees come from Collaborateurs under
            // szRenvQryWhereRemplirTag. With either form date missing nothing is filled, and the
            // method only opens and closes the database. Three employees and a range from 10
            // January to 31 March give 9 calls, with the January calls sent the month end of 31
            // January.
            bool bRecherche;
            DateTime? dDateParcours;
            Recordset rcdRechTacParCollab = new Recordset();

            // Afficher l'affichage statut :
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();

			// Supprimer les éléments temporaires :
			ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");

            // Ouvrir la base SqlServer :
			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strEtatBudgetArg.strArg, (int)EnumStockRequeteSvr.Cves_Etats, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);

            // Dates formulaire :
            if (strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut != null && strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin != null)
			{
                // Sélectionner des données :
                var bTestExecution = true;
                // Distinct keeps each employee code once, so each employee's months are sent a
                // single time.
                strSql = "Select Distinct colCodeCollabo From Collaborateurs ";
                strWhere = szRenvQryWhereRemplirTag(ref strEtatBudgetArg);
                if (Len(strWhere) > 0)
                {
                    strSql = strSql + Space(1) + "Where" + Space(1) + strWhere;
                }
                // Ouvrir le recordset :
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdRechTacParCollab, strSql, strEtatBudgetArg.strArg);
                if (rcdRechTacParCollab.RecordCount > 0)
                {
                    rcdRechTacParCollab.MoveFirst();
                    bRecherche = false;
                    while (!bRecherche)
                    {
                        if (!rcdRechTacParCollab.EOF)
                        {
                            // Afficher le compteur :
                            ArgumentsDAO.AffCompteurInFrmMain01("Calculer les plannings " + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdRechTacParCollab, "colCodeCollabo")));
                            // Mois par mois :
                            dDateParcours = strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut;
                            // Each employee restarts from the form's start date, and bTestTriMois
                            // is reset so the month loop runs again.
                            var bTestTriMois = false;
                            while (!bTestTriMois)
                            {
                                // Each pass snaps the cursor to the end of its month, and the
                                // procedure runs once per month while that month end is on or
                                // before vDateFin. A month end after vDateFin ends the loop, so a
                                // partial last month (say vDateFin 15 March) is never sent.
                                dDateParcours = ClassesDAO.CopyLibrary.vRechDateFinMois(dDateParcours);
                                // After each pass, DateAdd with interval y adds one day, which
                                // moves from a month end to the first of the next month.
                                // vRechDateFinMois then snaps the cursor to that month's end, so
                                // no month is skipped or sent twice.
                                if (ClassesDAO.CopyLibrary.iCompDate(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, dDateParcours) <= 0)
                                {
                                    // Arguments :
                                    strSql = "EXECUTE procGILancerRemplirTempBudgAct01WithBuaAndTag ";
                                    // The arguments go in this order: workstation, application
                                    // code for TempBudgAct01, employee code, month-end date, two
                                    // flags set to 1 and the first-call flag. The true argument on
                                    // each builder adds the comma that separates it from the next,
                                    // and the last one passes false.
                                    strSql = strSql + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strArg.GetUserIdCoalaFrm()), true);
                                    strSql = strSql + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.vszCodeApplicationForTba, true);
                                    strSql = strSql + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdRechTacParCollab, "colCodeCollabo"), true);
                                    strSql = strSql + ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(dDateParcours, true);
                                    strSql = strSql + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), true);
                                    strSql = strSql + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), true);
                                    // Only the first call of the whole run, across all employees
                                    // and months, passes 1 here. Every later call passes 0, so
                                    // whatever the procedure does on the first call happens once
                                    // per run.
                                    strSql = strSql + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(bTestExecution), false);
                                    // Exécuter la requête (premier appel signalé par le dernier argument)
                                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strSql, strEtatBudgetArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
                                    // After the first call the flag is cleared and never set back,
                                    // even when the outer loop moves on to the next employee.
                                    if (bTestExecution)
                                    {
                                        bTestExecution = false;
                                    }
                                }
                                else
                                {
                                    bTestTriMois = true;
                                }
                                // Incrémenter la date
                                dDateParcours = DateAdd("y", 1, dDateParcours);
                            }
                            // MoveNext runs only after the month loop for this employee has ended.
                            rcdRechTacParCollab.MoveNext();
                        }
                        else
                        {
                            bRecherche = true;
                        }
                    }
                }
                // Fermer le recordset :
                rcdRechTacParCollab.Close();
            }
            // Fermer la base sqlServer :
			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strEtatBudgetArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Builds and fills a StruEtatBudget from the batch arguments and runs the same
        /// month-by-month fill as the form path. Nothing is returned, and the result is the content
        /// of TempBudgAct01.
        /// </summary>
        public void LancerRemplirTableTbaWithBuaAndTagWithStruMouli(ref StruMouli strMouliArg)
        {
            StruEtatBudget strEtatBudgetArg = new StruEtatBudget(this.ArgumentsDAO, this.ClassesDAO);
            strEtatBudgetArg.Initialize();
            strEtatBudgetArg.RensStruFiltrePrcp01(ref strMouliArg.strArg, true, true);
            // Lancer l'opération globale pour les infos relatives aux Budgets
            LancerRemplirTableTbaWithBuaAndTagWithStruEtatBudget(ref strEtatBudgetArg);
        }
    }
}
