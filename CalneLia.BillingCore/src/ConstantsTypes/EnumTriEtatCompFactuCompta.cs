namespace CalneLia.BillingCore.ConstantsTypes
{
    public enum EnumTriEtatCompFactuCompta
    {
        /// <summary>
        /// Values start at 1; None is 5, so a defaulted field (0) is not None.
        /// </summary>
        NomDossier = 1, // CorrespondanceDossier
        RaisonSocialeDossier = 2, // Dossiers
        DateNoFacture = 3, // CorrespondanceDossier
        NoDateFacture = 4, // CorrespondanceDossier
        None = 5,
        // Added for 001's StruEtatsFactu (its reset value); 007 names it nowhere.
        Date = 6
    }
}
