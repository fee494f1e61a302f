/*
 * Resets row objects for four tables by setting every field they list to null, so an object can be
 * reused before it is filled from another record or written. TableVersion is cleared and handed
 * back to the caller. The three dossier tables are cleared through the argument, and nothing is
 * returned for them. The methods share no state and can be called in any order or repeatedly.
 */
using BillingDAO.Tables;
using System.Runtime.CompilerServices;

namespace BillingDAO.LibrariesBdd
{
	/// <summary>
	/// Has no fields; each method works only on its argument, so one instance can serve any number
	/// of callers.
	/// </summary>
	public class RazStructTables03
	{
		//-----------------------------------------------------------------------------------------------------
		public TableVersion RazStruTableVersion(TableVersion strVrsArg)
		{
			// Clears eleven fields and returns the argument; a caller should use the returned
			// value, which is the cleared one whether TableVersion is passed by reference or as a
			// copy.
			strVrsArg.szVrsCommentaire = null;
			strVrsArg.iVrsBasePortable = null;
			strVrsArg.iVrsSynchroEnCours = null;
			strVrsArg.szVrsGuid = null;
			strVrsArg.szVrsNomApplication = null;
			strVrsArg.lVrsNoVersionPatchFileSql = null;
			strVrsArg.lVrsNoVersionPatchInterne = null;
			strVrsArg.lVrsNoVersionAppliInterne = null;
			strVrsArg.vVrsDateHeureFusion = null;
			strVrsArg.iVrsSynchroPortableVersServeurRealisee = null;
			strVrsArg.iVrsSynchroServeurVersPortableTruncate = null;
			return strVrsArg;
		}

