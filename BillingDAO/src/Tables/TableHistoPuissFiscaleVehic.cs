/*
 * Plain record of nullable fields. vHpfDateDebut and vHpfDateFin are stored independently with no
 * order check, and Clone copies every field into a new instance.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableHistoPuissFiscaleVehic
    {
		public Nullable<int> vlHpfNoEnreg;
		public Nullable<int> vlHpfNoEnregDos;
		public string vszHpfRefGuidDos;
		public Nullable<int> vlHpfNoEnregPrd;
		public string vszHpfRefGuidPrd;
		public Nullable<DateTime> vHpfDateDebut;
		public Nullable<DateTime> vHpfDateFin;
		public Nullable<double> vlfHpfPrixRevientKilometrique;
		public string vszHpfGuid;
		public Nullable<DateTime> vHpfTimeStamp;
        
        public TableHistoPuissFiscaleVehic Clone()
        {
			         return (TableHistoPuissFiscaleVehic)this.MemberwiseClone();
        }
    }
}
