/*
 * Plain record of twenty-one public fields, each a string or a nullable value, all null on a new
 * instance; no member checks or links their values.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableCompteExercice
    {
		public int? vlCpxNoEnreg;
		public string vszCpxCompte;
		public int? vlCpxNoEnregExe;
		public string vszCpxRefGuidExe;
		public string vszCpxTypeClientFournisseur;
		public string vszCpxLibelle;
		public int? viCpxEstCollectif;
		public int? viCpxComptabilisationAnalytique;
		public int? viCpxEstAuxiliaire;
		public int? viCpxEstVerrouille;
		public int? viCpxEstSupervise;
		public int? viCpxEstCentralisable;
		public int? viCpxEstLettrable;
		public int? viCpxRelancer;
		public string vszCpxCompteCollectif;
		public int? vlCpxNiveauRelance;
		public DateTime? vCpxDateRelanceComptaCoala;
		public DateTime? vCpxDateRelanceSQL;
		public string vszCpxCodeSectionAnalytique;
		public string vszCpxGuid;
		public DateTime? vCpxTimeStamp;

        /// <summary>
        /// MemberwiseClone copies every field, and strings are immutable while the rest are
        /// nullable structs, so later edits to the copy never show in this instance.
        /// </summary>
        public TableCompteExercice Clone()
        {
            return (TableCompteExercice)this.MemberwiseClone();
        }
    }
}