		//-----------------------------------------------------------------------------------------------------
		public void RazStruTableDossierAutre(TableDossierAutre strDodArg)
		{
			//---------------
			strDodArg.vlDodNoEnreg = null;
			// The parent dossier number and GUID are cleared next to the record number, so a
			// reused object carries no link to the dossier it was last loaded for. A field added
			// to TableDossierAutre must be added here too, or it keeps its previous value when the
			// object is reused.
			strDodArg.vlDodNoEnregDos = null;
			strDodArg.vszDodRefGuidDos = null;
			// Paths, bank and IBAN details, tax office numbers and dirigeant data are all set to
			// null rather than empty text or zero, so each is left without a value instead of a
			// default one.
			strDodArg.vszDodPathBaseNameComptaMP100Mae = null;
			strDodArg.vszDodCodeBanqueDossierGesCab = null;
			strDodArg.vszDodCodeGuichetDossierGesCab = null;
			strDodArg.vszDodNumeroCompteDossierGesCab = null;
			strDodArg.vszDodCleRIBDossierGesCab = null;
			strDodArg.vszDodNomBanqueDossierGesCab = null;
			strDodArg.vszDodAdresseBanqueDossierGesCab = null;
			strDodArg.vszDodClefIBANDossierGesCab = null;
			strDodArg.vszDodCodePaysIBANDossierGesCab = null;
			strDodArg.vszDodInformationsBancaires = null;
			strDodArg.vszDodCodeBICGesCab = null;
			strDodArg.vszDodCodePays = null;
			strDodArg.vszDodCodeDepartement = null;
			strDodArg.vDodDateCessationActivite = null;
			strDodArg.vszDodTypeTitresSociete = null;
			strDodArg.vszDodDirigeantRegimeMatrimonial = null;
			strDodArg.vszDodDirigeantStatutConjoint = null;
			strDodArg.vlfDodDirigeantNbreEnfantsACharge = null;
			strDodArg.vDodDirigeantDateNaissance = null;
			strDodArg.viDodRecupEcrituresMP100AvantAutomatisation = null;
			strDodArg.viDodAutomatisationTraitementsMP100 = null;
			strDodArg.vszDodInformationsBancairesCabinet = null;
			strDodArg.vszDodNumeroNationalEmetteurGesCab = null;
			strDodArg.vszDodRecetteImpotNumeroRecette = null;
			strDodArg.vszDodRecetteImpotNumeroDossier = null;
			strDodArg.vszDodRecetteImpotNumeroCle = null;
			strDodArg.vszDodRecetteImpotNumeroCDI = null;
			strDodArg.vszDodRecetteImpotNumeroInspection = null;
			strDodArg.vszDodCoolIdFacturation = null;
			strDodArg.vszDodImprFactureLibelleSocCapitalEurosLibelleLibre = null;
			strDodArg.vszDodCiviliteResponsableEntreprise = null;
			strDodArg.vszDodIBANNonFormateDossier = null;
			strDodArg.viDodIBANEtrangerDossier = null;
			strDodArg.vszDodIBANNonFormateDossierGesCab = null;
			strDodArg.viDodIBANEtrangerDossierGesCab = null;
			strDodArg.vszDodIBANCodeDeviseISO = null;
			strDodArg.vszDodIBANCodeDeviseISOGesCab = null;
			strDodArg.vlfDodTauxAugmentationReglesPlanFacturation = null;
			strDodArg.vlDodNumeroVirementEBICS = null;
			strDodArg.viDodCollaboCabinetSansPrixRevient = null;
			strDodArg.viDodCacherCollaborateursAutresEntites = null;
			strDodArg.vszDodTypeFonctionnementEntreprise = null;
			strDodArg.vszDodTemperamentDirigeant = null;
			strDodArg.vszDodRisqueClient = null;
			strDodArg.vszDodRisquePourcentage = null;
			strDodArg.vszDodOrigineDossier = null;
			strDodArg.vszDodPrescriptionCliente = null;
			strDodArg.vszDodPrescriptionCollaborative = null;
			strDodArg.vszDodPrescriptionContact = null;
			strDodArg.vszDodPrescriptionReseau = null;
			strDodArg.viDodActivationContacts = null;
			strDodArg.vlDodIBANJourCompensationGesCab = null;
			strDodArg.vlDodIBANNumeroRemiseClientGesCab = null;
			strDodArg.vszDodIBANNatureCodeIdentifiantGesCab = null;
			strDodArg.vszDodIBANNumeroIdentifiantGesCab = null;
			strDodArg.vlDodIBANJourCompensationPaye = null;
			strDodArg.vlDodIBANNumeroRemiseClientPaye = null;
			strDodArg.vszDodIBANNatureCodeIdentifiantPaye = null;
			strDodArg.vszDodIBANNumeroIdentifiantPaye = null;
			strDodArg.vszDodCoolId = null;
			strDodArg.vDodDateSuppressionDossier = null;
			strDodArg.viDodDossierSupprime = null;
			strDodArg.vszDodTelephone2 = null;
			//---------------
			strDodArg.vszDodGuid = null;
			// The record's own GUID and timestamp are cleared last, after the data fields; the
			// order has no effect, since each line is a plain assignment.
			strDodArg.vDodTimeStamp = null;
		}

