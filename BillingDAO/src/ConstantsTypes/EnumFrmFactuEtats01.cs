namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Selects which report group the form shows, or all.
    /// </summary>
    public enum EnumFrmFactuEtats01
    {
        Facturation = 1,
        Contacts = 2,
        EvenementActivites = 3,
        ObligationsLegales = 4,
        LettreMission = 5,
        All = 6,
        // The mode StruEtatsFactu resets to; the first commit holds no value for it.
        RenvoiResultatRecherche = 7
    }
}
