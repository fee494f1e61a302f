namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Choice of a pre-billing selection criterion (the order its cases are tested in).
    /// </summary>
    public enum EnumElementsNonFactureeFacturee
    {
        LignesNonFaturees = 0,
        LignesDejaFacturees = 1,
    }
}
