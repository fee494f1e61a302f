/*
 * Holds one row as public nullable fields and copies it with Clone. References come as int?
 * NoEnreg plus string RefGuid pairs for ColConcerne, Prd, and Obc, but the Prd and Obc guids sit
 * apart from their numbers near the end of the list. vlOlgNoEnregAccess has no guid partner.
 */
using System;

namespace BillingDAO.Tables
{

    public class TableObligationLegale
    {

        public int? vlOlgNoEnreg;
        public int? vlOlgNoEnregColConcerne;
        public string vszOlgRefGuidColConcerne;
        public int? vlOlgNoEnregPrd;
        public string vszOlgLibelle;
        public string vszOlgLibelleSimplifie;
        public string vszOlgNomDeclaration;
        public int? vlOlgNoEnregAccess;
        public int? vlOlgNoEnregObc;
        public int? viOlgObligationLegale;
        public int? viOlgObligationAjouteeParClient;
        public int? viOlgObligationCloturee;
        public string vszOlgCodeReferenceCoala;
        public int? viOlgObligationObsoleteParCoala;
        public int? viOlgObligationObsoleteParClient;
        public string vszOlgRefGuidObc;
        public string vszOlgRefGuidPrd;
        public string vszOlgGuid;
        public DateTime? vOlgTimeStamp;

        public TableObligationLegale Clone()
        {
            return (TableObligationLegale)this.MemberwiseClone();

        }
    }
}
