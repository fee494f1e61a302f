/*
 * Plain record of nullable amounts and texts, all null on construction, with a Clone that copies
 * every field into a new instance.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableFactureImprDevise
    {
		public Nullable<int> vlFidNoEnreg;
		public Nullable<int> vlFidNoEnregFac;
		public string vszFidRefGuidFac;
		public Nullable<double> vlfFidMontantTotalHT;
		public Nullable<double> vlfFidMontantTotalTVA;
		public Nullable<double> vlfFidMontantTotalTTC;
		public Nullable<double> vlfFidMontantDu;
		public Nullable<double> vlfFidMontantTVAAcompte;
		public Nullable<double> vlfFidMontantTTCAcompte;
		public Nullable<double> vlfFidMontantHTAcompte;
		/// <summary>
		/// The text fields are independent of the numeric totals, and this class does not derive or
		/// check one from the other.
		/// </summary>
		public string vszFidTotalTTCLettre;
		public string vszFidMontantDuLettre;
		public string vszFidGuid;
		public Nullable<DateTime> vFidTimeStamp;
        
        public TableFactureImprDevise Clone()
        {
			         return (TableFactureImprDevise)this.MemberwiseClone();
        }
    }
}
