/*
 * Builds an AppliFiltrePrcp01 around one DatasCopyFilesOdbcVALBEDOR instance and provides a family
 * of private Raz helpers that clear settings records. The constructor stores the passed settings
 * object, creates a CopyLibrary with no arguments, and hands the settings object to a new
 * CopyLibraries and a new LibraryXml. Each Raz helper takes a single record by ref and writes a
 * fixed value to every member it lists: null, false, 0, or a call to Initialize. No helper reads a
 * member first, so the result never depends on what the record held before. Members a helper does
 * not list keep their previous values, so a member added to one of these records must also be
 * added to its helper or it will survive a reset.
 */
using System.Windows.Forms;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.FileCopier;

namespace CalneLia.BillingCore.Database
{
    public partial class AppliFiltrePrcp01
    {
        #region Déclaration des variables partagées interface/programme partiel
        /// <summary>
        /// Public so that code outside this class can read and replace it directly. The constructor
        /// leaves it null, so it holds nothing until some other code assigns it.
        /// </summary>
        public StruFiltrePrcp01 strFiltrePrcp01;
		#endregion

        #region PROPRIETE PRIVEE - DatasCopyFilesOdbcVALBEDOR
		/// <summary>
		/// Private with a private setter, so only code inside this class can replace it. The
		/// constructor assigns it before building the two helpers that take it.
		/// </summary>
		private DatasCopyFilesOdbcVALBEDOR DatasCopyFilesOdbcVALBEDOR { get; set; }
		#endregion
		
		#region PROPRIETE PRIVEE - CopyLibrary
        /// <summary>
        /// Propriété privée CopyLibrary
        /// </summary>
        private CopyLibrary CopyLibrary { get; set; }
        #endregion
        
        #region PROPRIETE PRIVEE - CopyLibraries
        /// <summary>
        /// Propriété privée CopyLibraries
        /// </summary>
        private CopyLibraries CopyLibraries { get; set; }
        #endregion

        #region PROPRIETE PRIVEE - LibraryXml
        /// <summary>
        /// Propriété privée LibraryXml
        /// </summary>
        private LibraryXml LibraryXml { get; set; }
        #endregion

        /// <summary>
        /// Constructeur
        /// </summary>
        public AppliFiltrePrcp01(DatasCopyFilesOdbcVALBEDOR datasCopyFilesOdbcVALBEDOR)
		{
			// Nothing in the constructor fills this field, so it stays null until it is assigned
			// elsewhere.
			strFiltrePrcp01 = null;

			// Stored before the helpers below are created, because CopyLibraries and LibraryXml
			// are built from this property. If the order were swapped, they would receive the
			// property's default value instead of the argument.
			this.DatasCopyFilesOdbcVALBEDOR = datasCopyFilesOdbcVALBEDOR;
			// CopyLibrary is created with no arguments, so unlike the two members built below it
			// does not receive the settings object.
			this.CopyLibrary = new CopyLibrary();
			// CopyLibraries and LibraryXml get the same DatasCopyFilesOdbcVALBEDOR reference, so both
			// work from one shared set of copy settings.
			this.CopyLibraries = new CopyLibraries(this.DatasCopyFilesOdbcVALBEDOR);
			this.LibraryXml = new LibraryXml(this.DatasCopyFilesOdbcVALBEDOR);
		}

        /// <summary>
        /// Clears eight members of a StruFiltreDevisLM record. The two record numbers, the
        /// application code, the three PDF and HTML path members and the edition type go to null,
        /// and the single flag goes to false. Because the argument is passed by ref, the writes
        /// land in the caller's own variable; with a by-value parameter, a struct argument would
        /// only have a local copy cleared.
        /// </summary>
        private void RazStruStruFiltreDevisLM(ref StruFiltreDevisLM strFiltreDevisLMArg)
        {
            strFiltreDevisLMArg.vlNoEnregMisForLMFrm = null;           
            strFiltreDevisLMArg.vlNoEnregDdlFrm = null;
            strFiltreDevisLMArg.szCodeApplicationForEditionDevisPresentation = null;            
            strFiltreDevisLMArg.szPathFileNamePdfForRetour = null;            
            strFiltreDevisLMArg.szTypeEditionDevisOrLettreMission = null;
            strFiltreDevisLMArg.bUtiliserTempDevisDocumentFiliereForImpr = false;
            strFiltreDevisLMArg.szPathFileNameDocumentPdfConvert = null;
            strFiltreDevisLMArg.szPathFileNameDocumentHtmlConvert = null;
        }

