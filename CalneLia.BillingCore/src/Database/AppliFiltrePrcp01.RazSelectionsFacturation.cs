/*
 * Resets or bulk-sets the selection and filter records that the billing filters carry, with one
 * method per record type. Each Raz method takes its record by ref and writes a fixed empty value
 * into every field it names. Nullable v-prefixed fields and most strings become null, booleans
 * become false, enums get an explicit None or Aucun member, and some text and WHERE fragments
 * become empty strings. The public Set methods instead write one caller-chosen boolean into whole
 * groups of flags. SetValuesToStruSelProdCat chains three of them on the same ref argument before
 * setting three flags of its own. None of the methods read or write fields of the class itself, so
 * calls on different records do not affect each other.
 */
using CalneLia.BillingCore.ConstantsTypes;

namespace CalneLia.BillingCore.Database
{
    public partial class AppliFiltrePrcp01
    {
        /// <summary>
        /// Clears all forty free-zone values, Zone1 through Zone40, to null. The ref parameter
        /// matters: if StruZonesLibres is a value type, passing it by value would clear a copy and
        /// leave the caller's record unchanged. Being private, it can only be reached from code
        /// inside this partial class.
        /// </summary>
        private void RazStruFiltreZonesLibres(ref StruZonesLibres strZonesLibresArg)
        {
            strZonesLibresArg.vszZone1 = null;
            strZonesLibresArg.vszZone2 = null;
            strZonesLibresArg.vszZone3 = null;
            strZonesLibresArg.vszZone4 = null;
            strZonesLibresArg.vszZone5 = null;
            strZonesLibresArg.vszZone6 = null;
            strZonesLibresArg.vszZone7 = null;
            strZonesLibresArg.vszZone8 = null;
            strZonesLibresArg.vszZone9 = null;
            strZonesLibresArg.vszZone10 = null;
            strZonesLibresArg.vszZone11 = null;
            strZonesLibresArg.vszZone12 = null;
            strZonesLibresArg.vszZone13 = null;
            strZonesLibresArg.vszZone14 = null;
            strZonesLibresArg.vszZone15 = null;
            strZonesLibresArg.vszZone16 = null;
            strZonesLibresArg.vszZone17 = null;
            strZonesLibresArg.vszZone18 = null;
            strZonesLibresArg.vszZone19 = null;
            strZonesLibresArg.vszZone20 = null;
            strZonesLibresArg.vszZone21 = null;
            strZonesLibresArg.vszZone22 = null;
            strZonesLibresArg.vszZone23 = null;
            strZonesLibresArg.vszZone24 = null;
            strZonesLibresArg.vszZone25 = null;
            strZonesLibresArg.vszZone26 = null;
            strZonesLibresArg.vszZone27 = null;
            strZonesLibresArg.vszZone28 = null;
            strZonesLibresArg.vszZone29 = null;
            strZonesLibresArg.vszZone30 = null;
            strZonesLibresArg.vszZone31 = null;
            strZonesLibresArg.vszZone32 = null;
            strZonesLibresArg.vszZone33 = null;
            strZonesLibresArg.vszZone34 = null;
            strZonesLibresArg.vszZone35 = null;
            strZonesLibresArg.vszZone36 = null;
            strZonesLibresArg.vszZone37 = null;
            strZonesLibresArg.vszZone38 = null;
            strZonesLibresArg.vszZone39 = null;
            strZonesLibresArg.vszZone40 = null;
        }

        /// <summary>
        /// Clears the archiving selection: the entity code, the target directory and the start and
        /// end dates all become null. A record that is reused therefore carries no dates or
        /// directory from an earlier selection into the next one.
        /// </summary>
        private void RazStruArchivFacturation(ref StruArchivFacturation strArchivFacturationArg)
        {
            strArchivFacturationArg.szCodeEntiteArchivFacturationFrm = null;
            strArchivFacturationArg.szRepertoireArchivFacturationFrm = null;
            strArchivFacturationArg.vDateDebutArchivFacturationFrm = null;
            strArchivFacturationArg.vDateFinArchivFacturationFrm = null;
        }

