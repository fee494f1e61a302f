/*
 * Plain record of nullable fields. The two Nullable<double> amounts are stored independently with
 * no conversion between them, and Clone copies every field.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableLigFactAcompte
    {
		public Nullable<int> vlLfcNoEnreg;
		public Nullable<int> vlLfcNoEnregFac;
		public string vszLfcRefGuidFac;
		public Nullable<int> vlLfcNoEnregLfa;
		public string vszLfcRefGuidLfa;
		public Nullable<double> vlfLfcMontantAffecte;
		public Nullable<double> vlfLfcMontantAffecteEnDeviseEtrangere;
		public string vszLfcGuid;
		public Nullable<DateTime> vLfcTimeStamp;
        
        public TableLigFactAcompte Clone()
        {
			         return (TableLigFactAcompte)this.MemberwiseClone();
        }
    }
}
