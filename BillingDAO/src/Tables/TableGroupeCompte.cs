/*
 * Plain record of nullable integer, string and timestamp fields that start null. Clone returns a
 * new instance with the same values, and changing one instance leaves the other as it was.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableGroupeCompte
    {
		public Nullable<int> vlGrcNoEnreg;
		public Nullable<int> vlGrcNoEnregGrp;
		public string vszGrcRefGuidGrp;
		public Nullable<int> vlGrcNoEnregCaf;
		public string vszGrcRefGuidCaf;
		public string vszGrcCompte;
		public string vszGrcCodeSectionAnalytique;
		public string vszGrcGuid;
		public Nullable<DateTime> vGrcTimeStamp;
        
        public TableGroupeCompte Clone()
        {
			         return (TableGroupeCompte)this.MemberwiseClone();
        }
    }
}