        /// <summary>
        /// Resets the description of a report selection. Sixteen boolean flags go to false, so
        /// after the call none of the selection categories is marked as present.
        /// </summary>
        private void RazStruDescrSelectionForRpt(ref StruDescrSelectionForRpt strDescrSelectionForRptArg)
        {
            // The filter text is set to an empty string rather than null, so after a reset it is
            // still a string of length zero and members such as Length can be read on it without a
            // null check.
            strDescrSelectionForRptArg.szFiltreSelectionPourRpt = "";
            strDescrSelectionForRptArg.bDateDebutFin = false;
            strDescrSelectionForRptArg.bCollaboEE = false;
            strDescrSelectionForRptArg.bCollaboProd = false;
            strDescrSelectionForRptArg.bProduit = false;
            strDescrSelectionForRptArg.bProduction = false;
            strDescrSelectionForRptArg.bDonneeProduction = false;
            strDescrSelectionForRptArg.bGestionEnCoursRepriseAN = false;
            strDescrSelectionForRptArg.bContact = false;
            strDescrSelectionForRptArg.bOlg = false;
            strDescrSelectionForRptArg.bFacture = false;
            strDescrSelectionForRptArg.bFacture02 = false;
            strDescrSelectionForRptArg.bEtatPRIBEREL = false;
            strDescrSelectionForRptArg.bGroupeFacturation = false;
            strDescrSelectionForRptArg.bDossier = false;
            strDescrSelectionForRptArg.bMission = false;
            strDescrSelectionForRptArg.bAffichageDateDebutFinPeriode = false;
        }

        /// <summary>
        /// Writes the same value into all twenty-four invoice-category flags of the bSelFact
        /// family. Passing true selects every invoice category at once, and passing false deselects
        /// them all. Nothing is read, so the previous state of the flags has no effect on the
        /// result. Only bSelFact fields are touched, so production and other category flags in the
        /// same record keep their values.
        /// </summary>
        public void SetFlagsCategoriesFactureTrueFalse(ref StruSelProdCat strSelProdCatArg, bool bValeurArg)
        {
            strSelProdCatArg.bSelFactFO = bValeurArg;
            strSelProdCatArg.bSelFactAC = bValeurArg;
            strSelProdCatArg.bSelFactACFO = bValeurArg;
            strSelProdCatArg.bSelFactCO = bValeurArg;
            strSelProdCatArg.bSelFactRC = bValeurArg;
            strSelProdCatArg.bSelFactRF = bValeurArg;
            strSelProdCatArg.bSelFactPR = bValeurArg;
            strSelProdCatArg.bSelFactRA = bValeurArg;
            strSelProdCatArg.bSelFactRAFO = bValeurArg;
            strSelProdCatArg.bSelFactACBU = bValeurArg;
            strSelProdCatArg.bSelFactACLI = bValeurArg;
            strSelProdCatArg.bSelFactRABU = bValeurArg;
            strSelProdCatArg.bSelFactRALI = bValeurArg;
            strSelProdCatArg.bSelFactFD = bValeurArg;
            strSelProdCatArg.bSelFactTP = bValeurArg;
            strSelProdCatArg.bSelFactBU = bValeurArg;
            strSelProdCatArg.bSelFactLI = bValeurArg;
            strSelProdCatArg.bSelFactFM = bValeurArg;
            strSelProdCatArg.bSelFactKM = bValeurArg;
            strSelProdCatArg.bSelFactAN = bValeurArg;
            strSelProdCatArg.bSelFactFOAC = bValeurArg;
            strSelProdCatArg.bSelFactFAE = bValeurArg;
            strSelProdCatArg.bSelFactEXFOAC = bValeurArg;
            strSelProdCatArg.bSelFactEXTP = bValeurArg;
        }

        /// <summary>
        /// Follows the same pattern for the thirteen production-category flags, the bSelProd codes
        /// FD through RF. The invoice flags and the NAM, MODEVALORISATION and T flags of the record
        /// are left as they were. This lets a caller set production categories alone or combine
        /// this with the other two setters.
        /// </summary>
        public void SetFlagsCategoriesProductionTrueFalse(ref StruSelProdCat strSelProdCatArg, bool bValeurArg)
        {
            strSelProdCatArg.bSelProdFD = bValeurArg;
            strSelProdCatArg.bSelProdTP = bValeurArg;
            strSelProdCatArg.bSelProdBU = bValeurArg;
            strSelProdCatArg.bSelProdLI = bValeurArg;
            strSelProdCatArg.bSelProdFM = bValeurArg;
            strSelProdCatArg.bSelProdKM = bValeurArg;
            strSelProdCatArg.bSelProdAN = bValeurArg;
            strSelProdCatArg.bSelProdFOAC = bValeurArg;
            strSelProdCatArg.bSelProdEXFOAC = bValeurArg;
            strSelProdCatArg.bSelProdEXTP = bValeurArg;
            strSelProdCatArg.bSelProdFAE = bValeurArg;
            strSelProdCatArg.bSelProdRC = bValeurArg;
            strSelProdCatArg.bSelProdRF = bValeurArg;
        }