        /// <summary>
        /// Resets both members of a StruFiltreCompteClient, szCompteClientFrm and
        /// vDateConsultationCptClientFrm, to null. A caller that then reads either one sees no
        /// value rather than one left from an earlier use.
        /// </summary>
        private void RazStruStruFiltreCompteClient(ref StruFiltreCompteClient strFiltreCompteClientArg)
        {
            strFiltreCompteClientArg.szCompteClientFrm = null;            
            strFiltreCompteClientArg.vDateConsultationCptClientFrm = null;
        }

        /// <summary>
        /// Clears a StruImprListeFact record: the two due-date bounds and the payment-mode, sort
        /// and grouping values become null, and every flag listed becomes false. For example, a
        /// record left with both vDateEcheanceFactureDebutFrm and vDateEcheanceFactureFinFrm set
        /// from a previous run ends with both null, so neither bound of the pair survives on its
        /// own.
        /// </summary>
        private void RazStruImprListeFact(ref StruImprListeFact strImprListeFactArg)
        {
            strImprListeFactArg.vDateEcheanceFactureDebutFrm = null;            
            strImprListeFactArg.vDateEcheanceFactureFinFrm = null;            
            strImprListeFactArg.vszImprFactModeRegltFrm = null;
            strImprListeFactArg.bImprFactSansPHFNonVerrouillesFrm = false;            
            strImprListeFactArg.bImprFactSansPHFVerrouillesFrm = false;            
            strImprListeFactArg.bImprFactSansFacturesProjetFrm = false;            
            strImprListeFactArg.bImprFactSansFacturesComptaFrm = false;
            strImprListeFactArg.bImprFactSansFacturesImprFrm = false;            
            strImprListeFactArg.bImprFactSansFactureVerrFrm = false;            
            strImprListeFactArg.vszImprFactCritereTriFrm = null;            
            strImprListeFactArg.viGrpFacturesRepriseANFrm = null;            
            strImprListeFactArg.viGrpFactVerrFacturePHFFrm = null;
            strImprListeFactArg.bImprFactSansFacturesFrm = false;            
            strImprListeFactArg.bImprFactSansPHFFrm = false;            
            strImprListeFactArg.bImprFactAvecFacturesAcompteFrm = false;
            strImprListeFactArg.bImprFactAvecDetailFrm = false;            
            strImprListeFactArg.bImprFactClotureDefinitiveFrm = false;
            // Each of the twenty bJoDeFa flags from here to the end of the method is set to false.
            // A new flag of this family added to the record needs its own line here, or it keeps
            // its old value.
            strImprListeFactArg.bJoDeFaFOFrm = false;            
            strImprListeFactArg.bJoDeFaACFrm = false;            
            strImprListeFactArg.bJoDeFaRAFrm = false;            
            strImprListeFactArg.bJoDeFaTPFrm = false;
            strImprListeFactArg.bJoDeFaLIFrm = false;            
            strImprListeFactArg.bJoDeFaBUFrm = false;            
            strImprListeFactArg.bJoDeFaFDFrm = false;            
            strImprListeFactArg.bJoDeFaFMFrm = false;
            strImprListeFactArg.bJoDeFaCOFrm = false;            
            strImprListeFactArg.bJoDeFaRCFrm = false;            
            strImprListeFactArg.bJoDeFaRFFrm = false;            
            strImprListeFactArg.bJoDeFaPRFrm = false;
            strImprListeFactArg.bJoDeFaACFOFrm = false;            
            strImprListeFactArg.bJoDeFaRAFOFrm = false;            
            strImprListeFactArg.bJoDeFaANFrm = false;            
            strImprListeFactArg.bJoDeFaFOACFrm = false;
            strImprListeFactArg.bJoDeFaACBUFrm = false;            
            strImprListeFactArg.bJoDeFaACLIFrm = false;            
            strImprListeFactArg.bJoDeFaRABUFrm = false;            
            strImprListeFactArg.bJoDeFaRALIFrm = false;
        }

