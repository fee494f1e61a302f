/*
 * TableMissionAutre holds one MissionAutre record as public nullable fields, so every column can
 * be null separately from zero or an empty value. Related records are referenced twice: once by an
 * integer record number (vlMiaNoEnreg…) and once by a GUID string (vszMiaRefGuid…). The class has
 * no logic besides Clone, which gives callers a field-by-field copy to edit apart from the source.
 */
using System;

namespace BillingDAO.Tables
{
    /// <summary>
    /// Classe de gestion de la table MissionAutre
    /// </summary>
    public class TableMissionAutre
    {
        #region Declarations

        /// <summary>
        /// No d'ordre dans la table (Cle primaire)
        /// </summary>
        public System.Nullable<int> vlMiaNoEnreg;
        /// <summary>
        /// No d'ordre de l'enregistrement mission concernee.
        /// </summary>
        public System.Nullable<int> vlMiaNoEnregMis;
        /// <summary>
        /// Reference à l'enregistrement mission concernee.
        /// </summary>
        public string vszMiaRefGuidMis;
        /// <summary>
        /// The four mission dates are nullable, so null means no date was recorded, which is
        /// distinct from DateTime.MinValue.
        /// </summary>
        public System.Nullable<System.DateTime> vMiaDateCreationMission;
        public System.Nullable<System.DateTime> vMiaDateVerrouillageMission;
        public System.Nullable<System.DateTime> vMiaDateClotureMission;
        public System.Nullable<System.DateTime> vMiaDateTransfertMission;
        /// <summary>
        /// Jour du mois auquel la Mission est facturee a la date du premier mois de facturation 
        /// </summary>
        public System.Nullable<int> vlMiaJourFacturation;
        /// <summary>
        /// Mode de reglement pour le calcul des dates d'echeances des factures de la Mission.
        /// </summary>
        public string vszMiaModeReglement;
        /// <summary>
        /// Delai de reglement pour le calcul des dates d'echeances des factures de la Mission.
        /// </summary>
        public System.Nullable<int> vlMiaDelaiReglement;
        /// <summary>
        /// Unlike the mission dates above, vlMiaDateReglement is typed int, not DateTime.
        /// </summary>
        public System.Nullable<int> vlMiaDateReglement;
        public System.Nullable<int> viMiaDeCeMois;
        public System.Nullable<int> viMiaEchJourDateFacture;
        public System.Nullable<int> vlMiaNombreEcheance;
        public string vszMiaTypeEcheance;
        public System.Nullable<int> vlMiaNbreJoursMoisSemEcheance;
        /// <summary>
        /// The Adr, Mbu, Caf and Dmm references each come as a number plus a GUID string. Nothing
        /// in this class keeps the two in step, so a caller that changes one must update the other.
        /// </summary>
        public System.Nullable<int> vlMiaNoEnregAdr;
        public string vszMiaRefGuidAdr;
        public System.Nullable<int> vlMiaNoEnregMbu;
        public string vszMiaRefGuidMbu;
        public System.Nullable<int> vlMiaNoEnregCaf;
        public string vszMiaRefGuidCaf;
        public System.Nullable<int> vlMiaNoEnregDmm;
        public string vszMiaRefGuidDmm;
        public System.Nullable<int> viMiaLimiterFraisComplAuxFO_AC;
        /// <summary>
        /// The VAT rate is a double, so values carry binary floating-point rounding; compare them
        /// with a tolerance, not exact equality.
        /// </summary>
        public System.Nullable<double> vlfMiaTauxTVA;
        public System.Nullable<int> viMiaInclureActiviteDansAdresse;
        public System.Nullable<int> viMiaImprAnnexeRARAFOFacture;
        public System.Nullable<int> viMiaMissionJuridique;
        public string vszMiaCompteVenteDefaut;
        public string vszMiaCodeSectionAnalytique;
        public System.Nullable<System.DateTime> vMiaDateDebutBudget;
        public System.Nullable<System.DateTime> vMiaDateFinBudget;
        public System.Nullable<int> viMiaBudgetVerrouille;
        public System.Nullable<int> viMiaBudgetCloture;
        public System.Nullable<int> viMiaAvecTVAIntra;
        public System.Nullable<int> viMiaAnnexeActivitesTravaux;
        public System.Nullable<int> viMiaAnnexeObligationsLegales;
        public System.Nullable<int> viMiaLettreDeMission;
        public System.Nullable<int> viMiaVerrouLettreDeMission;
        public System.Nullable<int> viMiaLettreMissionSigneeParClient;
        public System.Nullable<System.DateTime> vMiaDateSignatureLettreMissionParClient;
        public System.Nullable<System.DateTime> vMiaDatePropositionLettreMission;
        /// <summary>
        /// The fee amount is also a double and has the same rounding behaviour as the VAT rate.
        /// </summary>
        public System.Nullable<double> vlfMiaMontantHonorairesLettreMission;
        public System.Nullable<int> vlMiaNbrePeriodicitePlanFactLettreMission;
        public System.Nullable<int> viMiaImprSansNbreEtTauxLigneFactureTP;
        public System.Nullable<int> viMiaGenererAvoirAvecRegleRA;
        public System.Nullable<int> viMiaGenererAvoirAvecRegleRABU;
        public System.Nullable<int> viMiaGenererAvoirAvecRegleRALI;
        public System.Nullable<int> vlMiaNombreMinutesTotalesBudgetees;
        public string vszMiaInformationsBancaires;
        public System.Nullable<int> viMiaBudgetPriseEnCompteCongesPayesAllMonth;
        public System.Nullable<int> viMiaBudgetRecondDecalerOneYear;
        public System.Nullable<int> vlMiaNombreMinutesTotalesBudgetRepartition;
        public System.Nullable<int> viMiaRenseignerPrixRevientBU;
        public System.Nullable<int> viMiaRenseignerPrixRevientLI;
        public System.Nullable<int> viMiaImprFactureSansDetailLignesFOAC;
        /// <summary>
        /// This field lacks the vi prefix used by its neighbours, so code must refer to it by
        /// exactly this name.
        /// </summary>
        public System.Nullable<int> miaImprSansConcatActiviteLibelle;
        public System.Nullable<int> viMiaRefFacActPrevMission;
        public System.Nullable<int> viMiaRefFacActPrevLettreMission;
        public System.Nullable<int> viMiaRefFacActPrevBudget;
        public System.Nullable<int> viMiaRefFacActPrevDevisLM;
        /// <summary>
        /// This activation date sits beside the four RefFacActPrev int fields above it but is a
        /// separate nullable column.
        /// </summary>
        public System.Nullable<System.DateTime> vMiaRefFacActDateActivation;
        public System.Nullable<int> vlMiaNoEnregPrdModeValorisation;
        public string vszMiaRefGuidPrdModeValorisation;
        /// <summary>
        /// Clef unique pour gestion du BackOffice NoSQL
        /// </summary>
        public string vszMiaGuid;
        /// <summary>
        /// No constructor sets any value, so a new instance starts with this and every other field
        /// null.
        /// </summary>
        public System.Nullable<System.DateTime> vMiaTimeStamp; 
        #endregion

        #region Fonctions

        /// <summary>
        /// The copy keeps the same vlMiaNoEnreg and vszMiaGuid, so it still identifies the same
        /// stored record. Every field is a Nullable value or an immutable string, so assigning a
        /// field on the copy never changes the source.
        /// </summary>
        public TableMissionAutre Clone()
        {

            // MemberwiseClone returns object, hence the cast; it copies fields without running any
            // constructor.
            return (TableMissionAutre)this.MemberwiseClone();
        }
        #endregion
    }
}
