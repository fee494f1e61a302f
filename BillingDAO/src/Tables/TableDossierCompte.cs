/*
 * Nine public fields, null until assigned; Clone returns an independent copy.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableDossierCompte
    {
		public int? vlDceNoEnreg;
		/// <summary>
		/// Holds two NoEnreg/RefGuid pairs, one for Dos and one for Caf; none of the four is
		/// checked against another.
		/// </summary>
		public int? vlDceNoEnregDos;
		public string vszDceRefGuidDos;
		public int? vlDceNoEnregCaf;
		public string vszDceRefGuidCaf;
		public string vszDceCompte;
		public string vszDceCodeSectionAnalytique;
		public string vszDceGuid;
		public DateTime? vDceTimeStamp;

        public TableDossierCompte Clone()
        {
            return (TableDossierCompte)this.MemberwiseClone();
        }
    }
}