        /// <summary>
        /// Clears StruRemplirTba, the largest record reset here. It covers the display check boxes,
        /// budget years and model codes, grouping values, table fill and delete flags, break flags,
        /// and the ForReportHeures and ForBudgetsTempsMissionsDossier groups. Strings and
        /// v-prefixed values go to null and flags go to false, with one numeric exception. The
        /// order of the assignments has no effect, since no line reads another member.
        /// </summary>
        private void RazStruRemplirTba(ref StruRemplirTba strRemplirTbaArg)
        {
            strRemplirTbaArg.bPriseEnComptePeriodeCongesForPriberelFrm = false;
            strRemplirTbaArg.bChkAffDatasSupplOnEtat01Frm = false;
            strRemplirTbaArg.bChkAffNomCompteClientFrm = false;            
            strRemplirTbaArg.bChkAffCodeDossierFrm = false;            
            strRemplirTbaArg.bChkAffRaisonSocialeDossierFrm = false;
            strRemplirTbaArg.bChkAffNomRespDossierFrm = false;            
            strRemplirTbaArg.bChkAffExpNomComptableSignFrm = false;            
            strRemplirTbaArg.szTypeGestionBudgetMissionCreerRafaleFrm = null;
            strRemplirTbaArg.szTypeGestionBudgetMissionReconduitFrm = null;            
            strRemplirTbaArg.vlYearForCreerBudgetRafaleFrm = null;            
            strRemplirTbaArg.vlYearForRecondBudgetFrm = null;
            strRemplirTbaArg.vlYearForBudgetsTempsMissionsDossierFrm = null;            
            strRemplirTbaArg.szCodeModeleForRepartPriberelFrm = null;            
            strRemplirTbaArg.szCodeModeleForCreerPriberelRafaleFrm = null;            
            strRemplirTbaArg.vlNoEnreqPeriodicite = null;
            strRemplirTbaArg.vlQuantieme = null;            
            // The only member in this method set to 0 rather than null or false, so afterwards it
            // reads as the number zero instead of being absent. A null check on it would not
            // detect the reset.
            strRemplirTbaArg.iTypeRuptureTbaFrm = 0;            
            strRemplirTbaArg.viGrpPeriodiciteBuaTac = null;
            strRemplirTbaArg.viGrpQuantieme = null;            
            strRemplirTbaArg.viGrpModeValorisation = null;            
            strRemplirTbaArg.viGrpMoisTrimestreAn = null;
            strRemplirTbaArg.viGrpRuptureEtatPriberel = null;            
            // The flag bImprimerDetailEtatPriberel and its grouping value
            // viGrpImprimerDetailEtatPriberel are cleared side by side, so neither carries over
            // without the other.
            strRemplirTbaArg.bImprimerDetailEtatPriberel = false;
            strRemplirTbaArg.viGrpImprimerDetailEtatPriberel = null;            
            strRemplirTbaArg.viEcartPriberelTempsRealises = null;
            strRemplirTbaArg.szChoixSortieForEtatPRIBEREL = null;
            strRemplirTbaArg.szNameForFilePdfEtatPRIBEREL = null;            
            strRemplirTbaArg.szTypePourcentagePerfColl2 = null;            
            strRemplirTbaArg.bOpenEtatWithRDLC = false;
            strRemplirTbaArg.bRechInBudgetsActivitesGlobauxFrm = false;
            strRemplirTbaArg.bRechInBudgetsActivitesDetaillesFrm = false;
            strRemplirTbaArg.bRechInFacturesFrm = false;
            strRemplirTbaArg.bRechInProductionFrm = false;
            strRemplirTbaArg.bCalcValorisationFrm = false;
            // The delete flags bSupprTbaFrm and bSupprTcoFrm, and the bRemplir fill flags further
            // down, all end false. Code that branches on them therefore takes the not-set path
            // after a reset.
            strRemplirTbaArg.bSupprTbaFrm = false;
            strRemplirTbaArg.bSupprTcoFrm = false;
            strRemplirTbaArg.vlNoPeriodeTbaFrm = null;
            strRemplirTbaArg.bWithoutMissionsBudgetGlobalFrm = false;
            strRemplirTbaArg.bWithoutMissionsBudgetDetailleFrm = false;
            strRemplirTbaArg.bWithoutMissionsBudgetSansFrm = false;
            strRemplirTbaArg.bRemplirTcoFrm = false;
            strRemplirTbaArg.bRemplirMteFrm = false;
            strRemplirTbaArg.bRemplirTbaFrm = false;
            strRemplirTbaArg.bRemplirTableTagWithTbaFrm = false;
            strRemplirTbaArg.bSupprContenuTablesTempoWithCodeApplicationFrm = false;
            strRemplirTbaArg.bRemplirErreurWithMisPriberelGlobValorFrm = false;
            strRemplirTbaArg.bRuptureMissionFrm = false;
            strRemplirTbaArg.bRuptureActiviteFrm = false;
            strRemplirTbaArg.bRuptureCollaboFrm = false;
            strRemplirTbaArg.bRuptureRespDossFrm = false;
            strRemplirTbaArg.bRuptureExpComptFrm = false;
            strRemplirTbaArg.bEcartBudgReelFrm = false;
            strRemplirTbaArg.bCongesPayesRttSeulsFrm = false;            
            // The eight ForReportHeures members are cleared as one group. For instance, a record
            // holding szCodeDossierForReportHeuresFrm, szCodeCollaboForReportHeuresFrm and
            // vlNbreMinutesForReportHeuresFrm from a previous use ends with all three null, not
            // with the codes gone and the count kept.
            strRemplirTbaArg.szCodeAppliForReportHeuresFrm = null;
            strRemplirTbaArg.szCodeDossierForReportHeuresFrm = null;
            strRemplirTbaArg.szCodeCollaboForReportHeuresFrm = null;
            strRemplirTbaArg.vlNbreMinutesForReportHeuresFrm = null;
            strRemplirTbaArg.vlNoColonneForReportHeuresFrm = null;            
            strRemplirTbaArg.vlNoEnregMisForReportHeuresFrm = null;
            strRemplirTbaArg.vlNoEnregBuaForReportHeuresFrm = null;            
            strRemplirTbaArg.vlNoEnregTbeForReportHeuresFrm = null;
            strRemplirTbaArg.szCodeDossierForBudgetsTempsMissionsDossierFrm = null;            
            strRemplirTbaArg.vlNoEnregMisForBudgetsTempsMissionsDossierFrm = null;
            strRemplirTbaArg.viGrpEnregMissOnModWhatDatasFrm = null;
            strRemplirTbaArg.bModifModeleBudgetTempsFrm = false;            
            strRemplirTbaArg.bLettMissDossierEstModifiableFrm = false;            
            strRemplirTbaArg.bLibelleReduitOnCodeExpComptSignNonRensFrm = false;
            strRemplirTbaArg.bLibelleReduitOnCodeCollabMissionNonRensFrm = false;
            strRemplirTbaArg.szCodeInformationsBancairesForSepaFrm = null;
        }

