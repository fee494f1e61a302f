/*
 * Turns a report name into the set of flags that say which selection criteria the printed PRIBEREL
 * report should describe. RechFactureOrTotaux works on the caller's StruTbaTbq through a ref
 * parameter. It first writes a fixed baseline into strFiltrePrcp01.strDescrSelectionForRpt. It
 * then reads strRemplirTba.szNameForFilePdfEtatPRIBEREL and, for some names, switches further
 * flags on or off or calls SetDatasForEtatProductionOnStruDescrSelectionForRpt on the same struct.
 * Nothing is returned, so the output is only the changed struct, and the caller must pass the
 * variable it later reads from. Most listed names carry no action and keep the baseline.
 */
namespace BillingDAO.EtatsGI2Priberel
{
    public partial class EtatPriberel01
    {


        /// <summary>
        /// Sets which filter details the printed report describes, keyed on
        /// szNameForFilePdfEtatPRIBEREL. The struct is passed by ref so the flag changes reach the
        /// caller's copy instead of a local copy. Every call starts from the same baseline below,
        /// so the result depends only on the report name and not on flags left over from a previous
        /// report.
        /// </summary>
        private void RechFactureOrTotaux(ref BillingDAO.ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            // bAffTotaux is cleared before anything else. Totals end up shown only for the cases
            // below that set it back to true: the Valo and planned-activity reports,
            // EcartActivitesParCollaboParMois and SyntheseBudgetRealiseFactureValor. Any other
            // name, including one not listed, leaves it false.
            strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bAffTotaux = false;

            // These three start as true and stay true for nearly every name. The only case that
            // clears any of them is EtatsCabinetCOLLPrixCollaborateurs, which drops bDossier and
            // bMission but keeps bCollaboProd.
            strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bDossier = true;
            strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bMission = true;
            strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bCollaboProd = true;
            // From here on the baseline is false, so each of these flags is on only when a case
            // below sets it. For example, bOlg becomes true only for the Olg* report names and
            // bContact for none of the listed names.
            strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bProduit = false;
            strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bProduction = false;
            strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bContact = false;
            strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bOlg = false;
            strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bFacture = false;
            strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bFacture02 = false;
            // bEtatPRIBEREL is always true here, so every report that passes through this method is
            // marked as a PRIBEREL report whatever its name.
            strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bEtatPRIBEREL = true;
            // No case in the switch assigns bGroupeFacturation directly, so the switch itself
            // never turns it on. bTypePourcentagePerfColl2 is turned on only for
            // PerformancesCollaborateurs.
            strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bGroupeFacturation = false;
            strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bTypePourcentagePerfColl2 = false;

            // The switch compares the whole name exactly and case-sensitively, as a C# string
            // switch does. A name that matches no case, or a null name, leaves the switch with no
            // default branch, and the baseline above is the result. Because the baseline is
            // written before the switch, anything a case sets overrides it.
            switch (strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL)
            {
                // Break-only cases like this one behave exactly like an unlisted name: the
                // baseline is kept. Moving a name into or out of this group changes nothing unless
                // a statement is added to its case.
                case "PlanningDuMois":
                    break;
                case "BudgetsDesTemps":
                    break;
                case "PlanningSemaine":
                    break;
                case "AbsencesSemaine":
                    break;
                case "GESPerformances":
                    break;
                case "ActivitesBudgeteesNonRealisees":
                    break;
                case "GESAnalyseDossierDetailCollAct":
                    break;
                case "GESAnalyseDossierSyntheseCollAct":
                    break;
                case "GESEtatEnCoursParDossierDetail":
                    break;
                case "GESEtatEnCoursParDossierSynthese":
                    break;
                case "ComparHonorTpsPriberelCollabMission":
                    break;
                case "BudgetsDesTempsGraphique":
                    break;
                case "BudgetsDesTempsValorises":
                    break;
                case "PlanDeChargesSynthetique":
                    break;
                case "CongesPayesCollabMensuel":
                    break;
                case "CongesPayesEquipeMensuel":
                    break;
                // bDonneeProduction is not part of the baseline above, so this method only ever
                // sets it to true. For names that do not touch it, the flag keeps whatever value
                // the struct held when it was passed in.
                case "GESBUEntGrpDossAvecTotal":
                    strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bDonneeProduction = true;
                    break;
                case "GESLIEntGrpDossAvecTotal":
                    strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bDonneeProduction = true;
                    break;
                // The helper call comes before bDonneeProduction is assigned, so the flag ends up
                // true for this report whatever the call does to the same struct. Swapping the two
                // lines would let any write by the call to that flag decide the final value
                // instead. The other SuiviDesTemps names follow the same order.
                case "SuiviDesTempsSyntheseAct":
                    SetDatasForEtatProductionOnStruDescrSelectionForRpt(ref strTbaTbqArg);
                    strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bDonneeProduction = true;
                    break;
                case "SuiviDesTempsSyntheseDos":
                    SetDatasForEtatProductionOnStruDescrSelectionForRpt(ref strTbaTbqArg);
                    strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bDonneeProduction = true;
                    break;
                case "DossiersMissionsProspect":
                    break;
                case "EvtActSommeRegrptDossAct":
                    break;
                case "EtatPortefClientCollMiss":
                    break;
                case "DossiersSansCompteClient":
                    break;
                case "DossiersEtiquette610x270":
                    break;
                case "DossiersEtiquette991x339":
                    break;
                case "DossiersEtiquette889x270":
                    break;
                case "ContactsLstDetailleeDoss":
                    break;
                case "ContactsLstParNom":
                    break;
                case "ContactsAnnuaireTelephonique":
                    break;
                case "EtatsCabinetPRDANouveaux":
                    break;
                case "BudgetsDesTempsGraphiqueOneDossierPriberel":
                    break;
                // The planned-activity reports by month or quarter turn on totals for both the
                // Brut and the Valo variants. The ActivitesAPlanifier,
                // ActivitesTotalementPlanifiees and ActivitesRestantPlanif families below turn
                // them on only for their Valo variant.
                case "ActivitesPlanifieesDossierParMoisBrut":
                    strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bAffTotaux = true;
                    break;
                case "ActivitesPlanifieesDossierParMoisValo":
                    strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bAffTotaux = true;
                    break;
                case "ActivitesPlanifieesDossierParTrimValo":
                    strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bAffTotaux = true;
                    break;
                // Both invoice flags go from false to true for the detailed and the synthetic
                // invoice lists. These two names are the only ones in the switch that set
                // bFacture02.
                case "EtatsCabinetFACTListeFacturesDetaille":
                    strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bFacture = true;
                    strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bFacture02 = true;
                    break;
                case "EtatsCabinetFACTListeFacturesSynthetique":
                    strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bFacture = true;
                    strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bFacture02 = true;
                    break;
                // Unlike the SuiviDesTemps reports, the EtatsCabinetPRD production reports call
                // the helper but do not assign bDonneeProduction. That flag therefore keeps its
                // incoming value unless the helper changes it.
                case "EtatsCabinetPRDDeclarationActiviteCAC":
                    SetDatasForEtatProductionOnStruDescrSelectionForRpt(ref strTbaTbqArg);
                    break;
                case "EtatsCabinetPRDTempsDossierNbreHeures":
                    SetDatasForEtatProductionOnStruDescrSelectionForRpt(ref strTbaTbqArg);
                    break;
                case "EcartBudgetTempsTempsRealises":
                    break;
                // Among the Ecart reports, only this one per collaborator per month turns totals
                // on. EcartBudgetTempsTempsRealises and EcartBudgetDesTempsValorises keep
                // bAffTotaux false.
                case "EcartActivitesParCollaboParMois":
                    strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bAffTotaux = true;
                    break;
                // Only bFacture is raised here, and bFacture02 keeps its baseline false. This
                // report therefore differs from the two invoice lists above, where both flags are
                // true. SyntheseBudgetRealiseFacture has the same result.
                case "SyntheseBudgetRealiseActivite":
                    strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bFacture = true;
                    break;
                case "SuiviDesTempsDetailDosCollGrp":
                    SetDatasForEtatProductionOnStruDescrSelectionForRpt(ref strTbaTbqArg);
                    strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bDonneeProduction = true;
                    break;
                case "SuiviDesTempsDetailDosGrpColl":
                    SetDatasForEtatProductionOnStruDescrSelectionForRpt(ref strTbaTbqArg);
                    strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bDonneeProduction = true;
                    break;
                case "ComparHonorTpsPriberelExpComptSign":
                    break;
                case "EtatsCabinetPRDFraisDeMission":
                    SetDatasForEtatProductionOnStruDescrSelectionForRpt(ref strTbaTbqArg);
                    break;
                case "EcartBudgetDesTempsValorises":
                    break;
                case "GrandLivreBudgetaireValorise":
                    break;
                case "EcartSynthetiquePRIBERELValorises":
                    break;
                case "SyntheseBudgetRealiseFacture":
                    strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bFacture = true;
                    break;
                case "PlanDeChargesMensuelDetaille":
                    break;
                case "SuiviCoutFactEntGrpDosMisMil":
                    break;
                case "ComparHonorTpsPriberelRspMissColl":
                    break;
                case "EtatPortefClientExpComptSign":
                    break;
                case "EtatsCabinetMILListeMissions":
                    break;
                case "EtatsCabinetMISFicheMission2":
                    break;
                case "ComparatifBudgetsTroisAnsValorise":
                    break;
                // This Valor variant combines two changes that other cases make separately:
                // bFacture, as in SyntheseBudgetRealiseFacture, and bAffTotaux, as in the Valo
                // reports. The order of the two assignments does not matter because they touch
                // different fields.
                case "SyntheseBudgetRealiseFactureValor":
                    strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bFacture = true;
                    strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bAffTotaux = true;
                    break;
                case "GraphiqueHeuresParJourDuMoisEquip":
                    break;
                case "GraphiqueHeuresParJourDuMoisColl":
                    break;
                case "ActivitesAPlanifierParDossierBrut":
                    break;
                case "ActivitesAPlanifierParDossierValo":
                    strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bAffTotaux = true;
                    break;
                case "ActivitesTotalementPlanifieesBrut":
                    break;
                case "ActivitesTotalementPlanifieesValo":
                    strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bAffTotaux = true;
                    break;
                case "ComparHonorTpsPriberelRspDosRspMisColl":
                    break;
                case "EtatsCabinetCPTABalanceAgeeClient":
                    break;
                case "EtatsCabinetCPTAComparaisonFacturationComptabilite":
                    break;
                case "ComparatifBudgetsTroisAns":
                    break;
                case "TpsCollaboWithOutAdrCumul":
                    break;
                case "GESEtatTravauxCoursDetail":
                    break;
                case "GESBUDossAvecTotalGeneral":
                    strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bDonneeProduction = true;
                    break;
                case "GESLIDossAvecTotalGeneral":
                    strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bDonneeProduction = true;
                    break;
                case "SuiviDesTempsSyntheseColl":
                    SetDatasForEtatProductionOnStruDescrSelectionForRpt(ref strTbaTbqArg);
                    strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bDonneeProduction = true;
                    break;
                case "ComparatifCAFactureBudgete":
                    break;
                case "BudgetsDesTempsSynthetique":
                    break;
                // This is the only name that turns on bTypePourcentagePerfColl2. GESPerformances
                // and the other performance reports keep it false from the baseline.
                case "PerformancesCollaborateurs":
                    strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bTypePourcentagePerfColl2 = true;
                    break;
                case "ActivitesRestantPlanifBrut":
                    break;
                case "ActivitesRestantPlanifValo":
                    strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bAffTotaux = true;
                    break;
                // All seven GESBU, GESLI and GESBULI names, with or without general totals, set
                // bDonneeProduction without calling the helper. Besides the baseline, that is the
                // only flag they change.
                case "GESBULIEntGrpDossSansTotal":
                    strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bDonneeProduction = true;
                    break;
                case "SuiviCoutFactRspMisCollDos":
                    break;
                case "SuiviDesTempsDetailActColl":
                    SetDatasForEtatProductionOnStruDescrSelectionForRpt(ref strTbaTbqArg);
                    strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bDonneeProduction = true;
                    break;
                case "DossiersMissionsProduction":
                    break;
                case "DossiersTriParCategFiscale":
                    break;
                case "GrandLivreBudgetaire":
                    break;
                case "TpsDossierWithoutAdr":
                    break;
                case "GESBULIRecapitulatif":
                    strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bDonneeProduction = true;
                    break;
                case "EvtActDetailCollDoss":
                    break;
                case "ContactsLstSynthDoss":
                    break;
                case "EtatAvancementMissions":
                    break;
                case "PlanDeChargesGraphique":
                    break;
                case "TpsCollaboWithAdrCumul":
                    break;
                case "PerformFactuEtatDetail":
                    break;
                case "PerformFactuEtatSyntheseDossier":
                    break;
                case "SuiviCoutFactRspDosDos":
                    break;
                case "SuiviCoutFactRspMisDos":
                    break;
                case "SuiviCoutFactCollabDos":
                    break;
                case "GrandLivreTotalMission":
                    break;
                case "EvtActCumulCollActDoss":
                    break;
                case "MILListeMissionsEntGrp":
                    break;
                // This case writes to strRemplirTba rather than to strDescrSelectionForRpt, and
                // this method never resets bImprimerDetailEtatPriberel. Setting it to false here
                // is a one-way change on the caller's struct: a later call for another name on the
                // same struct will not set it back to true.
                case "PlanDeChargesMensuelSynthetique":
                    strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bImprimerDetailEtatPriberel = false;
                    break;
                case "SuiviCoutFactRspDosRspMisCollDos":
                    break;
                case "SuiviDesTempsDetailCollDosMisMil":
                    SetDatasForEtatProductionOnStruDescrSelectionForRpt(ref strTbaTbqArg);
                    strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bDonneeProduction = true;
                    break;
                case "BalanceControleTotalDossMissMill":
                    break;
                case "ActivitesPlanifieesMisActParMoisBrut":
                    strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bAffTotaux = true;
                    break;
                case "ActivitesPlanifieesMisActParMoisValo":
                    strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bAffTotaux = true;
                    break;
                case "ActivitesPlanifieesMisActParTrimValo":
                    strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bAffTotaux = true;
                    break;
                case "EtatPortefClientPlanFactDossMiss":
                    break;
                case "EtatPortefClientRspMissCollMiss":
                    break;
                case "EtatsCabinetCPTAGrandLivreClient":
                    break;
                case "AbsencesCollabMensuel":
                    break;
                case "AbsencesEquipeMensuel":
                    break;
                case "BalanceControleDetail":
                    break;
                case "GrandLivreTotalCollab":
                    break;
                case "DossiersCarnetAdresse":
                    break;
                case "DossiersListeGenerale":
                    break;
                // Each of the six Olg* list reports switches bOlg on: the type list, the synthetic
                // and detailed lists by dossier or collaborator, and the list by label. No other
                // name does.
                case "OlgLstTypeOlg":
                    strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bOlg = true;
                    break;
                case "OlgLstSynthetiqueDoss":
                    strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bOlg = true;
                    break;
                case "OlgLstSynthetiqueColl":
                    strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bOlg = true;
                    break;
                case "EtatsCabinetPRDTotauxHebdomadaires":
                    break;
                case "GrandLivreGrdLivOrientationPaysage":
                    break;
                case "GrandLivreGrdLivOrientationPortrait":
                    break;
                case "ComparCAExcelCADossVersFacturesXls":
                    break;
                // Clearing bDossier and bMission while leaving bCollaboProd true makes the
                // collaborator the only one of the three baseline-true criteria still flagged for
                // this report.
                case "EtatsCabinetCOLLPrixCollaborateurs":
                    strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bDossier = false;
                    strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bMission = false;
                    break;
                case "EtatsCabinetPRDTempsDossierPxVente":
                    SetDatasForEtatProductionOnStruDescrSelectionForRpt(ref strTbaTbqArg);
                    break;
                case "PlanningCollSemaine":
                    break;
                case "GESSyntheseActivite":
                    break;
                case "ComparCAEntreEntite":
                    break;
                case "DossiersSansMission":
                    break;
                case "EvtActCumulCollDoss":
                    break;
                case "EvtActDetailActColl":
                    break;
                case "EvtActDetailActDoss":
                    break;
                case "OlgLstDetailleeDoss":
                    strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bOlg = true;
                    break;
                case "OlgLstDetailleeColl":
                    strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bOlg = true;
                    break;
                case "OlgLstOlgParLibelle":
                    strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bOlg = true;
                    break;
                case "PlanningCollSemaineComm":
                    break;
                case "EtatPortefClientRspDoss":
                    break;
                case "EtatPortefClientRspMiss":
                    break;
                case "DossiersTriesParCommune":
                    break;
                case "DossiersEtiquette105x37":
                    break;
                case "EvtActDetailCollActDoss":
                    break;
                case "ContactsLstParCategorie":
                    break;
                case "PlanningDuMoisComm":
                    break;
                case "EvtActCumulActColl":
                    break;
                case "EvtActCumulActDoss":
                    break;
                case "TpsCollaboRecapHebdomadaire":
                    break;
                case "GESEtatTravauxCoursSynthese":
                    break;
                case "GESBULIDossSansTotalGeneral":
                    strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bDonneeProduction = true;
                    break;
                case "SuiviCoutFactExpCompSignDos":
                    break;
                case "BalanceControleRecapGrpFact":
                    break;
                case "ComparHonorTpsPriberelRspDossier":
                    break;
                case "ComparHonorTpsPriberelRspMission":
                    break;
                case "DossiersTriesParDateCloture":
                    break;
                case "DossiersEntreeSortieClients":
                    break;
                case "EtatsCabinetMISFicheMission":
                    break;
                case "EtatsCabinetPRDCAParDossier":
                    break;
                case "ActivitesBudgeteesparCollaborateurBrut":
                    break;
                // For budgeted activities per collaborator, only the Valo variant turns totals on.
                // This matches the other Brut/Valo pairs, except the ActivitesPlanifiees reports,
                // where both variants do.
                case "ActivitesBudgeteesparCollaborateurValo":
                    strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bAffTotaux = true;
                    break;
                case "GESPerformancesParInterlocuteurDossier":
                    break;
                case "GESPerformancesParResponsableDossier":
                    break;
                case "GrandLivrePxRevTpsFraisFactAvecPptaire":
                    break;
                case "GrandLivrePxRevTpsFraisFactSansPptaire":
                    break;
                case "GrandLivrePxVteTpsFraisFactAvecPptaire":
                    break;
                case "GrandLivrePxVteTpsFraisFactSansPptaire":
                    break;
                case "ComparGestCabPriberelEtatDetailleProduction":
                    break;
                case "EtatsCabinetPRDActivitesSaisieDesTemps":
                    break;
                // The CAC activity declaration takes the same path with or without the 2 suffix,
                // because both names have their own case with the same helper call.
                case "EtatsCabinetPRDDeclarationActiviteCAC2":
                    SetDatasForEtatProductionOnStruDescrSelectionForRpt(ref strTbaTbqArg);
                    break;
                case "EtatsCabinetPRDElementsFacturationDossier":
                    SetDatasForEtatProductionOnStruDescrSelectionForRpt(ref strTbaTbqArg);
                    break;
                case "EtatsCabinetPRDElementsFacturationMission":
                    SetDatasForEtatProductionOnStruDescrSelectionForRpt(ref strTbaTbqArg);
                    break;
                case "EtatsCabinetPRDElementsNonFacturesDossier":
                    SetDatasForEtatProductionOnStruDescrSelectionForRpt(ref strTbaTbqArg);
                    break;
                case "EtatsCabinetPRDElementsNonFacturesMission":
                    SetDatasForEtatProductionOnStruDescrSelectionForRpt(ref strTbaTbqArg);
                    break;
                // Only this case sets bGestionEnCoursRepriseAN, and the baseline does not reset
                // it. It is assigned after the helper call, so it is true on return for this
                // report whatever the call did.
                case "EtatsCabinetPRDListeEnCoursRepriseAN":
                    SetDatasForEtatProductionOnStruDescrSelectionForRpt(ref strTbaTbqArg);
                    strTbaTbqArg.strFiltrePrcp01.strDescrSelectionForRpt.bGestionEnCoursRepriseAN = true;
                    break;
                case "EtatsCabinetPRDCAPxVtebudgeteSurDossiers":
                    break;
                case "GrandLivrePxRevTpsFraisFactSynthese":
                    break;
                case "GrandLivrePxVteTpsFraisFactSynthese":
                    break;
                case "BalanceControleTotalGrpDossMissMill":
                    break;
                case "ComparGestCabPriberelEtatRecapProduction":
                    break;
                case "EtatPortefClientRspDosRspMisCollMis":
                    break;
                case "GrandLivreGrdLivDossierTPFDFMKMFactures":
                    break;
                case "ComparCAExcelCAMoisDossVersCAFactureXls":
                    break;
                case "EtatPortefClientExpComptSignRspDosRspMisCollMis":
                    break;
                case "ComparCADetailMoisExpCompSignEntRspDosDossEuros":
                    break;
                case "EtatPortefClientSynthesePriberelProdCADossier":
                    break;
                case "ComparCADetailMoisCabinetGrpRspDossEuros":
                    break;
                case "ComparCADetailMoisCabinetGrpRspDossKEuros":
                    break;
                case "GrandLivreGrdLivDossierTempsFactures":
                    break;
                case "ComparCADetailMoisExpCompSignEntRspDosDossKEuros":
                    break;
                case "EtatPortefClientExpComptSignRspDosRspMisCollMiss":
                    break;
                case "EtatsCabinetPRDTempsDossierPxRevient":
                    SetDatasForEtatProductionOnStruDescrSelectionForRpt(ref strTbaTbqArg);
                    break;
                case "ComparCAExcelEnCoursDossCollVersEnCoursXls":
                    break;
                case "PerformFactuExcelSynthesePerfFactSyntheseDossierXls":
                    break;
                case "PerformFactuExcelSynthesePerfFactSyntheseDossierMissionXls":
                    break;
                case "PerformFactuExcelDetailPerfFactDetailXls":
                    break;
                case "ComparCAExcelCAMoisDossVersCAFactureXlsTotaux":
                    break;
                case "ComparGestCabPriberelEtatDetailleCAChargesProdMenuZoom":
                    break;
                case "EtatPRIBERELExcelManquantComptabiliteBalanceSaisieeDossiers":
                    break;
                case "SuiviCoutFactExpCompSignRspDosRspMisCollDos":
                    break;
                case "EtatPRIBERELExcelManquantComptabiliteBalanceSaisieeComptes":
                    break;
                case "ComparCADetailMoisEnCoursVsControleBudgeteXlsTotaux":
                    break;
                // Matching is on the whole string, so this TotauxExcel name does not get the
                // helper call made for EtatsCabinetPRDTempsDossierPxVente and keeps the baseline.
                // EtatsCabinetPRDFraisDeMissionTotauxExcel and
                // EtatsCabinetPRDTempsDossierPrixRevientTotauxExcel behave the same way compared
                // with their base names.
                case "EtatsCabinetPRDTempsDossierPxVenteTotauxExcel":
                    break;
                case "EtatsCabinetPRDFraisDeMissionTotauxExcel":
                    break;
                case "ComparHonorTpsPriberelExpComptSignRspDosRspMisColl":
                    break;
                case "EtatPRIBERELFacturationDossierEntGrpDossGtNEtFamFac":
                    break;
                case "EtatsCabinetPRDTempsDossierPrixRevientTotauxExcel":
                    break;
                case "ComparGestCabPriberelEtatRecapProductionMenuZoom":
                    break;
                case "EtatsCabinetPRDActivitesSaisieDesTempsExcel":
                    break;
                case "EtatPRIBERELExcelManquantComptabiliteBalanceSaisiee":
                    break;
                // EtatsCabinetCABudgetV11 and its suffixed variants are separate names, each with
                // no action, so the baseline applies to every one of them.
                case "EtatsCabinetCABudgetV11":
                    break;
                case "EtatsCabinetCABudgetV11_FacturationEntGrpDossDateFactEdition":
                    break;
                // The Liste* code lists keep the baseline, so bDossier, bMission and bCollaboProd
                // stay true and bEtatPRIBEREL is set even for these lists.
                case "ListeCodeActivite":
                    break;
                case "ListeFrntSlsActivite":
                    break;
                case "ListeCodeActionEtLib":
                    break;
                case "ListeCodeSysteme":
                    break;
                case "ListeCodeAffectDetailleRepartSX":
                    break;
                case "ListeCodeAffectDetailleRepartCoord":
                    break;
                case "ListeCodeAffectDetailleRepartMission":
                    break;
                case "ListeCodeActiviteFictif":
                    break;
                case "ListeCodeActiviteFictifExcel":
                    break;
                case "EtatsCabinetCABudgetV11ActCompta":
                    break;
                // This is the last case, and like every break-only case it gives the same result
                // as an unlisted name. A new report name gets no special flags unless its own case
                // assigns them.
                case "BalanceAnalytiquesRatiosAvecFactureeExcel":
                    break;
            }
        }
    }//fin class
}//fin namespace
