namespace CalneLia.BillingCore.ConstantsTypes
{
    public enum EnumGrdLivreTypeJournal
    {
        /// <summary>
        /// Values start at 1; None is 4, so a defaulted field (0) is not None.
        /// </summary>
        AvecAnouveaux = 1,
        SansAnouveaux = 2,
        TousJournaux = 3,
        None = 4,
        // Added for 001's StruEtatsFactu (its reset value); 007 names it nowhere.
        JournalGlobal = 5
    }
}
