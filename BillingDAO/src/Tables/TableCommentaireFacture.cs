/*
 * Holds five public fields, all null on a new instance, and a Clone that returns a field-by-field
 * copy.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableCommentaireFacture
    {
		public int? vlCofNoEnreg;
		public string vszCofCodeCommentaire;
		public string vszCofLibelleCommentaire;
		public string vszCofGuid;
		public DateTime? vCofTimeStamp;

        public TableCommentaireFacture Clone()
        {
            return (TableCommentaireFacture)this.MemberwiseClone();
        }
    }
}