		//-----------------------------------------------------------------------------------------------------
		public void RazStruTableDossierQuatre(TableDossierQuatre strDoqArg)
		{
			// The record number and parent dossier keys come first, as in the other dossier
			// resets.
			strDoqArg.vlDoqNoEnreg = null;
			strDoqArg.vlDoqNoEnregDos = null;
			strDoqArg.vszDoqRefGuidDos = null;
			// The stored file user names and passwords are cleared with everything else, so none
			// from a previous dossier stays in a reused object.
			strDoqArg.vszDoqUserPasswordFileCompta100Mae = null;
			strDoqArg.vszDoqUserNameFileCompta100Mae = null;
			strDoqArg.vszDoqUserPasswordFileMoyPai100Mdp = null;
			strDoqArg.vszDoqUserNameFileMoyPai100Mdp = null;
			strDoqArg.vszDoqDirigeantChefEntrepriseNom = null;
			strDoqArg.vszDoqDirigeantChefEntreprisePrenom = null;
			strDoqArg.vszDoqCiviliteRoleDossier = null;
			strDoqArg.vszDoqNumeroChambreMetier = null;
			strDoqArg.vszDoqTelephonePortable = null;
			strDoqArg.vszDoqSiteWebAdresse = null;
			// Each linked row appears as a number and GUID pair (PrdModeValorisationLM,
			// PrdMetierNam, PrdFiliereNam, PrdModeRegltNam, Cac); both halves of every pair are
			// cleared, so neither points to the old link.
			strDoqArg.vlDoqNoEnregPrdModeValorisationLM = null;
			strDoqArg.vszDoqRefGuidPrdModeValorisationLM = null;
			strDoqArg.vszDoqLettreMissionAutrePrestation = null;
			strDoqArg.vszDoqLettreMissionMissionDivers = null;
			strDoqArg.vszDoqLettreMissionAdherentSyndicat = null;
			strDoqArg.vszDoqConventionCollective = null;
			strDoqArg.vszDoqLettreMissionTenueComptabilite = null;
			strDoqArg.vszDoqLettreMissionOrganisationComptable = null;
			strDoqArg.vszDoqLettreMissionRespEnregOperationsComptables = null;
			strDoqArg.vszDoqLettreMissionAdressePrincipaleEtablisst = null;
			strDoqArg.vszDoqSirenDossier = null;
			strDoqArg.vszDoqVilleGreffe = null;
			strDoqArg.vszDoqRofEDITDFC = null;
			strDoqArg.vszDoqRofEDITDFC_MERE = null;
			strDoqArg.vszDoqRofEDITDFC_FILLE = null;
			strDoqArg.vszDoqRofEDITDFC_CVAE = null;
			strDoqArg.vszDoqRofEDITVA = null;
			strDoqArg.vszDoqRofEDIPAIEMENT_CVAE = null;
			strDoqArg.vszDoqRofEDIPAIEMENT_IS = null;
			strDoqArg.vszDoqRofEDIPAIEMENT_TS = null;
			strDoqArg.vszDoqRofEDIPAIEMENT_RCM = null;
			strDoqArg.vszDoqRofCFE = null;
			strDoqArg.viDoqEstPersonnePhysiqueDossier = null;
			strDoqArg.viDoqLettreMissionOrgaComptableDansCabinet = null;
			strDoqArg.viDoqLettreMissionOrgaComptableDansEntreprise = null;
			strDoqArg.vlDoqLettreMissionDateArretePaye = null;
			strDoqArg.vlDoqLettreMissionNombreEtablissements = null;
			strDoqArg.vlfDoqNombreSalariesPermanents = null;
			strDoqArg.vlfDoqLettreMissionChiffreAffairesHTPrevuOuRealise = null;
			strDoqArg.vlDoqLettreMissionNombreFacturesClientsParAn = null;
			strDoqArg.vlDoqLettreMissionNombreFacturesFournissseursParAn = null;
			strDoqArg.vlDoqLettreMissionNombreBulletinsSalairesParAn = null;
			strDoqArg.vlfDoqNombreKilometresFromEntite = null;
			strDoqArg.vlDoqNoEnregPrdMetierNam = null;
			strDoqArg.vszDoqRefGuidPrdMetierNam = null;
			strDoqArg.vlDoqNoEnregPrdFiliereNam = null;
			strDoqArg.vszDoqRefGuidPrdFiliereNam = null;
			strDoqArg.vlDoqNoEnregPrdModeRegltNam = null;
			strDoqArg.vszDoqRefGuidPrdModeRegltNam = null;
			strDoqArg.vlDoqNoEnregCac = null;
			strDoqArg.vszDoqRefGuidCac = null;
			strDoqArg.vDoqDateDebutActiviteDP = null;
			strDoqArg.vDoqDateCessationActiviteDP = null;
			strDoqArg.vDoqDateRedressementJudiciaireDP = null;
			strDoqArg.vDoqDateImmatriculationDP = null;
			strDoqArg.viDoqEntiteParDefautForDevisLM = null;
			strDoqArg.viDoqEntiteActiveForDevisLM = null;
			strDoqArg.vszDoqIdentifiantCreancierSEPA = null;
			strDoqArg.vszDoqRadicalRUMSepaEntite = null;
			// The last assigned RUM number and its digit count are cleared too, so a reused object
			// holds no numbering state for the entity.
			strDoqArg.vlDoqDernierNumeroRUMAttribueSepaEntite = null;
			strDoqArg.vlDoqNbreChiffresInNumeroRUMSepaEntite = null;
			strDoqArg.viDoqGenererUnFichierXmlParTypeSequenceSepaGesCab = null;
			strDoqArg.viDoqGenererUnFichierXmlParTypeSequenceSepaPaye = null;
			strDoqArg.viDoqComptabiliteAvecAutreLogiciel = null;
			strDoqArg.viDoqVoirCompteClientWithBaseSql = null;
			// GUID and timestamp close the list here, unlike TableDossierTer, where the parent
			// GUID is cleared after them.
			strDoqArg.vszDoqGuid = null;
			strDoqArg.vDoqTimeStamp = null;
		}