        /// <summary>
        /// Sets the remaining eight category flags of StruSelProdCat to one value: the six NAM
        /// flags, bSelProdMODEVALORISATION and bSelProdT. It touches no field written by the
        /// invoice or production setters, so the three setters can run in any order without
        /// overwriting each other.
        /// </summary>
        public void SetFlagsCategoriesOthersTrueFalse(ref StruSelProdCat strSelProdCatArg, bool bValeurArg)
        {
            strSelProdCatArg.bSelProdPACKNAM = bValeurArg;
            strSelProdCatArg.bSelProdQUALITATIFNAM = bValeurArg;
            strSelProdCatArg.bSelProdECRITURENAM = bValeurArg;
            strSelProdCatArg.bSelProdFACTURENAM = bValeurArg;
            strSelProdCatArg.bSelProdSITENAM = bValeurArg;
            strSelProdCatArg.bSelProdCOEFFQUALITATNAM = bValeurArg;
            strSelProdCatArg.bSelProdMODEVALORISATION = bValeurArg;
            strSelProdCatArg.bSelProdT = bValeurArg;
        }

        /// <summary>
        /// Sets all five status flags of the in-progress selection to the given value. With false,
        /// none of the five options stays checked, and with true all five are checked together.
        /// </summary>
        public void SetValuesToStruSelStatutLigProdEnCours(ref StruSelStatutLigProdEnCours strSelStatutLigProdEnCoursArg, bool bValeurArg)
        {
            strSelStatutLigProdEnCoursArg.bGestionEnCoursCoche = bValeurArg;
            strSelStatutLigProdEnCoursArg.bRepriseANEnCoursFacturation = bValeurArg;
            strSelStatutLigProdEnCoursArg.bRepriseANSaisieTPFMFD = bValeurArg;
            strSelStatutLigProdEnCoursArg.bRepriseANSaisieTpsSimplifiee = bValeurArg;
            strSelStatutLigProdEnCoursArg.bSaisieTPFMKMFD = bValeurArg;
        }

        /// <summary>
        /// Sets every selection flag of StruSelProdCat named in this class to one value, 48 in
        /// total: 24 invoice flags, 13 production flags and 8 other flags through the three
        /// helpers, then the three group flags below. For example, calling it with false leaves
        /// each of those 48 fields false. Calling it with true selects all categories and all three
        /// groups.
        /// </summary>
        public void SetValuesToStruSelProdCat(ref StruSelProdCat strSelProdCatArg, bool bValeurArg)
        {
            // The argument is forwarded by ref, so each helper writes into the caller's record
            // rather than a copy. The three helpers set disjoint fields, so their order does not
            // change the result.
            SetFlagsCategoriesFactureTrueFalse(ref strSelProdCatArg, bValeurArg);
            SetFlagsCategoriesProductionTrueFalse(ref strSelProdCatArg, bValeurArg);
            SetFlagsCategoriesOthersTrueFalse(ref strSelProdCatArg, bValeurArg);
            // None of the helpers covers these three group flags, so they must be set here or they
            // would keep their old values.
            strSelProdCatArg.bSelProdProduction = bValeurArg;
            strSelProdCatArg.bSelProdFacture = bValeurArg;
            strSelProdCatArg.bSelProdDossiers = bValeurArg;
        }

        /// <summary>
        /// Clears the legal-obligation filter: both record numbers and the five group choices
        /// become null, leaving each of them without a value.
        /// </summary>
        private void RazStruFiltreOlg(ref StruFiltreOlg strFiltreOlgArg)
        {
            strFiltreOlgArg.vlNoEnregObligationLegale = null;
            strFiltreOlgArg.vlNoEnregDestinataireOlgContactFrm = null;
            strFiltreOlgArg.viGrpStatutOlg = null;
            strFiltreOlgArg.viGrpTenueOlg = null;
            strFiltreOlgArg.viGrpPeriodiciteOlg = null;
            strFiltreOlgArg.viGrpObligationLegale = null;
            strFiltreOlgArg.viGrpActiviteSaisieTemps = null;
        }

