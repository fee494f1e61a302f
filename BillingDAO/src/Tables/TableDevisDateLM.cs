/*
 * Largest record here: dates, integer and string pairs that share a suffix, and double totals, all
 * in public nullable fields. Nothing validates them. Clone returns an independent member-wise
 * copy, and a new instance starts with every field null.
 */
using System;

namespace BillingDAO.Tables
{

	public class TableDevisDateLM
	{
	
		public Nullable<int> vlDdlNoEnreg;
		public string vszDdlLibelleDevisDateLM;
		public string vszDdlNumeroDevisPiece;
		/// <summary>
		/// A string and an integer variant sit side by side here, and setting one leaves the other
		/// unchanged.
		/// </summary>
		public Nullable<int> vlDdlNumeroDevisNombre;
		public string vszDdlCommentaire;
		public string vszDdlCommentaireInvalidation;
		/// <summary>
		/// Each of these dates may be null on its own. No order is enforced among creation,
		/// validation, signature, invalidation and expiration.
		/// </summary>
		public Nullable<DateTime> vDdlDateCreation;
		public Nullable<DateTime> vDdlDateValidation;
		public Nullable<DateTime> vDdlDateSignature;
		public Nullable<DateTime> vDdlDateInvalidation;
		public Nullable<DateTime> vDdlDateExpiration;
		/// <summary>
		/// Each of the four ColCreation, ColValidation, ColSignature and ColInvalidation suffixes
		/// has its own NoEnreg and RefGuid pair. Setting a date above fills none of them.
		/// </summary>
		public Nullable<int> vlDdlNoEnregColCreation;
		public string vszDdlRefGuidColCreation;
		public Nullable<int> vlDdlNoEnregColValidation;
		public string vszDdlRefGuidColValidation;
		public Nullable<int> vlDdlNoEnregColSignature;
		public string vszDdlRefGuidColSignature;
		public Nullable<int> vlDdlNoEnregColInvalidation;
		public string vszDdlRefGuidColInvalidation;
		public Nullable<int> vlDdlNoEnregDosEntite;
		public string vszDdlRefGuidDosEntite;
		public Nullable<int> vlDdlNoEnregDosDossier;
		public string vszDdlRefGuidDosDossier;
		public Nullable<int> vlDdlNoEnregCac;
		public string vszDdlRefGuidCac;
		/// <summary>
		/// Subtracting two of these, as in vDdlDateFinDevis - vDdlDateDebutDevis, gives a TimeSpan?
		/// that is null when either side is unset.
		/// </summary>
		public Nullable<DateTime> vDdlDateDebutDevis;
		public Nullable<DateTime> vDdlDateFinDevis;
		public Nullable<DateTime> vDdlDateDebutExercice;
		public Nullable<DateTime> vDdlDateFinExercice;
		public Nullable<int> viDdlFacturationAuForfait;
		public Nullable<int> vlDdlNoEnregMim;
		public string vszDdlRefGuidMim;
		public Nullable<int> vlDdlNoEnregMbu;
		public string vszDdlRefGuidMbu;
		public Nullable<int> vlDdlNbrePeriodicitePlanFacturation;
		public Nullable<int> vlDdlNoEnregCaf;
		public string vszDdlRefGuidCaf;
		public Nullable<int> vlDdlNoEnregPrdMetierNam;
		public string vszDdlRefGuidPrdMetierNam;
		public Nullable<int> vlDdlNoEnregPrdFiliereNam;
		public string vszDdlRefGuidPrdFiliereNam;
		public Nullable<int> vlDdlNoEnregPrdModeRegltNam;
		public string vszDdlRefGuidPrdModeRegltNam;
		public Nullable<int> vlDdlNoEnregPrdLogicielNam;
		public string vszDdlRefGuidPrdLogicielNam;
		public Nullable<int> viDdlLogicielComptabiliteDonneesRecuperables;
		public Nullable<int> vlDdlNoEnregPrdActGenNam;
		public string vszDdlRefGuidPrdActGenNam;
		/// <summary>
		/// From here the values are doubles, so sums carry binary rounding. A null operand makes a
		/// lifted sum null, so one unset field blanks a total built with +.
		/// </summary>
		public Nullable<double> vlfDdlNombreSalaries;
		public Nullable<double> vlfDdlChiffreAffaires;
		public Nullable<double> vlfDdlPrixVenteTotalHTAvecRemise;
		public Nullable<double> vlfDdlPrixVenteTotalHTSansRemise;
		public Nullable<double> vlfDdlRemiseTotalHTCategorieRC;
		public Nullable<double> vlfDdlRemiseTotalHTCategorieRF;
		public Nullable<double> vlfDdlRemiseGlobaleHTCategorieRC;
		public Nullable<double> vlfDdlRemiseGlobaleHTCategorieRF;
		public Nullable<double> vlfDdlRemiseMissionHTCategorieRC;
		public Nullable<double> vlfDdlRemiseMissionHTCategorieRF;
		public Nullable<double> vlfDdlPrixRevientTotalHTCategorieTP;
		public string vszDdlGuid;
		public Nullable<DateTime> vDdlTimeStamp;
		public TableDevisDateLM Clone()
		{
			return (TableDevisDateLM) MemberwiseClone();
		}
	}
}
