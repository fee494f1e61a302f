/*
 * Fifteen public fields, null until set; Clone returns an independent copy.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableDossierVerrou
    {
		public int? vlDvrNoEnreg;
		public int? vlDvrNoEnregDos;
		public string vszDvrRefGuidDos;
		/// <summary>
		/// Nothing here checks that vDvrDateDebut is before vDvrDateFin; either may be null on its
		/// own.
		/// </summary>
		public DateTime? vDvrDateDebut;
		public DateTime? vDvrDateFin;
		public int? viDvrCloture;
		public string vszDvrCiviliteInterlocuteurRelance;
		/// <summary>
		/// These four are double?, so fractional values fit and null stays distinct from 0.0.
		/// </summary>
		public double? vlfDvrCapitalSocialEuros;
		public double? vlfDvrPrixDeVenteBudgeteSurLeDossier;
		public double? vlfDvrNombreDeSituation;
		public double? vlfDvrNombreHeuresPrevues;
		public string vszDvrPeriodiciteTenueComplete;
		public string vszDvrPeriodiciteChargesSociales;
		public string vszDvrGuid;
		public DateTime? vDvrTimeStamp;

        public TableDossierVerrou Clone()
        {
            return (TableDossierVerrou)this.MemberwiseClone();
        }
    }
}
