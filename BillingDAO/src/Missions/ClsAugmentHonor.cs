/*
 * Holds one set of values as public fields for other code to fill and read: nullable filters, two
 * labels, a flag, a type choice, amounts and two apply options. Only Initialize sets any of them
 * here.
 */
using System;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Missions
{
    public class ClsAugmentHonor
    {
        public int? vlNoEnregEntiteFiltre;
        public int? vlNoEnregGroupeFacturationFiltre;
        public int? vlNoEnregDossierClientFiltre;
        public int? vlNoEnregMicFiltre;
        public int? vlNoEnregMimFiltre;
        public DateTime? vDateDebutMissionFiltre;
        public DateTime? vDateFinMissionFiltre;
        public string vszCodeExpertComptableFiltre;
        public string vszCodeCollaborateurMissionFiltre;
        public string vszCodeResponsableMissionFiltre;
        public string vszCodeDosResponsableDossierFiltre;
        public int? vlNoEnregCafFiltre;
        public double? vlfMontantRegleFiltre;
        public DateTime? vDateDebutRegleFiltre;
        public DateTime? vDateFinRegleFiltre;

        public string vszLibelleEntiteForRcd;
        public string vszLibelleDossierForRcd;

        public bool bAugmentationHonoraires;

        public EnumTypeAugmHonorMiss enumTypeAugmHonorMissFixerFrm;

        public double? vlfMontantPlanFact;
        public double? vlfTauxAugmentation;
        public double? vlfArrondiPlanFact;

        public bool bAppliquerReglesCO_PourcentageFixer;
        public bool bAppliquerOnLignesSelectionneesOnlyFixer;

        /// <summary>
        /// Resets just the flag and the type choice, to false and None. Every filter, label, amount
        /// and apply-option field keeps its earlier value, so an object reused after Initialize
        /// still carries them.
        /// </summary>
        public void Initialize()
        {
            bAugmentationHonoraires = false;
            enumTypeAugmHonorMissFixerFrm = EnumTypeAugmHonorMiss.None;
        }
    }
}
