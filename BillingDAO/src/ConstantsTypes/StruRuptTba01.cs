/*
 * Carries one grouping row: entity, group, dossier, mission and millesime codes with labels,
 * product and periodicity data, a date range, and minute totals. It also holds sale and cost
 * prices as unit and total figures, hours and minutes totals, several record numbers, and two
 * address blocks. Initialize assigns nothing, so every field starts null and stays so until set.
 */
using System;

namespace BillingDAO.ConstantsTypes
{
    public class StruRuptTba01
    {
        public string vszCodeEntite;
        public string vszCodeGroupe;
        public string vszCodeDossier;
        public string vszCodeMission;
        public string vszCodeMillesime;
        public string vszLibelleMissionMillesime;
        public string vszCodeProduitTba01;
        public int? vlNoEnregPrdTba01;
        public string vszCodeCollabo1;
        public string vszCodePeriodicite;
        public string vszLibellePeriodicite;
        public string vszLibelleResponsableDossier;
        public string vszLibelleExpertComptSign;
        public string vszCategorie;
        public DateTime? vDateDeb;
        public DateTime? vDateFin;
        /// <summary>
        /// These minute totals are int?, while the minute fields further down are double?. An int?
        /// widens to double? implicitly, but moving a double? into these needs an explicit cast.
        /// </summary>
        public int? vlNbMinTotPrev;
        public int? vlNbMinTotClot;
        public int? vlNbMinTotReport;
        public double? vlfPrixVenteTotalProBua;
        public double? vlfPrixRevientTotalProBua;
        public double? vlfPrixVenteUnitaireProBua;
        public double? vlfPrixRevientUnitaireProBua;
        public double? vlfPrixVenteTotalBua;
        public double? vlfPrixRevientTotalBua;
        public double? vlfPrixVenteTotalPro;
        public double? vlfPrixRevientTotalPro;
        public double? vlfMontantTotalFacture;
        public double? vlfNbreHeuresTotalBua;
        public double? vlfNbreHeuresTotalPro;
        public double? vlfNbreMinutesTotalBua;
        public double? vlfNbreMinutesTotalPro;
        public int? vlNoEnregAdresse;
        public int? vlNoEnregMission;
        public int? vlNoEnregBua;
        public int? vlNoEnregMbu;
        public int? vlQuantiemeBua;
        public double? vlfNbreMinutesBua;
        public string vszLibelleEntite;
        public string vszLibelleCollabo1;
        public string vszLibelleDossier;
        public string vszLibelleGroupe;
        public string vszLibelleProduit;
        public string vszLibelleMission;
        /// <summary>
        /// vlNoEnregAdresses is a separate field from vlNoEnregAdresse; setting one leaves the
        /// other unchanged.
        /// </summary>
        public int? vlNoEnregAdresses;
        /// <summary>
        /// Two address sets follow, the Dos fields and then the Adr fields; they are held
        /// independently and never copied into each other.
        /// </summary>
        public string vszDosResponsableEntreprise;
        public string vszDosRaisonSociale;
        public string vszDosAdresse1;
        public string vszDosAdresse2;
        public string vszDosAdresse3;
        public string vszDosCodePostal;
        public string vszDosCommune;
        public string vszDosTelephone;
        public string vszAdrAdresse1;
        public string vszAdrAdresse2;
        public string vszAdrAdresse3;
        public string vszAdrCodePostal;
        public string vszAdrCommune;
        public void Initialize()
        {

        }
    }
}