        /// <summary>
        /// Resets the main header filter. Nullable fields, whose names start with v, become null,
        /// and booleans become false. The four enum fields are set to their None member, and the
        /// sort criterion becomes an empty string. Non-nullable fields need an explicit value here
        /// because they cannot hold null.
        /// </summary>
        private void RazStruFiltreDatasEntete(ref StruFiltreDatasEntete strFiltreDatasEnteteArg)
        {
            strFiltreDatasEnteteArg.vDateDebut = null;
            strFiltreDatasEnteteArg.vDateFin = null;
            strFiltreDatasEnteteArg.vDatePerPcdteDateDebFrm = null;
            strFiltreDatasEnteteArg.vDatePerPcdteDateFinFrm = null;
            strFiltreDatasEnteteArg.vszCodeEntite1Frm = null;
            strFiltreDatasEnteteArg.vszCodeEntite2Frm = null;
            strFiltreDatasEnteteArg.vszCodeModeleFacturation = null;
            strFiltreDatasEnteteArg.vszCodeProduit = null;
            strFiltreDatasEnteteArg.vszCodeProduitDeb = null;
            strFiltreDatasEnteteArg.vszCodeProduitFin = null;
            // Writing None explicitly does not depend on which member of EnumFiltreProLfa has the
            // underlying value zero, which is what a default value would give. The same holds for
            // the three enums reset at the end of this method.
            strFiltreDatasEnteteArg.enumFiltreProLfaFrm = EnumFiltreProLfa.None;
            strFiltreDatasEnteteArg.vlNoEnregLfaForFiltreProLfaFrm = null;
            strFiltreDatasEnteteArg.vlNoEnregFacForFiltreProLfaFrm = null;
            strFiltreDatasEnteteArg.viGrpLignesNonFactureesLigProd01Frm = null;
            strFiltreDatasEnteteArg.viGrpNonFacturablesLigProd02Frm = null;
            strFiltreDatasEnteteArg.viGrpDejaFactureesLigProd02Frm = null;
            strFiltreDatasEnteteArg.viGrpFacturationUlterieureLigProd03Frm = null;
            strFiltreDatasEnteteArg.viGrpPrelevementsHorsFactureFrm = null;
            strFiltreDatasEnteteArg.viGrpFacturesAcompteFrm = null;
            strFiltreDatasEnteteArg.viGrpDonneesDossierCabinetFrm = null;
            strFiltreDatasEnteteArg.viGrpFacturesProjetFrm = null;
            strFiltreDatasEnteteArg.viGrpMontantVenteLigProd = null;
            strFiltreDatasEnteteArg.viGrpProduit = null;
            strFiltreDatasEnteteArg.viGrpEtatSortieFrm = null;
            strFiltreDatasEnteteArg.bComparatifHonTpsFrm = false;
            strFiltreDatasEnteteArg.vszNameValorisationBudgetFrm = null;
            strFiltreDatasEnteteArg.viGrpValorisationBudgetFrm = null;
            strFiltreDatasEnteteArg.bSiteEstCompatibleAmyUniFrm = false;
            strFiltreDatasEnteteArg.bPaysEstCompatibleFactureElectroFrm = false;
            strFiltreDatasEnteteArg.bEtatPerformancesAvecDetailFrm = false;
            strFiltreDatasEnteteArg.bVpfDatasForEntiteFrm = false;
            strFiltreDatasEnteteArg.vszTypeLancementEtatsAccessFrm = null;
            strFiltreDatasEnteteArg.bSansLigneCommentaireFM = false;
            strFiltreDatasEnteteArg.bLancerFrmPrincip01 = false;
            // The sort criterion is reset to an empty string rather than null, so it remains a
            // zero-length string after the reset.
            strFiltreDatasEnteteArg.szCritereTriForEtat = "";
            strFiltreDatasEnteteArg.bEtatCompFactuComptaDiffOnlyResFrm = false;
            strFiltreDatasEnteteArg.enumGrdLivreTypeLettrageResFrm = EnumGrdLivreTypeLettrage.None;
            strFiltreDatasEnteteArg.enumGrdLivreTypeJournalResFrm = EnumGrdLivreTypeJournal.None;
            strFiltreDatasEnteteArg.enumTriEtatCompFactuComptaResFrm = EnumTriEtatCompFactuCompta.None;
        }

