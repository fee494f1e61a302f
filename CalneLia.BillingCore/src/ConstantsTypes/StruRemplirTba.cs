/*
 * Carries the options for a run that fills or empties several tables and builds related reports,
 * all as public fields: search scopes, valuation, periods, budget years and models, rupture
 * switches and report-hours identifiers. Initialize sets nothing, so a new instance holds only
 * defaults: false, null strings, null nullable ints, and 0 for iTypeRuptureTbaFrm.
 * RazFlagsRemplirOrRaz clears the six fill and empty flags together, so the next run starts with
 * none of them requested, and every other option keeps its value. Clone makes a member-wise copy.
 * All fields are bools, ints, nullable ints or strings, so later changes to the copy do not reach
 * the original.
 */
namespace CalneLia.BillingCore.ConstantsTypes
{
    public class StruRemplirTba
    {
        /// <summary>
        /// Search and processing switches. They all start false, and RazFlagsRemplirOrRaz does not
        /// clear them.
        /// </summary>
        public bool bRechInProductionFrm; // mcRechInProductionFrm
        public bool bRechInBudgetsActivitesGlobauxFrm; // mcRechInBudgetsActivitesGlobauxFrm
        public bool bRechInBudgetsActivitesDetaillesFrm; // mcRechInBudgetsActivitesDetaillesFrm
        public bool bRechInFacturesFrm; // mcRechInFacturesFrm
        public bool bCalcValorisationFrm; // mcCalcValorisationFrm
        public bool bSupprTbaFrm; // mcSupprTbaFrm
        public bool bSupprTcoFrm; // mcSupprTcoFrm
        /// <summary>
        /// Each int? field here starts null, so an unset choice stays distinct from an explicit 0.
        /// </summary>
        public int? viGrpQuantieme; // mvieQuantieme
        public int? viGrpPeriodiciteBuaTac;//miePeriodiciteBuatacFrm
        public int? viEcartPriberelTempsRealises;//miecbEcartPriberelTempRealises
        public int? viGrpRuptureEtatPriberel;//mviGrpRuptureEtatPriberel
        /// <summary>
        /// These report output strings start null, not empty, so any code that reads them must
        /// allow for null.
        /// </summary>
        public string szChoixSortieForEtatPRIBEREL;
        public string szNameForFilePdfEtatPRIBEREL;
        public string szTypePourcentagePerfColl2;
        public bool bOpenEtatWithRDLC;
        public bool bImprimerDetailEtatPriberel;//mibImprimerDetailEtatPriberel
        public int? viGrpImprimerDetailEtatPriberel;//miepImprimerDetailEtatPriberel
        public int? viGrpMoisTrimestreAn;//miepMoisTrimestreAn
        public int? viGrpModeValorisation;//mvieValorisation/miepValorisationPrix
        public int? vlNoEnreqPeriodicite;//mvlNoEnreqPeriodicite
        public int? vlQuantieme;//mvlQuantieme
        public int? vlNoPeriodeTbaFrm;//vlNoPeriodeTbaFrm
        public int? vlYearForRecondBudgetFrm;//vlYearForRecondBudgetFrm
        public int? vlYearForCreerBudgetRafaleFrm;//vlYearForCreerBudgetRafaleFrm
        public int? vlYearForBudgetsTempsMissionsDossierFrm; // vlYearForBudgetsTempsMissionsDossierFrm
        public string szTypeGestionBudgetMissionCreerRafaleFrm;//mszTypeGestionBudgetMissionCreerRafaleFrm
        public string szTypeGestionBudgetMissionReconduitFrm;//mszTypeGestionBudgetMissionReconduitFrm
        public bool bPriseEnComptePeriodeCongesForPriberelFrm;//mbChkPriseEnComptePeriodeCongesForPriberelFrm
        public bool bChkAffDatasSupplOnEtat01Frm; // bChkAffDatasSupplOnEtat01Frm
        public bool bChkAffNomCompteClientFrm; // bChkAffNomCompteClientFrm
        public bool bChkAffCodeDossierFrm; // bChkAffCodeDossierFrm
        public bool bChkAffRaisonSocialeDossierFrm; // bChkAffRaisonSocialeDossierFrm
        public bool bChkAffNomRespDossierFrm; // bChkAffNomRespDossierFrm
        public bool bChkAffExpNomComptableSignFrm; //bChkAffExpNomComptableSignFrm
        public string szCodeModeleForRepartPriberelFrm;//mszCodeModeleForRepartPriberelFrm
        public string szCodeModeleForCreerPriberelRafaleFrm;//mszCodeModeleForCreerPriberelRafaleFrm
        public bool bWithoutMissionsBudgetGlobalFrm;//mbWithoutMissionsBudGlobalFrm
        public bool bWithoutMissionsBudgetDetailleFrm;//mbWithoutMissionsBudDetailleFrm
        public bool bWithoutMissionsBudgetSansFrm;  //mbWithoutMissionsBudGlobalDetailleFrm
        /// <summary>
        /// These six flags are exactly the set that RazFlagsRemplirOrRaz clears. A new fill flag
        /// must also be added there, or it will keep its value after a reset.
        /// </summary>
        public bool bRemplirTcoFrm; // mcRemplirTcoFrm = 0
        public bool bRemplirMteFrm; // mcRemplirMteFrm = 0
        public bool bRemplirTbaFrm; // mcRemplirTbaFrm = 0
        public bool bRemplirTableTagWithTbaFrm; // mcRemplirTableTagWithTbaFrm = 0
        public bool bSupprContenuTablesTempoWithCodeApplicationFrm; // mcRemplirTableMteWithCodeApplicationFrm = 0
        public bool bRemplirErreurWithMisPriberelGlobValorFrm; // mcRemplirErreurWithMisPriberelGlobValorFrm = 0
        /// <summary>
        /// A plain int, unlike the nullable numbers above, so it cannot be null and starts at 0.
        /// </summary>
        public int iTypeRuptureTbaFrm; // miRuptureTba = 0
        /// <summary>
        /// RazFlagsRemplirOrRaz leaves these rupture switches and the comparison and leave flags
        /// unchanged.
        /// </summary>
        public bool bRuptureMissionFrm; // mbRuptureMissionFrm = 0
        public bool bRuptureActiviteFrm; // mbRuptureActiviteFrm = 0
        public bool bRuptureCollaboFrm; // mbRuptureCollaboFrm = 0
        public bool bRuptureRespDossFrm; // mbRuptureRespDossFrm = 0
        public bool bRuptureExpComptFrm; // mbRuptureExpComptFrm = 0
        public bool bEcartBudgReelFrm; // mbEcartBudgReelFrm = 0
        public bool bCongesPayesRttSeulsFrm; // mbCongesPayesRttSeulsFrm = 0
        /// <summary>
        /// Report-hours identifiers. Each code and each nullable record number stays null until it
        /// is set.
        /// </summary>
        public string szCodeAppliForReportHeuresFrm; // mszCodeAppliForReportHeures
        public string szCodeDossierForReportHeuresFrm; // mszCodeDossierForReportHeures
        public string szCodeCollaboForReportHeuresFrm; // mszCodeCollaboForReportHeures
        public int? vlNbreMinutesForReportHeuresFrm; // mvlNbreMinutesForReportHeures
        public int? vlNoColonneForReportHeuresFrm; // mvlNoColonneForReportHeures
        public int? vlNoEnregMisForReportHeuresFrm; // mvlNoEnregMisForReportHeures
        public int? vlNoEnregMisForReportSoldeFrm; // mvlNoEnregMisForReportSolde
        public int? vlNoEnregBuaForReportHeuresFrm; // mvlNoEnregBuaForReportHeures
        public int? vlNoEnregTbeForReportHeuresFrm; // mvlNoEnregTbeForReportHeures
        public string szCodeDossierForBudgetsTempsMissionsDossierFrm; // mszCodeDossierForBudgetsTempsMissionsDossier
        public int? vlNoEnregMisForBudgetsTempsMissionsDossierFrm; // mvlNoEnregMisForBudgetsTempsMissionsDossier
        public int? viGrpEnregMissOnModWhatDatasFrm; // mvieOptionsGrpEnregMisOnModWhatDatasFrm
        public bool bModifModeleBudgetTempsFrm; // mbModifModeleBudgetTempsFrm
        public bool bLettMissDossierEstModifiableFrm; // mbLettMissDossierEstModifiableFrm
        public bool bLibelleReduitOnCodeExpComptSignNonRensFrm; // mszLibelleReduitOnCodeExpComptSignNonRensFrm
        public bool bLibelleReduitOnCodeCollabMissionNonRensFrm; // mszLibelleReduitOnCodeCollabMissionNonRensFrm
        public string szCodeInformationsBancairesForSepaFrm; // mszCodeInformationsBancairesForSepaFrm

        /// <summary>
        /// Sets nothing, so calling it leaves every field as it was, including the fill flags.
        /// </summary>
        public void Initialize()
        {
        }

        /// <summary>
        /// Clears only the six fill and empty flags, in place. Search switches, rupture settings
        /// and every numeric or string option keep their current values.
        /// </summary>
        public void RazFlagsRemplirOrRaz()
        {
            // Passer le paramètre mbRemplirTcoFrm à False.
            bRemplirTcoFrm = false;
            bRemplirMteFrm = false;
            bRemplirTbaFrm = false;
            bRemplirTableTagWithTbaFrm = false;
            bSupprContenuTablesTempoWithCodeApplicationFrm = false;
            bRemplirErreurWithMisPriberelGlobValorFrm = false;
        }

        /// <summary>
        /// Returns a new object with the same field values. Assigning a field on either object does
        /// not change the other.
        /// </summary>
        public StruRemplirTba Clone()
        {
            return (StruRemplirTba)this.MemberwiseClone();
        }
    }
}
