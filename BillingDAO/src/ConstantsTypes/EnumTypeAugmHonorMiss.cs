namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// None ends the list at 3, so zero is no member of this enum.
    /// </summary>
    public enum EnumTypeAugmHonorMiss
    {
        TauxAugmentation = 1,
        Montant = 2,
        None = 3,
        // The valorisation type StruAddMissionGrid01 starts with (its comment gives 0).
        enumAHM_VALORISATION = 0
    }
}
