namespace CalneLia.BillingCore.ConstantsTypes
{
    public enum EnumGrdLivreTypeLettrage
    {
        /// <summary>
        /// Values start at 1; None is 4, so a defaulted field (0) is not None.
        /// </summary>
        AvecEcrituresLettrees = 1,
        SansEcrituresLettrees = 2,
        EcrituresNonLettrees = 3,
        None = 4,
        // Added for 001's StruEtatsFactu (its reset value); 007 names it nowhere.
        LettrageSage = 5
    }
}
