/*
 * Holds one record of totals, payment text, bank details, address lines and client data as
 * nullable fields, with no formatting or checks done here. Clone returns a memberwise copy that
 * shares no mutable state with the source.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableTempFactureImpr
    {
        #region Variables membres
        public string vszTfpNoPoste;
        public string vszTfpCodeApplication;
        public int? vlTfpNoEnreg;
        public int? vlTfpIdentifiantFacture;
        public int? vlTfpNoEnregFac;
        /// <summary>
        /// The four totals are independent doubles. Nothing computes TTC as HT plus TVA, so setting
        /// 100 and 20 leaves TTC null until a caller fills it.
        /// </summary>
        public double? vlfTfpMontantTotalHT;
        public double? vlfTfpMontantTotalTVA;
        public double? vlfTfpMontantTotalTTC;
        public double? vlfTfpMontantDu;
        public string vszTfpConditionReglement;
        public string vszTfpModeTVA;
        public string vszTfpLibelleSocieteCapitalEuros;
        public string vszTfpMillesime;
        public string vszTfpNomBanqueDossier;
        public string vszTfpAdresseBanqueDossier;
        /// <summary>
        /// Both of these are stored as ready-made strings, and this class does no formatting.
        /// </summary>
        public string vszTfpIBANFormate;
        public string vszTfpRIBFormate;
        public string vszTfpAdresse1;
        public string vszTfpAdresse2;
        public string vszTfpAdresse3;
        public string vszTfpCodePostal;
        public string vszTfpVille;
        public string vszTfpLibellePays;
        public string vszTfpRaisonSocialeDossier;
        public string vszTfpActiviteClient;
        public string vszTfpNoTVAIntraClient;
        public string vszTfpEcheancier12Mois;
        /// <summary>
        /// These two strings stand apart from the numeric totals above, and nothing here derives
        /// one from the other.
        /// </summary>
        public string vszTfpTotalTTCLettre;
        public string vszTfpMontantDuLettre;
        public string vszTfpRUMMandatSepa;
        public DateTime? vTfpDateSignatureMandatSepa;
        public string vszTfpRefGuidFac;
        public string vszTfpRefGuidFai;
        #endregion

        public TableTempFactureImpr Clone()
        {
            return (TableTempFactureImpr)this.MemberwiseClone();
        }
    }
}
