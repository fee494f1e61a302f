/*
 * Holds the data for one direct-debit line as public fields, with no logic apart from a reset.
 * Callers read and write the fields directly. Initialize returns every field to its unset state,
 * so one instance can be reused for the next line without carrying over values from the previous
 * one.
 */
using System;

namespace BillingDAO.ConstantsTypes
{
   /// <summary>
   /// One direct-debit line. The New and Old pairs hold the current and previous values of the same
   /// item: dates, label, amount, SEPA type, IBAN and creditor entity.
   /// </summary>
   public class StruOneLinePrlvtSepa
    {
        /// <summary>
        /// The fields are public and never checked, so any mix is allowed; for example, a New
        /// amount can be set while the matching Old amount stays null.
        /// </summary>
        public int? vlNoLigne;
        public string vszNomDossier;
        public DateTime? vDateEcheanceNew;
        public string vszNomBanque;
        /// <summary>
        /// The IBAN is stored twice, here and in vszIBANNonFormate. Nothing in this class keeps the
        /// two copies in step.
        /// </summary>
        public string vszIBANFormate;
        public string vszCodeBIC;
        public string vszLibelleEcheanceNew;
        /// <summary>
        /// Amounts are nullable doubles, so null (no amount) is a different state from 0.0.
        /// </summary>
        public double? vlfMontantEcheanceNew;
        public string vszDbcTypeSEPANew;
        /// <summary>
        /// bChkAmendementNew is a plain bool, so it has no unset state. It is false on a new
        /// instance and after Initialize.
        /// </summary>
        public bool bChkAmendementNew;
        public string vszNumeroPiece;
        public string vszCodeDossier;
        public string vszCodePaysIBAN;
        public DateTime? vDateEcheanceOld;
        public string vszLibelleEcheanceOld;
        public double? vlfMontantEcheanceOld;
        public string vszDbcTypeSEPAOld;
        public string vszIBANNonFormate;
        public string vszMotifPrelevementPrlvt;
        public double? vlfMontantAvoirsDossier;
        public double? vlfMontantImputationsAvoirDossier;

        /// <summary>
        /// These record numbers and reference strings are nullable, so null means no linked record
        /// has been set.
        /// </summary>
        public int? vlNoEnregFac;
        public string vszRefGuidFac;
        public int? vlNoEnregFae;
        public string vszRefGuidFae;
        public int? vlNoEnregTim;
        public string vszNumeroMandatSEPA;
        public DateTime? vDateSignatureSEPA;
        public string vszReferenceEcheance;
        public string vszEtatFacture;
        public DateTime? vDateFacture;
        /// <summary>
        /// Amendment indicators and first-sending flags are nullable ints, so null means unset and
        /// stays distinct from 0.
        /// </summary>
        public int? viAmdmntInd;
        public int? viAmdmntIndPrvtId;
        public int? viFirstSendingForEntite;
        public int? viFirstSendingForCustomer;
        public int? viFirstSendingForMandat;
        public string vszOrgnlMndtId;
        public string vszNameEntiteOld;
        public string vszIdentifiantCreancierSepaEntiteOld;
        public string vszICSEntiteOldSchmeNmPrtry;
        public string vszIbanNonFormateDossierOld;
        public string vszChgtCodeBICDossier;
        /// <summary>
        /// bMandatPonctuel is a plain bool, so, like the amendment checks, it cannot record
        /// "unknown".
        /// </summary>
        public bool bMandatPonctuel;
        public int? vlNoEnregPsl;
        public int? vlNoEnregPse;

        public string vszDescrAmendements;
        public bool bChkAmendementOld;

        /// <summary>
        /// Resets the line to unset. Nullable fields become null, and bChkAmendementNew,
        /// bMandatPonctuel and bChkAmendementOld become false.
        /// </summary>
        public void Initialize()
        {
            // Every field declared above is cleared in this method. A new field must be added here
            // as well, or it would keep its value when an instance is reused.
            vlNoLigne = null;
            // Strings are set to null rather than empty, so callers must check for null before
            // using them.
            vszNomDossier = null;
            vDateEcheanceNew = null;
            vszNomBanque = null;
            vszIBANFormate = null;
            vszCodeBIC = null;
            vszLibelleEcheanceNew = null;
            vlfMontantEcheanceNew = null;
            vszDbcTypeSEPANew = null;
            bChkAmendementNew = false;
            vszNumeroPiece = null;
            vszCodeDossier = null;
            vszCodePaysIBAN = null;
            vDateEcheanceOld = null;
            vszLibelleEcheanceOld = null;
            vlfMontantEcheanceOld = null;
            vszDbcTypeSEPAOld = null;
            vszIBANNonFormate = null;
            vszMotifPrelevementPrlvt = null;
            vlfMontantAvoirsDossier = null;
            vlfMontantImputationsAvoirDossier = null;

            vlNoEnregFac = null;
            vszRefGuidFac = null;
            vlNoEnregFae = null;
            vszRefGuidFae = null;
            vlNoEnregTim = null;
            vszNumeroMandatSEPA = null;
            vDateSignatureSEPA = null;
            vszReferenceEcheance = null;
            vszEtatFacture = null;
            vDateFacture = null;

            viAmdmntInd = null;
            viAmdmntIndPrvtId = null;
            viFirstSendingForEntite = null;
            viFirstSendingForCustomer = null;
            viFirstSendingForMandat = null;
            vszOrgnlMndtId = null;
            vszNameEntiteOld = null;
            vszIdentifiantCreancierSepaEntiteOld = null;
            vszICSEntiteOldSchmeNmPrtry = null;
            vszIbanNonFormateDossierOld = null;
            vszChgtCodeBICDossier = null;

            bMandatPonctuel = false;

            vlNoEnregPsl = null;
            vlNoEnregPse = null;
            vszDescrAmendements = null;
            // bChkAmendementOld is cleared last, matching its position as the last declared field.
            bChkAmendementOld = false;
        }
    }
}