        /// <summary>
        /// Resets the time-on-site selection. The four selection and display dates and the six
        /// codes for entity, billing group, the two managers, dossier and mission become null. The
        /// two Millesime bounds and the closing date also become null, and the twenty-one option
        /// flags become false.
        /// </summary>
        private void RazStruFiltreStruTempsDuSiteXml(ref StruTempsDuSiteXml strTempsDuSiteXmlArg)
        {
            strTempsDuSiteXmlArg.vDateDebutSelection = null;
            strTempsDuSiteXmlArg.vDateFinSelection = null;
            strTempsDuSiteXmlArg.vDateDebutAffichage = null;
            strTempsDuSiteXmlArg.vDateFinAffichage = null;
            strTempsDuSiteXmlArg.vszCodeEntiteCourante = null;
            strTempsDuSiteXmlArg.vszCodeGroupeDeFacturation = null;
            strTempsDuSiteXmlArg.vszCodeRspDossier = null;
            strTempsDuSiteXmlArg.vszCodeRspMission = null;
            strTempsDuSiteXmlArg.vszCodeDossier = null;
            strTempsDuSiteXmlArg.vszCodeMission = null;
            strTempsDuSiteXmlArg.vszMillesimeDebut = null;
            strTempsDuSiteXmlArg.vszMillesimeFin = null;
            strTempsDuSiteXmlArg.vDateClotureDP = null;
            strTempsDuSiteXmlArg.bTriCodeDossier = false;
            strTempsDuSiteXmlArg.bAvecDossierCabinet = false;
            strTempsDuSiteXmlArg.bToutesEntites = false;
            strTempsDuSiteXmlArg.bAvecDetail = false;
            strTempsDuSiteXmlArg.bRuptureCollaborateur = false;
            strTempsDuSiteXmlArg.bRuptureActivite = false;
            strTempsDuSiteXmlArg.bRuptureMois = false;
            strTempsDuSiteXmlArg.bSautDePageEntreDossier = false;
            strTempsDuSiteXmlArg.bUniquementLignesNonFacturables = false;
            strTempsDuSiteXmlArg.bUniquementLignesNonFacturees = false;
            strTempsDuSiteXmlArg.bExclureFD = false;
            strTempsDuSiteXmlArg.bAvecLesCollaborateursArchives = false;
            strTempsDuSiteXmlArg.bAvecLesDossiersArchives = false;
            strTempsDuSiteXmlArg.bRegrouperGroupeFacturation = false;
            strTempsDuSiteXmlArg.bAfficherPrix = false;
            strTempsDuSiteXmlArg.bMillesimeVerrouilleUniquement = false;
            strTempsDuSiteXmlArg.bMillesimeNonVerrouilleUniquement = false;
            strTempsDuSiteXmlArg.bSansForfaitParActivite = false;
            strTempsDuSiteXmlArg.bExclureFraisMission = false;
            strTempsDuSiteXmlArg.bAfficherPxVenteAuLieuDePxRevient = false;
            strTempsDuSiteXmlArg.bAfficherOnlyHeuresFacturables = false;
        }

