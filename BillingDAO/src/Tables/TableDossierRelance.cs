/*
 * Eleven public fields, null until set; Clone returns an independent copy.
 */
namespace BillingDAO.Tables
{
    public class TableDossierRelance
    {
		public int? vlDorNoEnreg;
		public int? vlDorNoEnregDos;
		public string vszDorRefGuidDos;
		public string vszDorEnteteReleve;
		public string vszDorPiedReleve;
		/// <summary>
		/// The Relance fields come as Entete/Pied pairs numbered 1 to 3 rather than an array, so
		/// each level is named explicitly.
		/// </summary>
		public string vszDorEnteteRelance1;
		public string vszDorPiedRelance1;
		public string vszDorEnteteRelance2;
		public string vszDorPiedRelance2;
		public string vszDorEnteteRelance3;
		public string vszDorPiedRelance3;

        public TableDossierRelance Clone()
        {
            return (TableDossierRelance)this.MemberwiseClone();
        }
    }
}
