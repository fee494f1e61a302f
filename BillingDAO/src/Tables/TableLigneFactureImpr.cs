/*
 * Plain record of nullable fields with no timestamp; the fields start null, callers set them, and
 * Clone copies them in full.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableLigneFactureImpr
    {
		public Nullable<int> vlLfiNoEnreg;
		public Nullable<int> vlLfiNoEnregFac;
		public string vszLfiRefGuidFac;
		public Nullable<int> viLfiAnnexe;
		public Nullable<int> vlLfiRang;
		public Nullable<int> viLfiSousTotal;
		public Nullable<int> viLfiSousTotalRegrptFOAC;
		/// <summary>
		/// vlfLfiMontantTotal is its own field rather than being computed from vlfLfiNombre and
		/// vlfLfiPrixUnitaire, so the three can disagree unless callers keep them in step.
		/// </summary>
		public Nullable<double> vlfLfiNombre;
		public Nullable<double> vlfLfiMontantTotal;
		public Nullable<double> vlfLfiMontantTotalEnDeviseEtrangere;
		public Nullable<double> vlfLfiPrixUnitaire;
		public Nullable<double> vlfLfiTauxTVA;
		public string vszLfiLibelleLigne;
		public string vszLfiLibelleRupture;
		public Nullable<int> vlLfiNoEnregCof;
		public string vszLfiRefGuidCof;
		public string vszLfiGuid;
        
        public TableLigneFactureImpr Clone()
        {
			         return (TableLigneFactureImpr)this.MemberwiseClone();
        }
    }
}
