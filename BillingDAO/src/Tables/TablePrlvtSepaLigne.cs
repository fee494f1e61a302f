/*
 * Holds one line row as public nullable fields and copies it with Clone. Many fields follow ISO
 * 20022 element names (PmtInfId, ReqdColltnDt, InstrId, EndToEndId, MndtId, DtOfSgntr, AmdmntInd,
 * Ustrd). It references four other rows through int?/string pairs (Pse, Fac, Fae, Dos). It also
 * holds party and bank details directly as strings rather than through those references.
 */
using System;

namespace BillingDAO.Tables
{
    public class TablePrlvtSepaLigne
    {

        public int? vlPslNoEnreg;
        public int? vlPslNoEnregPse;
        public string vszPslRefGuidPse;
        public int? vlPslNoEnregFac;
        public string vszPslRefGuidFac;
        public int? vlPslNoEnregFae;
        public string vszPslRefGuidFae;
        public int? vlPslNoEnregDos;
        public string vszPslRefGuidDos;
        public string vszPslPmtInfId;
        public int? vlPslNbOfTxs;
        public double? vlfPslCtrlSum;
        public DateTime? vPslReqdColltnDt;
        public string vszPslTypeSequenceSepa;
        public string vszPslNameEntite;
        public string vszPslCtryEntite;
        public string vszPslCodePostalEntite;
        public string vszPslVilleEntite;
        public string vszPslAdrLine1Entite;
        public string vszPslAdrLine2Entite;
        /// <summary>
        /// This class applies no formatting or validation to the IBAN and BIC strings.
        /// </summary>
        public string vszPslIbanNonFormateEntite;
        public string vszPslCodeBicEntite;
        public string vszPslIdentifiantCreancierSepaEntite;
        public string vszPslInstrId;
        public string vszPslEndToEndId;
        public double? vlfPslMontantEcheance;
        public string vszPslMndtId;
        public DateTime? vPslDtOfSgntr;
        public string vszPslIbanNonFormateDossier;
        public string vszPslCodeBicDossier;
        public string vszPslNomBanqueDossier;
        public string vszPslNameDossier;
        public string vszPslCodeDossier;
        public string vszPslCtryDossier;
        public string vszPslCodePostalDossier;
        public string vszPslVilleDossier;
        public string vszPslAdrLine1Dossier;
        public string vszPslAdrLine2Dossier;
        public string vszPslOrgnlDbtrAgt;
        public string vszPslUstrd;
        /// <summary>
        /// The amendment indicators and first-sending markers are int? rather than bool, so besides
        /// any numeric value they can also be null when unset.
        /// </summary>
        public int? viPslAmdmntInd;
        public int? viPslAmdmntIndPrvtId;
        public int? viPslFirstSendingForEntite;
        public int? viPslFirstSendingForCustomer;
        public int? viPslFirstSendingForMandat;
        /// <summary>
        /// The Orgnl and Old fields sit beside their current counterparts as separate strings.
        /// Nothing in this class compares or syncs the two sets.
        /// </summary>
        public string vszPslOrgnlMndtId;
        public string vszPslNameEntiteOld;
        public string vszPslIdentifiantCreancierSepaEntiteOld;
        public string vszPslICSEntiteOldSchmeNmPrtry;
        public string vszPslIbanNonFormateDossierOld;
        public string vszPslChgtCodeBICDossier;
        public DateTime? vPslDateFacture;
        public string vszPslNumeroPiece;
        public int? viPslPrelevementHorsFacture;
        public int? vlPslNumeroLigneEcheance;
        public int? viPslAmendementAnnule;
        public string vszPslGuid;
        public DateTime? vPslTimeStamp;

        public TablePrlvtSepaLigne Clone()
        {
            // All members are strings or nullable value types, so the shallow copy is fully
            // separate from this line.
            return (TablePrlvtSepaLigne)this.MemberwiseClone();

        }
    }
}
