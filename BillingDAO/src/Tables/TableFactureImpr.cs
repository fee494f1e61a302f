/*
 * Plain record whose fields are assigned directly by callers and copied in full by Clone; it has
 * no constructor, validation or computed members.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableFactureImpr
    {
		public Nullable<int> vlFaiNoEnreg;
		public Nullable<int> vlFaiNoEnregFac;
		public string vszFaiRefGuidFac;
		/// <summary>
		/// The HT, TVA and TTC totals are stored independently as Nullable&lt;double&gt;. Nothing
		/// here derives one from the others or checks that they agree, so the caller must fill each
		/// one.
		/// </summary>
		public Nullable<double> vlfFaiMontantTotalHT;
		public Nullable<double> vlfFaiMontantTotalTVA;
		public Nullable<double> vlfFaiMontantTotalTTC;
		public Nullable<double> vlfFaiMontantDu;
		public Nullable<double> vlfFaiMontantTVAAcompte;
		public Nullable<double> vlfFaiMontantTTCAcompte;
		public Nullable<double> vlfFaiMontantHTAcompte;
		public string vszFaiConditionReglement;
		public string vszFaiMillesime;
		public string vszFaiNomBanqueDossier;
		public string vszFaiAdresseBanqueDossier;
		public string vszFaiIBANFormate;
		public string vszFaiRIBFormate;
		public string vszFaiAdresse1;
		public string vszFaiAdresse2;
		public string vszFaiAdresse3;
		public string vszFaiCodePostal;
		public string vszFaiVille;
		public string vszFaiLibellePays;
		public string vszFaiRaisonSocialeDossier;
		public string vszFaiActiviteClient;
		public string vszFaiNoTVAIntraClient;
		public string vszFaiModeTVA;
		public string vszFaiLibelleSocieteCapitalEuros;
		public string vszFaiEcheancier12Mois;
		/// <summary>
		/// These text fields are separate from the numeric totals above, and this class does not
		/// keep the two in step.
		/// </summary>
		public string vszFaiTotalTTCLettre;
		public string vszFaiMontantDuLettre;
		public string vszFaiRUMMandatSepa;
		public Nullable<DateTime> vFaiDateSignatureMandatSepa;
		public string vszFaiGuid;
		public Nullable<DateTime> vFaiTimeStamp;
        
        public TableFactureImpr Clone()
        {
			         return (TableFactureImpr)this.MemberwiseClone();
        }
    }
}
