/*
 * Nullable public fields with a Clone that returns a new object holding the same values. A fresh
 * instance leaves all of them null.
 */
using System;

namespace BillingDAO.Tables
{

	public class TableDevisFiliereEtatDevis
	{
	
		public Nullable<int> vlDfeNoEnreg;
		public Nullable<int> vlDfeNoEnregPrdFiliereNam;
		public string vszDfeRefGuidPrdFiliereNam;
		public Nullable<int> vlDfeNoEnregPrdEtatDevisNam;
		public string vszDfeRefGuidPrdEtatDevisNam;
		public string vszDfeDocPdfConcatExtensionInFileName;
		public string vszDfeDocPdfConcatPrefixeInFileName;
		/// <summary>
		/// Both flags are Nullable&lt;int&gt;. Reading .Value while one is unset throws
		/// InvalidOperationException, while GetValueOrDefault() gives 0 for null.
		/// </summary>
		public Nullable<int> viDfeDocPdfConcatNoEnregDllInFileName;
		public Nullable<int> viDfeDocPdfConcatCreationFile;
		public string vszDfeCommentaire;
		public string vszDfeGuid;
		public Nullable<DateTime> vDfeTimeStamp;
		public TableDevisFiliereEtatDevis Clone()
		{
			return (TableDevisFiliereEtatDevis) MemberwiseClone();
		}
	}
}
