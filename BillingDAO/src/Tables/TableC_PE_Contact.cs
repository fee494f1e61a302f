/*
 * Carries one row of data as public nullable fields and copies it with Clone. Six references
 * appear twice, as an int? NoEnreg field and a string RefGuid field with the same suffix
 * (ColOwner, PrdType, PrdFormeJuridique, PrdTypePersonne, Adr, Lna). Nothing here ties the two
 * together, so a caller that changes one must change the other itself.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableC_PE_Contact
    {

        public int? vlCpcNoEnreg;
        public int? vlCpcNoEnregColOwner;
        public string vszCpcRefGuidColOwner;
        public int? vlCpcNoEnregPrdType;
        public string vszCpcRefGuidPrdType;
        public int? vlCpcNoEnregPrdFormeJuridique;
        public string vszCpcRefGuidPrdFormeJuridique;
        public int? vlCpcNoEnregPrdTypePersonne;
        public string vszCpcRefGuidPrdTypePersonne;
        public int? vlCpcNoEnregAdr;
        public string vszCpcRefGuidAdr;
        public int? vlCpcNoEnregLna;
        public string vszCpcRefGuidLna;
        public string vszCpcNomComplet;
        public string vszCpcRaisonSociale;
        public string vszCpcNom;
        public string vszCpcPrenom;
        public string vszCpcNomJeuneFille;
        public string vszCpcTelephoneFixe;
        public string vszCpcTelephoneMobile;
        public string vszCpcFax;
        /// <summary>
        /// Null here stays distinct from DateTime.MinValue, so an unset date can be told apart from
        /// a real one.
        /// </summary>
        public DateTime? vCpcDateDeNaissance;
        public string vszCpcCivilite;
        public string vszCpcServiceType;
        public string vszCpcSiret;
        public string vszCpcSiren;
        public string vszCpcActiviteContact;
        public string vszCpcOutLookId;
        public string vszCpcMongoGuid;
        public string vszCpcGuid;
        public DateTime? vCpcTimeStamp;

        public TableC_PE_Contact Clone()
        {
            // Every member is a string or a nullable value type, so this shallow copy shares
            // nothing mutable with the original. Setting the clone's vszCpcNom leaves this
            // instance's value unchanged.
            return (TableC_PE_Contact)MemberwiseClone();

        }

    }
}
