/*
 * Plain record of nullable integer, string and DateTime fields that callers set directly; a new
 * instance has all of them null, and Clone copies each one.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableFactureMail
    {
		public Nullable<int> vlFmaNoEnreg;
		public Nullable<int> vlFmaNoEnregFac;
		public string vszFmaRefGuidFac;
		public Nullable<int> vlFmaNoEnregCol;
		public string vszFmaRefGuidCol;
		public Nullable<DateTime> vFmaDateEnvoiMail;
		public string vszFmaAdresseEmailEnvoi;
		public string vszFmaGuid;
		public Nullable<DateTime> vFmaTimeStamp;
        
        public TableFactureMail Clone()
        {
			         return (TableFactureMail)this.MemberwiseClone();
        }
    }
}
