namespace CalneLia.MireVan.Events
{
    /// <summary>
    /// Company-level applications. No values are given explicitly, so inserting a member shifts the
    /// values of every member after it.
    /// </summary>
    public enum CompanyApplication
    {
        // ReSharper disable InconsistentNaming
        CompanyCard,         // Fiche société
        Contacts,            // Tiers
        Ged,                 // Gestion électronique documentaire
        AccountingPeriod,    // Journal de saisie
        Analytics,           // Analytique
        Immobilization,      // Immobilisations
        Revision,            // Révision
        Advice,              // Conseil
        Pay,                 // Paie
        TimeBudget,          // Suivi des temps
        LinkUp,              // LinkUp
        EdiOversight,        // Supervision EDI
        FinancialOutstanding // Encours financier
        // ReSharper restore InconsistentNaming
    }
}