		//-----------------------------------------------------------------------------------------------------
		public void RazStruTableDossierTer(TableDossierTer strDotArg)
		{
			//---------------
			strDotArg.vlDotNoEnreg = null;
			// The parent dossier number and the dossier password are cleared with the record
			// number, ahead of the separator.
			strDotArg.vlDotNoEnregDos = null;
			strDotArg.vszDotPasswordDossier = null;
			//---------------
			strDotArg.vszDotGuid = null;
			// Here the timestamp and GUID come early, followed by the data fields, and the parent
			// dossier GUID is cleared at the very end.
			strDotArg.vDotTimeStamp = null;
			strDotArg.vszDotCodeRecupereDP = null;
			strDotArg.vszDotPathFileNameRptFactureForImprFact = null;
			strDotArg.vszDotPathFileNameRptAnnexeForImprFact = null;
			strDotArg.vszDotPathFileNameRptEcheancierForImprFact = null;
			// The image number and its GUID are cleared as a pair, so no half of the old link
			// remains.
			strDotArg.vlDotNoEnregImg = null;
			strDotArg.vszDotRefGuidImg = null;
			strDotArg.vDotDateDeCreationEntreprise = null;
			strDotArg.vszDotNomSeulCacTitre = null;
			strDotArg.vlDotDureeMandatCacTitre = null;
			strDotArg.vDotDebutMandatCacTitre = null;
			strDotArg.vDotFinMandatCacTitre = null;
			strDotArg.vszDotNomSeulCacSuppleant = null;
			strDotArg.vlDotDureeMandatCacSuppleant = null;
			strDotArg.vDotDebutMandatCacSuppleant = null;
			strDotArg.vDotFinMandatCacSuppleant = null;
			strDotArg.vszDotNomResponsablePayeDossier = null;
			strDotArg.vszDotNomResponsableInformatiqueDossier = null;
			strDotArg.vszDotNomRepresentantLegalDossier = null;
			strDotArg.vszDotCiviliteRepresentantLegalDossier = null;
			strDotArg.vszDotQualiteRepresentantLegalDossier = null;
			strDotArg.vszDotNomChefDeServiceDossier = null;
			strDotArg.vszDotNomServicePersonnelDossier = null;
			strDotArg.vszDotNomAutreConseilExterieurDossier = null;
			// Invoice print template names, together with the report paths above, are cleared, so
			// a reused object won't point at another dossier's templates.
			strDotArg.vszDotImprFactModeleNameFactureXml = null;
			strDotArg.vszDotImprFactModeleNameAnnexeXml = null;
			strDotArg.vszDotImprFactModeleNameEcheancierXml = null;
			strDotArg.vszDotImprFactModeleNameFileImage = null;
			strDotArg.viDotExporterDatasExeCpxJouLigInBddSql = null;
			strDotArg.vszDotBaseDeclarativeTVA = null;
			strDotArg.viDotActivationFactureX = null;
			strDotArg.vszDotPositionLogoFactureX = null;
			strDotArg.vszDotIdEtablissement = null;
			strDotArg.vszDotIdConnecteurCloud = null;
			strDotArg.vszDotSiretTvaDeSIE = null;
			strDotArg.vszDotRadicalNoPieceAcompte = null;
			strDotArg.viDotRegrpFacturesOnLimiterFraisComplAuxFO_AC = null;
			// This is the last data field; only the parent dossier GUID follows.
			strDotArg.vszDotGetParamPaysEntiteImprFact = null;
			//---------------
			strDotArg.vszDotRefGuidDos = null;
		}
	}
}
