/*
 * Public fields carry nullable values and there is no other logic. Clone returns a field-by-field
 * copy. Every field is a string or a nullable value type, so changing the copy never changes the
 * source.
 */
using System;

namespace BillingDAO.Tables
{

	public class TableBudgetsActivites
	{
	
		public Nullable<int> vlBuaNoEnreg;
		/// <summary>
		/// Unset means null, and lifted arithmetic keeps it that way: vlBuaNombreMinutes + 30
		/// yields null, not 30.
		/// </summary>
		public Nullable<int> vlBuaNombreMinutes;
		public Nullable<DateTime> vBuaDateDebut;
		public Nullable<DateTime> vBuaDateFin;
		public Nullable<int> vlBuaQuantieme;
		public string vszBuaTypeGestionBudgetMission;
		public Nullable<int> vlBuaNoEnregMbu;
		public Nullable<int> vlBuaNoEnregMpi;
		public Nullable<int> vlBuaNoEnregMis;
		public Nullable<int> vlBuaNoEnregPrd;
		public Nullable<int> vlBuaNoEnregCol;
		public string vszBuaRefGuidMbu;
		public string vszBuaRefGuidMpi;
		public string vszBuaRefGuidMis;
		public string vszBuaRefGuidPrd;
		public string vszBuaRefGuidCol;
		public Nullable<DateTime> vBuaTimeStamp;
		public string vszBuaGuid;
		public TableBudgetsActivites Clone()
		{
			return (TableBudgetsActivites) MemberwiseClone();
		}
	}
}
