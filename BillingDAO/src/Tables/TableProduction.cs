/*
 * Holds one row as auto-properties and copies it with Clone. All ten int? NoEnreg properties come
 * first and their string counterparts after them. The TP pair is named differently:
 * vlProNoEnregProTP pairs with vszProGuidRefTP. vlProRefLigCollabo is an int? with no string
 * partner.
 */
using System;

namespace BillingDAO.Tables
{

    public class TableProduction
    {

        public int? vlProNoEnreg { get; set; }
        public DateTime? vProDate { get; set; }
        public string vszProLibelle { get; set; }
        public string vszProLieu { get; set; }
        public string vszProEtatEnCours { get; set; }
        public string vszProNomSite { get; set; }
        public string vszProCollaboDateHeureXML { get; set; }
        /// <summary>
        /// Quantities and totals are double?. Nothing in this class multiplies vlfProNombre by a
        /// price or checks the totals against each other.
        /// </summary>
        public double? vlfProNombre { get; set; }
        public double? vlfProQuantiteForfaitActivite { get; set; }
        public double? vlfProPrixRevientTotal { get; set; }
        public double? vlfProPrixVenteTotal { get; set; }
        public double? vlfProMontantTVA_FM { get; set; }
        /// <summary>
        /// Each vi property is an int? rather than a bool, so null is possible alongside whatever
        /// numeric values callers store.
        /// </summary>
        public int? viProForfaitActivite { get; set; }
        public int? viProLigneNonFacturable { get; set; }
        public int? viProLigneFacturee { get; set; }
        public int? viProLigneAFacturerAnp { get; set; }
        public int? viProJustificatifFM { get; set; }
        public int? viProRepriseAN { get; set; }
        public int? viProForfaitFD { get; set; }
        public int? viProNonRevalorisable { get; set; }
        public int? vlProRefLigCollabo { get; set; }
        public int? vlProNoEnregProTP { get; set; }
        public int? vlProNoEnregLfa { get; set; }
        public int? vlProNoEnregCol { get; set; }
        public int? vlProNoEnregCaf { get; set; }
        public int? vlProNoEnregMis { get; set; }
        public int? vlProNoEnregPrd { get; set; }
        public int? vlProNoEnregTac { get; set; }
        public int? vlProNoEnregTag { get; set; }
        public int? vlProNoEnregAnp { get; set; }
        public int? vlProNoEnregCoa { get; set; }
        public string vszProGuidRefTP { get; set; }
        public string vszProRefGuidLfa { get; set; }
        public string vszProRefGuidCol { get; set; }
        public string vszProRefGuidCaf { get; set; }
        public string vszProRefGuidMis { get; set; }
        public string vszProRefGuidPrd { get; set; }
        public string vszProRefGuidTac { get; set; }
        public string vszProRefGuidTag { get; set; }
        public string vszProRefGuidAnp { get; set; }
        public string vszProRefGuidCoa { get; set; }
        public DateTime? vProDateFacturationUlterieure { get; set; }
        public DateTime? vProTimeStamp { get; set; }
        public string vszProGuid { get; set; }

        public TableProduction Clone()
        {
            // Auto-properties are backed by fields, which MemberwiseClone copies directly. Every
            // one is a string or a nullable value, so the copy is independent of this row.
            return (TableProduction)this.MemberwiseClone();

        }

    }

}
