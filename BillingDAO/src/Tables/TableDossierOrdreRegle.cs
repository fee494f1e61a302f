/*
 * Eight public nullable fields, null until assigned; Clone returns an independent copy.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableDossierOrdreRegle
    {
		public int? vlDoeNoEnreg;
		public int? vlDoeNoEnregDos;
		public string vszDoeRefGuidDos;
		public int? vlDoeNoEnregCaf;
		public string vszDoeRefGuidCaf;
		/// <summary>
		/// No range or uniqueness check applies; any int value or null is accepted.
		/// </summary>
		public int? vlDoeNumeroOrdre;
		public string vszDoeGuid;
		public DateTime? vDoeTimeStamp;

        public TableDossierOrdreRegle Clone()
        {
            return (TableDossierOrdreRegle)this.MemberwiseClone();
        }
    }
}