        /// <summary>
        /// Clears a StruWhChgtMis record. Its New and Old members form six pairs (Ent, Grp, Dos,
        /// CodeMis, LibMis and Mil), and both sides of each pair go to null. The choice values,
        /// flags, and path, site and collaborator members follow.
        /// </summary>
        private void RazStruStruWhChgtMis(ref StruWhChgtMis strWhChgtMisArg)
        {
            strWhChgtMisArg.vszEntNewFrm = null;            
            strWhChgtMisArg.vszGrpNewFrm = null;            
            strWhChgtMisArg.vszDosNewFrm = null;
            strWhChgtMisArg.vszCodeMisNewFrm = null;
            strWhChgtMisArg.vszLibMisNewFrm = null;            
            strWhChgtMisArg.vszMilNewFrm = null;
            strWhChgtMisArg.vszEntOldFrm = null;            
            strWhChgtMisArg.vszGrpOldFrm = null;            
            strWhChgtMisArg.vszDosOldFrm = null;
            strWhChgtMisArg.vszCodeMisOldFrm = null;
            strWhChgtMisArg.vszLibMisOldFrm = null;            
            strWhChgtMisArg.vszMilOldFrm = null;            
            // These viChoix members, plus viChoixTransfertFileDosGrpMissFrm at the end of the
            // method (six in all), become null, which is distinct from every numeric choice value
            // they could otherwise hold.
            strWhChgtMisArg.viChoixSiMissionExisteFrm = null;
            strWhChgtMisArg.viChoixSiMissionExistePasFrm = null;
            strWhChgtMisArg.viChoixSiChgtEntiteSiFacturesFrm = null;            
            strWhChgtMisArg.viChoixTransfertHistoriqueFrm = null;            
            strWhChgtMisArg.viChoixTransfertBudgPlannFrm = null;
            strWhChgtMisArg.bFusionPlanFacturationFrm = false;            
            strWhChgtMisArg.bAjoutEnregCmiFrm = false;            
            strWhChgtMisArg.bAffJournalTraitementFrm = false;
            strWhChgtMisArg.bAddEnregInTmmFrm = false;            
            strWhChgtMisArg.bProVersPmdChgtMissFrm = false;
            strWhChgtMisArg.bAvecElementsFacturationChgtMissFrm = false;            
            // Both path members are set to null, so a later reader sees no file path from an
            // earlier change.
            strWhChgtMisArg.vszPathFileNameCodeDossierWithFileFrm = null;            
            strWhChgtMisArg.vszPathFileNameCodeDossierGroupeWithFileFrm = null;
            strWhChgtMisArg.vszNomSiteFrm = null;            
            strWhChgtMisArg.vszCodeCollaboChgtMisFrm = null;
            strWhChgtMisArg.bSupprTempJournalTempMisModifFrm = false;
            strWhChgtMisArg.bTransfertMissionSimplifieFrm = false;            
            strWhChgtMisArg.bMissionsTransfereesFrm = false;
            strWhChgtMisArg.viChoixTransfertFileDosGrpMissFrm = null;
        }

