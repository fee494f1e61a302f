/*
 * vlfFavTauxTVA and the amount fields are stored side by side with no computation between them, so
 * each holds whatever the caller assigned; Clone copies them all unchanged.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableFactureTVA
    {
		public Nullable<int> vlFavNoEnreg;
		public Nullable<int> vlFavNoEnregFac;
		public string vszFavRefGuidFac;
		public Nullable<double> vlfFavTauxTVA;
		public Nullable<double> vlfFavMontantHT;
		public Nullable<double> vlfFavMontantTVA;
		public Nullable<double> vlfFavMontantHTEnDeviseEtrangere;
		public Nullable<double> vlfFavMontantTVAEnDeviseEtrangere;
		public string vszFavGuid;
		public Nullable<DateTime> vFavTimeStamp;
        
        public TableFactureTVA Clone()
        {
			         return (TableFactureTVA)this.MemberwiseClone();
        }
    }
}
