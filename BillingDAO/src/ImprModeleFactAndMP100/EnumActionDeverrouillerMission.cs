namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Job names handed to the parameter form.
    /// </summary>
    public enum EnumActionDeverrouillerMission
    {
        ENVOI_FACTURES_MAIL = 0,
    }
}
