/*
 * Plain record of five nullable fields, all null on construction; Clone returns a new instance
 * holding the same values.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableLibelleZoneLibre
    {
		public Nullable<int> vlLzlNoEnreg;
		public Nullable<int> vlLzlNumeroZoneLibre;
		public string vszLzlLibelleZoneLibre;
		public string vszLzlGuid;
		public Nullable<DateTime> vLzlTimeStamp;
        
        public TableLibelleZoneLibre Clone()
        {
			         return (TableLibelleZoneLibre)this.MemberwiseClone();
        }
    }
}
