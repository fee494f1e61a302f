/*
 * Plain record of fifteen public fields, mostly strings, all null on construction; Clone returns
 * an independent copy.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableDossierLibelle
    {
		public int? vlDolNoEnreg;
		public int? vlDolNoEnregDos;
		public string vszDolRefGuidDos;
		public string vszDolEntiteIntituleFacture;
		public string vszDolEntiteIntituleAvoir;
		/// <summary>
		/// The four EnteteFacture fields are separate strings numbered 1 to 4, not an array, so
		/// code looping over them must name each one.
		/// </summary>
		public string vszDolEntiteEnteteFacture1;
		public string vszDolEntiteEnteteFacture2;
		public string vszDolEntiteEnteteFacture3;
		public string vszDolEntiteEnteteFacture4;
		public string vszDolEntiteLibelleForfait;
		public string vszDolEntiteLibelleTP;
		public string vszDolEntitePiedFacture;
		public string vszDolEntiteInformationsGeneralesFacture;
		public string vszDolGuid;
		public DateTime? vDolTimeStamp;

        public TableDossierLibelle Clone()
        {
            return (TableDossierLibelle)this.MemberwiseClone();
        }
    }
}
