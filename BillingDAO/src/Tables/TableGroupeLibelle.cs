/*
 * Plain record of nullable text fields plus vlGrlNoEnregGrp, vszGrlRefGuidGrp and a timestamp. It
 * holds no other integer field, and Clone copies every field into a new instance.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableGroupeLibelle
    {
		public Nullable<int> vlGrlNoEnregGrp;
		public string vszGrlRefGuidGrp;
		public string vszGrlTitreAvoir;
		public string vszGrlTitreFacture;
		public string vszGrlLibelleFacture;
		public string vszGrlInformationsGeneralesFacture;
		public string vszGrlPiedFacture;
		public string vszGrlGuid;
		public Nullable<DateTime> vGrlTimeStamp;
        
        public TableGroupeLibelle Clone()
        {
			         return (TableGroupeLibelle)this.MemberwiseClone();
        }
    }
}
