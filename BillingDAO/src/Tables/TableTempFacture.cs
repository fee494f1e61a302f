/*
 * Holds one large record of codes, dates, flags, amounts and payment settings, all as public
 * nullable fields with no validation or derived values. Clone returns a memberwise copy, and
 * because every field is a string or nullable value type, changing the copy never alters the
 * source.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableTempFacture
    {
        #region Variables membres
        public string vszTfaNoPoste;
        public string vszTfaCodeApplication;
        public int? vlTfaNoEnreg;
        public int? vlTfaIdentifiantFacture;
        public int? vlTfaNoEnregFac;
        public string vszTfaCodeEntite;
        public string vszTfaCodeGroupe;
        public string vszTfaCodeDossier;
        /// <summary>
        /// All three dates are DateTime?, and nothing here orders them. A due date earlier than the
        /// record's date is accepted.
        /// </summary>
        public DateTime? vTfaDateFacture;
        public DateTime? vTfaDateEcheance;
        public DateTime? vTfaDateReglt;
        /// <summary>
        /// The number is held twice: as an int? here and as a string in the next field. The class
        /// never keeps the two consistent.
        /// </summary>
        public int? vlTfaNumeroFactureNum;
        public string vszTfaNoFacturePiece;
        public int? viTfaVerrouillee;
        public int? viTfaManuelle;
        public int? viTfaLimiterFraisComplAuxFO_AC;
        public int? viTfaRepriseAN;
        public int? viTfaImprAnnexeRARAFO;
        public int? viTfaAvecNoTVAIntra;
        public int? viTfaAvoir;
        public int? viTfaLigneFactureTPSansNomCollabo;
        public int? viTfaMoyPai100;
        public string vszTfaEtat;
        public string vszTfaModeRglt;
        public string vszTfaCompteClient;
        public string vszTfaSectionAnalytique;
        public string vszTfaLibelleAcompte;
        /// <summary>
        /// Money values are double, so decimals may not be exact. For example, 0.1 + 0.2 gives
        /// 0.30000000000000004.
        /// </summary>
        public double? vlfTfaMontantAcompte;
        public string vszTfaLibelleDeviseEtrangere;
        public double? vlfTfaTauxConversionDeviseEtrangere;
        public int? vlTfaNombreEcheance;
        public string vszTfaTypeEcheance;
        public int? vlTfaNbreJoursMoisSemEcheance;
        public string vszTfaInformationsBancaires;
        public int? viTfaRegltDeCeMois;
        public int? viTfaRegltEchJourDateFacture;
        public int? vlTfaRegltDelaiReglement;
        /// <summary>
        /// Despite its name this is an int?, not a DateTime?, like the delay field above it.
        /// </summary>
        public int? vlTfaRegltDateReglement;
        public double? vlfTfaImputationAvoirPrlvt;
        public int? viTfaFactureNonPrelevee;
        public int? viTfaPdfFactureElectronique;
        public int? vlTfaRegroupement;
        public int? viTfaDatasCalculeesRenseignees;
        public int? viTfaDatasCalculeesFactureTVA;
        public string vszTfaCodeJournalComptabilisation;
        public string vszTfaRefGuidFac;
        #endregion

        public TableTempFacture Clone()
        {
            return (TableTempFacture)this.MemberwiseClone();
        }
    }
}
