/*
 * Plain record of nullable fields that callers assign directly. Clone copies every field into a
 * new instance, and because each field is a string or a Nullable value, the copy shares nothing
 * mutable with the original.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableLignesFactures
    {
		public Nullable<int> vlLfaNoEnreg;
		public Nullable<int> vlLfaNoEnregFac;
		public string vszLfaRefGuidFac;
		public Nullable<int> vlLfaNoEnregMis;
		public string vszLfaRefGuidMis;
		public Nullable<int> vlLfaRegroupement;
		public Nullable<int> vlLfaRang;
		public string vszLfaCodeStatistique;
		public Nullable<int> vlLfaNumeroOrdre;
		public string vszLfaLibelle;
		/// <summary>
		/// vlfLfaMontant is stored apart from vlfLfaNombre and vlfLfaPrixUnitaire. This class never
		/// multiplies them, so any agreement between the three is up to callers.
		/// </summary>
		public Nullable<double> vlfLfaNombre;
		public Nullable<double> vlfLfaMontant;
		public Nullable<double> vlfLfaPrixUnitaire;
		public Nullable<double> vlfLfaTauxTVA;
		public string vszLfaCompte;
		public string vszLfaCodeSectionAnalytique;
		public Nullable<double> vlfLfaMontantEnDeviseEtrangere;
		public Nullable<int> vlLfaNoEnregCof;
		public string vszLfaRefGuidCof;
		public Nullable<int> viLfaGenerFactu;
		public Nullable<int> viLfaImprAnnexe;
		public Nullable<int> viLfaOrigLigneTP_RAFO;
		public string vszLfaGuid;
		public Nullable<DateTime> vLfaTimeStamp;
        
        public TableLignesFactures Clone()
        {
			         return (TableLignesFactures)this.MemberwiseClone();
        }
    }
}
