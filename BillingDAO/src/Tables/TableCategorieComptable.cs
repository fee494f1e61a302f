/*
 * Plain holder of nullable public fields with a Clone method, and a new instance has every field
 * null. The integer and string fields that share a suffix, such as NoEnregMbu and RefGuidMbu, are
 * set independently.
 */
using System;

namespace BillingDAO.Tables
{

	public class TableCategorieComptable
	{
	
		public Nullable<int> vlCacNoEnreg;
		public string vszCacLibelleCategorieComptable;
		public string vszCacCommentaire;
		public Nullable<int> vlCacNoEnregPrdLogicielNam;
		public string vszCacRefGuidPrdLogicielNam;
		/// <summary>
		/// These two are doubles, so results keep binary rounding: 0.1 + 0.2 gives
		/// 0.30000000000000004.
		/// </summary>
		public Nullable<double> vlfCacNombreSalaries;
		public Nullable<double> vlfCacChiffreAffaires;
		public Nullable<int> vlCacNoEnregPrdModeRegltNam;
		public string vszCacRefGuidPrdModeRegltNam;
		public Nullable<int> vlCacNoEnregPrdActGenNam;
		public string vszCacRefGuidPrdActGenNam;
		public Nullable<int> viCacFacturationAuForfait;
		public Nullable<int> vlCacNoEnregMbu;
		public string vszCacRefGuidMbu;
		public Nullable<int> vlCacNbrePeriodicitePlanFacturation;
		public Nullable<int> vlCacNoEnregCaf;
		public string vszCacRefGuidCaf;
		public string vszCacGuid;
		public Nullable<DateTime> vCacTimeStamp;
		public TableCategorieComptable Clone()
		{
			// A shallow member-wise copy is enough here, because strings are immutable and
			// nullables are copied by value.
			return (TableCategorieComptable) MemberwiseClone();
		}
	}
}