        /// <summary>
        /// Clears a StruFiltreDossiers record: the three application codes and every v-prefixed
        /// filter value go to null, and the four flags go to false.
        /// </summary>
        private void RazStruFiltreDossiers(ref StruFiltreDossiers strFiltreDossiersArg)
        {
            strFiltreDossiersArg.bArchiverDossiersGroupeDossierFrm = false;
            strFiltreDossiersArg.bChoixDossierAvecDossierIndefiniFrm = false;
            strFiltreDossiersArg.szCodeApplicationForDossiersFrm = null;
            strFiltreDossiersArg.szCodeApplicationForChoixDossierFrm = null;            
            strFiltreDossiersArg.szCodeApplicationForTdoFrm = null;            
            strFiltreDossiersArg.vszFormeJuridique = null;            
            strFiltreDossiersArg.vszApe = null;
            strFiltreDossiersArg.vszStatutFiscal = null;            
            strFiltreDossiersArg.vszRegimeFiscal = null;            
            strFiltreDossiersArg.vszActiviteDossierFrm = null;
            strFiltreDossiersArg.vszTypeDossierFrm = null;            
            strFiltreDossiersArg.vszVilleDossier = null;            
            strFiltreDossiersArg.vszCodePostalDossier = null;
            strFiltreDossiersArg.vDateCloture002 = null;
            strFiltreDossiersArg.vszResponsableEntreprise = null;            
            strFiltreDossiersArg.vszInterlocuteurDossier01 = null;            
            strFiltreDossiersArg.bDossiersWithoutMissionsFrm = false;
            strFiltreDossiersArg.bDossiersWithoutCompteClientFrm = false;            
            strFiltreDossiersArg.vszCodeDossier = null;            
            // The Deb and Fin members are cleared together with the single-code member
            // vszCodeDossier above. For example, a prior pair of "D001" and "D099" leaves both
            // members null, not just one, and no exact code remains either.
            strFiltreDossiersArg.vszCodeDossierDeb = null;
            strFiltreDossiersArg.vszCodeDossierFin = null;
            strFiltreDossiersArg.vszCodeDosResponsableDossier01 = null;            
            strFiltreDossiersArg.vszCodeDosExpertDossier = null;            
            strFiltreDossiersArg.vszGroupeDossier = null;
            strFiltreDossiersArg.viGrpDossier = null;            
            strFiltreDossiersArg.viGrpDosArchive = null;            
            strFiltreDossiersArg.viGrpDossierProprietaire = null;            
            strFiltreDossiersArg.viGrpDateCloture = null;
            strFiltreDossiersArg.viGrpDossierProductionProspectFrm = null;
        }

        /// <summary>
        /// Clears a StruFiltreMissions record. Each Deb/Fin pair, each date member and each viGrp
        /// value becomes null; the bAllMiss and bAdd flags and bRechInMpiForSupprOneMissionFrm
        /// become false; and the acompte record numbers and list string become null.
        /// </summary>
        private void RazStruFiltreMissions(ref StruFiltreMissions strFiltreMissionsArg)
        {
            strFiltreMissionsArg.viGrpGroupeFact = null;            
            strFiltreMissionsArg.vszCodeGroupeFacturation = null;
            strFiltreMissionsArg.vszCodeGroupeFactDeb = null;
            strFiltreMissionsArg.vszCodeGroupeFactFin = null;
            strFiltreMissionsArg.viGrpStatutGroupeArchive = null;
            strFiltreMissionsArg.vszCodeCollaboMission01 = null;            
            strFiltreMissionsArg.vszCodeResponsableMission01 = null;            
            strFiltreMissionsArg.vszCodeMission = null;
            strFiltreMissionsArg.vszCodeMissionDeb = null;            
            strFiltreMissionsArg.vszCodeMissionFin = null;            
            strFiltreMissionsArg.vszLibelleMission = null;
            strFiltreMissionsArg.vszLibelleMissionDeb = null;            
            strFiltreMissionsArg.vszLibelleMissionFin = null;            
            // The SupEgale, InfEgale and Egale date variants for mission end and start are all
            // cleared, as are the later ones for lock and budget dates, so no comparison value of
            // any kind survives the reset.
            strFiltreMissionsArg.vDateFinMissionSupEgale = null;
            strFiltreMissionsArg.vDateFinMissionEgale = null;            
            strFiltreMissionsArg.vDateDebutMissionInfEgale = null;            
            strFiltreMissionsArg.vDateDebutMissionEgale = null;
            strFiltreMissionsArg.viGrpDateVerrouillageMission = null;            
            strFiltreMissionsArg.vDateVerrouillageMissSupEgale = null;            
            strFiltreMissionsArg.vDateVerrouillageMissInfEgale = null;
            strFiltreMissionsArg.vDateVerrouillageMissEgale = null;            
            strFiltreMissionsArg.vDateFinBudgetSupEgale = null;            
            strFiltreMissionsArg.vDateFinBudgetEgale = null;
            strFiltreMissionsArg.vDateDebutBudgetInfEgale = null;            
            strFiltreMissionsArg.vDateDebutBudgetEgale = null;            
            strFiltreMissionsArg.vszMillesime001Frm = null;
            strFiltreMissionsArg.vszMillesimeDebFrm = null;            
            strFiltreMissionsArg.vszMillesimeFinFrm = null;            
            strFiltreMissionsArg.viGrpCodeMission = null;
            strFiltreMissionsArg.viGrpLibelleMission = null;            
            strFiltreMissionsArg.viGrpDateFinBudget = null;            
            strFiltreMissionsArg.viGrpDateDebutBudget = null;
            strFiltreMissionsArg.viGrpDateFinMission = null;            
            strFiltreMissionsArg.viGrpDateDebutMission = null;            
            strFiltreMissionsArg.viGrpStatutMissionVerrou = null;
            strFiltreMissionsArg.viGrpStatutMissionTransfert = null;            
            strFiltreMissionsArg.viGrpStatutMissionProductionFacturation = null;            
            strFiltreMissionsArg.viGrpStatutMissionCloture = null;
            strFiltreMissionsArg.viGrpStatutMissionVerrouBudget = null;            
            strFiltreMissionsArg.viGrpStatutMissionClotureBudget = null;            
            strFiltreMissionsArg.viGrpStatutTypeGestionBudgetMissionFrm = null;
            strFiltreMissionsArg.viGrpMillesime = null;
            // The four flags bAllMissEntiteForAddFactureManuelleFrm,
            // bAddFactureManuelleForFactureFrm, bAddFactureAcompteForFactureFrm and
            // bAddPHFForFactureFrm all end false.
            strFiltreMissionsArg.bAllMissEntiteForAddFactureManuelleFrm = false;
            strFiltreMissionsArg.bAddFactureManuelleForFactureFrm = false;
            strFiltreMissionsArg.bAddFactureAcompteForFactureFrm = false;
            strFiltreMissionsArg.bAddPHFForFactureFrm = false;
            // These three record numbers and szListeNoEnregLfaAcompteForFrm become null together,
            // so the list string is never left beside cleared numbers.
            strFiltreMissionsArg.vlNoEnregEntiteAcompteForFrm = null;
            strFiltreMissionsArg.vlNoEnregDossierAcompteForFrm = null;
            strFiltreMissionsArg.vlNoEnregFactureAcompteForFrm = null;
            strFiltreMissionsArg.szListeNoEnregLfaAcompteForFrm = null;
            strFiltreMissionsArg.bRechInMpiForSupprOneMissionFrm = false;
            strFiltreMissionsArg.vlNoEnregMissionFrm = null;
        }

