/*
 * Plain record of nullable fields, copied in full by Clone. The amount fields are
 * Nullable<double>, so an amount that was never set stays null rather than 0 and must be checked
 * before use.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableFactureEcheancier
    {
		public Nullable<int> vlFaeNoEnreg;
		public Nullable<int> vlFaeNoEnregFac;
		public string vszFaeRefGuidFac;
		public Nullable<DateTime> vFaeDateEcheance;
		public Nullable<double> vlfFaeMontantTTC;
		public Nullable<double> vlfFaeMontantTTCEnDeviseEtrangere;
		public Nullable<DateTime> vFaeDateReglement;
		public Nullable<double> vlfFaeImputationAvoirPrlvt;
		public Nullable<int> viFaeEcheanceNonPrelevee;
		public string vszFaeCommentairePrlvt;
		public string vszFaeGuid;
		public Nullable<DateTime> vFaeTimeStamp;
        
        public TableFactureEcheancier Clone()
        {
			         return (TableFactureEcheancier)this.MemberwiseClone();
        }
    }
}
