/*
 * Plain record of a large set of nullable fields that callers read and assign directly; the class
 * holds no logic apart from Clone. Because every field is nullable, an unset flag, count or amount
 * is null rather than 0, and reading Value on a null field throws InvalidOperationException.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableFactures
    {
		public Nullable<int> vlFacNoEnreg;
		public Nullable<int> vlFacRegroupement;
		public Nullable<int> vlFacNoEnregGrp;
		public string vszFacRefGuidGrp;
		public Nullable<int> vlFacNoEnregDos;
		public string vszFacRefGuidDos;
		public Nullable<DateTime> vFacDate;
		public Nullable<int> vlFacNumeroFacture;
		public string vszFacNumeroPiece;
		/// <summary>
		/// The vi-prefixed fields are Nullable&lt;int&gt;, not bool, so the type accepts null or
		/// any integer; callers alone decide which values they use.
		/// </summary>
		public Nullable<int> viFacVerrouillee;
		public string vszFacEtat;
		public string vszFacModeReglement;
		public Nullable<DateTime> vFacDateEcheance;
		public Nullable<DateTime> vFacDateReglement;
		public Nullable<int> viFacLimiterFraisComplAuxFO_AC;
		public Nullable<int> viFacManuelle;
		public Nullable<int> viFacRegltDeCeMois;
		public Nullable<int> viFacRegltEchJourDateFacture;
		public Nullable<int> vlFacRegltDelaiReglement;
		public Nullable<int> vlFacRegltDateReglement;
		public string vszFacCompteClient;
		public string vszFacCodeSectionAnalytique;
		public Nullable<int> viFacRepriseAN;
		public Nullable<int> viFacMoyPai100;
		public Nullable<int> viFacImprAnnexeRARAFO;
		public Nullable<int> vlFacNombreEcheance;
		public string vszFacTypeEcheance;
		public Nullable<int> vlFacNbreJoursMoisSemEcheance;
		public Nullable<int> viFacAvecNoTVAIntra;
		public Nullable<int> viFacAvoir;
		public Nullable<int> viFacAcompte;
		public Nullable<int> viFacLigneFactureTPSansNomCollabo;
		public string vszFacInformationsBancaires;
		public Nullable<int> viFacDatasCalculeesRenseignees;
		public Nullable<int> viFacDatasCalculeesFactureTVA;
		/// <summary>
		/// Each EnDeviseEtrangere amount sits beside its plain twin and
		/// vlfFacTauxConversionDeviseEtrangere. The class stores them independently and performs no
		/// conversion between them.
		/// </summary>
		public Nullable<double> vlfFacMontantAcompteEnDeviseEtrangere;
		public Nullable<double> vlfFacMontantAcompte;
		public string vszFacLibelleAcompte;
		public Nullable<double> vlfFacTauxConversionDeviseEtrangere;
		public string vszFacLibelleDeviseEtrangere;
		public Nullable<double> vlfFacImputationAvoirPrlvt;
		public Nullable<int> viFacFactureNonPrelevee;
		public Nullable<int> viFacPdfFactureElectronique;
		public string vszFacCodeJournalComptabilisation;
		public Nullable<int> vlFacNoEnregFacVente;
		public string vszFacRefGuidFacVente;
		public Nullable<int> vlFacNoEnregDmo;
		public string vszFacRefGuidDmo;
		public string vszFacGuid;
		public Nullable<DateTime> vFacTimeStamp;
        
        /// <summary>
        /// Clone is shallow, but every field is a string or a Nullable value, so the copy can be
        /// edited without touching the original.
        /// </summary>
        public TableFactures Clone()
        {
			         return (TableFactures)this.MemberwiseClone();
        }
    }
}
