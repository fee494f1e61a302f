namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Choice of a pre-billing selection option (from 1, in the order its cases are tested).
    /// </summary>
    public enum EnumElementsNonFactureeFacturee
    {
        LignesNonFaturees = 1,
        LignesDejaFacturees = 2,
    }
}
