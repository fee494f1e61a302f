/*
 * Plain record of nullable fields that start null. vHqaDateDebut and vHqaDateFin are not checked
 * against each other, the two double fields are not derived from each other, and Clone copies
 * every field.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableHistoQualification
    {
		public Nullable<int> vlHqaNoEnreg;
		public Nullable<int> vlHqaNoEnregDos;
		public string vszHqaRefGuidDos;
		public Nullable<int> vlHqaNoEnregPrd;
		public string vszHqaRefGuidPrd;
		public Nullable<DateTime> vHqaDateDebut;
		public Nullable<DateTime> vHqaDateFin;
		public Nullable<double> vlfHqaPrixVenteHoraire;
		public Nullable<double> vlfHqaPrixRevientHoraire;
		public string vszHqaGuid;
		public Nullable<DateTime> vHqaTimeStamp;
        
        public TableHistoQualification Clone()
        {
			         return (TableHistoQualification)this.MemberwiseClone();
        }
    }
}
