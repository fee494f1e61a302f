/*
 * Plain record of twenty-four public fields, with no Guid or timestamp field, all null until set;
 * Clone returns an independent copy.
 */
namespace BillingDAO.Tables
{
    public class TableDossierMail
    {
		public int? vlDmaNoEnreg;
		public int? vlDmaNoEnregDos;
		public string vszDmaRefGuidDos;
		/// <summary>
		/// The fields from here on form two parallel groups, suffixed MailFacture and MailRelRel;
		/// the MailFacture group has three extra strings (AdresseEmail, NomFacture, NomAvoir) that
		/// the other lacks.
		/// </summary>
		public int? viDmaPrioriteHauteMailFacture;
		public int? viDmaAccuseReceptionMailFacture;
		public int? viDmaAccuseLectureMailFacture;
		public int? viDmaVisualiserMailFactureAvantEnvoiDepuisGroupe;
		public string vszDmaPathFileNameSignatureMailFacture;
		public string vszDmaTexteObjetMailFacture;
		public string vszDmaTexteCorpsMailFacture;
		public string vszDmaAdresseEmailFacture;
		public string vszDmaNomFactureMailFacture;
		public string vszDmaNomAvoirMailFacture;
		public string vszDmaPoliceCaracteresCorpsMailFacture;
		/// <summary>
		/// A double?, so a fractional value is allowed and null is distinct from 0.0.
		/// </summary>
		public double? vlfDmaTailleCaracteresCorpsMailFacture;
		public int? viDmaPrioriteHauteMailRelRel;
		public int? viDmaAccuseReceptionMailRelRel;
		public int? viDmaAccuseLectureMailRelRel;
		public int? viDmaVisualiserMailRelRelAvantEnvoi;
		public string vszDmaPathFileNameSignatureMailRelRel;
		public string vszDmaTexteObjetMailRelRel;
		public string vszDmaTexteCorpsMailRelRel;
		public string vszDmaPoliceCaracteresCorpsMailRelRel;
		public double? vlfDmaTailleCaracteresCorpsMailRelRel;

        public TableDossierMail Clone()
        {
            return (TableDossierMail)this.MemberwiseClone();
        }
    }
}
