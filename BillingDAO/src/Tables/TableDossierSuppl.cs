/*
 * Plain record of seventy-eight public fields, all null on a new instance, holding strings and
 * nullable ints, doubles and DateTimes. Unlike most neighbouring classes it has no NoEnreg field
 * of its own; its first fields are the Dos pair. No member checks values, and Clone returns an
 * independent copy.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableDossierSuppl
    {
		public int? vlDopNoEnregDos;
		public string vszDopRefGuidDos;
		/// <summary>
		/// vlDopNoEnregColExpertComptableSignataire and its RefGuid partner are stored separately
		/// and never reconciled here.
		/// </summary>
		public int? vlDopNoEnregColExpertComptableSignataire;
		public string vszDopRefGuidColExpertComptableSignataire;
		public string vszDopModeReglement;
		public double? vlfDopTempsAPrevoir;
		public string vszDopNomAGA;
		public string vszDopNomCGA;
		public string vszDopNomJuridiqueExterne;
		public string vszDopPeriodiciteTenueComplete;
		public string vszDopPeriodiciteChargesSociales;
		public string vszDopPeriodiciteTVA;
		/// <summary>
		/// vlfDopNombreSituation, vlfDopDelaiReglementRelance and vlfDopNiveauRelance are double?,
		/// so they hold fractional values an int? field could not.
		/// </summary>
		public double? vlfDopNombreSituation;
		public string vszDopStatutFiscalImpotsDirects;
		public string vszDopImprFactNiveauRegroupementTotal;
		public string vszDopImprFactNiveauRegroupementDetail;
		public int? viDopAvecActiviteDansAdresseFacture;
		public string vszDopDelaiReglementFacture;
		public string vszDopDateReglementFacture;
		public double? vlfDopPrixVenteHoraireTempsBudgets;
		public double? vlfDopPrixDeVenteBudgeteSurLeDossier;
		public double? vlfDopDelaiReglementRelance;
		public double? vlfDopNiveauRelance;
		/// <summary>
		/// The two DateTime? fields are unrelated as far as this class goes; either may be null.
		/// </summary>
		public DateTime? vDopDateRelance;
		public DateTime? vDopDateValidationValorisation;
		public int? viDopAffMessComptaAnalytiqueNon;
		/// <summary>
		/// The ObligSoc, ObligSte and ObligFisc fields are mostly int?, where null differs from 0;
		/// this one is a double?, and the strings among them are
		/// vszDopObligSocJourVersementSalaire, vszDopObligFiscTaxeSalaires,
		/// vszDopObligFiscOptionTVA and vszDopObligFiscPaiementIR.
		/// </summary>
		public double? vlfDopObligSocNbSalaries;
		public int? viDopObligSocDecalagePaie;
		public string vszDopObligSocJourVersementSalaire;
		public int? viDopObligSocOptionVersementMensuel;
		public int? viDopObligSocEntrepriseTravailTemporaire;
		public int? viDopObligSocRattachementDecalagePaie;
		public int? viDopObligSocVrpMonoCarte;
		public int? viDopObligSocVrpMultiCarte;
		public int? viDopObligSocPrevoyanceCadresObligatoire;
		public int? viDopObligSocPrevoyanceCadresNonCadresFacultative;
		public int? viDopObligSocMutuelle;
		public int? viDopObligSocRetraiteCapitalisationArt82;
		public int? viDopObligSocRetraiteCapitalisationArt83;
		public int? viDopObligSocVersement1PourCentCDD;
		public int? viDopObligSocSoumisCotisationsTNS;
		public int? viDopObligSteSuperieurOuEgal300Salaries;
		public int? viDopObligSteCASuperieurOuEgal18000KE;
		public int? viDopObligSteConsolidee;
		public int? viDopObligSteADirectoire;
		public int? viDopObligSteCotee;
		public int? viDopObligSteAvecCommissaireAuxComptes;
		public int? viDopObligFiscCIF;
		public int? viDopObligFiscCIR;
		public int? viDopObligFiscOGA;
		public string vszDopObligFiscTaxeSalaires;
		public int? viDopObligFiscDAS2;
		public int? viDopObligFiscTaxeProfessionnelle;
		public int? viDopObligFiscTVTS;
		public int? viDopObligFiscTaxeDifferentielleAutomobileVignette;
		public int? viDopObligFiscTaxeCA_ORGANIC;
		public int? viDopObligFiscBureauxIDF;
		public int? viDopObligFiscContratPret;
		public int? viDopObligFiscRevenusMobiliersOperationsMobilieres;
		public int? viDopObligFiscPrelevementLiberatoireRetenueSource;
		public int? viDopObligFiscRetenueSourceRevenusObligations;
		public int? viDopObligFiscRetenueSourceEntrepriseEtrangere;
		public int? viDopObligFiscISF;
		public string vszDopObligFiscOptionTVA;
		public int? viDopObligFiscQuantiemeTVA;
		public int? viDopObligFiscDEB;
		public string vszDopObligFiscPaiementIR;
		/// <summary>
		/// The six CalculObligation int? fields sit beside the Oblig fields, but nothing in this
		/// class derives one group from the other.
		/// </summary>
		public int? viDopCalculObligationComptable;
		public int? viDopCalculObligationMemoPersonnel;
		public int? viDopCalculObligationJuridique;
		public int? viDopCalculObligationFiscale;
		public int? viDopCalculObligationSocialeSalaries;
		public int? viDopCalculObligationSocialeTNS;
		public string vszDopGuid;
		public DateTime? vDopTimeStamp;
		/// <summary>
		/// These two dates and vszDopCodeCollaboExtracteur follow the Guid and timestamp; no member
		/// sets them together or checks their order.
		/// </summary>
		public DateTime? vDopDateExtraction;
		public DateTime? vDopDateReintegration;
		public string vszDopCodeCollaboExtracteur;

        /// <summary>
        /// Shallow copy that is in effect complete, because every field is immutable or a nullable
        /// struct.
        /// </summary>
        public TableDossierSuppl Clone()
        {
            return (TableDossierSuppl)this.MemberwiseClone();
        }
    }
}
