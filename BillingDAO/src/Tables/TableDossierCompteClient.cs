/*
 * Plain record of fifteen public fields, null until set, with no Guid or timestamp field of its
 * own; Clone gives an independent copy.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableDossierCompteClient
    {
		public int? vlDccNoEnreg;
		public string vszDccCompte;
		public string vszDccCodeSectionAnalytique;
		public string vszDccCompteForFD;
		public string vszDccCodeSectionAnalytiqueForFD;
		/// <summary>
		/// Two int? and two string fields carry Dossier and Entite variants separately; nothing
		/// here keeps each int matched with its string.
		/// </summary>
		public int? vlDccNoEnregDosDossier;
		public int? vlDccNoEnregDosEntite;
		public string vszDccRefGuidDosDossier;
		public string vszDccRefGuidDosEntite;
		public string vszDccNumeroMandatSEPAGesCab;
		public DateTime? vDccDateSignatureSEPAGesCab;
		public int? viDccMandatPonctuelSEPAGesCab;
		public string vszDccNumeroMandatSEPAPaye;
		public DateTime? vDccDateSignatureSEPAPaye;
		public int? viDccMandatPonctuelSEPAPaye;

        public TableDossierCompteClient Clone()
        {
            return (TableDossierCompteClient)this.MemberwiseClone();
        }
    }
}
