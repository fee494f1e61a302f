/*
 * Prepares SQL temporary tables for the budget and planning reports picked by a report name, then
 * passes them to per-report fill routines and, if requested, to an Excel export. The public entry
 * points fill in a StruTbaTbq and record the report name, output choice and RDLC flag in
 * strForTbl. They then run an optional tag pass under code application "CALC_FOR_TAG", followed by
 * the report pass under "CALC_ETATS_PRIBEREL". Each pass is a chain of calls to
 * ElementsFacturation03.RemplirTempBudgAct01OnSqlServerWithFiltre01; before most of them the
 * working filter is restored from strFiltrePrcp01Sau and one fill flag is raised, so settings made
 * for one call do not leak into the next. Two public helpers also build a WHERE fragment and
 * pipe-separated grouping orders.
 */
using System.Collections.Generic;

using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

using Microsoft.VisualBasic;

using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.Billing;

namespace BillingDAO.EtatsGI2Priberel
{
    /// <summary>
    /// Orchestrates the fill sequence for the budget reports. It holds only the injected DAO
    /// arguments and classes, and keeps all per-run state in the StruTbaTbq passed by ref.
    /// </summary>
    public class EtatPriberel02
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Stores both dependencies and creates a RenvQrySelectCtrl01 with the same ones.
        /// </summary>
        public EtatPriberel02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

