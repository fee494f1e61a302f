/*
 * Eight nullable public fields, null when constructed; lacking a Clone method, a copy must assign
 * each field.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableCompteur_Mois
    {
		public int? vlCmmNoEnreg;
		public int? vlCmmMois;
		public int? vlCmmAnnee;
		public int? vlCmmNumero;
		public int? vlCmmNoEnregDos;
		public string vszCmmRefGuidDos;
		public string vszCmmGuid;
		public DateTime? vCmmTimeStamp;

    }
}
