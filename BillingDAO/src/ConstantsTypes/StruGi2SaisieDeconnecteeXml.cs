namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Variables, tableaux... pour écritures auto avec saisie déconnectée via XML dans valbedor
    /// </summary>
    public class StruGi2SaisieDeconnecteeXml
    {
        /// <summary>
        /// Pour écritures auto via XML
        /// </summary>
        public string vszCoolIdFacturation; // cooliaid du compte pour écriture XML 
        /// <summary>
        /// Each bool below is paired with a string holding the same setting in text form; nothing
        /// here keeps the pair in step, so callers must set both.
        /// </summary>
        public string vszUserCoala;         // code user 
        public bool bSaisieModeDeconnectee;
        public string vszSaisieModeDeconnectee; // pour mode de saisie déconnecté (saisie déconnectée d'email)
        public bool bProGuidIsUniqueIdentifier;
        public string vszProGuidIsUniqueIdentifier; // Le GUID de la ligne facture (champ pro_guid) est l'identifiant unique pour valbedor          
        public bool bSaisieForfaitActivite;
        public string vszSaisieForfaitActivite; // Les forfaits activités dans le VALBEDOR au lieu des tarifs unitaires
        public bool bSaisieCompteAuxiliaireFD;
        public string vszSaisieCompteAuxiliaireFD; // Compte auxiliaire pour les lignes exceptionnelles
        public bool bSaisieSectionAnalytiqueFD;
        public string vszSaisieSectionAnalytiqueFD; // Section analytique pour les lignes exceptionnelles
        public bool bSaisieAssisteeTemps;
        public string vszSaisieAssisteeTemps; // Saisie assistée des tems d'entité : avec  O/N
        public bool bSaisieLibelleLibreSaisieFD;
        public string vszSaisieLibelleLibreSaisieFD; // Saisie assistée des Lignes d'act 
        public bool bSaisieColonneCodeActiviteSaisieTemps;
        public string vszSaisieColonneCodeActiviteSaisieTemps;
        public bool bSaisieColonneCodeActiviteSaisieFD;
        public string vszSaisieColonneCodeActiviteSaisieFD;
        /// <summary>
        /// Initialize does nothing; every string stays null and every flag false until the caller
        /// fills them.
        /// </summary>
        public void Initialize()
        {
        }
    }
}
