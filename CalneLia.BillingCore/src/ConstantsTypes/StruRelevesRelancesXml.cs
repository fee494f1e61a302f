/*
 * Holds the options for producing client statements or reminders as public fields: an account
 * range, a billing group, civility and signer texts, several dates, an amount range and many
 * boolean switches. The ints, dates and amounts are nullable, so an unset option stays null and is
 * not confused with zero or a real date. Initialize sets only the output type; every other field
 * keeps its default of null or false. Clone makes a member-wise copy. Every field is a string, a
 * nullable value, an enum or a bool, so changing a field on the copy never changes the original.
 */
using System;

namespace CalneLia.BillingCore.ConstantsTypes
{
    public class StruRelevesRelancesXml
    {
        public string vszCodeEntite;
        public string vszNoCompteClientDebut;
        public string vszNoCompteClientFin;
        public string vszCodeGroupeFacturation;
        public string vszTitreCiviliteClientSaisiFormulaire;
        public string vszTitreCiviliteRspCabSaisiFormulaire;
        public string vszNomRspCabSaisiFormulaire;
        public int? viChoixRechClientDebiteurCrediteur;
        public EnumTypeSortieReleveRelance enumTypeSortieReleveRelanceFrm;
        public int? viChoixEtatReleveRelance;
        public int? viChoixEditionTitreCiviliteClient;
        public int? viChoixEditionTitreCiviliteRspCab;
        public int? viChoixEditionNomRspCab;
        public int? viChoixEntetePiedRelevesRelances;
        public int? viChoixLigNePasRelancer;
        public DateTime? vDateEdition;
        public DateTime? vDateLimiteEcheance;
        public DateTime? vDateExerciceEntite;
        public DateTime? vDateFactureMaximum;
        public DateTime? vDateLigneComptableMaximum;
        public string vszCodeResponsableDossier;
        public string vszCodeExpertComptable;
        public double? vlfMontantMinimum;
        public double? vlfMontantMaximum;
        public bool bRegrpSansNoPiece;
        public bool bEditionSansActiviteClient;
        public bool bExclureClientsSansFactureDansGroupe;
        public bool bPriseEnCompteSeulsClientsSansNoPiece;
        public bool bSansPrendreEnCompteDelaiReglement;
        public bool bEditionAvecAdresseMission;
        public bool bUnCompteClientPlusieursDossiers;
        public bool bPrendreComptesAvecEcrituresLettrees;
        public bool bPrendreComptesAvecEcrituresLettreesInJournalVenteGroupePrecise;
        public bool bAfficherAllErrors;
        public bool bMajDateDerniereRelance;
        public bool bImprimerDetailLignesComptables;
        public bool bImprimerAdresseNomEntite;

        public void Initialize()
        {
            // Without this call the field holds 0, and 0 is not a declared member of
            // EnumTypeSortieReleveRelance, whose values start at Releve = 1.
            enumTypeSortieReleveRelanceFrm = EnumTypeSortieReleveRelance.Aucun;
        }

        public StruRelevesRelancesXml Clone()
        {
            return (StruRelevesRelancesXml)this.MemberwiseClone();
        }
    }
}
