/*
 * Plain record of nullable key, text and timestamp fields. Clone copies every field into a new
 * instance, and since strings are immutable, the copy and the original share nothing that can
 * change.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableFactureLibelle
    {
		public Nullable<int> vlFabNoEnreg;
		public Nullable<int> vlFabNoEnregFac;
		public string vszFabRefGuidFac;
		public string vszFabTitre;
		public string vszFabLibelle;
		public string vszFabCommentaire;
		public string vszFabPiedFacture;
		public string vszFabLibelleComptabilisation;
		public string vszFabErreur;
		public string vszFabCommentairePrlvt;
		public string vszFabGuid;
		public Nullable<DateTime> vFabTimeStamp;
        
        public TableFactureLibelle Clone()
        {
			         return (TableFactureLibelle)this.MemberwiseClone();
        }
    }
}
