/*
 * Four nullable public fields plus a Clone that copies them member by member into a new object.
 */
using System;

namespace BillingDAO.Tables
{

	public class TableCommentaireTache
	{
	
		public Nullable<int> vlCoaNoEnreg;
		public string vszCoaLibelleCommentaire;
		public Nullable<DateTime> vCoaTimeStamp;
		public string vszCoaGuid;
		public TableCommentaireTache Clone()
		{
			return (TableCommentaireTache) MemberwiseClone();
		}
	}
}
