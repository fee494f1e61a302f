/*
 * Nullable public fields plus Clone, and a new instance starts with every field null. The integer
 * and string fields sharing the suffixes ColOrigine, ColReport, Bua, Bag and Pam are independent
 * of each other.
 */
using System;

namespace BillingDAO.Tables
{

	public class TablePlanningActiviteModif
	{
	
		public Nullable<int> vlPamNoEnreg;
		public Nullable<int> vlPamNoEnregColOrigine;
		public string vszPamRefGuidColOrigine;
		public Nullable<int> vlPamNoEnregColReport;
		public string vszPamRefGuidColReport;
		public Nullable<DateTime> vPamDate;
		public Nullable<int> vlPamNombreMinutes;
		public string vszPamEtat;
		public Nullable<DateTime> vPamDateReport;
		public string vszPamTypeGestionBudgetMission;
		public Nullable<int> vlPamNoEnregBua;
		public Nullable<int> vlPamNoEnregBag;
		/// <summary>
		/// This has the same prefix as vlPamNoEnreg, and the class does not stop both from holding
		/// the same value.
		/// </summary>
		public Nullable<int> vlPamNoEnregPam;
		public string vszPamRefGuidBua;
		public string vszPamRefGuidBag;
		public string vszPamRefGuidPam;
		public Nullable<DateTime> vPamTimeStamp;
		public string vszPamGuid;
		public TablePlanningActiviteModif Clone()
		{
			return (TablePlanningActiviteModif) MemberwiseClone();
		}
	}
}
