/*
 * Seven nullable public fields, all null when constructed; with no Clone method, copying means
 * assigning each field.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableCompteur_Annee
    {
		public int? vlCmaNoEnreg;
		public int? vlCmaAnnee;
		public int? vlCmaNumero;
		public int? vlCmaNoEnregDos;
		public string vszCmaRefGuidDos;
		public string vszCmaGuid;
		public DateTime? vCmaTimeStamp;

    }
}