        /// <summary>
        /// Sets all seven bDroits flags of a StruFlagsDroitsAppli to false. After the call, the
        /// record has no flag switched on until code sets one back to true.
        /// </summary>
        private void RazStruFlagsDroitsAppli(ref StruFlagsDroitsAppli strFlagsDroitsAppliArg)
        {
            strFlagsDroitsAppliArg.bDroitsBudgets2Frm = false;
            strFlagsDroitsAppliArg.bDroitsDotNetFrm = false;
            strFlagsDroitsAppliArg.bDroitsBusinessObjectsFullFrm = false;
            strFlagsDroitsAppliArg.bDroitsPayePiloteeFrm = false;
            strFlagsDroitsAppliArg.bDroitsGestionCabinetPiloteeFrm = false;
            strFlagsDroitsAppliArg.bDroitsEtatsAccessFrm = false;
            strFlagsDroitsAppliArg.bDroitsGenerationExpertFrm = false;
        }

        /// <summary>
        /// Clears a StruFlagsCommonAppli record. The user, path, executable, version and SQL Server
        /// members go to null or false, the StruPwd members are reset through their own Initialize
        /// method, and the application codes, file names and processing flags are cleared.
        /// </summary>
        private void RazStruFlagsCommonAppli(ref StruFlagsCommonAppli strFlagsCommonAppliArg)
        {
            strFlagsCommonAppliArg.szUserIdCoala = null;
            // These members are reset by calling Initialize on them rather than by assigning null,
            // so how they end up depends on that method. If they are struct fields, the call acts
            // on the caller's record, because they are reached through the ref parameter.
            strFlagsCommonAppliArg.StruPwdPassWordUserIdCoala.Initialize();
            strFlagsCommonAppliArg.StruPwdPasswordSystemOld.Initialize();
            strFlagsCommonAppliArg.szPathCoalaRacine = null;
            strFlagsCommonAppliArg.szPathCoalaTemp = null;
            strFlagsCommonAppliArg.szExeLanceurFrm = null;
            strFlagsCommonAppliArg.bVersionCoalaC = false;
            strFlagsCommonAppliArg.vbVersionCoreExe = null;
            strFlagsCommonAppliArg.bVersionCoalaExeNet = false;
            strFlagsCommonAppliArg.bCoalaEnDev = false;
            strFlagsCommonAppliArg.szPathRacineCoalaPortable = null;
            strFlagsCommonAppliArg.szNameIniCoalaExe = null;            
            strFlagsCommonAppliArg.vszPathFileNameCoalaIniRacine = null;            
            strFlagsCommonAppliArg.szPathRacineCoalaExe = null;
            strFlagsCommonAppliArg.vlNoSubVersionCoala = null;
            strFlagsCommonAppliArg.vlNoVersionCoala = null;
            strFlagsCommonAppliArg.vDatePeriodeFinCoala = null;
            strFlagsCommonAppliArg.bOtherDataBaseNameSqlFrm = false;
            // The server names, database names, user ids and bServeurSqlEstPortable flags each
            // come in base, Bis and Ter forms. Every form is cleared in full, so none of the three
            // sets keeps part of its values.
            strFlagsCommonAppliArg.szServerNameSqlSvr = null;
            strFlagsCommonAppliArg.szServerNameSqlSvrBis = null;
            strFlagsCommonAppliArg.szServerNameSqlSvrTer = null;
            strFlagsCommonAppliArg.szDatabaseNameSqlSvr = null;
            strFlagsCommonAppliArg.szDatabaseNameSqlSvrBis = null;
            strFlagsCommonAppliArg.szDatabaseNameSqlSvrTer = null;
            // The three SQL password holders are reset with Initialize, like the two above, one
            // for each of the base, Bis and Ter sets.
            strFlagsCommonAppliArg.StruPwdSql.Initialize();
            strFlagsCommonAppliArg.StruPwdSqlBis.Initialize();
            strFlagsCommonAppliArg.StruPwdSqlTer.Initialize();
            strFlagsCommonAppliArg.szUserIdSqlSvr = null;
            strFlagsCommonAppliArg.szUserIdSqlSvrBis = null;
            strFlagsCommonAppliArg.szUserIdSqlSvrTer = null;
            strFlagsCommonAppliArg.bServeurSqlEstPortableFrm = false;
            strFlagsCommonAppliArg.bServeurSqlEstPortableFrmBis = false;
            strFlagsCommonAppliArg.bServeurSqlEstPortableFrmTer = false;
            strFlagsCommonAppliArg.bModeDeconnecteTP = false;
            strFlagsCommonAppliArg.bModeDeconnecte = false;
            strFlagsCommonAppliArg.bVerrouTemporelTP = false;
            strFlagsCommonAppliArg.bProdModif = false;
            strFlagsCommonAppliArg.bSaisieDeportee = false;
            // The szCodeApp members here and the szCodeApplication members below, seventeen
            // strings in all, go to null one by one.
            strFlagsCommonAppliArg.szCodeAppCptaImprFact = null;
            strFlagsCommonAppliArg.szCodeAppExpDatas = null;
            strFlagsCommonAppliArg.szCodeAppEleFact = null;
            strFlagsCommonAppliArg.szCodeAppTbt = null;
            strFlagsCommonAppliArg.szCodeAppTmi = null;
            strFlagsCommonAppliArg.szCodeAppTba = null;
            strFlagsCommonAppliArg.szCodeAppTjo = null;
            strFlagsCommonAppliArg.szCodeAppChgtMiss = null;
            strFlagsCommonAppliArg.szCodeAppMte = null;
            strFlagsCommonAppliArg.szCodeAppBULI = null;
            strFlagsCommonAppliArg.szCodeAppRelRel = null;
            strFlagsCommonAppliArg.szFileNameDelAmi = null;
            strFlagsCommonAppliArg.szFileNameDelCmi = null;
            strFlagsCommonAppliArg.szFileNameGenerXmlTP = null;
            strFlagsCommonAppliArg.szTypeActionFrm = null;
            strFlagsCommonAppliArg.szActionExporDossierCoala = null;
            strFlagsCommonAppliArg.szAccReceptDelaiCmi = null;
            strFlagsCommonAppliArg.szAccReceptDelaiTP = null;
            strFlagsCommonAppliArg.szCodeApplicationErrFact = null;
            strFlagsCommonAppliArg.szCodeApplicationErr = null;
            strFlagsCommonAppliArg.szCodeApplicationEtatsPdf = null;
            strFlagsCommonAppliArg.szCodeApplicationSynchroSql = null;
            strFlagsCommonAppliArg.szCodeApplicationTjf = null;
            strFlagsCommonAppliArg.szCodeApplicationCorrProdFrm = null;
            // The two closing flags go to false, so after a reset bLancerExeVBNetSynchroneFrm and
            // bTraitementFromPlanificateurFrm read as not set.
            strFlagsCommonAppliArg.bLancerExeVBNetSynchroneFrm = false;
            strFlagsCommonAppliArg.bTraitementFromPlanificateurFrm = false;
        }

