namespace BillingDAO.ImprModeleFactAndMP100
{
    /// <summary>
    /// Yes is zero, so a default-initialised value reads as Yes.
    /// </summary>
    public enum EnumImprFact
    {
        Yes = 0,
        No = 1,
        // Local invoice printing, the one mode ParamPaysEntiteImprFact gives the entity's country;
        // the first commit holds no value for it.
        preBillingImprFactLocale = 2
    }
}
