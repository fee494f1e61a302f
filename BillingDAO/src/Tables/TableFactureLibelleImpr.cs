/*
 * Holds text fields plus an integer key and a timestamp, all starting null; Clone returns a new
 * instance holding the same values.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableFactureLibelleImpr
    {
		public Nullable<int> vlFliNoEnreg;
		public Nullable<int> vlFliNoEnregFac;
		public string vszFliRefGuidFac;
		public string vszFliTitre;
		public string vszFliLibelle;
		public string vszFliCommentaire;
		public string vszFliPiedFacture;
		public string vszFliInformationsGeneralesFacture;
		public string vszFliGuid;
		public Nullable<DateTime> vFliTimeStamp;
        
        public TableFactureLibelleImpr Clone()
        {
			         return (TableFactureLibelleImpr)this.MemberwiseClone();
        }
    }
}
