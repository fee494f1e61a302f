/*
 * Holds one wide row as public nullable fields and copies it with Clone. Unlike most other table
 * classes here, it has no int?/string field pairs sharing a suffix. Its identifiers are
 * vlDosNoEnreg and vszDosGuid, stored alongside address, tax, and bank data as independent values.
 */
using System;

namespace BillingDAO.Tables
{

    public class TableDossiers
    {

        public int? vlDosNoEnreg;
        public string vszDosCodeDossier;
        public string vszDosNomDossier;
        public string vszDosRaisonSociale;
        public int? viDosArchive;
        public string vszDosType;
        public int? viDosCabinetEntite;
        /// <summary>
        /// The address lines, town, and postal code are separate strings, and this class does no
        /// joining or formatting.
        /// </summary>
        public string vszDosAdresse1;
        public string vszDosAdresse2;
        public string vszDosAdresse3;
        public string vszDosVille;
        public string vszDosCodePostal;
        public string vszDosTelephone;
        public string vszDosFax;
        public string vszDosEmail;
        public string vszDosGroupeDossier;
        public string vszDosRepertoirePhysiqueDossier;
        public string vszDosRepertoireLogiqueDossier;
        public DateTime? vDosDateEntreeClient;
        public DateTime? vDosDateSortieClient;
        public int? viDosEntiteComptabiliserFacturesNon;
        /// <summary>
        /// Capital is kept in two separate double? fields, and nothing in this class converts
        /// between them or keeps them consistent.
        /// </summary>
        public double? vlfDosCapitalFRF;
        public double? vlfDosCapitalEUR;
        public string vszDosRegimeTVA;
        public string vszDosPeriodeTVA;
        public string vszDosCompteClient;
        public string vszDosFormeJuridique;
        public string vszDosStatutFiscal;
        public string vszDosRegimeFiscal;
        public int? viDosAvecSeuilFacturation;
        public DateTime? vDosDateCloture;
        public string vszDosProprietaireDossier;
        public string vszDosResponsableDossier;
        public string vszDosInterlocuteurClientDossier;
        public string vszDosResponsableEntrepriseDossier;
        public string vszDosActivite;
        public string vszDosSiret;
        public string vszDosApe;
        public string vszDosRcs;
        public string vszDosPassWordFacturation;
        /// <summary>
        /// Bank details are held both as separate code fields (vszDosCodeBanqueDossier through
        /// vszDosCleRIBDossier) and as IBAN and BIC fields. These are independent, so one set can
        /// be filled while the other stays null.
        /// </summary>
        public string vszDosCodeBanqueDossier;
        public string vszDosCodeGuichetDossier;
        public string vszDosNumeroCompteDossier;
        public string vszDosCleRIBDossier;
        public string vszDosNomBanqueDossier;
        public string vszDosAdresseBanqueDossier;
        public string vszDosNumeroTVAIntraCommunautaire;
        public string vszDosClefIBANDossier;
        public string vszDosCodeBIC;
        public string vszDosCodePaysIBANDossier;
        public string vszDosNumeroNationalEmetteur;
        public string vszDosGuid;
        public DateTime? vDosTimeStamp;

        public TableDossiers Clone()
        {
            // Only strings and nullable values are copied, so the clone can be edited without
            // touching this row.
            return (TableDossiers)this.MemberwiseClone();

        }
    }

}
