/*
 * Plain record of nullable fields with no logic other than Clone, which copies every field into a
 * new instance. A new instance starts with all fields null, so code reading Value on an int or
 * DateTime field must check HasValue first or it throws.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableExercices
    {
		public Nullable<int> vlExeNoEnreg;
		public Nullable<int> vlExeNoEnregDos;
		public string vszRefGuidDos;
		public Nullable<DateTime> vExeDateDebut;
		public Nullable<DateTime> vExeDateFin;
		public Nullable<int> viExeEstVerrouille;
		public Nullable<int> viExeEstClos;
		public string vszExeMonnaieDefaut;
		public Nullable<int> viExeComptabilisationAnalytique;
		public Nullable<int> viExeComptaAnaSansControle;
		public Nullable<int> vlExeTailleCodeCompte;
		public Nullable<int> vlExeTailleCodeJournal;
		public Nullable<int> viExeSaisieMultiEcheance;
		public Nullable<DateTime> vExeDateHeureExportEcritures;
		public Nullable<DateTime> vExeDateHeureExportComptes;
		public string vszExeRefGuidDos;
		public string vszExeGuid;
		public Nullable<DateTime> vExeTimeStamp;
        
        public TableExercices Clone()
        {
			         return (TableExercices)this.MemberwiseClone();
        }
    }
}
