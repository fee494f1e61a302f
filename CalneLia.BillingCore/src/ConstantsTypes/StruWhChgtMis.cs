/*
 * Describes moving a mission as a new set and an old set of values: entity, group, dossier,
 * mission code, label and vintage. It also holds the choices for existing missions, invoices,
 * history and budgets, the input file paths, and processing flags. Initialize sets nothing, so
 * every field starts null or false. Clone makes a member-wise copy; all fields are strings,
 * nullable ints or bools, so the copy can be changed without touching the original.
 */
namespace CalneLia.BillingCore.ConstantsTypes
{
    public class StruWhChgtMis
    {
        /// <summary>
        /// The new-side block. The Old block below holds the same six fields in the same order.
        /// </summary>
        public string vszEntNewFrm;
        public string vszGrpNewFrm;
        public string vszDosNewFrm;
        public string vszCodeMisNewFrm;
        public string vszLibMisNewFrm;
        public string vszMilNewFrm;

        public string vszEntOldFrm;
        public string vszGrpOldFrm;
        public string vszDosOldFrm;
        public string vszCodeMisOldFrm;
        public string vszLibMisOldFrm;
        public string vszMilOldFrm;

        /// <summary>
        /// Each choice stays null until one is picked, which keeps it distinct from 0.
        /// </summary>
        public int? viChoixSiMissionExisteFrm;
        public int? viChoixSiMissionExistePasFrm;
        public int? viChoixSiChgtEntiteSiFacturesFrm;
        public int? viChoixTransfertHistoriqueFrm;
        public int? viChoixTransfertBudgPlannFrm;
        public bool bFusionPlanFacturationFrm;//mbFusionPlanFacturationFrm
        public bool bAffJournalTraitementFrm;
        public bool bAjoutEnregCmiFrm;
        public bool bAddEnregInTmmFrm;
        public bool bProVersPmdChgtMissFrm;//mbProVersPmdChgtMissFrm
        public bool bAvecElementsFacturationChgtMissFrm;//mbAvecElementsFacturationChgtMissFrm

        public string vszPathFileNameCodeProduitWithFileFrm;
        public string vszPathFileNameCodeCollaboWithFileFrm;
        public string vszPathFileNameCodeDossierWithFileFrm;
        public string vszPathFileNameCodeDossierGroupeWithFileFrm;

        public string vszNomSiteFrm;//mszNomSiteFrm 
        public string vszCodeCollaboChgtMisFrm;//mszCodeCollaboChgtMisFrm
        public bool bSupprTempJournalTempMisModifFrm;//mbSupprTempJournalTempMisModifFrm
        public bool bTransfertMissionSimplifieFrm;//mbTransfertMissionSimplifieFrm
        public bool bMissionsTransfereesFrm;//mbMissionsTransfereesFrm
        public int? viChoixTransfertFileDosGrpMissFrm;//mvlChoixTransfertFileDosGrpMissFrm  

        public void Initialize()
        {
        } // Initialize

        public StruWhChgtMis Clone()
        {
            return (StruWhChgtMis)this.MemberwiseClone();
        }
    }
}
