/*
 * Plain record of sixteen public string or nullable fields, all null until assigned, with a Clone
 * that yields an independent copy.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableComptes
    {
		/// <summary>
		/// vlCptNoEnregDos and vszCptRefGuidDos are separate fields; nothing in this class keeps
		/// the two consistent.
		/// </summary>
		public int? vlCptNoEnregDos;
		public string vszCptRefGuidDos;
		public string vszCptCompte;
		public string vszCptTypeClientFournisseur;
		public string vszCptLibelle;
		public int? viCptEstCollectif;
		public string vszCptCompteCollectif;
		public int? viCptRelancer;
		public int? vlCptNiveauRelance;
		public int? viCptComptabilisationAnalytique;
		public string vszCptCodeSectionAnalytique;
		public int? viCptEstAuxiliaire;
		public int? viCptEstVerrouille;
		public int? viCptEstSupervise;
		public string vszCptGuid;
		public DateTime? vCptTimeStamp;

        public TableComptes Clone()
        {
            return (TableComptes)this.MemberwiseClone();
        }
    }
}