        /// <summary>
        /// Resets the statement and reminder selection. Codes, the client account range, entered
        /// titles and names, choice values, dates and the amount bounds become null, and the
        /// thirteen boolean options become false.
        /// </summary>
        private void RazStruFiltreStruRelevesRelancesXml(ref StruRelevesRelancesXml strRelevesRelancesXmlArg)
        {
            strRelevesRelancesXmlArg.vszCodeEntite = null;
            strRelevesRelancesXmlArg.vszNoCompteClientDebut = null;
            strRelevesRelancesXmlArg.vszNoCompteClientFin = null;
            strRelevesRelancesXmlArg.vszCodeGroupeFacturation = null;
            strRelevesRelancesXmlArg.vszTitreCiviliteClientSaisiFormulaire = null;
            strRelevesRelancesXmlArg.vszTitreCiviliteRspCabSaisiFormulaire = null;
            strRelevesRelancesXmlArg.vszNomRspCabSaisiFormulaire = null;
            strRelevesRelancesXmlArg.viChoixRechClientDebiteurCrediteur = null;
            // This enum is reset to its Aucun member, not None as in the header filter. Code that
            // checks whether this output type is unset must therefore compare with Aucun.
            strRelevesRelancesXmlArg.enumTypeSortieReleveRelanceFrm = EnumTypeSortieReleveRelance.Aucun;
            strRelevesRelancesXmlArg.viChoixEtatReleveRelance = null;
            strRelevesRelancesXmlArg.viChoixEditionTitreCiviliteClient = null;
            strRelevesRelancesXmlArg.viChoixEditionTitreCiviliteRspCab = null;
            strRelevesRelancesXmlArg.viChoixEditionNomRspCab = null;
            strRelevesRelancesXmlArg.viChoixEntetePiedRelevesRelances = null;
            strRelevesRelancesXmlArg.viChoixLigNePasRelancer = null;
            strRelevesRelancesXmlArg.vDateEdition = null;
            strRelevesRelancesXmlArg.vDateLimiteEcheance = null;
            strRelevesRelancesXmlArg.vDateExerciceEntite = null;
            strRelevesRelancesXmlArg.vDateFactureMaximum = null;
            strRelevesRelancesXmlArg.vDateLigneComptableMaximum = null;
            strRelevesRelancesXmlArg.vszCodeResponsableDossier = null;
            strRelevesRelancesXmlArg.vszCodeExpertComptable = null;
            strRelevesRelancesXmlArg.vlfMontantMinimum = null;
            strRelevesRelancesXmlArg.vlfMontantMaximum = null;
            strRelevesRelancesXmlArg.bRegrpSansNoPiece = false;
            strRelevesRelancesXmlArg.bEditionSansActiviteClient = false;
            strRelevesRelancesXmlArg.bExclureClientsSansFactureDansGroupe = false;
            strRelevesRelancesXmlArg.bPriseEnCompteSeulsClientsSansNoPiece = false;
            strRelevesRelancesXmlArg.bSansPrendreEnCompteDelaiReglement = false;
            strRelevesRelancesXmlArg.bEditionAvecAdresseMission = false;
            strRelevesRelancesXmlArg.bUnCompteClientPlusieursDossiers = false;
            strRelevesRelancesXmlArg.bPrendreComptesAvecEcrituresLettrees = false;
            strRelevesRelancesXmlArg.bPrendreComptesAvecEcrituresLettreesInJournalVenteGroupePrecise = false;
            strRelevesRelancesXmlArg.bAfficherAllErrors = false;
            strRelevesRelancesXmlArg.bMajDateDerniereRelance = false;
            strRelevesRelancesXmlArg.bImprimerDetailLignesComptables = false;
            strRelevesRelancesXmlArg.bImprimerAdresseNomEntite = false;
        }

        /// <summary>
        /// Clears both header values, the processing date and the version number, to null.
        /// </summary>
        private void RazStruFiltreStruDatasEnteteXml(ref StruDatasEnteteXml strDatasEnteteXmlArg)
        {
            strDatasEnteteXmlArg.vszDateTraitementXml = null;
            strDatasEnteteXmlArg.vszNoVersionXml = null;
        }

        /// <summary>
        /// Clears the invoice-preparation date and application code to null.
        /// </summary>
        private void RazStruFiltrePrepaFactures(ref StruFiltrePrepaFactures strFiltrePrepaFacturesArg)
        {
            strFiltrePrepaFacturesArg.vDatePrepaFactureFrm = null;
            strFiltrePrepaFacturesArg.vszCodeAppliPrepaFactureFrm = null;
        }

        /// <summary>
        /// Turns off all six legal-obligation family flags, so no family stays selected after the
        /// reset.
        /// </summary>
        private void RazStruSelFamilleOlg(ref StruSelFamilleOlg strSelFamilleOlgArg)
        {
            strSelFamilleOlgArg.bOlgComptable = false;
            strSelFamilleOlgArg.bOlgFiscale = false;
            strSelFamilleOlgArg.bOlgJuridiqueOrdinaire = false;
            strSelFamilleOlgArg.bOlgSociale = false;
            strSelFamilleOlgArg.bOlgSocialeNonSalarie = false;
            strSelFamilleOlgArg.bOlgMemoPersonnel = false;
        }