        /// <summary>
        /// Clears a StruFiltreCollabos record. Its three choice flags go to false.
        /// szWithoutThisCodeCollaboFrm, the code and Deb/Fin members, the team number, the grouping
        /// values and the three application codes go to null.
        /// </summary>
        private void RazStruFiltreCollabos(ref StruFiltreCollabos strFiltreCollabosArg)
        {
            strFiltreCollabosArg.bChoixCollaboAvecCollaboIndefiniFrm = false;
            strFiltreCollabosArg.bWithCurrentCollaboFrm = false;
            strFiltreCollabosArg.bWithCollaboObligatoireFrm = false;
            strFiltreCollabosArg.szWithoutThisCodeCollaboFrm = null;
            strFiltreCollabosArg.vszCodeResponsableEquipe01 = null;
            strFiltreCollabosArg.vszCodeCollaborateur = null;
            // vszCodeCollaboDeb and vszCodeCollaboFin are cleared together with
            // vszCodeCollaborateur above, so neither bound nor the single code survives.
            strFiltreCollabosArg.vszCodeCollaboDeb = null;
            strFiltreCollabosArg.vszCodeCollaboFin = null;
            strFiltreCollabosArg.vlNoEnreqEquipe = null;
            strFiltreCollabosArg.viGrpEquipeCollabo = null;
            strFiltreCollabosArg.viGrpCollaborateurChoisi = null;
            strFiltreCollabosArg.viGrpColArchive = null;
            strFiltreCollabosArg.szCodeApplicationForCollabosFrm = null;
            strFiltreCollabosArg.szCodeApplicationForChoixCollaboFrm = null;
            strFiltreCollabosArg.szCodeApplicationForTcrFrm = null;
        }