		/// <summary>
		/// Builds a filter on the current user id and the code application of strTbaTbqArg, so that
		/// rows written under "CALC_FOR_TAG" can be selected apart from rows written under
		/// "CALC_ETATS_PRIBEREL". With both flags true the result reads " Where
		/// TempBudgAct01.tbaNoPoste = … And TempBudgAct01.tbaCodeApplication = …", and each value
		/// is formatted by szRenvChaineSQL.
		/// </summary>
		public string szRenvWhereTbaNoPosteCodeApplication(ref StruTbaTbq strTbaTbqArg, bool bWithWhereArg, bool bWithAliasTableNameArg)
		{
			string szTempo;
			// The alias prefix is needed when the fragment is used in a query that joins
			// TempBudgAct01 with other tables that also have tba columns.
			if (bWithAliasTableNameArg == true)
			{
				szTempo = "TempBudgAct01.";
			}
			else
			{
				szTempo = "";
			}
			string szRenvWhereTbaWhereTbaNoPosteCodeApplication = "";
			// Without the WHERE keyword the fragment starts straight with the column name and has
			// no leading space, so the caller must supply the separator, for example " And ".
			if(bWithWhereArg==true)
			{
				szRenvWhereTbaWhereTbaNoPosteCodeApplication += " Where ";
			}
            szRenvWhereTbaWhereTbaNoPosteCodeApplication += szTempo + "tbaNoPoste = " + this.ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.strArg.GetUserIdCoalaFrm(), false);
			szRenvWhereTbaWhereTbaNoPosteCodeApplication += " And " + szTempo + "tbaCodeApplication = ";
            szRenvWhereTbaWhereTbaNoPosteCodeApplication += this.ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.vszCodeApplicationTbaTbqFrm, false);
			return szRenvWhereTbaWhereTbaNoPosteCodeApplication;
		}
		/// <summary>
		/// Maps the output group to a pipe-separated break order. For example, 111 gives "MIS|PRD"
		/// and 113 gives the reverse "PRD|MIS". Groups 110 and 112 both give "COL|DOS".
		/// </summary>
		public string szRenvOrderRuptureForEtatsExco(ref StruEtatBudget strEtatBudgetArg)
		{
			string szRenvOrderRuptureForEtatsExco;
			int? vGrpEtatSortieFrm = strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm;
			// A null group and any value outside 110–113 both fall back to the full nine-level
			// order.
			if (vGrpEtatSortieFrm.HasValue)
			{
				switch (vGrpEtatSortieFrm.GetValueOrDefault())
				{
					case 110:
						szRenvOrderRuptureForEtatsExco = "COL|DOS";
						break;
					case 111:
						szRenvOrderRuptureForEtatsExco = "MIS|PRD";
						break;
					case 112:
						szRenvOrderRuptureForEtatsExco = "COL|DOS";
						break;
					case 113:
						szRenvOrderRuptureForEtatsExco = "PRD|MIS";
						break;
					default:
						szRenvOrderRuptureForEtatsExco = "ENT|GRPFACT|DOS|MIS|MIL|PRD|COL|MISNOENREG|ORIGBUAPRO";
						break;
				}
			}
			else
			{
				szRenvOrderRuptureForEtatsExco = "ENT|GRPFACT|DOS|MIS|MIL|PRD|COL|MISNOENREG|ORIGBUAPRO";
			}
			return szRenvOrderRuptureForEtatsExco;
		}

        /// <summary>
        /// Picks the grouping order for the report from the break flags. The ifs are not exclusive:
        /// each true flag overwrites the result of the ones before it, so the precedence runs
        /// ExpCompt &gt; RespDoss &gt; Collabo &gt; Activite &gt; Mission. If no flag is set, the
        /// result is "".
        /// </summary>
        public string szRenvOrderRupture(ref CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            string szRenvOrderRupture = "";
            string szEcartBudgetReel = "";
            // The budget/actual gap levels end with "|", so they can be inserted right before PRD.
            // For example, with Collabo and the gap flag both set, the result is
            // "ENT|DOS|COL|LIBMIS_MIL|ACT_NONPREV|ACT_NONFACT|ORIGBUAPRO|PRD".
            if (strFiltrePrcp01Arg.strRemplirTba.bEcartBudgReelFrm == true)
            {
                szEcartBudgetReel = "ACT_NONPREV|ACT_NONFACT|ORIGBUAPRO|";
            }
            if (strFiltrePrcp01Arg.strRemplirTba.bRuptureMissionFrm == true)
            {
                szRenvOrderRupture = "ENT|DOS|LIBMIS_MIL|COL|" + szEcartBudgetReel + "PRD";
            }
            if (strFiltrePrcp01Arg.strRemplirTba.bRuptureActiviteFrm == true)
            {
                szRenvOrderRupture = "ENT|DOS|" + szEcartBudgetReel + "PRD|LIBMIS_MIL|COL";
            }
            if (strFiltrePrcp01Arg.strRemplirTba.bRuptureCollaboFrm == true)
            {
                szRenvOrderRupture = "ENT|DOS|COL|LIBMIS_MIL|" + szEcartBudgetReel + "PRD";
            }
            if (strFiltrePrcp01Arg.strRemplirTba.bRuptureRespDossFrm == true)
            {
                szRenvOrderRupture = "ENT|DOS|RSP_DOS|COL|" + szEcartBudgetReel + "PRD";
            }
            if (strFiltrePrcp01Arg.strRemplirTba.bRuptureExpComptFrm == true)
            {
                szRenvOrderRupture = "ENT|DOS|EXP_COMP_SIGN|COL|" + szEcartBudgetReel + "PRD";
            }
            return szRenvOrderRupture;
        }

        /// <summary>
        /// Resets the working filter to the saved one and clears its fill flags with
        /// RazFlagsRemplirOrRaz. It then re-applies the report name, output choice and RDLC flag
        /// from strForTbl. Because those three live outside the filter, they survive every reset,
        /// while per-call flags, period counts and shifted dates do not.
        /// </summary>
        private void SetStruArgAndStruFiltrePrcp01FromSau(ref StruTbaTbq strTbaTbqArg)
        {
            strTbaTbqArg.strFiltrePrcp01 = strTbaTbqArg.strFiltrePrcp01Sau;
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.RazFlagsRemplirOrRaz();
            SetNameForFilePdfAndChoixSortieToStruFiltrePrcp01(ref strTbaTbqArg, ref strTbaTbqArg.strFiltrePrcp01);
        }
        /// <summary>
        /// Only in the report pass, and only for "PerformancesCollaborateurs", it clears
        /// collaborator, team and archive-group selections and returns true. In every other case it
        /// changes nothing and returns false.
        /// </summary>
        private bool bSetEquipeCollaboSelectionneToNull(ref StruTbaTbq strTbaTbqArg)
        {
            bool bSetEquipeCollaboSelectionneToNull;
            if (strTbaTbqArg.bCalcForTag == false && strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL == "PerformancesCollaborateurs")
            {
                strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.SetParametresCollaboToNull();
                strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.SetParametresEquipeToNull();
                strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.viGrpColArchive = null;
                bSetEquipeCollaboSelectionneToNull = true;
            }
            else
            {
                bSetEquipeCollaboSelectionneToNull = false;
            }
            return bSetEquipeCollaboSelectionneToNull;
        }
        /// <summary>
        /// In the report pass, it sets bWithoutMissionsBudgetGlobalFrm when valuation is on and the
        /// valuation mode is 2. It never clears the flag itself.
        /// </summary>
        private void SetWithoutMissionsBudgetGlobalBeforeRemplirMte(ref StruTbaTbq strTbaTbqArg)
        {
            if (strTbaTbqArg.bCalcForTag == false &&
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bCalcValorisationFrm == true &&
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.viGrpModeValorisation == 2)
            {
                strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bWithoutMissionsBudgetGlobalFrm = true;
            }
        }

        /// <summary>
        /// Fills TCO in up to two phases (collaborator scope, then team scope) and then fills MTE.
        /// Each phase starts again from the saved filter.
        /// </summary>
        private void RemplirTcoAndMteForEtatsPriberel(ref StruTbaTbq strTbaTbqArg, bool bOpenCloseDatabaseArg)
        {
            // The local flag passes the TCO delete request to whichever phase runs first. Phase 1
            // takes it and sets the local flag to false, so phase 2 appends instead of wiping what
            // phase 1 wrote. If phase 1 is skipped, phase 2 receives true and does the delete
            // itself.
            var bSupprTcoFrm = true;
            SetStruArgAndStruFiltrePrcp01FromSau(ref strTbaTbqArg);
            //pour sélection collabo individuel
            bool bExisteCollaborateurSelectionnee = strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.bExisteCollaborateurSelectionnee();
            // Both selections are read before bSetEquipeCollaboSelectionneToNull runs, so they
            // reflect what the user actually chose, even for the report that then clears them.
            bool bExisteUneEquipeSelectionnee = strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.bExisteUneEquipeSelectionnee();
            var bSetEquipeCollaboSelectionneToNull = this.bSetEquipeCollaboSelectionneToNull(ref strTbaTbqArg);
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bRemplirTcoFrm = true;
            // Phase 1 runs when a collaborator is selected, when nothing at all is selected, or
            // when the selection was cleared for "PerformancesCollaborateurs". It is skipped only
            // when a team alone is selected. The team parameters are cleared so this phase covers
            // collaborators only.
            if (bExisteCollaborateurSelectionnee == true || (bExisteCollaborateurSelectionnee == false && bExisteUneEquipeSelectionnee == false) || bSetEquipeCollaboSelectionneToNull == true)
            {
                strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bSupprTcoFrm = bSupprTcoFrm;
                bSupprTcoFrm = false;
                strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.SetParametresEquipeToNull();
                ClassesDAO.ElementsFacturation03.RemplirTempBudgAct01OnSqlServerWithFiltre01(ref strTbaTbqArg.strArg, ref strTbaTbqArg.strFiltrePrcp01, strTbaTbqArg.vszCodeApplicationTbaTbqFrm, bOpenCloseDatabaseArg);
            } // bExisteCollaborateurSelectionnee == true
            //pour sélection équipe
            SetStruArgAndStruFiltrePrcp01FromSau(ref strTbaTbqArg);
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bRemplirTcoFrm = true;
            // If both a collaborator and a team are selected, this is false here, so team rows are
            // added to the collaborator rows already filled.
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bSupprTcoFrm = bSupprTcoFrm;
            // The reset above restored the user's selection, so it has to be cleared again here.
            // For "PerformancesCollaborateurs" this removes the team, and phase 2 runs only if a
            // team is still reported as selected after that.
            this.bSetEquipeCollaboSelectionneToNull(ref strTbaTbqArg); // important : mets à null équipe et collabo
            if (strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.bExisteUneEquipeSelectionnee() == true)
            {
                //Attention ne pas supprimer setparametreCollabo, car ça génère une boucle sans fin pour tempbudg01withfiltre01
                strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.SetParametresCollaboToNull();
                ClassesDAO.ElementsFacturation03.RemplirTempBudgAct01OnSqlServerWithFiltre01(ref strTbaTbqArg.strArg, ref strTbaTbqArg.strFiltrePrcp01, strTbaTbqArg.vszCodeApplicationTbaTbqFrm, bOpenCloseDatabaseArg);
            } // bExisteUneEquipeSelectionnee == true
              //remplir mte
            SetStruArgAndStruFiltrePrcp01FromSau(ref strTbaTbqArg);
            // MTE uses the full saved selection rather than either phase's cut-down one.
            SetWithoutMissionsBudgetGlobalBeforeRemplirMte(ref strTbaTbqArg);
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bRemplirMteFrm = true;
            ClassesDAO.ElementsFacturation03.RemplirTempBudgAct01OnSqlServerWithFiltre01(ref strTbaTbqArg.strArg, ref strTbaTbqArg.strFiltrePrcp01, strTbaTbqArg.vszCodeApplicationTbaTbqFrm, bOpenCloseDatabaseArg);
        }
        /// <summary>
        /// Fills TBA, or the tag table when the caller raised that flag, for the current period. It
        /// then adds one earlier period per step while the period count stays above zero. For
        /// example, a count of 3 gives a first call that deletes and fills, then calls at count 2
        /// and count 1 with dates shifted back each time, then stops at 0, so 3 fills in total.
        /// </summary>
        private void RemplirTbaOrRemplirTagWithTba(ref StruTbaTbq strTbaTbqArg, bool bOpenCloseDatabaseArg)
        {
            //remplir Tba
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bSupprTbaFrm = true;
            // This first call is the only one with bSupprTbaFrm true. The later calls add to its
            // rows.
            ClassesDAO.ElementsFacturation03.RemplirTempBudgAct01OnSqlServerWithFiltre01(ref strTbaTbqArg.strArg, ref strTbaTbqArg.strFiltrePrcp01, strTbaTbqArg.vszCodeApplicationTbaTbqFrm, bOpenCloseDatabaseArg);
            //comptabiliser les n-1 jusquà 1 exercice budgétaire.
            if (ClassesDAO.CopyLibrary.lNullZero(strTbaTbqArg.strFiltrePrcp01.strRemplirTba.vlNoPeriodeTbaFrm) > 1)
            {
                bool bFin = false;
                strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bSupprTbaFrm = false;
                while (bFin == false)
                {
                    // The count, start date and end date are changed in place and stay changed
                    // after the method returns. Callers therefore restore the filter from the
                    // saved copy before their next call.
                    strTbaTbqArg.strFiltrePrcp01.strRemplirTba.vlNoPeriodeTbaFrm = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.vlNoPeriodeTbaFrm - 1;
                    if (strTbaTbqArg.strFiltrePrcp01.strRemplirTba.vlNoPeriodeTbaFrm > 0)
                    {
                        // The shifts build on each other, because each step moves the dates that
                        // the previous step had already moved.
                        strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut = ClassesDAO.CopyLibrary.vRenvDateAnneePrecedenteDateDebut(strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut);
                        strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin = ClassesDAO.CopyLibrary.vRenvDateAnneePrecedenteDateFin(strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);
                        ClassesDAO.ElementsFacturation03.RemplirTempBudgAct01OnSqlServerWithFiltre01(ref strTbaTbqArg.strArg, ref strTbaTbqArg.strFiltrePrcp01, strTbaTbqArg.vszCodeApplicationTbaTbqFrm, bOpenCloseDatabaseArg);
                    }
                    else
                    {
                        bFin = true;
                    }
                } //while(bFin == false)
            }   //If StruTbaTbqArg.strFiltrePrcp01.strRemplirTba.vlNoPeriodeTbaFrm >1
        }
        /// <summary>
        /// Report-pass data preparation: TCO and MTE, then TBA with its earlier periods and
        /// collaborator parameters cleared, then, if valuation is on, an error fill.
        /// </summary>
        private void RemplirTablesSqlEtatBudgetTbaMteTco(ref StruTbaTbq strTbaTbqArg)
        {
            // Every fill call in this pass receives true for opening and closing the database.
            bool bOpenCloseDatabase = true;
            RemplirTcoAndMteForEtatsPriberel(ref strTbaTbqArg, bOpenCloseDatabase);
            SetStruArgAndStruFiltrePrcp01FromSau(ref strTbaTbqArg);
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bRemplirTbaFrm = true;
            strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.SetParametresCollaboToNull();
            RemplirTbaOrRemplirTagWithTba(ref strTbaTbqArg, bOpenCloseDatabase);

            // This flag is read from the filter as it stands after the TBA fill, not from a fresh
            // reset.
            if (strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bCalcValorisationFrm == true)
            {
                SetStruArgAndStruFiltrePrcp01FromSau(ref strTbaTbqArg);
                strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bRemplirErreurWithMisPriberelGlobValorFrm = true;
                // Fills the errors for the global valuation. TempJournal01 then moves them to the
                // journal and shows the error report.
                ClassesDAO.ElementsFacturation03.RemplirTempBudgAct01OnSqlServerWithFiltre01(ref strTbaTbqArg.strArg, ref strTbaTbqArg.strFiltrePrcp01, strTbaTbqArg.vszCodeApplicationTbaTbqFrm, bOpenCloseDatabase);
                TempJournal01 tempJournal01 = new TempJournal01(this.ArgumentsDAO, this.ClassesDAO);
                tempJournal01.TransfertErrVersTjoAndAfficheReport(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationTbaTbqFrm, bOpenCloseDatabase, true);
            }
        }
        /// <summary>
        /// Runs the report pass. The first switch decides whether the TBA/MTE/TCO tables are
        /// prepared. The period group or the report name then picks the routine that builds the
        /// report's own table, and an optional Excel export follows.
        /// </summary>
        private void RemplirTablesSqlEtatBudgetCalcEtatsPriberel(ref StruTbaTbq strTbaTbqArg)
        {
            // Only the budget-type names in the first group trigger preparation. The second group,
            // and any name not listed, skips it and relies on the per-report routine alone.
            switch (strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL)
            {
                case "BudgetsDesTemps":
                case "ActivitesBudgeteesNonRealisees":
                case "BudgetsDesTempsGraphique":
                case "BudgetsDesTempsGraphiqueOneDossierPriberel":
                case "EcartBudgetTempsTempsRealises":
                case "BudgetsDesTempsValorises":
                case "EcartBudgetDesTempsValorises":
                case "ComparatifBudgetsTroisAnsValorise":
                case "ComparatifBudgetsTroisAns":
                case "ComparatifCAFactureBudgete":
                case "GrandLivreBudgetaireValorise":
                case "GrandLivreBudgetaire":
                case "BudgetsDesTempsSynthetique":
                case "EcartSynthetiquePRIBERELValorises":
                case "SyntheseBudgetRealiseActivite":
                case "SyntheseBudgetRealiseFacture":
                case "SyntheseBudgetRealiseFactureValor":
                case "PerformancesCollaborateurs":
                    RemplirTablesSqlEtatBudgetTbaMteTco(ref strTbaTbqArg);
                    break;
                case "EtatAvancementMissions":
                case "PlanDeChargesGraphique":
                case "PlanDeChargesMensuelSynthetique":
                case "GraphiqueHeuresParJourDuMoisColl":
                case "AbsencesCollabMensuel":
                case "AbsencesEquipeMensuel":
                case "EtatsCabinetPRDTotauxHebdomadaires":
                case "PlanningCollSemaine":
                case "PlanningCollSemaineComm":
                case "PlanningDuMois":
                case "PlanningDuMoisComm":
                    break;
            }
            // The report name read by the switches comes back from strForTbl on this reset.
            SetStruArgAndStruFiltrePrcp01FromSau(ref strTbaTbqArg);
            bool bGrpMoisTrimestreAnTraite = true;
            // A period group of 1, 2 or 3 sends the report to the month, quarter or year routine
            // and takes priority over the name-based routine below. For example,
            // "PerformancesCollaborateurs" with group 2 goes to the quarter routine, not to
            // EtatPriberelPerfColl01.
            switch (strTbaTbqArg.strFiltrePrcp01.strRemplirTba.viGrpMoisTrimestreAn)
            {
                case 1:
                    this.ClassesDAO.EtatPriberelMois01.LancerRemplirTempBudgAct04WithTempBudgAct01WithStruTbaTbq(ref strTbaTbqArg);
                    break;
                case 2:
                    this.ClassesDAO.EtatPriberelTrim01.LancerRemplirTempBudgAct05WithTempBudgAct01WithStruTbaTbq(ref strTbaTbqArg);
                    break;
                case 3:
                    // The year routine is called with false here. The two grand ledger reports
                    // below call it with true.
                    this.ClassesDAO.EtatPriberelAn01.LancerRemplirTempBudgAct06WithTempBudgAct01WithStruTbaTbq(ref strTbaTbqArg, false);
                    break;
                default:
                    bGrpMoisTrimestreAnTraite = false;
                    break;
            }

            // The name dispatch runs only when the period group is none of 1–3. An unlisted name
            // builds no report table.
            if (bGrpMoisTrimestreAnTraite == false)
            {
                switch (strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL)
                {
                    case "ActivitesBudgeteesNonRealisees":
                        this.ClassesDAO.EtatPriberelActBudgNonReal01.RemplirTempBudgAct06WithActBudgNonReal(ref strTbaTbqArg);
                        break;
                    case "GrandLivreBudgetaireValorise":
                        this.ClassesDAO.EtatPriberelAn01.LancerRemplirTempBudgAct06WithTempBudgAct01WithStruTbaTbq(ref strTbaTbqArg, true);
                        break;
                    case "GrandLivreBudgetaire":
                        this.ClassesDAO.EtatPriberelAn01.LancerRemplirTempBudgAct06WithTempBudgAct01WithStruTbaTbq(ref strTbaTbqArg, true);
                        break;
                    case "EtatAvancementMissions":
                        // The output group is forced to 9, and the TBA code application is copied
                        // into vszCodeApplicationEtatsFactu, before the portfolio fill routine is
                        // called.
                        strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm = 9;
                        strTbaTbqArg.vszCodeApplicationEtatsFactu = strTbaTbqArg.vszCodeApplicationTbaTbqFrm;
                        this.ClassesDAO.Tgi04.LancerRemplirTempPortefClientWithStruTbaTbq(ref strTbaTbqArg, true);
                        break;
                    case "SyntheseBudgetRealiseFacture":
                        this.ClassesDAO.EtatPriberelSynPriberelReaFac01.LancerRemplirTemBudgAct24WithTempBudgAct01SynPriberelReaFac(ref strTbaTbqArg);
                        break;
                    case "SyntheseBudgetRealiseActivite":
                        this.ClassesDAO.EtatPriberelSynPriberelReaFac01.LancerRemplirTemBudgAct24WithTempBudgAct01SynPriberelReaActivite(ref strTbaTbqArg);
                        break;
                    case "SyntheseBudgetRealiseFactureValor":
                        this.ClassesDAO.EtatPriberelSynPriberelReaFac01.LancerRemplirTempBudgAct24WithTempBudgAct01SynPriberelReaFacValor(ref strTbaTbqArg);
                        break;
                    case "PerformancesCollaborateurs":
                        this.ClassesDAO.EtatPriberelPerfColl01.LancerRemplirTemBudgAct07WithTempBudgAct01PerfCollWithStruTbaTbq(ref strTbaTbqArg);
                        break;
                    case "PlanDeChargesMensuelDetaille":
                    case "PlanDeChargesMensuelSynthetique":
                    case "PlanDeChargesSynthetique":
                        this.ClassesDAO.EtatPlanChargeColl02.LancerRemplirTempBudgAct04ForPlanChargeCollabos(ref strTbaTbqArg);
                        break;
                    case "PlanDeChargesGraphique":
                        this.ClassesDAO.EtatGraphPlanChargeColl01.LancerRemplirTempBudgAct25ForGraphPlanChargeCollabos(ref strTbaTbqArg);
                        break;
                    case "GraphiqueHeuresParJourDuMoisColl":
                        this.ClassesDAO.EtatGraphPlanChargeColl01.LancerRemplirTempBudgAct25ForGraphMensuelOneCollabo(ref strTbaTbqArg);
                        break;
                    case "GraphiqueHeuresParJourDuMoisEquip":
                        this.ClassesDAO.EtatGraphPlanChargeColl01.LancerRemplirTempBudgAct25ForGraphMensuelEquipes(ref strTbaTbqArg);
                        break;
                    case "CongesPayesCollabMensuel":
                        this.ClassesDAO.EtatPriberelAbsencesCollEqu01.LancerRemplirTempBudgAct04WithCaoPtcPtnWithStruTbaTbq(ref strTbaTbqArg);
                        break;
                    case "AbsencesCollabMensuel":
                        this.ClassesDAO.EtatPriberelAbsencesCollEqu01.LancerRemplirTempBudgAct04WithCaoPtcPtnWithStruTbaTbq(ref strTbaTbqArg);
                        break;
                    case "CongesPayesEquipeMensuel":
                        this.ClassesDAO.EtatPriberelAbsencesCollEqu01.LancerRemplirTempBudgAct04WithCaoPtcPtnWithStruTbaTbq(ref strTbaTbqArg);
                        break;
                    case "AbsencesEquipeMensuel":
                        this.ClassesDAO.EtatPriberelAbsencesCollEqu01.LancerRemplirTempBudgAct04WithCaoPtcPtnWithStruTbaTbq(ref strTbaTbqArg);
                        break;
                    case "PlanningSemaine":
                        this.ClassesDAO.EtatPriberelPlannSem01.LancerRemplirTempBudgAct26WithEqu(ref strTbaTbqArg);
                        break;
                    case "EtatsCabinetPRDTotauxHebdomadaires":
                        this.ClassesDAO.EtatPriberelPlannSem01.LancerRemplirTempBudgAct26WithEqu(ref strTbaTbqArg);
                        break;
                    case "AbsencesSemaine":
                        this.ClassesDAO.EtatPriberelPlannSem01.LancerRemplirTempBudgAct26WithEqu(ref strTbaTbqArg);
                        break;
                    case "PlanningCollSemaine":
                        this.ClassesDAO.EtatPriberelPlannCollMois01.LancerRemplitTempPlannColl01ForPlannCollMoisDetaille(ref strTbaTbqArg);
                        break;
                    case "PlanningCollSemaineComm":
                        this.ClassesDAO.EtatPriberelPlannCollMois01.LancerRemplitTempPlannColl01ForPlannCollMoisDetaille(ref strTbaTbqArg);
                        break;
                    case "PlanningDuMois":
                        this.ClassesDAO.EtatPriberelPlannCollMois01.LancerRemplitTempPlannColl01ForPlannCollMoisDetaille(ref strTbaTbqArg);
                        break;
                    case "PlanningDuMoisComm":
                        this.ClassesDAO.EtatPriberelPlannCollMois01.LancerRemplitTempPlannColl01ForPlannCollMoisDetaille(ref strTbaTbqArg);
                        break;
                    case "ActivitesRestantPlanifBrut":
                        this.ClassesDAO.EtatPriberelPlannCollMois01.LancerRemplirTempBudAct02ForPlannCollMoisActRestPlan(ref strTbaTbqArg);
                        break;
                }
            }

            // The export runs only when printing is requested and the output choice is exactly
            // "XL". It starts from a reset filter so the export sees the saved selection.
            if (strTbaTbqArg.bLancerImpression == true && strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szChoixSortieForEtatPRIBEREL == "XL")
            {
                SetStruArgAndStruFiltrePrcp01FromSau(ref strTbaTbqArg);
                this.ClassesDAO.EtatPriberel04.LancerExporterExcelForEtatsPriberel(ref strTbaTbqArg);
            }
            // The filter is left reset, so the caller gets the saved selection with the report
            // settings re-applied.
            SetStruArgAndStruFiltrePrcp01FromSau(ref strTbaTbqArg);
        }
        /// <summary>
        /// Tag pass: it fills TCO and MTE, then fills the tag table through the same TBA path with
        /// earlier periods. It ends with a fill call carrying
        /// bSupprContenuTablesTempoWithCodeApplicationFrm, so the report pass that follows starts
        /// fresh.
        /// </summary>
        private void RemplirTablesSqlEtatBudgetCalcForTag(ref StruTbaTbq strTbaTbqArg)
        {
            bool bOpenCloseDatabase = true;
            // Because bCalcForTag is true here, neither the "PerformancesCollaborateurs" clearing
            // nor the mode-2 MTE flag applies in this pass.
            RemplirTcoAndMteForEtatsPriberel(ref strTbaTbqArg, bOpenCloseDatabase);
            SetStruArgAndStruFiltrePrcp01FromSau(ref strTbaTbqArg);
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bRemplirTableTagWithTbaFrm = true;
            RemplirTbaOrRemplirTagWithTba(ref strTbaTbqArg, bOpenCloseDatabase);
            SetStruArgAndStruFiltrePrcp01FromSau(ref strTbaTbqArg);
            strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bSupprContenuTablesTempoWithCodeApplicationFrm = true;
            ClassesDAO.ElementsFacturation03.RemplirTempBudgAct01OnSqlServerWithFiltre01(ref strTbaTbqArg.strArg, ref strTbaTbqArg.strFiltrePrcp01, strTbaTbqArg.vszCodeApplicationTbaTbqFrm, bOpenCloseDatabase);
            SetStruArgAndStruFiltrePrcp01FromSau(ref strTbaTbqArg);
        }
        /// <summary>
        /// The tag pass, when requested, always runs before the report pass. Each pass first sets
        /// its code application and bCalcForTag, because the helpers read these to choose their
        /// behaviour.
        /// </summary>
        private void RemplirTablesSqlEtatBudgetCalcEtatsPriberelAndCalcForTag(ref StruTbaTbq strTbaTbqArg, bool bRensTagWithTbaArg)
        {
            if (bRensTagWithTbaArg == true)
            {
                strTbaTbqArg.vszCodeApplicationTbaTbqFrm = "CALC_FOR_TAG";
                strTbaTbqArg.bCalcForTag = true;
                RemplirTablesSqlEtatBudgetCalcForTag(ref strTbaTbqArg);
            }
            strTbaTbqArg.vszCodeApplicationTbaTbqFrm = "CALC_ETATS_PRIBEREL";
            strTbaTbqArg.bCalcForTag = false;
            RemplirTablesSqlEtatBudgetCalcEtatsPriberel(ref strTbaTbqArg);
        }

        /// <summary>
        /// Copies the report name and output choice into the filter only when they are non-empty
        /// according to szNullVide, and the RDLC flag only when it is not null. Otherwise the
        /// filter keeps its current values.
        /// </summary>
        private void SetNameForFilePdfAndChoixSortieToStruFiltrePrcp01(ref StruTbaTbq strTbaTbqArg, ref CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01Arg)
        {
            if (ClassesDAO.CopyLibrary.szNullVide(strTbaTbqArg.strForTbl.szNameForFilePdfEtatPRIBEREL) != "")
            {
                strFiltrePrcp01Arg.strRemplirTba.szNameForFilePdfEtatPRIBEREL = strTbaTbqArg.strForTbl.szNameForFilePdfEtatPRIBEREL;
            }
            if (ClassesDAO.CopyLibrary.szNullVide(strTbaTbqArg.strForTbl.szChoixSortieForEtatPRIBEREL) != "")
            {
                strFiltrePrcp01Arg.strRemplirTba.szChoixSortieForEtatPRIBEREL = strTbaTbqArg.strForTbl.szChoixSortieForEtatPRIBEREL;
            }
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strTbaTbqArg.strForTbl.vbOpenEtatWithRDLC) == false)
            {
                strFiltrePrcp01Arg.strRemplirTba.bOpenEtatWithRDLC = ClassesDAO.Library.bNullBoolean(strTbaTbqArg.strForTbl.vbOpenEtatWithRDLC);
            }
        }

        /// <summary>
        /// Computes the grouping order from the current filter before any reset and stores it in
        /// strOrderByTbaTbq, outside the filter. It also stores the report settings in strForTbl,
        /// so that every later reset re-applies them, and then runs both passes.
        /// </summary>
        public void LancerRemplirTablesSqlEtatBudgetCalcEtatsPriberelAndCalcForTagWithStruTbaTbq(ref StruTbaTbq strTbaTbqArg, string szNameForFilePdfEtatPRIBERELArg, string szChoixSortieForEtatPRIBERELArg, bool? vbOpenEtatWithRDLCArg = null, bool bRensTagWithTbaArg = true)
        {
            strTbaTbqArg.strOrderByTbaTbq.vszRegrptSqlFrm = szRenvOrderRupture(ref strTbaTbqArg.strFiltrePrcp01);
            strTbaTbqArg.bCongesPayesRttSeuls = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bCongesPayesRttSeulsFrm;
            strTbaTbqArg.strForTbl.szNameForFilePdfEtatPRIBEREL = szNameForFilePdfEtatPRIBERELArg;
            strTbaTbqArg.strForTbl.szChoixSortieForEtatPRIBEREL = szChoixSortieForEtatPRIBERELArg;
            strTbaTbqArg.strForTbl.vbOpenEtatWithRDLC = vbOpenEtatWithRDLCArg;
            RemplirTablesSqlEtatBudgetCalcEtatsPriberelAndCalcForTag(ref strTbaTbqArg, bRensTagWithTbaArg);
        }

        /// <summary>
        /// Builds a fresh StruTbaTbq for the caller's user arguments and runs both passes with the
        /// tag pass always on. Only the dates of strFiltrePrcp01Arg are used, and nothing is
        /// written back to it.
        /// </summary>
        public void LancerRemplirTablesSqlEtatBudgetCalcEtatsPriberelAndCalcForTag(StruArg strArgArg, ref CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01Arg, bool bWithStruFiltrePrcp01Arg, string szNameForFilePdfEtatPRIBERELArg = "", string szChoixSortieForEtatPRIBERELArg = "", bool? vbOpenEtatWithRDLCArg = null)
        {
            //rensininitialiser variables de travail (ext et global)
            StruTbaTbq strTbaTbqArg = new StruTbaTbq(this.ArgumentsDAO, this.ClassesDAO);
            bool? vbOpenEtatWithRDLCArgWeb = vbOpenEtatWithRDLCArg;

            // The order matters: Initialize clears the structure, RensStruFiltrePrcp01 loads the
            // filter from the arguments, and SetCodeAppliEleFactAndStruArg completes it before any
            // date override.
            strTbaTbqArg.Initialize("");
            strTbaTbqArg.RensStruFiltrePrcp01(ref strArgArg);
            strTbaTbqArg.SetCodeAppliEleFactAndStruArg();
            if (bWithStruFiltrePrcp01Arg == true)
            {
                strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut = strFiltrePrcp01Arg.strFiltreDatasEntete.vDateDebut;
                strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin = strFiltrePrcp01Arg.strFiltreDatasEntete.vDateFin;
                // The dates are also written to the saved copy. Without this, the first reset
                // would bring back the loaded dates and drop the override.
                strTbaTbqArg.strFiltrePrcp01Sau.strFiltreDatasEntete.vDateDebut = strFiltrePrcp01Arg.strFiltreDatasEntete.vDateDebut;
                strTbaTbqArg.strFiltrePrcp01Sau.strFiltreDatasEntete.vDateFin = strFiltrePrcp01Arg.strFiltreDatasEntete.vDateFin;
            }
            // When no RDLC choice is passed, the value already in the loaded filter is used.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(vbOpenEtatWithRDLCArg) == true)
            {
                vbOpenEtatWithRDLCArgWeb = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bOpenEtatWithRDLC;
            }

            LancerRemplirTablesSqlEtatBudgetCalcEtatsPriberelAndCalcForTagWithStruTbaTbq(ref strTbaTbqArg, szNameForFilePdfEtatPRIBERELArg, szChoixSortieForEtatPRIBERELArg, vbOpenEtatWithRDLCArgWeb, true);
        }
    }
}
