namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Break values and data-type settings used when adding rows for planning.
    /// </summary>
    public class StruRuptTbt01
    {
        /// <summary>
        /// Pour l'instant le champ sera toujours à 'pamDirect'
        /// </summary>
        public string szTbtLibelleTypeDonnee;
        /// <summary>
        /// Pour l'instant le champ sera toujours à 'pamDirect'
        /// </summary>
        public string szTbtCodeTypeDonnee;
        /// <summary>
        /// Switches that control whether Bua rows are added, whether the activity has to be planned
        /// and whether the collaborator calendar is used.
        /// </summary>
        public bool bAjouterTbtBua;
        public bool bActiviteAPlanifier;
        public bool bCalendrierCollabo;
        public string szPamOrigData;
        public string szPamEtat;
        //' Ruptures
        public string vszCodeEntite;
        public string vszCodeGroupe;
        public string vszCodeDossier;
        public string vszCodeMission;
        public string vszCodeMillesime;
        public string vszCodeProduit;
        public string vszCodeCollabo;
        public bool? vbCalendrierCollaborateur;
        // Champs récupérés pour affectation.
        public string vszLibelleTypeDonnee;
        public string vszCodeTypeDonnee;
        /// <summary>
        /// Total number of minutes in the current group.
        /// </summary>
        public int? vlNbMinTot;
        public int? vlNoEnregPrdForTbt;
        public int? vlNoEnregMissionForTbt;
        public int? vlNoEnregMissionCodeForTbt;
        /// <summary>
        /// Does not reset anything.
        /// </summary>
        public void Initialize()
        {

        }
    }
}
