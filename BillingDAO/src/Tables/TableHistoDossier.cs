/*
 * Plain record of nullable fields, copied in full by Clone; it has no timestamp or Guid field of
 * its own.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableHistoDossier
    {
		public Nullable<int> vlHdoNoEnreg;
		public Nullable<int> vlHdoNoEnregDos;
		public string vszHdoRefGuidDos;
		/// <summary>
		/// vHdoDateDebut and vHdoDateFin are stored independently, with no check on their order or
		/// on either one being null.
		/// </summary>
		public Nullable<DateTime> vHdoDateDebut;
		public Nullable<DateTime> vHdoDateFin;
		public Nullable<double> vlfHdoTauxTVANormal;
		public Nullable<double> vlfHdoTauxTVAReduit;
		public string vszHdoCompteTVANormal;
		public string vszHdoCompteTVAReduit;
		public string vszHdoModeTVA_AcquitteeSelon;
		public string vszHdoCompteDefautAcompteDeduit;
		public string vszHdoCompteDefautTVAAcompteDeduit;
        
        public TableHistoDossier Clone()
        {
			         return (TableHistoDossier)this.MemberwiseClone();
        }
    }
}