        /// <summary>
        /// Resets all fifteen billing-element report options to false.
        /// </summary>
        private void RazStruSelEleFact(ref StruSelEleFact strSelEleFactArg)
        {
            strSelEleFactArg.bRuptDeuxDosFrm = false;
            strSelEleFactArg.bElementsNonFacturesFrm = false;
            strSelEleFactArg.bAvecTousDossiersFrm = false;
            strSelEleFactArg.bAffPxBudgeteDossierFrm = false;
            strSelEleFactArg.bAffLigCommFMFrm = false;
            strSelEleFactArg.bEtatEltFacturationTPFMKM01Frm = false;
            strSelEleFactArg.bSautDePageEntreDossierFrm = false;
            strSelEleFactArg.bImpressionModePaysageFrm = false;
            strSelEleFactArg.bAvecFacturesPHFFrm = false;
            strSelEleFactArg.bAvecFacturesAcompteFrm = false;
            strSelEleFactArg.bViewParamSuiviMission01Frm = false;
            strSelEleFactArg.bImprUniquementFDCptAuxiliaireFrm = false;
            strSelEleFactArg.bExclureFraisMissionTempsDuSiteFrm = false;
            strSelEleFactArg.bAfficherPxVenteAuLieuDePxRevientTempsDuSiteFrm = false;
            strSelEleFactArg.bAfficherOnlyHeuresFacturablesTempsDuSiteFrm = false;
        }

        /// <summary>
        /// Resets the contact and event filter. Group choices, codes, category, role, event and
        /// activity values and the two free-text values become null. The four contact-source flags,
        /// the four event, activity, budget and time selection flags, and bDetailDateEtatsFrm all
        /// become false.
        /// </summary>
        private void RazStruWhEE(ref StruWhEE strWhEEArg)
        {
            strWhEEArg.viGrpRoleContact = null;
            strWhEEArg.viGrpFamilleRoleContact = null;
            strWhEEArg.viGrpCategorieContact = null;
            strWhEEArg.vszColCodeCollaboOnwerConcerne = null;
            strWhEEArg.vszCategorieContact = null;
            strWhEEArg.vszRoleContact = null;
            strWhEEArg.vszFamilleRoleContact = null;
            strWhEEArg.bSelContAnnuaireInterne = false;
            strWhEEArg.bSelContContactsDP = false;
            strWhEEArg.bSelContContactsPublics = false;
            strWhEEArg.bSelContContactsPersonnels = false;
            strWhEEArg.vszCodeCollaborateurConcerneFrm = null;
            strWhEEArg.vszCodeCollaborateurEmetteurFrm = null;
            strWhEEArg.vszCodeResponsableEquipeFrm = null;
            strWhEEArg.vlNoEnregContactEvtActFrm = null;
            strWhEEArg.vszEvtStatutFrm = null;
            strWhEEArg.vszEvtSensFrm = null;
            strWhEEArg.vszEvtTypeFrm = null;
            strWhEEArg.vszEvtPrioriteFrm = null;
            strWhEEArg.vszActTypeFrm = null;
            strWhEEArg.vszActCategorieTypeFrm = null;
            strWhEEArg.vszEvtTexteLibreFrm = null;
            strWhEEArg.vszActTexteLibreFrm = null;
            strWhEEArg.bSelEvenementFrm = false;
            strWhEEArg.bSelActivitesFrm = false;
            strWhEEArg.bSelBudgetsPlanningsFrm = false;
            strWhEEArg.bSelTempsPassesFrm = false;
            strWhEEArg.viGrpContactFrm = null;
            strWhEEArg.viGrpCollaboConcerneFrm = null;
            strWhEEArg.viGrpColArchiveConcerneFrm = null;
            strWhEEArg.viGrpCollaboEmetteurFrm = null;
            strWhEEArg.viGrpBudgPlannFaitNonFaitFrm = null;
            strWhEEArg.bDetailDateEtatsFrm = false;
        }

