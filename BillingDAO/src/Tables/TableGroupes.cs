/*
 * Plain record of nullable fields, including viGrpOuvert and viGrpArchive, which are Nullable<int>
 * rather than bool and so can be null or any integer; Clone copies every field.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableGroupes
    {
		public Nullable<int> vlGrpNoEnreg;
		public Nullable<int> vlGrpNoEnregDos;
		public string vszGrpRefGuidDos;
		public string vszGrpCodeGroupe;
		public string vszGrpLibelle;
		public Nullable<int> viGrpOuvert;
		public Nullable<int> viGrpArchive;
		public Nullable<int> viGrpMissionsFacturesChargees;
		public string vszGrpGuid;
		public Nullable<DateTime> vGrpTimeStamp;
        
        public TableGroupes Clone()
        {
			         return (TableGroupes)this.MemberwiseClone();
        }
    }
}
