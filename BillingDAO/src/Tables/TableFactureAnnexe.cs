/*
 * Plain record of nullable fields with a Clone that copies them all into a new instance; every
 * field starts null until a caller assigns it.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableFactureAnnexe
    {
		public Nullable<int> vlFaaNoEnreg;
		public Nullable<int> vlFaaNoEnregFac;
		public Nullable<int> vlFaaNoEnregLfa;
		public string vszFaaLibelle;
		public Nullable<double> vlfFaaMontantHT;
		public Nullable<double> vlfFaaMontantHTEnDeviseEtrangere;
		public string vszFaaGuid;
		public Nullable<DateTime> vFaaTimeStamp;
		public string vszFaaRefGuidFac;
		public string vszFaaRefGuidLfa;
        
        public TableFactureAnnexe Clone()
        {
			         return (TableFactureAnnexe)this.MemberwiseClone();
        }
    }
}
