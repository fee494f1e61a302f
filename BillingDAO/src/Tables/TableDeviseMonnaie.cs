/*
 * Plain record of thirteen public string or nullable fields, null until set, with Clone giving an
 * independent copy.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableDeviseMonnaie
    {
		public int? vlDmoNoEnreg;
		public string vszDmoLibelleEntiteResponsable;
		public string vszDmoLibelleDevise;
		public string vszDmoCodeDeviseISO;
		/// <summary>
		/// Held as a string rather than a number, so any leading zeros in the stored text are
		/// preserved.
		/// </summary>
		public string vszDmoCodeNumeriqueDevise;
		public int? viDmoAfficherDevise;
		public int? viDmoObsolete;
		public string vszDmoNomSousUniteMonetaire;
		public int? viDmoSousUniteMillime;
		public int? viDmoSousUniteCentime;
		public int? viDmoSousUniteSans;
		public string vszDmoGuid;
		public DateTime? vDmoTimeStamp;

        public TableDeviseMonnaie Clone()
        {
            return (TableDeviseMonnaie)this.MemberwiseClone();
        }
    }
}
