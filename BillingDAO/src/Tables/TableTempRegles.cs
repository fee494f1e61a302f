/*
 * Nullable public fields with a Clone that returns an independent copy. The class holds a
 * percentage flag, a percentage and an amount, but computes neither value from the other.
 */
using System;

namespace BillingDAO.Tables
{

	public class TableTempRegles
	{
	
		public string vszTrgNoPoste;
		public Nullable<int> vlTrgNoEnreg;
		public string vszTrgCodeApplication;
		public Nullable<int> vlTrgRegNoEnreg;
		public string vszTrgRegGuid;
		public Nullable<int> vlTrgRegNoEnregMis;
		public string vszTrgRegRefGuidMis;
		/// <summary>
		/// These three ordering-style fields are plain nullable ints. Sorting by them with
		/// Comparer&lt;int?&gt;.Default puts null before any value.
		/// </summary>
		public Nullable<int> vlTrgRegNumeroOrdre;
		public Nullable<int> vlTrgRegRegroupement;
		public Nullable<int> vlTrgRegRang;
		public Nullable<DateTime> vTrgRegMois;
		public Nullable<int> vlTrgRegNoEnregCaf;
		public string vszTrgRegRefGuidCaf;
		public string vszTrgRegCodeCategorie;
		public string vszTrgRegCodeStatistique;
		public string vszTrgRegLibelle;
		/// <summary>
		/// Setting this flag neither clears nor fills vlfTrgRegPourcentage or vlfTrgRegMontant, so
		/// both may be set or both may be null.
		/// </summary>
		public Nullable<int> viTrgRegEstPourcentage;
		public Nullable<double> vlfTrgRegPourcentage;
		public Nullable<double> vlfTrgRegMontant;
		public string vszTrgRegCompte;
		public string vszTrgRegCodeSectionAnalytique;
		public string vszTrgRegCodeCommentaire;
		public Nullable<int> viTrgRegRegleNonReconductible;
		public TableTempRegles Clone()
		{
			return (TableTempRegles) MemberwiseClone();
		}
	}
}
