/*
 * Holds one row as public fields, with none of the New and Old pairs the other row types here use;
 * Initialize returns each of its nineteen fields to null or false so the instance can be reused.
 */
namespace BillingDAO.ConstantsTypes
{
    using System;

    public class StruOneLineLstFactLettMiss
    {
        public string szLibelleEntite;
        public string szCodeGroupeFact;
        public string szNumeroFacture;
        public DateTime? vDateFacture;
        public string szLibelleFacture;
        /// <summary>
        /// The three amounts are stored separately and nothing here computes one from the others,
        /// so a caller setting one must set the related ones itself.
        /// </summary>
        public double? vlfMontantHT;
        public double? vlfMontantTVA;
        public double? vlfMontantTTC;
        public string szCodeEtatFacture;
        public string szLibelleEtatFacture;
        public string szLibelleMission;
        public string szCodeMission;
        public string szCodeMillesime;
        /// <summary>
        /// The check flags are plain bool, so after Initialize a false cannot be told apart from an
        /// explicitly set false.
        /// </summary>
        public bool bChkFactureVerrouillee;
        public bool bChkFactureNonPrelevee;
        public bool vbChkFactureAcompte;
        public bool vbChkFactureAvoir;
        public bool bChkFactureRepriseANouveaux;
        public int? vlNoEnregFac;
        public void Initialize()
        {
            szLibelleEntite = null;
            szCodeGroupeFact = null;
            szNumeroFacture = null;
            vDateFacture = null;
            szLibelleFacture = null;
            vlfMontantHT = null;
            vlfMontantTVA = null;
            vlfMontantTTC = null;
            szCodeEtatFacture = null;
            szLibelleEtatFacture = null;
            szLibelleMission = null;
            szCodeMission = null;
            szCodeMillesime = null;
            bChkFactureVerrouillee = false;
            bChkFactureNonPrelevee = false;
            bChkFactureRepriseANouveaux = false;
            vbChkFactureAcompte = false;
            vbChkFactureAvoir = false;
            vlNoEnregFac = null;
        }
        // Initialize
        // StruOneLineLstFactLettMiss
    }
 }
