/*
 * Plain record of seventy public fields: strings, nullable ints, nullable doubles and nullable
 * DateTimes, all null on a new instance. No member computes or checks values, so every constraint
 * between fields is left to callers. Clone returns a copy that shares no mutable state with this
 * one.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableDossierQuatre
    {
		public int? vlDoqNoEnreg;
		public int? vlDoqNoEnregDos;
		public string vszDoqRefGuidDos;
		public string vszDoqDirigeantChefEntrepriseNom;
		public string vszDoqDirigeantChefEntreprisePrenom;
		public string vszDoqCiviliteRoleDossier;
		public string vszDoqUserPasswordFileCompta100Mae;
		public string vszDoqUserNameFileCompta100Mae;
		public string vszDoqUserPasswordFileMoyPai100Mdp;
		public string vszDoqUserNameFileMoyPai100Mdp;
		public string vszDoqNumeroChambreMetier;
		public string vszDoqTelephonePortable;
		public string vszDoqSiteWebAdresse;
		/// <summary>
		/// Each vlDoqNoEnregX int? here and below has a vszDoqRefGuidX string with the same X; the
		/// class never checks that a pair agrees or that both are set.
		/// </summary>
		public int? vlDoqNoEnregPrdModeValorisationLM;
		public string vszDoqRefGuidPrdModeValorisationLM;
		public string vszDoqLettreMissionAutrePrestation;
		public string vszDoqLettreMissionMissionDivers;
		public string vszDoqLettreMissionAdherentSyndicat;
		public string vszDoqConventionCollective;
		public string vszDoqLettreMissionTenueComptabilite;
		public string vszDoqLettreMissionOrganisationComptable;
		public string vszDoqLettreMissionRespEnregOperationsComptables;
		public string vszDoqLettreMissionAdressePrincipaleEtablisst;
		public string vszDoqSirenDossier;
		public string vszDoqVilleGreffe;
		public int? viDoqEstPersonnePhysiqueDossier;
		public int? viDoqLettreMissionOrgaComptableDansCabinet;
		public int? viDoqLettreMissionOrgaComptableDansEntreprise;
		public int? vlDoqLettreMissionDateArretePaye;
		public int? vlDoqLettreMissionNombreEtablissements;
		/// <summary>
		/// The vlfDoq fields are double? while the vlDoq fields around them are int?, so a
		/// fractional value fits only in the former.
		/// </summary>
		public double? vlfDoqNombreSalariesPermanents;
		public double? vlfDoqLettreMissionChiffreAffairesHTPrevuOuRealise;
		public int? vlDoqLettreMissionNombreFacturesClientsParAn;
		public int? vlDoqLettreMissionNombreFacturesFournissseursParAn;
		public int? vlDoqLettreMissionNombreBulletinsSalairesParAn;
		public double? vlfDoqNombreKilometresFromEntite;
		public int? vlDoqNoEnregPrdMetierNam;
		public string vszDoqRefGuidPrdMetierNam;
		public int? vlDoqNoEnregPrdFiliereNam;
		public string vszDoqRefGuidPrdFiliereNam;
		public int? vlDoqNoEnregPrdModeRegltNam;
		public string vszDoqRefGuidPrdModeRegltNam;
		public int? vlDoqNoEnregCac;
		public string vszDoqRefGuidCac;
		/// <summary>
		/// These four DateTime? fields are independent; no ordering between them is enforced, and
		/// any may be null.
		/// </summary>
		public DateTime? vDoqDateDebutActiviteDP;
		public DateTime? vDoqDateCessationActiviteDP;
		public DateTime? vDoqDateRedressementJudiciaireDP;
		public DateTime? vDoqDateImmatriculationDP;
		public int? viDoqEntiteParDefautForDevisLM;
		public int? viDoqEntiteActiveForDevisLM;
		public string vszDoqIdentifiantCreancierSEPA;
		public string vszDoqRadicalRUMSepaEntite;
		/// <summary>
		/// Both are int?; code that increments either must handle null first, since null + 1 yields
		/// null in C#.
		/// </summary>
		public int? vlDoqDernierNumeroRUMAttribueSepaEntite;
		public int? vlDoqNbreChiffresInNumeroRUMSepaEntite;
		public int? viDoqGenererUnFichierXmlParTypeSequenceSepaGesCab;
		public int? viDoqGenererUnFichierXmlParTypeSequenceSepaPaye;
		public int? viDoqComptabiliteAvecAutreLogiciel;
		public int? viDoqVoirCompteClientWithBaseSql;
		/// <summary>
		/// The Rof field names keep underscores and capitals exactly as written, so code that finds
		/// fields by name must match that spelling.
		/// </summary>
		public string vszDoqRofEDITDFC;
		public string vszDoqRofEDITDFC_MERE;
		public string vszDoqRofEDITDFC_FILLE;
		public string vszDoqRofEDITDFC_CVAE;
		public string vszDoqRofEDITVA;
		public string vszDoqRofEDIPAIEMENT_CVAE;
		public string vszDoqRofEDIPAIEMENT_IS;
		public string vszDoqRofEDIPAIEMENT_TS;
		public string vszDoqRofEDIPAIEMENT_RCM;
		public string vszDoqRofCFE;
		public string vszDoqGuid;
		public DateTime? vDoqTimeStamp;

        /// <summary>
        /// A shallow copy suffices: strings are immutable and the rest are nullable structs, so the
        /// clone can be edited freely.
        /// </summary>
        public TableDossierQuatre Clone()
        {
            return (TableDossierQuatre)this.MemberwiseClone();
        }
    }
}
