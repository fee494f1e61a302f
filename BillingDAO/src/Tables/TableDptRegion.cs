/*
 * Eight public fields, null until assigned; Clone returns an independent copy.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableDptRegion
    {
		public int? vlDprNoEnreg;
		/// <summary>
		/// vlDprNoEnregPay and vszDprRefGuidPay are held separately; nothing here keeps them in
		/// step.
		/// </summary>
		public int? vlDprNoEnregPay;
		public string vszDprRefGuidPay;
		public string vszDprCodeDepartement;
		public string vszDprLibelleDepartement;
		public string vszDprLibelleRegion;
		public string vszDprGuid;
		public DateTime? vDprTimeStamp;

        public TableDptRegion Clone()
        {
            return (TableDptRegion)this.MemberwiseClone();
        }
    }
}
