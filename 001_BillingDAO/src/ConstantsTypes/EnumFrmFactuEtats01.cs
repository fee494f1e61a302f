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
    }
}
