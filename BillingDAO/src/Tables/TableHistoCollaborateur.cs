/*
 * Plain record of nullable fields that callers set directly; Clone copies every field into a new
 * instance.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableHistoCollaborateur
    {
		public Nullable<int> vlHcoNoEnreg;
		/// <summary>
		/// vHcoDateDebut and vHcoDateFin are independent Nullable&lt;DateTime&gt; values; the class
		/// does not check their order or that either one is set.
		/// </summary>
		public Nullable<DateTime> vHcoDateDebut;
		public Nullable<DateTime> vHcoDateFin;
		public Nullable<double> vlfHcoPrixRevientHoraire;
		public Nullable<double> vlfHcoPrixVenteHoraire;
		public Nullable<int> vlHcoNoEnregPrd;
		public string vszHcoRefGuidPrd;
		public Nullable<double> vlfHcoPrixRevientKilometrique;
		public string vszHcoNumeroPoste;
		public Nullable<double> vlfHcoCoefficientValorisation;
		public string vszHcoTypeVehicule;
		public string vszHcoNumeroMineralogique;
		public string vszHcoGuid;
		public Nullable<DateTime> vHcoTimeStamp;
        
        public TableHistoCollaborateur Clone()
        {
			         return (TableHistoCollaborateur)this.MemberwiseClone();
        }
    }
}
