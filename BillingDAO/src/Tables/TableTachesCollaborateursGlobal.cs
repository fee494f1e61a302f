/*
 * Public nullable fields: NoEnreg integers first, RefGuid strings later in the same suffix order,
 * and minute counts, flags and double totals between them. Clone copies every field into a new,
 * independent object.
 */
using System;

namespace BillingDAO.Tables
{

	public class TableTachesCollaborateursGlobal
	{
	
		public Nullable<int> vlTagNoEnreg;
		public Nullable<int> vlTagNoEnregCol;
		public Nullable<int> vlTagNoEnregMis;
		public Nullable<int> vlTagNoEnregBag;
		public Nullable<int> vlTagNoEnregBua;
		public Nullable<int> vlTagNoEnregPam;
		public Nullable<int> vlTagNoEnregCoa;
		public Nullable<DateTime> vTagDate;
		/// <summary>
		/// These are ints. vlTagNombreMinutesBudgetees 120 minus vlTagNombreMinutesAffectees 90
		/// gives 30, but the result is null if either is unset.
		/// </summary>
		public Nullable<int> vlTagNombreMinutesBudgetees;
		public Nullable<int> vlTagNombreMinutesAffectees;
		public Nullable<int> viTagFait;
		public Nullable<int> viTagSaisieTemps;
		public Nullable<int> viTagAffectationAutomatique;
		public Nullable<double> vlfTagPrixVenteTotalParNiveau;
		public Nullable<double> vlfTagPrixVenteTotalParCollabo;
		public Nullable<double> vlfTagPrixRevientTotalParNiveau;
		public Nullable<double> vlfTagPrixRevientTotalParCollabo;
		public string vszTagRefGuidCol;
		public string vszTagRefGuidMis;
		public string vszTagRefGuidBag;
		public string vszTagRefGuidBua;
		public string vszTagRefGuidPam;
		public string vszTagRefGuidCoa;
		public Nullable<DateTime> vTagTimeStamp;
		public string vszTagGuid;
		public TableTachesCollaborateursGlobal Clone()
		{
			return (TableTachesCollaborateursGlobal) MemberwiseClone();
		}
	}
}
