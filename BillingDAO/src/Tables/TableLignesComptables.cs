/*
 * Plain record of nullable fields with no Guid or timestamp field, copied in full by Clone;
 * callers set each field directly.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableLignesComptables
    {
		public Nullable<int> vlLigNoEnreg;
		public Nullable<int> vlLigNoEnregJou;
		public string vszLigRefGuidJou;
		public Nullable<int> vlLigNumeroLigne;
		public string vszLigMonnaie;
		public Nullable<DateTime> vLigDate;
		public Nullable<DateTime> vLigDateCoala;
		public string vszLigCompte;
		public string vszLigCodeSectionAnalytique;
		public string vszLigLibelle;
		/// <summary>
		/// vlfLigDebit and vlfLigCredit are separate Nullable&lt;double&gt; fields. This class does
		/// not require either one to be zero or null, and it does not balance lines.
		/// </summary>
		public Nullable<double> vlfLigDebit;
		public Nullable<double> vlfLigCredit;
		public string vszLigLettrage;
		public string vszLigCommentaire;
		public Nullable<int> viLigEstRapprochee;
		public Nullable<DateTime> vLigDateRapprochement;
		public string vszLigPiece;
		public Nullable<int> viLigEstVerrouille;
		public Nullable<int> viLigPasRelancer;
		public string vszLigOrigineLigne;
		public Nullable<DateTime> vLigDateEcheance;
		public string vszLigModeReglement;
        
        public TableLignesComptables Clone()
        {
			         return (TableLignesComptables)this.MemberwiseClone();
        }
    }
}
