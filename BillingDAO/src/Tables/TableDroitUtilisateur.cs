/*
 * Eleven public fields, null until assigned; Clone returns an independent copy.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableDroitUtilisateur
    {
		public int? vlBvcNoEnreg;
		public string vszBvcCodeApplication;
		public string vszBvcCodeSousApplication;
		public int? vlBvcNoEnregCol;
		public string vszBvcRefGuidCol;
		/// <summary>
		/// Four separate int? fields rather than one value; the class does not prevent several
		/// being set at once, or all being null.
		/// </summary>
		public int? viBvcValeurBoolean;
		public int? viBvcAucunDroit;
		public int? viBvcLecture;
		public int? viBvcTousDroits;
		public string vszBvcGuid;
		public DateTime? vBvcTimeStamp;

        public TableDroitUtilisateur Clone()
        {
            return (TableDroitUtilisateur)this.MemberwiseClone();
        }
    }
}