        /// <summary>
        /// Resets the comparison filter. The flags, including bOk, become false, and the gap values
        /// and groups become null. The table name, the rule category and each WHERE fragment become
        /// an empty string.
        /// </summary>
        private void RazStruWhSof(ref StruWhSof strWhSofArg)
        {
            strWhSofArg.bEcartWhSof = false;
            strWhSofArg.bDateFinMission = false;
            strWhSofArg.bDateDebutMission = false;
            strWhSofArg.bMissionDebFin = false;
            strWhSofArg.bMillesimeOne = false;
            strWhSofArg.bDossierClient = false;
            strWhSofArg.vszEcartNbreWhSof = null;
            strWhSofArg.vlfEcartWhSof = null;
            strWhSofArg.viGrpEcartWhSof = null;
            strWhSofArg.viGrpLancerFrm = null;
            strWhSofArg.viGrpDataEtatSortie = null;
            strWhSofArg.bRptDetailWhSof = false;
            strWhSofArg.vszEcartOperateur = null;
            strWhSofArg.bCalcPrixRevientNoIfLigneNonFacturableFrm = false;
            strWhSofArg.bPrendreEnCompteMontantTVAPourFMFrm = false;
            strWhSofArg.bComparerToutesReglesFrm = false;
            strWhSofArg.bCompAllFieldsReglesFrm = false;
            strWhSofArg.bOk = false;
            // The table name and the WHERE fragments are reset to empty strings rather than null,
            // so each remains a zero-length string after the call. Two parallel sets exist, the
            // szWhereSql fields and the szWhere fields, and both are cleared here. Names such as
            // szWhereBal010 and szWhereSqlBal10 are separate fields and each needs its own line.
            strWhSofArg.szNomTableWhSof = "";
            strWhSofArg.szCategorieReglesDouble = "";
            strWhSofArg.szWhereSqlBalLiv = "";
            strWhSofArg.szWhereSqlBal03 = "";
            strWhSofArg.szWhereSqlBal10 = "";
            strWhSofArg.szWhereSqlBal11 = "";
            strWhSofArg.szWhereSqlBal12 = "";
            strWhSofArg.szWhereSqlProd = "";
            strWhSofArg.szWhereSqlColl = "";
            strWhSofArg.szWhereSqlMiss = "";
            strWhSofArg.szWhereSqlEcart01 = "";
            strWhSofArg.szWhereSqlEcart02 = "";
            strWhSofArg.szWhereColl = "";
            strWhSofArg.szWhereMiss = "";
            strWhSofArg.szWhereBalLiv = "";
            strWhSofArg.szWhereBal03 = "";
            strWhSofArg.szWhereBal010 = "";
            strWhSofArg.szWhereBal11 = "";
            strWhSofArg.szWhereBal12 = "";
            strWhSofArg.szWhereEcart01 = "";
            strWhSofArg.szWhereEcart02 = "";
            strWhSofArg.szWhereProd = "";
        }

        /// <summary>
        /// Clears the five Excel export settings to null: the file path, GROUP BY clause, table
        /// name, WHERE clause and field list.
        /// </summary>
        private void RazStruFiltreExportXls(ref StruFiltreExportXls strFiltreExportXlsArg)
        {
            strFiltreExportXlsArg.vszExportXlsPathFileNameXls = null;
            strFiltreExportXlsArg.vszExportXlsClauseGroupBySql = null;
            strFiltreExportXlsArg.vszExportXlsTableNameSql = null;
            strFiltreExportXlsArg.vszExportXlsClauseWhereSql = null;
            strFiltreExportXlsArg.vszExportXlsListeFieldsSql = null;
        }

        /// <summary>
        /// Resets the MP100 link settings. The three file paths, the two default accounts and the
        /// account length become null, and the five option flags become false.
        /// </summary>
        private void RazStruFiltreLiaisonMP100(ref StruFiltreLiaisonMP100 strFiltreLiaisonMP100Arg)
        {
            strFiltreLiaisonMP100Arg.szPathFileNameFileMP100Tiers = null;
            strFiltreLiaisonMP100Arg.szPathFileNameFileMP100Factures = null;
            strFiltreLiaisonMP100Arg.szPathFileNameFileMP100Cabinet = null;
            strFiltreLiaisonMP100Arg.bRibGestCabMP100 = false;
            strFiltreLiaisonMP100Arg.bMandatSepaTiersToMP100 = false;
            strFiltreLiaisonMP100Arg.bTesterIbanMP100 = false;
            strFiltreLiaisonMP100Arg.bOnlyFacturesNonEnvoyeesPrlvtFrm = false;
            strFiltreLiaisonMP100Arg.bFacturesNonEnvoyeesVersMP100Frm = false;
            strFiltreLiaisonMP100Arg.szAcompteCompteParDefaultMP100 = null;
            strFiltreLiaisonMP100Arg.szComptePrlvtDefaultMP100 = null;
            strFiltreLiaisonMP100Arg.vlLongueurCompteMP100 = null;
        }
    }
}
