namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// None ends the list at 3, so zero is no member of this enum.
    /// </summary>
    public enum EnumTypeAugmHonorMiss
    {
        TauxAugmentation = 1,
        Montant = 2,
        None = 3
    }
}
