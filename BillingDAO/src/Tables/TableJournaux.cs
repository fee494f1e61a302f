/*
 * Plain record of nullable fields that callers assign directly; Clone copies every field into a
 * new instance.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableJournaux
    {
		public Nullable<int> vlJouNoEnreg;
		public Nullable<int> vlJouNoEnregExe;
		public string vszJouRefGuidExe;
		public string vszJouCodeJournal;
		public Nullable<DateTime> vJouDate;
		public string vszJouMonnaieDefaut;
		/// <summary>
		/// viJouLectureSeule and viJouClos are Nullable&lt;int&gt;, so they can hold null or any
		/// integer, and this class does not enforce them when other fields change.
		/// </summary>
		public Nullable<int> viJouLectureSeule;
		public Nullable<int> viJouClos;
		public string vszJouLibelle;
		public string vszJouCompteDefaut;
		public Nullable<int> vlJouNoEnregPrd;
		public string vszJouRefGuidPrd;
		public string vszJouGuid;
		public Nullable<DateTime> vJouTimeStamp;
        
        public TableJournaux Clone()
        {
			         return (TableJournaux)this.MemberwiseClone();
        }
    }
}
