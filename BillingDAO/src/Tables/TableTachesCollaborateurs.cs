/*
 * Public nullable fields: NoEnreg integers, the matching RefGuid strings further down in the same
 * suffix order, flags, two date-times and double totals. Clone returns a member-wise copy that
 * shares nothing mutable.
 */
using System;

namespace BillingDAO.Tables
{

	public class TableTachesCollaborateurs
	{
	
		public Nullable<int> vlTacNoEnreg;
		public Nullable<int> vlTacNoEnregMis;
		public Nullable<int> vlTacNoEnregBua;
		public Nullable<int> vlTacNoEnregBag;
		public Nullable<int> vlTacNoEnregCoa;
		public Nullable<int> vlTacNoEnregPrd;
		public Nullable<int> vlTacNoEnregCol;
		public Nullable<int> vlTacNoEnregPam;
		public string vszTacOutlookId;
		/// <summary>
		/// These vi flags are Nullable&lt;int&gt;. Comparing with == 1 is false for both 0 and
		/// null, and GetValueOrDefault() reads null as 0.
		/// </summary>
		public Nullable<int> viTacSaisieTemps;
		public Nullable<int> viTacFait;
		public Nullable<int> viTacAffectationAutomatique;
		/// <summary>
		/// Nothing checks that vTacDateHeureFin follows vTacDateHeureDebut. Their difference is a
		/// TimeSpan? that is null if either one is unset.
		/// </summary>
		public Nullable<DateTime> vTacDateHeureDebut;
		public Nullable<DateTime> vTacDateHeureFin;
		public Nullable<double> vlfTacPrixVenteTotalParNiveau;
		public Nullable<double> vlfTacPrixVenteTotalParCollabo;
		public Nullable<double> vlfTacPrixVenteTotalParActivite;
		public Nullable<double> vlfTacPrixRevientTotalParNiveau;
		public Nullable<double> vlfTacPrixRevientTotalParCollabo;
		public Nullable<double> vlfTacPrixRevientTotalParActivite;
		public string vszTacRefGuidMis;
		public string vszTacRefGuidBua;
		public string vszTacRefGuidBag;
		public string vszTacRefGuidCoa;
		public string vszTacRefGuidPrd;
		public string vszTacRefGuidCol;
		public string vszTacRefGuidPam;
		public Nullable<DateTime> vTacTimeStamp;
		public string vszTacGuid;
		public TableTachesCollaborateurs Clone()
		{
			return (TableTachesCollaborateurs) MemberwiseClone();
		}
	}
}
