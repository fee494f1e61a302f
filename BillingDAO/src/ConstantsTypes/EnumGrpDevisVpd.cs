namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Choice read from the report filter (the numbers the filter window stores, first choice 1).
    /// </summary>
    public enum EnumGrpDevisVpd
    {
        eInvalides = 1,
        eNonInvalides = 2,
        eExpires = 3,
        eNonExpires = 4
    }
}