        /// <summary>
        /// Sets the forty flags bAffZone01 through bAffZone40 of a StruAffZoneLibre to false, in
        /// numeric order, and touches no other member. For example, a record with bAffZone05 and
        /// bAffZone32 left true from an earlier use ends with every listed flag false.
        /// </summary>
        private void RazStruAffZoneLibre(ref StruAffZoneLibre strAffZoneLibreArg)
        {
            strAffZoneLibreArg.bAffZone01 = false;
            strAffZoneLibreArg.bAffZone02 = false;
            strAffZoneLibreArg.bAffZone03 = false;
            strAffZoneLibreArg.bAffZone04 = false;
            strAffZoneLibreArg.bAffZone05 = false;            
            strAffZoneLibreArg.bAffZone06 = false;
            strAffZoneLibreArg.bAffZone07 = false;
            strAffZoneLibreArg.bAffZone08 = false;
            strAffZoneLibreArg.bAffZone09 = false;
            strAffZoneLibreArg.bAffZone10 = false;            
            strAffZoneLibreArg.bAffZone11 = false;
            strAffZoneLibreArg.bAffZone12 = false;
            strAffZoneLibreArg.bAffZone13 = false;
            strAffZoneLibreArg.bAffZone14 = false;
            strAffZoneLibreArg.bAffZone15 = false;            
            strAffZoneLibreArg.bAffZone16 = false;
            strAffZoneLibreArg.bAffZone17 = false;
            strAffZoneLibreArg.bAffZone18 = false;
            strAffZoneLibreArg.bAffZone19 = false;
            strAffZoneLibreArg.bAffZone20 = false;            
            strAffZoneLibreArg.bAffZone21 = false;
            strAffZoneLibreArg.bAffZone22 = false;
            strAffZoneLibreArg.bAffZone23 = false;
            strAffZoneLibreArg.bAffZone24 = false;
            strAffZoneLibreArg.bAffZone25 = false;            
            strAffZoneLibreArg.bAffZone26 = false;
            strAffZoneLibreArg.bAffZone27 = false;
            strAffZoneLibreArg.bAffZone28 = false;
            strAffZoneLibreArg.bAffZone29 = false;
            strAffZoneLibreArg.bAffZone30 = false;            
            strAffZoneLibreArg.bAffZone31 = false;
            strAffZoneLibreArg.bAffZone32 = false;
            strAffZoneLibreArg.bAffZone33 = false;
            strAffZoneLibreArg.bAffZone34 = false;
            strAffZoneLibreArg.bAffZone35 = false;            
            strAffZoneLibreArg.bAffZone36 = false;
            strAffZoneLibreArg.bAffZone37 = false;
            strAffZoneLibreArg.bAffZone38 = false;
            strAffZoneLibreArg.bAffZone39 = false;
            // The last of the forty flags. Any flag numbered beyond 40 that is added to the record
            // needs a line after this one to be cleared.
            strAffZoneLibreArg.bAffZone40 = false;            
        }
    }
}
