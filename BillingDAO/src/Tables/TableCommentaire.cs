/*
 * Carries nullable public fields with no behaviour besides Clone. Every field is a string or a
 * nullable value, so the member-wise copy is independent of the source.
 */
using System;

namespace BillingDAO.Tables
{

	public class TableCommentaire
	{
	
		public Nullable<int> vlComNoEnreg;
		public Nullable<int> vlComNoEnregDos;
		public string vszComRefGuidDos;
		public string vszComCodeCommentaire;
		public string vszComTypeCommentaire;
		public string vszComLibelleCommentaire;
		public Nullable<int> viComVerrou;
		public string vszComGuid;
		public Nullable<DateTime> vComTimeStamp;
		public TableCommentaire Clone()
		{
			return (TableCommentaire) MemberwiseClone();
		}
	}
}
