/*
 * Plain record of sixty-eight public fields, each a string, a nullable int, a nullable double or a
 * nullable DateTime, so a new instance has every field null. No member computes, validates or
 * links values; callers fill and read the fields directly. Clone yields a copy that shares no
 * mutable state with the original.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableDossierAutre
    {
		public int? vlDodNoEnreg;
		/// <summary>
		/// vlDodNoEnregDos and vszDodRefGuidDos are stored independently; nothing here keeps them
		/// consistent with each other.
		/// </summary>
		public int? vlDodNoEnregDos;
		public string vszDodRefGuidDos;
		public string vszDodPathBaseNameComptaMP100Mae;
		public string vszDodCodeBanqueDossierGesCab;
		public string vszDodCodeGuichetDossierGesCab;
		public string vszDodNumeroCompteDossierGesCab;
		public string vszDodCleRIBDossierGesCab;
		public string vszDodNomBanqueDossierGesCab;
		public string vszDodAdresseBanqueDossierGesCab;
		public string vszDodClefIBANDossierGesCab;
		public string vszDodCodePaysIBANDossierGesCab;
		public string vszDodInformationsBancaires;
		public string vszDodCodeBICGesCab;
		public string vszDodCodePays;
		public string vszDodCodeDepartement;
		public DateTime? vDodDateCessationActivite;
		public string vszDodTypeTitresSociete;
		public string vszDodDirigeantRegimeMatrimonial;
		public string vszDodDirigeantStatutConjoint;
		/// <summary>
		/// A double?, so fractional values are accepted and null stays distinct from 0.0.
		/// </summary>
		public double? vlfDodDirigeantNbreEnfantsACharge;
		public DateTime? vDodDirigeantDateNaissance;
		public int? viDodRecupEcrituresMP100AvantAutomatisation;
		public int? viDodAutomatisationTraitementsMP100;
		public string vszDodInformationsBancairesCabinet;
		public string vszDodNumeroNationalEmetteurGesCab;
		public string vszDodRecetteImpotNumeroRecette;
		public string vszDodRecetteImpotNumeroDossier;
		public string vszDodRecetteImpotNumeroCle;
		public string vszDodRecetteImpotNumeroCDI;
		public string vszDodRecetteImpotNumeroInspection;
		public string vszDodCoolIdFacturation;
		public string vszDodImprFactureLibelleSocCapitalEurosLibelleLibre;
		public string vszDodCiviliteResponsableEntreprise;
		public string vszDodIBANNonFormateDossier;
		public int? viDodIBANEtrangerDossier;
		public string vszDodIBANNonFormateDossierGesCab;
		public int? viDodIBANEtrangerDossierGesCab;
		public string vszDodIBANCodeDeviseISO;
		public string vszDodIBANCodeDeviseISOGesCab;
		public double? vlfDodTauxAugmentationReglesPlanFacturation;
		/// <summary>
		/// Held as int?; code that increments it must handle null first, since null + 1 is null in
		/// C#.
		/// </summary>
		public int? vlDodNumeroVirementEBICS;
		public int? viDodCollaboCabinetSansPrixRevient;
		public int? viDodCacherCollaborateursAutresEntites;
		public string vszDodTypeFonctionnementEntreprise;
		public string vszDodTemperamentDirigeant;
		public string vszDodRisqueClient;
		public string vszDodRisquePourcentage;
		public string vszDodOrigineDossier;
		public string vszDodPrescriptionCliente;
		public string vszDodPrescriptionCollaborative;
		public string vszDodPrescriptionContact;
		public string vszDodPrescriptionReseau;
		public int? viDodActivationContacts;
		/// <summary>
		/// The four GesCab fields here and the four Paye fields after them have the same types in
		/// the same order (int?, int?, string, string), so one group can be copied onto the other
		/// field for field.
		/// </summary>
		public int? vlDodIBANJourCompensationGesCab;
		public int? vlDodIBANNumeroRemiseClientGesCab;
		public string vszDodIBANNatureCodeIdentifiantGesCab;
		public string vszDodIBANNumeroIdentifiantGesCab;
		public int? vlDodIBANJourCompensationPaye;
		public int? vlDodIBANNumeroRemiseClientPaye;
		public string vszDodIBANNatureCodeIdentifiantPaye;
		public string vszDodIBANNumeroIdentifiantPaye;
		public string vszDodCoolId;
		public DateTime? vDodDateSuppressionDossier;
		public int? viDodDossierSupprime;
		public string vszDodTelephone2;
		public string vszDodGuid;
		public DateTime? vDodTimeStamp;

        /// <summary>
        /// Every field is a string or a nullable struct, so this shallow copy is in effect a full
        /// copy: setting a field on the clone leaves the source unchanged.
        /// </summary>
        public TableDossierAutre Clone()
        {
            return (TableDossierAutre)this.MemberwiseClone();
        }
    }
}
